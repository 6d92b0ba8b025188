/*
 * Converts a CAEX communication interface into a TiaInterface that holds its ports and, for an
 * Ethernet node, its IP address and subnet mask. Ports are gathered from descendants with the
 * CommunicationPort role and converted by the port converter. That converter also records each
 * port for later connection lookup.
 */
using System;
using System.Linq;
using Velteza.Common.ConverterPattern;
using Velteza.Common.ConverterPattern.Extensions;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;
using Velteza.Tia.Openness.Interop.Domain.HW;
using Velteza.Tia.CAx.DataProvider.Extensions;

namespace Velteza.Tia.CAx.DataProvider.Converters
{
    internal class CAxToTiaInterfaceConverter : CustomConverter<InternalElementType, TiaInterface>
    {
        private readonly CustomConverters converters;

        public CAxToTiaInterfaceConverter(CustomConverters converters)
        {
            this.converters = converters;
        }

        public override TiaInterface Convert(InternalElementType interfaceElement, Action<string> setMessage, System.Action cancelConversion)
        {
            var tiaInterface = new TiaInterface
            {
                //All ports under the interface element (recursive)
                Ports = interfaceElement.GetAllDescendantsOfRole("CommunicationPort", false).Convert<InternalElementType, TiaPort>(converters, setMessage, cancelConversion).ToList()
            };
            
            //Setting Ids
            var portId = 0;
            // Port Ids restart at 1 for each interface and follow list order. Parent is set here
            // because the connection converter climbs from a port to its interface.
            tiaInterface.Ports.ForEach(p => 
            {
                p.Id = ++portId;
                p.Parent = tiaInterface;
            });
            //Change IpAddress
            //Find Node under the interface element (Only direct descending allowed)
            var nodeElement = interfaceElement.GetDescendantsOfRole("Node").FirstOrDefault();
            //Check if the node is of type ethernet
            if(nodeElement != null && string.Equals(nodeElement.GetAttributeType(), "Ethernet"))
            {
                // The address fields are filled only when a direct Node child exists and its Type
                // attribute is exactly "Ethernet", compared case-sensitively. Otherwise they keep
                // the TiaInterface defaults.
                tiaInterface.IpAddress = nodeElement.GetAttributeNetworkAddress();
                tiaInterface.SubnetMask = nodeElement.GetAttributeSubnetMask();
            }

            return tiaInterface;
        }
    }
}
