/*
 * Reads a JSON array of {name, version} objects from a fixed URL and returns the version of the
 * named application. Every failure path returns an empty string, so callers cannot tell "no update
 * data" apart from an error.
 */
using System.Text.Json;

namespace FendeNor
{
    public class UpdateChecker
    {
        private string _link = string.Empty;

        public UpdateChecker(string linkToJson) 
        {
            _link = linkToJson;        
        }

        /// <summary>
        /// Get last version from json server.
        /// </summary>       
        public async Task<string> GetLastVersion(string appName)
        {
            // An empty link skips the network request entirely.
            if (_link == string.Empty)
            {
                return "";
            }

            string version = "";

            using HttpClient client = new HttpClient();
            try
            {
                HttpResponseMessage response = await client.GetAsync(_link);

                // Only 400 and 404 are caught here; other error responses fall through, and
                // parsing their body usually throws and is caught below.
                if (response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return "";
                }

                string jsonContent = await response.Content.ReadAsStringAsync();

                // Default options match names case-sensitively, so the JSON keys must be exactly
                // "name" and "version".
                List<AppInfo>? actualVersions = JsonSerializer.Deserialize<List<AppInfo>>(jsonContent);

                if (actualVersions != null)
                {                    
                    foreach (AppInfo item in actualVersions)
                    {
                        // The comparison is ordinal and case-sensitive, and the first matching
                        // entry wins.
                        if (item.name.Equals(appName))
                        {
                            version = item.version;
                            break;
                        }
                    }
                }                
            }
            catch (Exception)
            {
                return "";
            }

            // If no entry matches, the empty initial value is returned.
            return version;
        }

        private class AppInfo
        {
            public string name { get; set; }
            public string version { get; set; }

            /// <summary>
            /// The deserializer uses this constructor; missing keys leave empty strings rather than
            /// null.
            /// </summary>
            public AppInfo() 
            { 
                name = "";
                version = "";
            }

            public AppInfo(string name, string version)
            {
                this.name = name;
                this.version = version;
            }
        }
    }
}
