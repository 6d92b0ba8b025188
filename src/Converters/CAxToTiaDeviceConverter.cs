/*
 * Converts a CAEX device element into a TiaDevice. Its racks come from the element's direct
 * DeviceItem children, each handed to the rack converter through the shared collection.
 */
using System;
using System.Linq;
using Velteza.Common.ConverterPattern;
using Velteza.Common.ConverterPattern.Extensions;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;
using Velteza.Tia.Openness.Interop.Enums;
using Velteza.Tia.Openness.Interop.Domain.HW;

namespace Velteza.Tia.CAx.DataProvider.Converters
{
    internal class CAxToTiaDeviceConverter : CustomConverter<InternalElementType, TiaDevice>
    {
        private readonly CustomConverters converters;

        public CAxToTiaDeviceConverter(CustomConverters converters)
        {
            this.converters = converters;
        }

        public override TiaDevice Convert(InternalElementType deviceElement, Action<string> setMessage, System.Action cancelConversion)
        {
            var tiaDevice = new TiaDevice
            {
                Name = deviceElement.Name,
                //Converting racks
                Racks = deviceElement.GetDescendantsOfRole("DeviceItem").Convert<InternalElementType, TiaRack>(converters, setMessage, cancelConversion).ToList()
            };
            
            //Setting Ids
            var rackId = 0;
            // Racks are numbered from 1 in list order, so three racks get Ids 1, 2 and 3. Each
            // rack is linked back to this device so the connection converter can reach the device
            // through rack.Parent.
            tiaDevice.Racks.ForEach(r => 
            {
                r.Id = ++rackId;
                r.Parent = tiaDevice;
            });
            
            return tiaDevice;
        }
    }
}
