/*
 * Round-trips a UserLpdXml profile through XmlTool and checks how its SearchProfile matches. Its
 * matching differs from the common LPD's search, which also matches by Name.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LocationAwareness.LaXml
{
    [TestClass]
    public class UserLpdXmlTest
    {
        [TestMethod]
        public void TestSerializeAndDeserialize()
        {
            String path = "userlpd.xml";
            UserLpdXml userlpd = new UserLpdXml();
            userlpd.Profiles.Add(new UserLpdXml.Profile() { Name = "Office", ProfileName = "OfficeWiFi", VPN = UserLpdXml.Profile.VpnType.ThirdParty, GatewayMacAddress = "00-11-22-33-44-55", AutoDisconnectWiFi = null });

            XmlTool.Serialize<UserLpdXml>(path, userlpd);
            // VpnType.ThirdParty is written as its number, 2, in the file.
            StringAssert.Contains(File.ReadAllText(path), "<VPN>2</VPN>");

            UserLpdXml.Profile read = XmlTool.Deserialize<UserLpdXml>(path).Profiles[0];
            Assert.AreEqual(UserLpdXml.Profile.VpnType.ThirdParty, read.VPN);
            Assert.AreEqual("00-11-22-33-44-55", read.GatewayMacAddress);
            // A null AutoDisconnectWiFi must stay null after reading, not turn into a default
            // value.
            Assert.IsNull(read.AutoDisconnectWiFi);
        }

        [TestMethod]
        public void TestSearchProfile()
        {
            UserLpdXml userlpd = new UserLpdXml();
            UserLpdXml.Profile profile = new UserLpdXml.Profile() { Name = "Office", ProfileName = "OfficeWiFi" };
            userlpd.Profiles.Add(profile);

            Assert.AreSame(profile, userlpd.SearchProfile("OfficeWiFi"));
            // The user LPD matches only on ProfileName, so searching by the profile's Name finds
            // nothing.
            Assert.IsNull(userlpd.SearchProfile("Office"));
        }
    }
}
