/*
 * Builds a Common LPD with a version, a gateway MAC and two profiles, then saves it through
 * XMLHandler and reads it back from the same storage. Prints the result and the profile found for
 * the key "Office".
 */
using System;
using LocationAwareness.LaXml;

namespace LpdExample
{
    /// <summary>
    /// Saves a Common LPD with XMLHandler, reads it back and searches one of its profiles.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            CommonLpdXml commonlpd = new CommonLpdXml();
            commonlpd.Version = "2.0";
            commonlpd.NetworkInfo.CurrentGatewayMac = "00-11-22-33-44-55";
            commonlpd.Profiles.Add(new CommonLpdXml.Profile() { Name = "Home", ProfileName = "HomeWiFi" });
            commonlpd.Profiles.Add(new CommonLpdXml.Profile() { Name = "Office", ProfileName = "OfficeWiFi", ICS = LaXmlBoolean.TRUE });

            XMLHandler.SaveInFile(commonlpd);
            CommonLpdXml read = XMLHandler.ReadFromFile();

            Console.WriteLine(read);
            Console.WriteLine("SearchProfile(\"Office\"):");
            // "Office" matches the second profile by its Name, so that profile is printed.
            Console.WriteLine(read.SearchProfile("Office"));
        }
    }
}
