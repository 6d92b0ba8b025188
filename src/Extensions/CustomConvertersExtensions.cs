/*
 * Gives other converters access to the ports recorded by the port converter registered in a
 * converter collection.
 */
using System.Collections.Generic;
using Velteza.Common.ConverterPattern;
using Velteza.Tia.CAx.DataProvider.Converters;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.Tia.Openness.Interop.Domain.HW;

namespace Velteza.Tia.CAx.DataProvider.Extensions
{
    internal static class CustomConvertersExtensions
    {
        public static IDictionary<InternalElementType, TiaPort> GetCreatedPortDictionary(this CustomConverters converters)
        {
            // Returns the converter's own dictionary object, so entries added later are visible to
            // the caller.
            return converters.GetConverter<CAxToTiaPortConverter>().PortDictionary;
        }
    }
}
