/*
 * Maps a CAEX InternalElement; every member comes from SystemUnitClassType.
 */
namespace Velteza.CAx.Service.Domain.CAEX
{
    public class InternalElementType : SystemUnitClassType
    {
    }
}
