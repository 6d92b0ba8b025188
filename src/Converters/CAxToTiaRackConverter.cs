/*
 * Converts a CAEX rack element into a TiaRack. Each direct DeviceItem child is treated as a module
 * and handed to the module converter through the shared collection.
 */
using System;
using System.Linq;
using Velteza.Common.ConverterPattern;
using Velteza.Common.ConverterPattern.Extensions;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;
using Velteza.Tia.CAx.DataProvider.Extensions;
using Velteza.Tia.Openness.Interop.Enums;
using Velteza.Tia.Openness.Interop.Domain.HW;

namespace Velteza.Tia.CAx.DataProvider.Converters
{
    internal class CAxToTiaRackConverter : CustomConverter<InternalElementType, TiaRack>
    {
        private readonly CustomConverters converters;

        public CAxToTiaRackConverter(CustomConverters converters)
        {
            this.converters = converters;
        }

        public override TiaRack Convert(InternalElementType rackElement, Action<string> setMessage, System.Action cancelConversion)
        {
            // OrderNumber is an empty string when the TypeIdentifier attribute is missing or
            // empty.
            var tiaRack = new TiaRack
            {
                Name = rackElement.Name,
                OrderNumber = rackElement.GetAttributeOrderNumber(),
                //An DeviceItem can either be a module or subrack
                Modules = rackElement.GetDescendantsOfRole("DeviceItem").Convert<InternalElementType, TiaModule>(converters, setMessage, cancelConversion).ToList()
            };
            
            //Setting Ids
            var moduleId = 0; 
            // Module Ids start at 1 per rack in list order, so two modules get 1 and 2. Parent
            // links each module to this rack for the connection converter's parent walk.
            tiaRack.Modules.ForEach(m => 
            {
                m.Id = ++moduleId;
                m.Parent = tiaRack;
            });
            
            return tiaRack;
        }
    }
}
