using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace LocationAwareness.LaXml
{
    /// <summary>
    /// Common LPD Xml is a serializable class, contains all common settings of <see cref="LpdXml">Location Profile Definition</see>.
    /// </summary>
    [XmlRoot("xmlData")]
    [Serializable]
    public class CommonLpdXml
    {
        /// <summary>
        /// Version of Common LPD.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Version of LTM which created the Common LPD. 
        /// </summary>
        public string LTM_Version { get; set; }

        /// <summary>
        /// Network information of this common LPD.
        /// Passes all network information when saving this common LPD.
        /// </summary>
        [XmlElement("Network", IsNullable = true)]
        public Network NetworkInfo { get; set; }
        
        /// <summary>
        /// Collection contains every <see cref="Profile">profile</see>.
        /// </summary>
        public List<Profile> Profiles { get; set; }

        /// <summary>
        /// Profile class represents for profile information in Common LPD, which are common-used in every place.
        /// </summary>
        [Serializable]
        public class Profile
        {
            /// <summary>
            /// Profile name in common.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// A crypting version of profile name.
            /// </summary>
            public string ProfileName { get; set; }

            /// <summary>
            /// Value about Override Security.
            /// </summary>
            public LaXmlBoolean OverrideSecurity { get; set; }

            /// <summary>
            /// Value about File and Printer Sharing.
            /// </summary>
            public LaXmlBoolean FilePrinterSharing { get; set; }

            /// <summary>
            /// Value about ICS.
            /// </summary>
            public LaXmlBoolean ICS { get; set; }

            /// <summary>
            /// Value about Windows Firewall.
            /// </summary>
            public LaXmlBoolean WindowsFirewall { get; set; }

            /// <summary>
            /// Constructor of <see cref="Profile"/>
            /// </summary>
            public Profile()
            {
                // XmlSerializer runs this constructor before reading, so these defaults also stay
                // for any element missing from a loaded file. Sharing and firewall start on;
                // security override and ICS start off.
                Name = String.Empty;
                ProfileName = String.Empty;
                OverrideSecurity = LaXmlBoolean.FALSE;
                FilePrinterSharing = LaXmlBoolean.TRUE;
                ICS = LaXmlBoolean.FALSE;
                WindowsFirewall = LaXmlBoolean.TRUE;
            }

            /// <summary>
            /// Convert all profile settings to string.
            /// </summary>
            /// <returns>String represents the content in Profile class.</returns>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                // This is a readable dump, not the serialized form. Enums print by name, so
                // OverrideSecurity shows FALSE here but is written as "0" in the XML.
                sb.AppendLine("<Profile>");
                sb.AppendLine("Name = [" + this.Name + "]");
                sb.AppendLine("ProfileName = [" + this.ProfileName + "]");
                sb.AppendLine("OverrideSecurity = [" + this.OverrideSecurity + "]");
                sb.AppendLine("FilePrinterSharing = [" + this.FilePrinterSharing + "]");
                sb.AppendLine("ICS = [" + this.ICS + "]");
                sb.AppendLine("WindowsFirewall = [" + this.WindowsFirewall + "]");
                sb.AppendLine("</Profile>");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Network class represents for network information in Common LPD.
        /// </summary>
        [Serializable]
        public class Network
        {
            /// <summary>
            /// WiFi adaptor's MAC address of LTM PC.
            /// </summary>
            [XmlElement(ElementName = "Current_GW_MAC")]
            public string CurrentGatewayMac { get; set; }

            /// <summary>
            /// Constructor of <see cref="Network"/>.
            /// </summary>
            public Network()
            {
                // Empty rather than null so that the Current_GW_MAC element is always written.
                CurrentGatewayMac = String.Empty;
            }

            /// <summary>
            /// Convert all network information of Common LPD to string.
            /// </summary>
            /// <returns>String represents the content in Network class.</returns>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<Network>");
                sb.AppendLine(" Current_GW_MAC = [" + this.CurrentGatewayMac + "]");
                sb.AppendLine("</Network>");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Constructor of <see cref="CommonLpdXml"/>.
        /// </summary>
        public CommonLpdXml()
        {
            // Both are created here, so a fresh instance serializes with an empty Profiles element
            // and a Network element rather than leaving them out.
            Profiles = new List<Profile>();
            NetworkInfo = new Network();
            // Version starts empty; only LTM_Version is filled from the running assembly.
            this.Version = String.Empty;

            string assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string[] assemblyVersionArray = assemblyVersion.Split('.');
            if (assemblyVersionArray.Length == 4) assemblyVersion = assemblyVersionArray[0] + ".2." + assemblyVersionArray[2] + "." + assemblyVersionArray[3];
            LTM_Version = assemblyVersion;
        }
        
        /// <summary>
        /// Search a certain common LPD profile by profile name.
        /// </summary>
        /// <param name="profilename">the profile name being insearch.</param>
        /// <returns>The Common LPD Profile, null if no matched Profile.</returns>
        public Profile SearchProfile(String profilename)
        {
            // Matches on ProfileName win over matches on Name across the whole list, so a profile
            // whose ProfileName equals the argument is returned even if an earlier profile has
            // that Name. Comparison is ordinal and case-sensitive, and the first match in list
            // order is returned.
            foreach (Profile profile in this.Profiles)
            {
                if (profile.ProfileName == profilename)
                {
                    return profile;
                }
            }
            foreach (Profile profile in this.Profiles)
            {
                if (profile.Name == profilename)
                {
                    return profile;
                }
            }
            // Also reached when Profiles is empty.
            return null;
        }

        /// <summary>
        /// Convert all information of Common LPD to string.
        /// </summary>
        /// <returns>String represents the content of this Common LPD.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<Common LPD>");

            sb.AppendLine("Version = [" + this.Version + "]");
            sb.AppendLine("LTM_Version = [" + this.LTM_Version + "]");

            // NetworkInfo must be non-null here, and deserializing an xsi:nil Network element sets
            // it to null.
            sb.AppendLine(NetworkInfo.ToString());

            sb.AppendLine("<Profiles>");
            foreach (Profile profile in this.Profiles)
            {
                sb.AppendLine(profile.ToString());
            }
            sb.AppendLine("</Profiles>");

            sb.AppendLine("</Common LPD>");
            return sb.ToString();
        }
    }
}
