/*
 * Base dialog view model for creating a node under a given parent, or for editing one of that
 * parent's children. It holds the shared editable fields and validates them on every set. Names
 * must be non-empty and must not clash with any child of the parent, although an edited node may
 * keep its current names. The constructor calls the virtual AssignProperties, so subclass
 * overrides run before their own constructor bodies do. Set writes edits back to the edited node
 * and closes the dialog with a true result, passing OnClosing as the callback.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FendeNor.Models.Nodes;
using System;
using System.ComponentModel.DataAnnotations;

namespace FendeNor.ViewModels.NodeMakingViewModels
{
    public abstract partial class NodeMakingViewModel : ObservableValidator
    {
        private readonly IWindowService _windowService;

        protected readonly ServerNode _parent;

        /// <summary>
        /// These defaults stay in place when creating a new node, because AssignProperties copies
        /// values only from an existing node.
        /// </summary>
        protected string _symbolicName = "NewNode";

        protected string _displayName = "Новый элемент";

        protected string _description;

        protected bool _inWork = true;
        [CustomValidation(typeof(NodeMakingViewModel), nameof(ValidateSymbolicName))]
        public string SymbolicName
        {
            get
            {
                return _symbolicName;
            }
            set
            {
                // The third argument makes SetProperty run the property's validation attributes on
                // every assignment, so errors update as the user types.
                SetProperty(ref _symbolicName, value, true);
            }
        }
        [CustomValidation(typeof(NodeMakingViewModel), nameof(ValidateDisplayName))]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                SetProperty(ref _displayName, value, true);
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                SetProperty(ref _description, value, true);
            }
        }
        public bool InWork
        {
            get
            {
                return _inWork;
            }
            set
            {
                SetProperty(ref _inWork, value, true);
            }
        }
        /// <summary>
        /// Null in create mode; otherwise this is the child of _parent being edited.
        /// </summary>
        public ServerNode NodeToEdit { get; protected set; }
        public NodeMakingViewModel(IWindowService windowService, ServerNode parent, ServerNode nodeToEdit)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
            if (nodeToEdit != null)
            {
                // Rejects an edit target for which the parent's IsChild check fails, so the
                // sibling checks below always run against the parent that owns the edited node.
                if (!_parent.IsChild(nodeToEdit, false))
                {
                    throw new ArgumentException();
                }

                NodeToEdit = nodeToEdit;
            }

            // Runs the virtual override during construction. NodeToEdit is already set at this
            // point, so overrides can tell create mode from edit mode.
            AssignProperties(NodeToEdit);
            // Shows errors straight away, for example when a sibling already uses the default name
            // "NewNode".
            ValidateAllProperties();
        }
        /// <summary>
        /// Order of checks: empty fails. In edit mode, an unchanged name passes at once, and a new
        /// name must then pass CheckDisplayName. Finally the name must differ from every child of
        /// the parent. For example, with siblings "A" and "B" and "A" being edited, "A" passes
        /// while "B" fails.
        /// </summary>
        public static ValidationResult ValidateDisplayName(string displayName, ValidationContext context)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                return new ValidationResult("Требуется ввести отображаемое имя.");
            }
            ServerNode nodeToEdit = ((NodeMakingViewModel)context.ObjectInstance).NodeToEdit;
            if (nodeToEdit != null)
            {
                if (displayName == nodeToEdit.DisplayName)
                {
                    return ValidationResult.Success!;
                }
                if (!nodeToEdit.CheckDisplayName(displayName))
                {
                    return new ValidationResult("Такое отображаемое имя уже существует.");
                }
            }
            // The edited node itself is also among these children. Its current name already
            // returned success above, so it cannot cause a false clash here.
            foreach (ServerNode child in ((NodeMakingViewModel)context.ObjectInstance)._parent.Children)
            {
                if (displayName == child.DisplayName)
                {
                    return new ValidationResult("Такое отображаемое имя уже существует.");
                }
            }
            return ValidationResult.Success!;
        }
        /// <summary>
        /// Mirrors ValidateDisplayName for SymbolicName, using CheckSymbolicName for the edit-mode
        /// check and the same uniqueness test against the parent's children.
        /// </summary>
        public static ValidationResult ValidateSymbolicName(string symbolicName, ValidationContext context)
        {
            if (string.IsNullOrEmpty(symbolicName))
            {
                return new ValidationResult("Требуется ввести имя.");
            }
            ServerNode nodeToEdit = ((NodeMakingViewModel)context.ObjectInstance).NodeToEdit;
            if (nodeToEdit != null)
            {
                if (symbolicName == nodeToEdit.SymbolicName)
                {
                    return ValidationResult.Success!;
                }
                if (!nodeToEdit.CheckSymbolicName(symbolicName))
                {
                    return new ValidationResult("Такое имя уже существует.");
                }
            }
            foreach (ServerNode child in ((NodeMakingViewModel)context.ObjectInstance)._parent.Children)
            {
                if (symbolicName == child.SymbolicName)
                {
                    return new ValidationResult("Такое имя уже существует.");
                }
            }
            return ValidationResult.Success!;
        }
        /// <summary>
        /// The toolkit generates a SetCommand property from this method. Values are written back
        /// only in edit mode; in create mode they stay on the view model.
        /// </summary>
        [RelayCommand]
        public void Set()
        {
            if (NodeToEdit != null)
            {
                SaveNodeEditedParameters(NodeToEdit);
            }
            // OnClosing is passed as the close callback, so when it runs depends on the window
            // service.
            _windowService.CloseDialog(true, async delegate
            {
                OnClosing();
            });
        }
        /// <summary>
        /// Each assignment goes through a validating setter. A null node leaves the field defaults
        /// unchanged.
        /// </summary>
        protected virtual void AssignProperties(ServerNode nodeToEdit)
        {
            if (nodeToEdit != null)
            {
                SymbolicName = nodeToEdit.SymbolicName;
                DisplayName = nodeToEdit.DisplayName;
                Description = nodeToEdit.Description;
                InWork = nodeToEdit.InWork;
            }
        }
        /// <summary>
        /// Copies the four shared fields onto the node. Subclasses call this and then add their own
        /// fields.
        /// </summary>
        protected virtual void SaveNodeEditedParameters(ServerNode nodeToEdit)
        {
            nodeToEdit.SymbolicName = SymbolicName;
            nodeToEdit.DisplayName = DisplayName;
            nodeToEdit.Description = Description;
            nodeToEdit.InWork = InWork;
        }
        /// <summary>
        /// Empty hook for subclasses, run through the CloseDialog callback in Set.
        /// </summary>
        protected virtual void OnClosing()
        {
        }
    }
}
