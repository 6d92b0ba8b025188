using System;

namespace Velteza.Common.ConverterPattern
{
    /// <summary>
    /// Converts one object of type TIn to an object of type TOut
    /// </summary>
    public abstract class CustomConverter<TIn, TOut>
    {
        public abstract TOut Convert(TIn source, Action<string> setMessage, System.Action cancelConversion);
    }
}
