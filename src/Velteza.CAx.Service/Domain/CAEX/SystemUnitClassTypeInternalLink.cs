using System.Xml.Serialization;

namespace Velteza.CAx.Service.Domain.CAEX
{
    public class SystemUnitClassTypeInternalLink
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// ElementID:InterfaceName of the first partner
        /// </summary>
        [XmlAttribute("RefPartnerSideA")]
        public string RefPartnerSideA { get; set; }

        /// <summary>
        /// ElementID:InterfaceName of the second partner
        /// </summary>
        [XmlAttribute("RefPartnerSideB")]
        public string RefPartnerSideB { get; set; }

        /// <summary>
        /// The two linked elements, set by CAEXFileService when both are found in the file; else null
        /// </summary>
        [XmlIgnore]
        public LinkedObjects LinkedObjects { get; set; }
    }
}
