namespace Velteza.Tia.Openness.Interop.Domain.Network
{
    /// <summary>
    /// A cable between two ports, each given by its port, interface, module, rack and device Ids
    /// </summary>
    public class TiaConnection
    {
        public int SourcePortId { get; set; }

        public int SourceInterfaceId { get; set; }

        public int SourceModuleId { get; set; }

        public int SourceRackId { get; set; }

        public int SourceDeviceId { get; set; }

        public int TargetPortId { get; set; }

        public int TargetInterfaceId { get; set; }

        public int TargetModuleId { get; set; }

        public int TargetRackId { get; set; }

        public int TargetDeviceId { get; set; }
    }
}
