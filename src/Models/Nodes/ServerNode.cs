/*
 * Base of the editable node tree that is serialised to JSON and turned into the OPC UA address
 * space. Each node keeps its parent, a validated collection of children, and a slash-separated
 * BrowseName built from the names on its path. When a child is added, the collection's change
 * handler sets the parent link and prefixes the child's BrowseName. Sibling symbolic and display
 * names must be unique, and subclasses decide through ValidateAddChild which node types they
 * accept. Any property change sets NodeChanged, and InWork cascades down to all descendants.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Opc.Ua;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace FendeNor.Models.Nodes
{
    [JsonConverter(typeof(ServerNodeJsonConverter))]
    public abstract class ServerNode : ObservableObject
    {
        private ServerNode _parent;
        private string _description;

        private ValidatingObservableCollection<ServerNode> _children = new ValidatingObservableCollection<ServerNode>();

        private string _browseName = "NewNode";
        private string _symbolicName = "NewNode";
        private string _displayName = "Новый элемент";
        private bool _isExpanded;

        protected bool _inWork = true;

        protected abstract bool ValidateAddChild(ServerNode child);
        public abstract BaseInstanceState GetOpcUaState(BaseInstanceState parent);

        [JsonIgnore]
        public ServerNode Parent { get => _parent; private set => _parent = value; }
        public string SymbolicName
        {
            get => _symbolicName;
            set
            {
                if (CheckSymbolicName(value))
                {
                    SetProperty(ref _symbolicName, value);

                    if (_parent != null)
                    {
                        // Example: parent BrowseName 'root/ch1' with symbolic name 'd1' gives
                        // 'root/ch1/d1'.
                        BrowseName = _parent.BrowseName + "/" + _symbolicName;
                    }
                    else
                    {
                        BrowseName = _symbolicName;
                    }

                    // Reassigning each child's own name reruns this setter on it, so the new
                    // prefix spreads through the whole subtree. The uniqueness check still passes,
                    // because a node does not compare itself with itself.
                    foreach (var child in _children)
                    {
                        child.SymbolicName = child.SymbolicName;
                    }
                }
                else
                {
                    // A name already used by a sibling throws ArgumentException and the old name
                    // stays. A null or empty name throws earlier, inside CheckSymbolicName.
                    throw new ArgumentException();
                }
            }
        }
        public string DisplayName
        {
            get => _displayName;
            set
            {
                if (CheckDisplayName(value))
                {
                    SetProperty(ref _displayName, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        [JsonIgnore]
        public string BrowseName { get => _browseName; protected set => SetProperty(ref _browseName, value); }
        [JsonIgnore]
        public bool IsExpanded { get => _isExpanded; set => SetProperty(ref _isExpanded, value); }
        [JsonIgnore]
        public bool NodeChanged { get; set; }
        public string Description { get => _description; set => SetProperty(ref _description, value); }
        public virtual bool InWork
        {
            get => _inWork;
            set
            {
                SetProperty(ref _inWork, value);

                // The flag is pushed to every child, and through their setters to all descendants,
                // overwriting whatever values they had.
                foreach (var child in Children)
                {
                    child.InWork = _inWork;
                }
            }
        }
        public ValidatingObservableCollection<ServerNode> Children { get => _children; private set => SetProperty(ref _children, value); }

        public ServerNode(ServerNode parent)
        {
            Parent = parent;

            _children.SetValidator(ValidateChild);
            _children.CollectionChanged += Children_CollectionChanged;

            // The node joins the parent last, through the parent's own collection, so the parent's
            // validator and change handler run and prefix this node's BrowseName. Subclass
            // constructors run after this and may rename the node.
            _parent?._children.Add(this);
        }

        protected ServerNode(string symbolicName, string displayName, bool inWork, ValidatingObservableCollection<ServerNode> children)
        {
            SymbolicName = symbolicName;
            DisplayName = displayName;
            // The field is written directly so that the InWork setter does not cascade and
            // RootFolderNode's throwing override is not reached.
            _inWork = inWork;

            _children.SetValidator(ValidateChild);
            _children.CollectionChanged += Children_CollectionChanged;

            // Children are re-added one by one through the validated collection, which links each
            // child to this node and prefixes its BrowseName. Children are built before their
            // parent, so prefixes pile up as each ancestor is attached: d1 becomes 'ch1/d1' when
            // added to ch1, then 'root/ch1/d1' when ch1 is added to root.
            foreach (var child in children)
            {
                _children.Add(child);
            }

            IsExpanded = false;
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        foreach (ServerNode item in e.NewItems)
                        {
                            item.Parent = this;
                            AssignBrowseName(item);

                            // Adding a child expands this node so that the new entry is visible in
                            // the tree.
                            IsExpanded = true;
                        }

                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (ServerNode item in e.OldItems)
                        {
                            // Removed items lose their parent link but keep their old BrowseName
                            // prefix.
                            item.Parent = null;
                        }

                        break;
                    }

                default:
                    return;
            }
        }

        public bool CheckSymbolicName(string symbolicName)
        {
            ArgumentException.ThrowIfNullOrEmpty(symbolicName);

            // A node without a parent has no siblings, so every non-empty name passes.
            foreach (var child in _parent?._children ?? [])
            {
                if (child != this && symbolicName == child.SymbolicName)
                {
                    return false;
                }
            }

            return true;
        }

        public bool CheckDisplayName(string displayName)
        {
            ArgumentException.ThrowIfNullOrEmpty(displayName);

            foreach (var child in _parent?._children ?? [])
            {
                if (child != this && displayName == child.DisplayName)
                {
                    return false;
                }
            }

            return true;
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Any raised property change, including IsExpanded, marks the node as changed; nothing
            // here clears the flag.
            NodeChanged = true;
        }

        private void ValidateChild(ServerNode child)
        {
            // Checks run in this order: the subclass's type rule, then the same instance, then a
            // matching symbolic or display name among the current children. Each failure throws
            // ArgumentException.
            if (!ValidateAddChild(child))
            {
                throw new ArgumentException();
            }

            foreach (var node in _children)
            {
                if (node == child)
                {
                    throw new ArgumentException();
                }

                if (node.SymbolicName == child.SymbolicName)
                {
                    throw new ArgumentException();
                }

                if (node.DisplayName == child.DisplayName)
                {
                    throw new ArgumentException();
                }
            }
        }

        protected void AssignBrowseName(ServerNode child)
        {
            // Each descendant's current BrowseName is prefixed with this node's BrowseName rather
            // than rebuilt from symbolic names. This relies on descendants holding paths relative
            // to the added child.
            child.BrowseName = BrowseName + "/" + child.BrowseName;

            foreach (var ch in child.Children)
            {
                AssignBrowseName(ch);
            }
        }

        public void MoveChild(ServerNode child, bool moveUp)
        {
            ArgumentNullException.ThrowIfNull(child);

            if (!_children.Contains(child))
            {
                // A node that is not a direct child throws ArithmeticException.
                throw new ArithmeticException();
            }

            int index = _children.IndexOf(child);
            int newIndex;

            if (moveUp)
            {
                // Moving past either end does nothing; CanMoveNodeConverter reports the same two
                // cases as false.
                if (index == 0)
                {
                    return;
                }

                newIndex = index - 1;
                _children.Move(index, newIndex);
            }
            else
            {
                if (index == _children.Count - 1)
                {
                    return;
                }

                newIndex = index + 1;
                _children.Move(index, newIndex);
            }
        }

        public bool IsChild(ServerNode child, bool findRecursively = false)
        {
            // Direct children are checked first. The recursive search then asks each child in turn
            // and stops at the first hit.
            if (!_children.Contains(child))
            {
                if (!findRecursively)
                {
                    return false;
                }

                foreach (var c in _children)
                {
                    if (c.IsChild(child, findRecursively: true))
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }

        public T FindParent<T>() where T : ServerNode
        {
            if (_parent is null)
            {
                return null;
            }

            if (_parent is T t)
            {
                return t;
            }

            // Walks up one ancestor at a time and returns the nearest one of type T, or null if no
            // ancestor is a T.
            return _parent.FindParent<T>();
        }

        public List<T> FindChildren<T>(bool findRecursively = false) where T : ServerNode
        {
            var list = new List<T>();

            foreach (var child in _children)
            {
                if (child is T t)
                {
                    list.Add(t);
                }

                if (findRecursively)
                {
                    var childList = child.FindChildren<T>(findRecursively: true);

                    if (childList != null)
                    {
                        list.AddRange(childList);
                    }
                }
            }

            // A node with no children returns null instead of an empty list, while a node whose
            // children hold no match returns an empty list. The null check above handles childless
            // children during recursion.
            return _children.Count == 0 ? null : list;
        }
    }
}
