/*
 * Maps a CAEX InstanceHierarchy; top-level InternalElement children fill the list, which stays
 * empty when none appear.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Velteza.CAx.Service.Domain.CAEX
{
    public class InstanceHierarchyType
    {
        [XmlElement("InternalElement")]
        public List<InternalElementType> InternalElement { get; set; } = new List<InternalElementType>();
    }
}
