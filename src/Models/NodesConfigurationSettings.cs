/*
 * Stores the node tree as indented JSON and remembers the last configuration file used, in a small
 * side JSON file whose path is resolved against the working directory. The constructor reads that
 * remembered path. SaveConfiguration and GetConfiguration write or read a tree, and record the
 * path whenever it differs from the current one. Each record goes through
 * SaveNodesConfigurationPath, which also updates the observable NodesConfigurationPath.
 * GetNewConfiguration clears the remembered path in memory and returns a fresh root folder.
 */
using System;
using System.Text.Json;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using FendeNor.Models.Nodes;

namespace FendeNor.Models
{
    public class NodesConfigurationSettings : ObservableObject
    {
        private readonly static string _nodesConfigurationFilePath = Path.GetFullPath("NodesConfigurationFilePath.json");

        private string _nodesConfigurationPath;

        private readonly JsonSerializerOptions _options = new()
        {
            WriteIndented = true,
        };
        public static string DefaultConfigurationPath { get; } = Path.GetFullPath("Новая конфигурация.json");
        public string? NodesConfigurationPath
        {
            get => _nodesConfigurationPath;
            private set
            {
                SetProperty(ref _nodesConfigurationPath, value);
            }
        }
        public NodesConfigurationSettings()
        {
            NodesConfigurationPath = GetNodesConfigurationPath();
        }
        /// <summary>
        /// Returns null when the side file does not exist, and the stored path when the file holds
        /// a non-empty JSON string. A JSON null or empty string falls through to the default path
        /// without rewriting the file. Invalid JSON also gives the default path, but first
        /// overwrites the file with it. Exceptions other than JsonException propagate to the
        /// constructor.
        /// </summary>
        private string GetNodesConfigurationPath()
        {
            if (!Path.Exists(_nodesConfigurationFilePath))
            {
                return default;
            }
            try
            {
                FileStream fileStream = new(_nodesConfigurationFilePath, FileMode.Open, FileAccess.Read);
                using (fileStream)
                {
                    if (JsonSerializer.Deserialize<string>(fileStream, _options) is string path && !string.IsNullOrEmpty(path))
                    {
                        return path;
                    }
                }
            }
            catch (JsonException)
            {
                SaveNodesConfigurationPath(DefaultConfigurationPath);
            }
            return DefaultConfigurationPath;
        }
        /// <summary>
        /// FileMode.Create truncates an existing file, so the tree fully replaces the previous
        /// contents. The tree is written through the ServerNode type, which is the same type
        /// GetConfiguration reads back with Deserialize&lt;ServerNode&gt;.
        /// </summary>
        public void SaveConfiguration(RootFolderNode root, string? path)
        {
            FileStream fileStream = new(path, FileMode.Create, FileAccess.Write);
            using (fileStream)
            {
                JsonSerializer.Serialize<ServerNode>(fileStream, root, _options);
                // Skipping an unchanged path avoids rewriting the side file on every save.
                if (path != NodesConfigurationPath)
                {
                    SaveNodesConfigurationPath(path);
                }
            }
        }
        /// <summary>
        /// Returns null for a missing file. Throws InvalidOperationException when the file holds a
        /// JSON null. The explicit cast throws when the stored root is not a RootFolderNode.
        /// </summary>
        public RootFolderNode GetConfiguration(string? path)
        {
            if (!Path.Exists(path))
            {
                return null;
            }
            FileStream fileStream = new(path, FileMode.Open, FileAccess.Read);
            using (fileStream)
            {
                ServerNode root = JsonSerializer.Deserialize<ServerNode>(fileStream, _options) ?? throw new InvalidOperationException();
                if (path != NodesConfigurationPath)
                {
                    SaveNodesConfigurationPath(path);
                }
                return (RootFolderNode)root;
            }
        }
        /// <summary>
        /// Overwrites the side file with the path as a JSON string, then updates the property so
        /// bindings see the new path.
        /// </summary>
        private void SaveNodesConfigurationPath(string configurationPath)
        {
            FileStream fileStream = new(_nodesConfigurationFilePath, FileMode.Create, FileAccess.Write);
            using (fileStream)
            {
                JsonSerializer.Serialize(fileStream, configurationPath, _options);
                NodesConfigurationPath = configurationPath;
            }
        }
        /// <summary>
        /// With the remembered path cleared, the next SaveConfiguration to any non-null path
        /// differs from it and is therefore recorded.
        /// </summary>
        public RootFolderNode GetNewConfiguration()
        {
            NodesConfigurationPath = default;
            return new RootFolderNode()
            {
                SymbolicName = "root",
                DisplayName = "root",
                Description = "Корневая папка для всех элементов."
            };
        }
    }
}
