/*
 * Builds the collection of CAx-to-TIA converters for one conversion run. Most converters get a
 * reference to this same collection so they can hand child elements to the other converters while
 * converting.
 */
using Velteza.Common.ConverterPattern;
using Velteza.Common.ConverterPattern.Interfaces;
using Velteza.Tia.CAx.DataProvider.Converters;

namespace Velteza.Tia.CAx.DataProvider
{
    public class CAxConvertersFactory : ICustomConvertersFactory
    {
        public CustomConverters Create()
        {
            // A fresh collection on each call gives each run its own empty port dictionary inside
            // the port converter.
            var converters = new CustomConverters();

            converters.AddConverter(new CAxToTiaConnectionConverter(converters));
            converters.AddConverter(new CAxToTiaPortConverter());
            converters.AddConverter(new CAxToTiaInterfaceConverter(converters));
            converters.AddConverter(new CAxToTiaModuleConverter(converters));
            converters.AddConverter(new CAxToTiaRackConverter(converters));
            converters.AddConverter(new CAxToTiaDeviceConverter(converters));
            converters.AddConverter(new CAxToTiaProjectConverter(converters));

            return converters;
        }
    }
}
