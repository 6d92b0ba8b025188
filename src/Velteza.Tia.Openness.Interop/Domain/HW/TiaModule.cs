/*
 * A rack's module with type, firmware, order number, position and classification. Parent holds the
 * owning rack, matching how TiaInterface.Parent holds its module, so the tree can be walked
 * upward.
 */
using System.Collections.Generic;
using Velteza.Tia.Openness.Interop.Enums;

namespace Velteza.Tia.Openness.Interop.Domain.HW
{
    public class TiaModule
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string TypeName { get; set; }

        public string FirmwareVersion { get; set; }

        public int PositionNumber { get; set; }

        public string OrderNumber { get; set; }

        public ModuleClassificationEnum Classification { get; set; }

        public List<TiaInterface> Interfaces { get; set; }

        public TiaRack Parent { get; set; }
    }
}
