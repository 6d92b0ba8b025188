/*
 * A device's rack with name and order number; it owns modules and refers to its device through
 * Parent.
 */
using System.Collections.Generic;

namespace Velteza.Tia.Openness.Interop.Domain.HW
{
    public class TiaRack
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string OrderNumber { get; set; }

        public List<TiaModule> Modules { get; set; }

        public TiaDevice Parent { get; set; }
    }
}
