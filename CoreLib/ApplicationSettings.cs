using System.Configuration;

namespace CoreLib
{
    /// <summary>
    /// Where the registration server is and on which port clients are accepted, read from the
    /// appSettings of the program's config file.
    /// </summary>
    public class ApplicationSettings
    {
        public string ServerAddress { get; set; }
        public int ServerPort { get; set; }
        public int ClientsPort { get; set; }

        public ApplicationSettings()
        {
            ServerAddress = ConfigurationManager.AppSettings["ServerAddress"];
            ServerPort = int.Parse(ConfigurationManager.AppSettings["ServerPort"]);
            ClientsPort = int.Parse(ConfigurationManager.AppSettings["ClientsPort"]);
        }
    }
}
