/*
 * Picks a visual template for each tree node by its runtime type, using templates declared under
 * fixed string keys. Because Match always returns true, this selector handles every item it is
 * asked about.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Metadata;
using FendeNor.Models.Nodes;
using System;
using System.Collections.Generic;

namespace FendeNor
{
    internal class NodeDataTemplateSelector : IDataTemplate
    {
        /// <summary>
        /// The Content attribute lets templates declared as children in XAML fill this dictionary
        /// under their keys.
        /// </summary>
        [Content]
        public Dictionary<string, IDataTemplate> AvailableTemplates { get; } = new ();

        public Control Build(object param)
        {
            string key = "Default";

            // Null data is built with the "Default" template.
            if (param == null)
            {
                return AvailableTemplates[key].Build(param);
            }

            // Type patterns are tried in order, so a type that derives from one matched earlier
            // gets that earlier key.
            switch (param)
            {
                case RootFolderNode:
                    key = "RootNode";
                    break;
                case CommunicationChannelNode:
                    key = "CommunicationChannelNode";
                    break;
                case DevicesFolderNode:
                    key = "DevicesFolderNode";
                    break;
                case DeviceNode:
                    key = "DeviceNode";
                    break;
                case ParameterNode:
                    key = "ParameterNode";
                    break;
                case ParametersFolderNode:
                    key = "ParametersFolderNode";
                    break;
                // Unknown node types throw rather than falling back to the default template.
                default: throw new ArgumentException();
            }

            // A missing key makes the dictionary indexer throw a KeyNotFoundException.
            return AvailableTemplates[key].Build(param);
        }

        public bool Match(object data)
        {
            return true;
        }
    }
}
