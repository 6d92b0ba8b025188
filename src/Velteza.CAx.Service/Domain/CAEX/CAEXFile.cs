using System.Collections.Generic;
using System.Xml.Serialization;

namespace Velteza.CAx.Service.Domain.CAEX
{
    /// <summary>
    /// The root element of a CAEX 2.15 file
    /// </summary>
    [XmlRoot("CAEXFile")]
    public class CAEXFile
    {
        [XmlElement("InstanceHierarchy")]
        public List<InstanceHierarchyType> InstanceHierarchy { get; set; } = new List<InstanceHierarchyType>();
    }
}
