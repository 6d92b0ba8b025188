/*
 * Holds what XmlSerializer reads for one element: Name and ID from XML attributes, and repeated
 * Attribute, SupportedRoleClass, InternalElement and InternalLink children gathered into lists.
 * Each list starts empty, so code walking the tree needs no null check when a kind of child is
 * absent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Velteza.CAx.Service.Domain.CAEX
{
    public class SystemUnitClassType
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("ID")]
        public string ID { get; set; }

        [XmlElement("Attribute")]
        public List<AttributeType> Attribute { get; set; } = new List<AttributeType>();

        [XmlElement("SupportedRoleClass")]
        public List<SystemUnitClassTypeSupportedRoleClass> SupportedRoleClass { get; set; } = new List<SystemUnitClassTypeSupportedRoleClass>();

        [XmlElement("InternalElement")]
        public List<InternalElementType> InternalElement { get; set; } = new List<InternalElementType>();

        [XmlElement("InternalLink")]
        public List<SystemUnitClassTypeInternalLink> InternalLink { get; set; } = new List<SystemUnitClassTypeInternalLink>();
    }
}
