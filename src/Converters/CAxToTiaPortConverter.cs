/*
 * Converts a CAEX communication port into a TiaPort and remembers which element produced which
 * port. This lets links between port elements be resolved to TiaPort objects later.
 */
using System;
using System.Collections.Generic;
using Velteza.Common.ConverterPattern;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;
using Velteza.Tia.Openness.Interop.Domain.HW;
using Velteza.Tia.CAx.DataProvider.Extensions;

namespace Velteza.Tia.CAx.DataProvider.Converters
{
    internal class CAxToTiaPortConverter : CustomConverter<InternalElementType, TiaPort>
    {
        /// <summary>
        /// Keyed by the source port element; the connection converter reads it through
        /// GetCreatedPortDictionary.
        /// </summary>
        public Dictionary<InternalElementType, TiaPort> PortDictionary { get; set; }

        public CAxToTiaPortConverter()
        {
            PortDictionary = new Dictionary<InternalElementType, TiaPort>();
        }

        public override TiaPort Convert(InternalElementType portElement, Action<string> setMessage, System.Action cancelConversion)
        {
            var tiaPort = new TiaPort
            {
                Label = portElement.GetAttributeLabel(),
                PositionNumber = portElement.GetAttributePositionNumber()
            };

            // Dictionary.Add throws ArgumentException if the same element is converted twice with
            // one converter collection. Id and Parent are filled in afterwards by the interface
            // converter.
            PortDictionary.Add(portElement, tiaPort);

            return tiaPort;
        }
    }
}
