using System;
using System.Xml.Serialization;

namespace LocationAwareness.LaXml
{
    /// <summary>
    /// Defines TRUE value and FALSE value for all bool settings in Location Awareness Xml.
    /// </summary>
    [Serializable]
    public enum LaXmlBoolean
    {
        /// <summary>
        /// TRUE is 0 but serializes as "1"; default(LaXmlBoolean) is TRUE.
        /// </summary>
        [XmlEnum(Name = "1")]
        TRUE = 0,

        [XmlEnum(Name = "0")]
        FALSE = 1
    }
}
