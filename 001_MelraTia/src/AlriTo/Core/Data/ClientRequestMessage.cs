/*
 * Describes the client behind a request: operating system name and version, device, app version,
 * operation, number, language and app typology.
 */
namespace AlriTo.Core.Data
{
    public class ClientRequestMessage
    {
        public ClientRequestMessage()
        {

        }

        /// <summary>
        /// Assigns all eight properties from the arguments in one step. The parameterless
        /// constructor leaves the strings null and AppTypology at its default, so a caller using it
        /// must set the properties it needs.
        /// </summary>
        public ClientRequestMessage(string operatingSystemName, string operatingSystemVersion, 
            string deviceName, string appVersion, string operation, string number, string language,
            AppTypologyEnum appTypology)
        {
            this.OperatingSystemName = operatingSystemName;
            this.OperatingSystemVersion = operatingSystemVersion;
            this.DeviceName = deviceName;
            this.AppVersion = appVersion;
            this.Operation = operation;
            this.Number = number;
            this.Language = language;
            this.AppTypology = appTypology;
        }

        public string OperatingSystemName { get; set; }
        public string OperatingSystemVersion { get; set; }
        public string DeviceName { get; set; }
        public string AppVersion { get; set; }
        public string Operation { get; set; }
        public string Number { get; set; }
        public string Language { get; set; }
        public AppTypologyEnum AppTypology { get; set; }
    }

}
