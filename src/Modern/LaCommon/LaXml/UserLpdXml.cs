using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace LocationAwareness.LaXml
{
    /// <summary>
    /// UserLpdXml is a serializable class, contains all user-defined-settings of <see cref="LpdXml">Location Profile Definition</see>.
    /// </summary>
    [XmlRoot("xmlData")]
    [Serializable]
    public class UserLpdXml
    {
        /// <summary>
        /// Version of this User LPD.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Collection contains every <see cref="Profile">profile</see>.
        /// </summary>
        public List<Profile> Profiles { get; set; }

        /// <summary>
        /// Version of LTM which created the lpd file.
        /// </summary>
        public string LTM_Version { get; set; }

        /// <summary>
        /// Constructor of <see cref="UserLpdXml"/>.
        /// </summary>
        public UserLpdXml()
        {
            // This type shares the "xmlData" root with CommonLpdXml. Either type's serializer
            // therefore accepts the other's file and skips the elements it does not know.
            Version = String.Empty;
            Profiles = new List<Profile>();

            string assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string[] assemblyVersionArray = assemblyVersion.Split('.');
            if (assemblyVersionArray.Length == 4) assemblyVersion = assemblyVersionArray[0] + ".2." + assemblyVersionArray[2] + "." + assemblyVersionArray[3];
            LTM_Version = assemblyVersion;
        }

        /// <summary>
        /// Search one specified user LPD profile by profile name.
        /// </summary>
        /// <param name="ssid">profile name being searched</param>
        /// <returns>The certain user LPD profile, null if no such user profile.></returns>
        public Profile SearchProfile(String ssid)
        {
            // Unlike the common LPD search, only ProfileName is compared, never Name. The
            // comparison is ordinal and case-sensitive, the first match wins, and null comes back
            // when nothing matches or the list is empty.
            foreach (Profile profile in this.Profiles)
            {
                if (profile.ProfileName == ssid)
                {
                    return profile;
                }
            }
            return null;
        }

        /// <summary>
        /// Convert all profiles data to string.
        /// </summary>
        /// <returns>String represents the content of this User LPD.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<User LPD>");

            sb.AppendLine("Version = [" + this.Version + "]");
            sb.AppendLine("LTM_Version = [" + this.LTM_Version + "]");
            sb.AppendLine("<Profiles>");
            foreach (Profile profile in this.Profiles)
            {
                sb.AppendLine(profile.ToString());
            }
            sb.AppendLine("</Profiles>");

            sb.AppendLine("</User LPD>");
            return sb.ToString();
        }

        /// <summary>
        /// Profile class represents for user-related actions and settings in User LPD.
        /// </summary>
        [Serializable]
        public class Profile
        {
            /// <summary>
            /// Value represents the VPN type need to be connected.
            /// </summary>
            public enum VpnType
            {
                /// <summary>
                /// VPN is off.
                /// </summary>
                [XmlEnum(Name = "0")]
                Off = 0,

                /// <summary>
                /// Use Microsoft VPN.
                /// </summary>
                [XmlEnum(Name = "1")]
                MS = 1,

                /// <summary>
                /// Use Third Party VPN.
                /// </summary>
                [XmlEnum(Name = "2")]
                ThirdParty = 2
            }

            /// <summary>
            /// Profile name in common.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// A crypting version of profile name.
            /// </summary>
            public string ProfileName { get; set; }

            /// <summary>
            /// Homepage setting for this user profile.
            /// </summary>
            public string Homepage { get; set; }

            /// <summary>
            /// Value represents the Manually Selected Printer Status.
            /// </summary>
            public string DefaultPrinter { get; set; }

            /// <summary>
            /// Value represents VPN type setting for this user profile.
            /// </summary>
            public VpnType VPN { get; set; }

            /// <summary>
            /// Value represents the selected VPN need to be connected.
            /// </summary>
            public string SelectedVPNConnection { get; set; }

            /// <summary>
            /// Value represents setting about auto-disconnect wifi for this user profile.
            /// </summary>
            [XmlElement(IsNullable = true)]
            public Nullable<LaXmlBoolean> AutoDisconnectWiFi { get; set; }

            /// <summary>
            /// WiFi adaptor's MAC address of AP concerted in this Location
            /// </summary>
            [XmlElement("GW_MAC", IsNullable = true)]
            public string GatewayMacAddress { get; set; }

            /// <summary>
            /// Optimize Paper Display
            /// </summary>
            public Nullable<LaXmlBoolean> OptimizePaperDisplay { get; set; }

            /// <summary>
            /// Manual Optimization Settings For The Paper (same value as Citrix Optimization Settings)
            /// </summary>
            public string SelectedManualPaperDisplayMode { get; set; }

            /// <summary>
            /// Constructor of <see cref="Profile"/>.
            /// </summary>
            public Profile()
            {
                Name = String.Empty;
                ProfileName = String.Empty;
                Homepage = String.Empty;
                DefaultPrinter = String.Empty;
                SelectedVPNConnection = String.Empty;
                // Starts empty, so a new profile writes an empty GW_MAC element rather than a nil
                // one.
                GatewayMacAddress = String.Empty;
                // Both nullable flags start as FALSE rather than null, so a new profile always
                // writes a value for them.
                AutoDisconnectWiFi = LaXmlBoolean.FALSE;
                // Off is 0, so it is also default(VpnType).
                VPN = VpnType.Off;
                OptimizePaperDisplay = LaXmlBoolean.FALSE;
                SelectedManualPaperDisplayMode = String.Empty;
            }

            /// <summary>
            /// Convert all profile data to string.
            /// </summary>
            /// <returns>String represents the content in Profile class </returns>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<Profile>");
                sb.AppendLine("Name = [" + this.Name + "]");
                sb.AppendLine("ProfileName = [" + this.ProfileName + "]");
                sb.AppendLine("Homepage = [" + this.Homepage + "]");
                sb.AppendLine("DefaultPrinter = [" + this.DefaultPrinter + "]");
                // VPN prints the enum name, such as ThirdParty, not the "2" stored in the XML.
                // Nullable flags that are null print as empty brackets.
                sb.AppendLine("VPN = [" + this.VPN.ToString() + "]");
                sb.AppendLine("SelectedVPNConnection = [" + this.SelectedVPNConnection + "]");
                sb.AppendLine("AutoDisconnectioWiFi = [" + this.AutoDisconnectWiFi + "]");
                sb.AppendLine("GW_MAC = [" + this.GatewayMacAddress + "]");
                sb.AppendLine("OptimizePaperDisplay = [" + this.OptimizePaperDisplay + "]");
                // SelectedManualPaperDisplayMode must be non-null here because ToString is called
                // on it. The constructor sets it to empty.
                sb.AppendLine("SelectedManualPaperDisplayMode = [" + this.SelectedManualPaperDisplayMode.ToString() + "]");
                sb.AppendLine("</Profile>");
                return sb.ToString();
            }
        }


    }
}
