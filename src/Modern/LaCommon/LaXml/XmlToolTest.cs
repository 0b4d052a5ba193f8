/*
 * Unit tests for XmlTool's failure cases and one successful save and load round trip. Each case
 * catches any exception into a local, asserts on it, then resets it so the next case starts clean.
 */
using System;
using System.Xml.Serialization;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace LocationAwareness.LaXml
{
    [TestClass]
    public class XmlToolTest
    {
        [TestMethod]
        public void TestSerializer()
        {
            String path = null;
            CommonLpdXml commonlpd = null;
            Exception exception = null;
            
            //Prepare all null for path and commonlpd instance
            try
            {
                // Fails on input.GetType() with a null input, before the null path is touched.
                XmlTool.Serialize<CommonLpdXml>(path, commonlpd);
            }
            catch(Exception ex)
            {
                exception = ex;
            }
            Assert.IsNotNull(exception);
            exception = null;
 
            //Prepare a valid path but null for commonlpd instance
            path = "test.xml";
            try
            {
                // Still fails on the null input, so this case creates no test.xml.
                XmlTool.Serialize<CommonLpdXml>(path, commonlpd);
            }
            catch(Exception ex)
            {
                exception = ex;
            }
            Assert.IsNotNull(exception);
            exception = null;

            //Prepare null for path, and an empty CommonLpdXml instance
            path = null;
            commonlpd = new CommonLpdXml();
            try
            {
                // The serializer is built from the instance, then the writer rejects the null
                // path.
                XmlTool.Serialize<CommonLpdXml>(path, commonlpd);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            Assert.IsNotNull(exception);
            exception = null;

            //Prepare path and empty CommonLpdXml instance
            path = "test.xml";
            commonlpd = new CommonLpdXml();
            try
            {
                // Writes test.xml relative to the current working directory, overwriting any
                // earlier copy.
                XmlTool.Serialize<CommonLpdXml>(path, commonlpd);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            Assert.IsNull(exception);
            exception = null;
        }

        [TestMethod]
        public void TestDeserializer()
        {
            CommonLpdXml commonlpd = null;
            Exception exception = null;

            //Prepare a null for path 
            try
            {
                // The reader rejects the null path, so the assignment never runs and commonlpd
                // stays null.
                commonlpd = XmlTool.Deserialize<CommonLpdXml>(null);
            }
            catch(Exception ex)
            {
                exception = ex;
            }
            Assert.IsNotNull(exception);
            Assert.IsNull(commonlpd);
            exception = null;

            //Prepare serialize one and then deserialize
            try
            {
                // Depends on Serialize working, since the read uses the file this case just wrote.
                CommonLpdXml newone = new CommonLpdXml();
                XmlTool.Serialize<CommonLpdXml>("test.xml", newone);
                commonlpd = XmlTool.Deserialize<CommonLpdXml>("test.xml");
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            Assert.IsNull(exception);
            // Only checks that an object came back; no field is compared with the saved instance.
            Assert.IsNotNull(commonlpd);
            exception = null;
        }
    }
}
