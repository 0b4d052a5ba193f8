/*
 * Exercises XMLHandler against a throwaway data folder. The tests cover saving and reading back,
 * moving a file found at the old location to the new one on read, and returning null for a missing
 * or unreadable file. Each test gets a fresh random folder, so no test sees another test's file.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LocationAwareness.LaXml
{
    [TestClass]
    public class XMLHandlerTest
    {
        private static string LPD_PATH = @"\Lenovo\ImController\PluginData\GenericLocationProfilePlugin\lpd.xml";
        private static string LPD_OLDPATH = @"\Lenovo\LocationAware\lpd.xml";
        private string tempFolder;
        private string localAppData;

        [TestInitialize]
        public void Initialize()
        {
            tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempFolder);
            // On Unix, .NET takes LocalApplicationData from XDG_DATA_HOME, so setting it before
            // the lookup below points both XMLHandler and these tests at the temp folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", tempFolder);
            localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        [TestCleanup]
        public void Cleanup()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            Directory.Delete(tempFolder, true);
        }

        [TestMethod]
        public void TestSaveAndRead()
        {
            // The folder is new, so no LPD exists yet and reading must give null.
            Assert.IsNull(XMLHandler.ReadFromFile());

            CommonLpdXml commonlpd = new CommonLpdXml();
            commonlpd.Profiles.Add(new CommonLpdXml.Profile() { Name = "Home", ProfileName = "HomeWiFi" });
            commonlpd.Profiles.Add(new CommonLpdXml.Profile() { Name = "Office", ProfileName = "OfficeWiFi" });
            XMLHandler.SaveInFile(commonlpd);

            CommonLpdXml read = XMLHandler.ReadFromFile();
            Assert.AreEqual(2, read.Profiles.Count);
            Assert.AreEqual("OfficeWiFi", read.Profiles[1].ProfileName);
        }

        [TestMethod]
        public void TestMigrationFromOldPath()
        {
            CommonLpdXml commonlpd = new CommonLpdXml();
            commonlpd.Profiles.Add(new CommonLpdXml.Profile() { Name = "Home", ProfileName = "HomeWiFi" });
            // Writes straight to the old path without XMLHandler, so only the migration on read
            // can bring the file to the new path.
            XmlTool.Serialize<CommonLpdXml>(localAppData + LPD_OLDPATH, commonlpd);

            CommonLpdXml read = XMLHandler.ReadFromFile();
            Assert.AreEqual("HomeWiFi", read.Profiles[0].ProfileName);
            Assert.IsFalse(File.Exists(localAppData + LPD_OLDPATH));
            Assert.IsTrue(File.Exists(localAppData + LPD_PATH));
        }

        [TestMethod]
        public void TestBrokenFile()
        {
            // Saving first creates the file and its folders, so the broken text can then be
            // written over it.
            XMLHandler.SaveInFile(new CommonLpdXml());
            File.WriteAllText(localAppData + LPD_PATH, "not an lpd");

            Assert.IsNull(XMLHandler.ReadFromFile());
        }
    }
}
