/*
 * Keeps the LPD settings file under the user's local application data folder. It saves the file,
 * loads it, and on load moves a copy found only in the older folder into the current one. Paths
 * are built by appending the backslash-led folder and file fragments to that root, and
 * serialization goes through XmlTool.
 */
using Evritra.Modern.Utilities.Services.Logging;
using System;
using System.IO;
using System.Linq;

namespace LocationAwareness.LaXml
{
    public class XMLHandler
    {
        private static string LOCALAPP_LOCATIONAWARE = @"\Lenovo\ImController\PluginData\GenericLocationProfilePlugin"; //v2.0 folder
        private static string LOCALAPP_LOCATIONAWARE_OLDPATH = @"\Lenovo\LocationAware"; //v1.0 folder
        private static string LPD_FILE = @"\lpd.xml";

        /// <summary>
        /// Creates the folder and any missing parents first so the writer can open the file;
        /// exceptions reach the caller.
        /// </summary>
        public static void SaveInFile(CommonLpdXml xml)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + LOCALAPP_LOCATIONAWARE;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            XmlTool.Serialize<CommonLpdXml>(path + LPD_FILE, xml);

        }

        /// <summary>
        /// Returns null both when no file exists in either folder and when any step fails, so
        /// callers cannot tell the two apart.
        /// </summary>
        public static CommonLpdXml ReadFromFile()
        {
            try
            {
                string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + LOCALAPP_LOCATIONAWARE + LPD_FILE;

                //Don't exist at new v2.0 path
                if (!File.Exists(path))
                {
                    path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + LOCALAPP_LOCATIONAWARE_OLDPATH + LPD_FILE;
                    if (!File.Exists(path))
                    {
                        //No lpd file exist at v1.0 or v2.0 path: no need migration
                        return null;
                    }
                    else
                    {
                        //Need migration from v1.0 to v2.0
                        SaveInFile(XmlTool.Deserialize<CommonLpdXml>(path));
                        //Delete the old v1.0 folder
                        string oldfolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + LOCALAPP_LOCATIONAWARE_OLDPATH;
                        if(File.Exists(path))
                        {
                            File.Delete(path);
                        }
                        if (Directory.Exists(oldfolder))
                        {
                            // Non-recursive delete: it throws if the old folder still holds
                            // anything, and the catch then returns null although the copy was
                            // already saved.
                            Directory.Delete(oldfolder);
                        }

                        // Points back at the new location so the final read returns the migrated
                        // copy.
                        path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + LOCALAPP_LOCATIONAWARE + LPD_FILE;
                    }
                }

                return XmlTool.Deserialize<CommonLpdXml>(path);
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex, "Fail to get LPD file.");
                return null;
            }
        }

    }
}
