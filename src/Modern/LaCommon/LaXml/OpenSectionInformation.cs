using System;
using System.Text;
using System.Xml.Serialization;

namespace LocationAwareness.LaXml
{
    /// <summary>
    /// The root name differs from the LPD files' "xmlData", so XmlSerializer will not read an LPD
    /// file as this type, nor this file as an LPD type.
    /// </summary>
    [XmlRoot("OpenSectionInformation")]
    [Serializable]
    public class OpenSectionInformation
    {
        /// <summary>
        /// Define the available value of LocationAwarenessService status.
        /// </summary>
        public enum ServiceStatus
        {
            /// <summary>
            /// LocationAwarenessService is not running.
            /// </summary>
            [XmlEnum(Name = "0")]
            NotRunning = 0,

            /// <summary>
            /// LocationAwarenessService was opened by logon user in the past.
            /// </summary>
            [XmlEnum(Name = "1")]
            OpenedByUser = 1,

            /// <summary>
            /// LocationAwarenessService is running.
            /// </summary>
            [XmlEnum(Name = "2")]
            Running = 2
        }

        /// <summary>
        /// Status of LocationAwarenessService
        /// </summary>
        [XmlElement("LAServiceStatus")]
        public ServiceStatus LAServiceStatus { get; set; }

        /// <summary>
        /// Status of ModernHelperService
        /// </summary>
        [XmlElement("MHServiceStatus")]
        public ServiceStatus MHServiceStatus { get; set; }

        /// <summary>
        /// No-Parameter Constructor
        /// </summary>
        public OpenSectionInformation()
        {
            // A new instance reports the LocationAwarenessService as running and the
            // ModernHelperService as not running. These values also stay when a status element is
            // absent from loaded XML.
            LAServiceStatus = ServiceStatus.Running;
            MHServiceStatus = ServiceStatus.NotRunning;
        }

        /// <summary>
        /// Convert data of object of "OpenSectionInformation" class to string form.
        /// </summary>
        /// <returns>Text present data of object of "OpenSectionInformation" class</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Statuses print by enum name, e.g. Running, while the XML holds the digit, e.g. "2".
            sb.AppendLine( "LAServiceStatus = [" + this.LAServiceStatus + "]");
            sb.AppendLine("MHServiceStatus = [" + this.MHServiceStatus + "]");
            return sb.ToString();
        }
    }
}
