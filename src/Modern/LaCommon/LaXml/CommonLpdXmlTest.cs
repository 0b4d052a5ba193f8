/*
 * Checks how CommonLpdXml is written to and read from XML through XmlTool, and how its
 * SearchProfile picks a profile. The round-trip test writes a file in the working directory and
 * checks the raw element names, then the values read back. The search test sets one profile's Name
 * equal to another's ProfileName to see which profile wins.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LocationAwareness.LaXml
{
    [TestClass]
    public class CommonLpdXmlTest
    {
        [TestMethod]
        public void TestSerializeAndDeserialize()
        {
            String path = "commonlpd.xml";
            CommonLpdXml commonlpd = new CommonLpdXml();
            commonlpd.NetworkInfo.CurrentGatewayMac = "00-11-22-33-44-55";
            commonlpd.Profiles.Add(new CommonLpdXml.Profile() { Name = "Home", ProfileName = "HomeWiFi" });
            commonlpd.Profiles.Add(new CommonLpdXml.Profile() { Name = "Office", ProfileName = "OfficeWiFi", ICS = LaXmlBoolean.TRUE, WindowsFirewall = LaXmlBoolean.FALSE });

            XmlTool.Serialize<CommonLpdXml>(path, commonlpd);
            String text = File.ReadAllText(path);
            StringAssert.Contains(text, "<xmlData");
            StringAssert.Contains(text, "<Network>");
            StringAssert.Contains(text, "<Current_GW_MAC>00-11-22-33-44-55</Current_GW_MAC>");
            // LaXmlBoolean values are written as 1 and 0, not as true and false.
            StringAssert.Contains(text, "<ICS>1</ICS>");
            StringAssert.Contains(text, "<WindowsFirewall>0</WindowsFirewall>");

            CommonLpdXml read = XmlTool.Deserialize<CommonLpdXml>(path);
            Assert.AreEqual("00-11-22-33-44-55", read.NetworkInfo.CurrentGatewayMac);
            Assert.AreEqual(2, read.Profiles.Count);
            Assert.AreEqual("OfficeWiFi", read.Profiles[1].ProfileName);
            Assert.AreEqual(LaXmlBoolean.TRUE, read.Profiles[1].ICS);
            Assert.AreEqual(LaXmlBoolean.FALSE, read.Profiles[1].WindowsFirewall);
            // ICS was never set on the first profile, so this checks that an unset flag reads back
            // as FALSE.
            Assert.AreEqual(LaXmlBoolean.FALSE, read.Profiles[0].ICS);
        }

        [TestMethod]
        public void TestSearchProfile()
        {
            CommonLpdXml commonlpd = new CommonLpdXml();
            CommonLpdXml.Profile byName = new CommonLpdXml.Profile() { Name = "Office", ProfileName = "OfficeWiFi" };
            CommonLpdXml.Profile byProfileName = new CommonLpdXml.Profile() { Name = "Home", ProfileName = "Office" };
            commonlpd.Profiles.Add(byName);
            commonlpd.Profiles.Add(byProfileName);

            // Both profiles answer to "Office", the first by Name and the second by ProfileName,
            // and the second is expected.
            Assert.AreSame(byProfileName, commonlpd.SearchProfile("Office"));
            Assert.AreSame(byProfileName, commonlpd.SearchProfile("Home"));
            Assert.IsNull(commonlpd.SearchProfile("Unknown"));
        }
    }
}
