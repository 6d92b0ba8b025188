/*
 * An interface with IP address, subnet mask and ports; Parent links back to its owning module.
 */
using System.Collections.Generic;

namespace Velteza.Tia.Openness.Interop.Domain.HW
{
    public class TiaInterface
    {
        public int Id { get; set; }

        public string IpAddress { get; set; }

        public string SubnetMask { get; set; }

        public List<TiaPort> Ports { get; set; }

        public TiaModule Parent { get; set; }
    }
}
