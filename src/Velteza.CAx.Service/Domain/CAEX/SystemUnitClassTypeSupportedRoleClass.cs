/*
 * Maps SupportedRoleClass; IsRoleOf compares the last slash-separated segment of RefRoleClassPath.
 */
using System.Xml.Serialization;

namespace Velteza.CAx.Service.Domain.CAEX
{
    public class SystemUnitClassTypeSupportedRoleClass
    {
        [XmlAttribute("RefRoleClassPath")]
        public string RefRoleClassPath { get; set; }
    }
}
