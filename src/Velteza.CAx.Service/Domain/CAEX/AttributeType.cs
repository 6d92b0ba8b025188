/*
 * Maps a CAEX Attribute: the Name XML attribute and child Value text.
 */
using System.Xml.Serialization;

namespace Velteza.CAx.Service.Domain.CAEX
{
    public class AttributeType
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlElement("Value")]
        public string Value { get; set; }
    }
}
