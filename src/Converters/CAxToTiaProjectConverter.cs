/*
 * Converts the top CAEX project element into a TiaProject. It converts the devices first, then the
 * links between communication ports found anywhere under the project.
 */
using System;
using System.Linq;
using Velteza.Common.ConverterPattern;
using Velteza.Common.ConverterPattern.Extensions;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;
using Velteza.Tia.Openness.Interop.Domain;
using Velteza.Tia.Openness.Interop.Domain.HW;
using Velteza.Tia.Openness.Interop.Domain.Network;
using Velteza.Tia.CAx.DataProvider.Extensions;

namespace Velteza.Tia.CAx.DataProvider.Converters
{
    internal class CAxToTiaProjectConverter : CustomConverter<InternalElementType, TiaProject>
    {
        private readonly CustomConverters converters;

        public CAxToTiaProjectConverter(CustomConverters converters)
        {
            this.converters = converters;
        }

        public override TiaProject Convert(InternalElementType projectElement, Action<string> setMessage, System.Action cancelConversion)
        {
            var tiaProject = new TiaProject
            {
                Name = projectElement.Name,
                //Find all devices under ProjectElement and set the Id
                Devices = projectElement.GetAllDescendantsOfRole("Device", false).Convert<InternalElementType, TiaDevice>(converters, setMessage, cancelConversion).ToList()
            };

            
            //Setting Ids
            var deviceId = 0;
            // Device Ids run from 1 in list order. Both steps must happen before connections are
            // converted, because the port dictionary is filled only while devices are converted
            // and the connection converter reads each device Id. Devices get no Parent here.
            tiaProject.Devices.ForEach(d => d.Id = ++deviceId);


            //Set Connections
            tiaProject.Connections = projectElement.GetAllConnections().Convert<SystemUnitClassTypeInternalLink, TiaConnection>(converters, setMessage, cancelConversion).ToList();
            return tiaProject;
        }
    }
}
