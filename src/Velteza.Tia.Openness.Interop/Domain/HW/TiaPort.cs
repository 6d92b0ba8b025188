/*
 * A port of an interface, with label and position; Parent holds that interface.
 */
namespace Velteza.Tia.Openness.Interop.Domain.HW
{
    public class TiaPort
    {
        public int Id { get; set; }

        public string Label { get; set; }

        public int PositionNumber { get; set; }

        public TiaInterface Parent { get; set; }
    }
}
