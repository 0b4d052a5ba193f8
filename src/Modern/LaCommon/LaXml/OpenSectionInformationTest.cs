/*
 * Round-trips an OpenSectionInformation through XmlTool. Checks that both service statuses survive
 * and that the enum is stored as its number rather than its name.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LocationAwareness.LaXml
{
    [TestClass]
    public class OpenSectionInformationTest
    {
        [TestMethod]
        public void TestSerializeAndDeserialize()
        {
            String path = "open.xml";
            OpenSectionInformation section = new OpenSectionInformation();
            section.LAServiceStatus = OpenSectionInformation.ServiceStatus.NotRunning;
            section.MHServiceStatus = OpenSectionInformation.ServiceStatus.OpenedByUser;

            XmlTool.Serialize<OpenSectionInformation>(path, section);
            // OpenedByUser must appear as the number 1 in the file. Reordering or renumbering
            // ServiceStatus would break this check and change what existing files mean.
            StringAssert.Contains(File.ReadAllText(path), "<MHServiceStatus>1</MHServiceStatus>");

            OpenSectionInformation read = XmlTool.Deserialize<OpenSectionInformation>(path);
            Assert.AreEqual(OpenSectionInformation.ServiceStatus.NotRunning, read.LAServiceStatus);
            Assert.AreEqual(OpenSectionInformation.ServiceStatus.OpenedByUser, read.MHServiceStatus);
        }
    }
}
