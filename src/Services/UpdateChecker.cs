using System.Text.Json;

namespace FendeNor
{
    public class UpdateChecker
    {
        private string link = string.Empty;

        public UpdateChecker(string LinkToJson) 
        {
            link = LinkToJson;        
        }

        /// <summary>
        /// Get last version from json server.
        /// </summary>       
        public async Task<string> GetLastVersion(string AppName)
        {
            if (link == string.Empty)
            {
                return "";
            }

            string version = "";

            HttpClient client = new HttpClient();
            try
            {
                HttpResponseMessage response = await client.GetAsync(link);

                if (response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return "";
                }

                string jsonContent = response.Content.ReadAsStringAsync().Result.ToString();

                List<AppInfo>? actualVersions = JsonSerializer.Deserialize<List<AppInfo>>(jsonContent, (JsonSerializerOptions?)null);

                if (actualVersions != null)
                {                    
                    foreach (AppInfo item in actualVersions!)
                    {
                        if (item.name.Equals(AppName))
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

            return version;
        }

        private class AppInfo
        {
            public string name { get; set; }
            public string version { get; set; }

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
