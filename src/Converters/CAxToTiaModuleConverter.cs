/*
 * Converts a CAEX module element into a TiaModule. It copies the element's attributes through the
 * element extension helpers and converts its CommunicationInterface descendants through the shared
 * collection.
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
    internal class CAxToTiaModuleConverter : CustomConverter<InternalElementType, TiaModule>
    {
        private readonly CustomConverters converters;

        public CAxToTiaModuleConverter(CustomConverters converters)
        {
            this.converters = converters;
        }

        public override TiaModule Convert(InternalElementType moduleElement, Action<string> setMessage, System.Action cancelConversion)
        {
            // OrderNumber is the text after the last colon of the TypeIdentifier attribute, so
            // "A:B:C" gives "C". PositionNumber is 0 when the attribute is absent. Classification
            // stays None unless DeviceItemType is exactly HeadModule or CPU.
            var tiaModule = new TiaModule
            {
                Name = moduleElement.Name,
                TypeName = moduleElement.GetAttributeTypeName(),
                FirmwareVersion = moduleElement.GetAttributeFirmwareVersion(),
                PositionNumber = moduleElement.GetAttributePositionNumber(),
                OrderNumber = moduleElement.GetAttributeOrderNumber(),
                Classification = moduleElement.GetAttributeModuleClassification(),
                Interfaces = moduleElement.GetAllDescendantsOfRole("CommunicationInterface", false).Convert<InternalElementType, TiaInterface>(converters, setMessage, cancelConversion).ToList()
            };
            
            //Setting Ids
            var interfaceId = 0;
            // Interface Ids run from 1 within each module. Parent lets a port's chain reach this
            // module.
            tiaModule.Interfaces.ForEach(i => 
            {
                i.Id = ++interfaceId;
                i.Parent = tiaModule;
            });

            return tiaModule;
        }
    }
}
