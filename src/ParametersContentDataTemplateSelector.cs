/*
 * Chooses the parameters content template: "NotNull" for a ServerNode and "Default" for anything
 * else, including null.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Metadata;
using FendeNor.Models.Nodes;
using System.Collections.Generic;

namespace FendeNor
{
    public class ParametersContentDataTemplateSelector : IDataTemplate
    {
        [Content]
        public Dictionary<string, IDataTemplate> AvailableTemplates { get; } = new ();

        public Control Build(object param)
        {
            string key = "Default";

            // The key depends only on whether the data is a ServerNode, so a subtype also matches.
            if (param is ServerNode)
            {
                key = "NotNull";
            }

            return AvailableTemplates[key].Build(param);
        }

        public bool Match(object data)
        {
            // Always true, so this selector takes every item, null included.
            return true;
        }
    }
}
