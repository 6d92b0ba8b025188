namespace Velteza.CAx.Service.Domain.CAEX
{
    /// <summary>
    /// The elements on the two sides of an internal link
    /// </summary>
    public class LinkedObjects
    {
        public InternalElementType RefPartnerSideAElement { get; set; }

        public InternalElementType RefPartnerSideBElement { get; set; }
    }
}
