using System.Collections.Generic;
using System.Linq;

namespace Velteza.Common.ConverterPattern
{
    /// <summary>
    /// The set of converters used together in one conversion
    /// </summary>
    public class CustomConverters
    {
        private readonly List<object> converters = new List<object>();

        public void AddConverter<TIn, TOut>(CustomConverter<TIn, TOut> converter)
        {
            converters.Add(converter);
        }

        /// <summary>
        /// Returns the first added converter of type T
        /// </summary>
        public T GetConverter<T>()
        {
            return converters.OfType<T>().First();
        }
    }
}
