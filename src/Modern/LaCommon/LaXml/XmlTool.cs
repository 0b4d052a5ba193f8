/*
 * Serializes an object to an XML file and reads one back with XmlSerializer, closing the file in
 * both directions and passing every exception on to the caller.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace LocationAwareness.LaXml
{
    public class XmlTool
    {
        public static void Serialize<T>(String path, T input)
        {
            // Uses the runtime type, so a null input throws before any file is opened.
            XmlSerializer s = new XmlSerializer(input.GetType());
            TextWriter w = new StreamWriter(path);
            try
            {
                s.Serialize(w, input);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs even when serialization fails, so a partly written file can be left in
                // place.
                w.Flush();
                w.Close();
            }
        }

        public static T Deserialize<T>(String path)
        {
            XmlSerializer s = new XmlSerializer(typeof(T));
            XmlReaderSettings readersettings = new XmlReaderSettings();
            // Skips a DOCTYPE declaration instead of rejecting it.
            readersettings.DtdProcessing = DtdProcessing.Ignore;
            TextReader txtr = new StreamReader(path);
            T result = default(T);

            using (XmlReader reader = XmlReader.Create(txtr, readersettings))
            {
                try
                {
                    result = (T)s.Deserialize(reader);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    txtr.Close();
                }
            }
            return result;
        }
    }
}
