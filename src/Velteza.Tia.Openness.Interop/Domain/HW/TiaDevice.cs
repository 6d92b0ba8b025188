/*
 * A device with Id and Name, owning racks that point back through Parent.
 */
using System.Collections.Generic;

namespace Velteza.Tia.Openness.Interop.Domain.HW
{
    public class TiaDevice
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public List<TiaRack> Racks { get; set; }
    }
}
