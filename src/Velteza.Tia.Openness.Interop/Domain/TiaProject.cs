/*
 * Root of the converted model: the project name, its devices, and connections that name their
 * ports only by chains of Ids.
 */
using System.Collections.Generic;
using Velteza.Tia.Openness.Interop.Domain.HW;
using Velteza.Tia.Openness.Interop.Domain.Network;

namespace Velteza.Tia.Openness.Interop.Domain
{
    public class TiaProject
    {
        public string Name { get; set; }

        public List<TiaDevice> Devices { get; set; }

        public List<TiaConnection> Connections { get; set; }
    }
}
