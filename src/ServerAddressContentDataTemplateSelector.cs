/*
 * Chooses a server address template from the server's running status. NotRunning and InProgress
 * share one template and Running has its own.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Metadata;
using System;
using System.Collections.Generic;

namespace FendeNor
{
    public class ServerAddressContentDataTemplateSelector : IDataTemplate
    {
        [Content]
        public Dictionary<string, IDataTemplate> AvailableTemplates { get; } = new ();

        public Control Build(object param)
        {
            // The direct cast throws if the data is not a ServerRunningStatus, which is why Match
            // admits only that type.
            ServerRunningStatus status = (ServerRunningStatus)param;

            // The default arm rejects status values outside the three known members.
            string key = status switch
            {
                ServerRunningStatus.NotRunning or ServerRunningStatus.InProgress => "ServerIsNotRunning",
                ServerRunningStatus.Running => "ServerIsRunning",
                _ => throw new ArgumentException(),
            };

            return AvailableTemplates[key].Build(param);
        }

        public bool Match(object data)
        {
            // Restricts this selector to status values, so Build receives only data that can be
            // cast.
            return data is ServerRunningStatus;
        }
    }
}
