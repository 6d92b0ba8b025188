/*
 * Declares a factory whose Create returns a set of converters.
 */
namespace Velteza.Common.ConverterPattern.Interfaces
{
    public interface ICustomConvertersFactory
    {
        CustomConverters Create();
    }
}
