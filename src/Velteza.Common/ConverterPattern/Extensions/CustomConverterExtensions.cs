using System;
using System.Collections.Generic;
using System.Linq;

namespace Velteza.Common.ConverterPattern.Extensions
{
    public static class CustomConverterExtensions
    {
        /// <summary>
        /// Converts the source with the set's converter from TIn to TOut
        /// </summary>
        public static TOut Convert<TIn, TOut>(this TIn source, CustomConverters converters, Action<string> setMessage, System.Action cancelConversion)
        {
            return converters.GetConverter<CustomConverter<TIn, TOut>>().Convert(source, setMessage, cancelConversion);
        }

        /// <summary>
        /// Converts each source in order with the set's converter from TIn to TOut
        /// </summary>
        public static IEnumerable<TOut> Convert<TIn, TOut>(this IEnumerable<TIn> sources, CustomConverters converters, Action<string> setMessage, System.Action cancelConversion)
        {
            return sources.Select(s => s.Convert<TIn, TOut>(converters, setMessage, cancelConversion)).ToList();
        }
    }
}
