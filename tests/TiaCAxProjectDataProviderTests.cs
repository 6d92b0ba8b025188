/*
 * Runs TiaCAxProjectDataProvider.Get end to end under xUnit. It uses a Project.aml sample read
 * from the test base directory and small CAEX files written to the temp folder. The string
 * builders nest InternalElement markup whose role class path ends in the role name, so each test
 * spells out the Device, DeviceItem (rack, then module), CommunicationInterface, Node and
 * CommunicationPort hierarchy directly. Assertions read Ids as one-based positions among siblings,
 * check Parent back-references with Assert.Same, and expect failures to carry a message and no
 * value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Velteza.Common.Base;
using Velteza.Tia.CAx.DataProvider;
using Velteza.Tia.Openness.Interop.Domain;
using Velteza.Tia.Openness.Interop.Domain.HW;
using Velteza.Tia.Openness.Interop.Enums;
using Xunit;

namespace Velteza.Tia.CAx.DataProvider.Tests
{
    public class TiaCAxProjectDataProviderTests
    {
        private static Result<TiaProject> Get(string path)
        {
            // Discards every message and passes a cancel action that does nothing.
            return new TiaCAxProjectDataProvider().Get(path, m => { }, () => { });
        }

        private static TiaProject GetSample()
        {
            var result = Get(Path.Combine(AppContext.BaseDirectory, "Project.aml"));
            // Passing ErrorMessage makes a failed load show its reason in the test output.
            Assert.True(result.IsSuccess, result.ErrorMessage);
            return result.Value;
        }

        /// <summary>
        /// Writes a CAEX file whose project holds the given elements and returns its path
        /// </summary>
        private static string WriteFile(string projectContent)
        {
            // A new GUID name per call keeps tests from reading each other's files.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".aml");
            // Wraps the content in one InstanceHierarchy holding a single element with ID p, so
            // each Device element given becomes a child of that project element.
            File.WriteAllText(path, "<CAEXFile SchemaVersion=\"2.15\"><InstanceHierarchy Name=\"H\"><InternalElement ID=\"p\" Name=\"P\">"
                + projectContent + "</InternalElement></InstanceHierarchy></CAEXFile>");
            return path;
        }

        private static string Element(string id, string role, string content)
        {
            // Uses the id as both ID and Name and puts the role last in the path, where IsRoleOf
            // looks for it.
            return "<InternalElement ID=\"" + id + "\" Name=\"" + id + "\">" + content
                + "<SupportedRoleClass RefRoleClassPath=\"AutomationProjectConfigurationRoleClassLib/" + role + "\" /></InternalElement>";
        }

        private static string Attribute(string name, string value)
        {
            // The value is inserted without escaping, so callers pass plain text with no markup
            // characters.
            return "<Attribute Name=\"" + name + "\"><Value>" + value + "</Value></Attribute>";
        }

        /// <summary>
        /// Converts a file whose only device holds one rack with the given modules and returns them
        /// </summary>
        private static List<TiaModule> GetModules(string modules)
        {
            // The element r is the one rack under the one device d, and the given modules become
            // its children.
            return Get(WriteFile(Element("d", "Device", Element("r", "DeviceItem", modules)))).Value.Devices[0].Racks[0].Modules;
        }

        [Fact]
        public void Get_ConvertsDevicesRacksAndModules()
        {
            var project = GetSample();

            Assert.Equal("Plant", project.Name);
            // Device Ids count from 1 in document order.
            Assert.Equal(new[] { 1, 2 }, project.Devices.Select(d => d.Id));
            Assert.Equal(new[] { "PLC_1", "IO device_1" }, project.Devices.Select(d => d.Name));
            var rack = Assert.Single(project.Devices[1].Racks);
            Assert.Equal((1, "Rack_0", "6ES7 155-6AU01-0BN0"), (rack.Id, rack.Name, rack.OrderNumber));
            Assert.Same(project.Devices[1], rack.Parent);
            var cpu = Assert.Single(Assert.Single(project.Devices[0].Racks).Modules);
            // The expected OrderNumber keeps the /V2.9 suffix even though FirmwareVersion also
            // holds V2.9.
            Assert.Equal((1, "PLC_1", "CPU 1511-1 PN", "V2.9", 1, "6ES7 511-1AK02-0AB0/V2.9", ModuleClassificationEnum.CPU),
                (cpu.Id, cpu.Name, cpu.TypeName, cpu.FirmwareVersion, cpu.PositionNumber, cpu.OrderNumber, cpu.Classification));
            Assert.Same(project.Devices[0].Racks[0], cpu.Parent);
            var head = Assert.Single(rack.Modules);
            // The head module sits at position 0 although it is the rack's only module, so
            // PositionNumber is not the one-based sibling index that Ids follow.
            Assert.Equal(("IM 155-6 PN ST", 0, ModuleClassificationEnum.HeadModule), (head.TypeName, head.PositionNumber, head.Classification));
        }

        [Fact]
        public void Get_ConvertsInterfacesWithEthernetNodeAndPorts()
        {
            var module = GetSample().Devices[1].Racks[0].Modules[0];

            var tiaInterface = Assert.Single(module.Interfaces);
            // The addresses come from the node below the interface; the PROFIBUS case further down
            // expects null instead.
            Assert.Equal((1, "192.168.0.2", "255.255.255.0"), (tiaInterface.Id, tiaInterface.IpAddress, tiaInterface.SubnetMask));
            Assert.Same(module, tiaInterface.Parent);
            // Here PositionNumber equals Id, with labels such as X1 P1.
            Assert.Equal(new[] { (1, "X1 P1", 1), (2, "X1 P2", 2) }, tiaInterface.Ports.Select(p => (p.Id, p.Label, p.PositionNumber)));
            Assert.All(tiaInterface.Ports, p => Assert.Same(tiaInterface, p.Parent));
        }

        [Fact]
        public void Get_ConvertsOnlyLinksBetweenTwoPortsToConnections()
        {
            // d1 has no racks, so d2 gets Id 2. In d2, port a4 under interface i3 of module m2
            // traces to source (4, 3, 2, 1, 2). In d3, port b2 under i of m in the second rack r2
            // traces to target (2, 1, 1, 2, 3). L2 joins a port to an interface and L3 an
            // interface to a port, so only L1, with ports on both sides, is expected to become a
            // connection.
            var path = WriteFile(Element("d1", "Device", "")
                + Element("d2", "Device", Element("r", "DeviceItem", Element("m1", "DeviceItem", "") + Element("m2", "DeviceItem",
                    Element("i1", "CommunicationInterface", "") + Element("i2", "CommunicationInterface", "") + Element("i3", "CommunicationInterface",
                        Element("a1", "CommunicationPort", "") + Element("a2", "CommunicationPort", "") + Element("a3", "CommunicationPort", "") + Element("a4", "CommunicationPort", "")))))
                + Element("d3", "Device", Element("r1", "DeviceItem", "") + Element("r2", "DeviceItem", Element("m", "DeviceItem", Element("i", "CommunicationInterface",
                    Element("b1", "CommunicationPort", "") + Element("b2", "CommunicationPort", "")))))
                + "<InternalLink Name=\"L1\" RefPartnerSideA=\"a4:Port\" RefPartnerSideB=\"b2:Port\" />"
                + "<InternalLink Name=\"L2\" RefPartnerSideA=\"a1:Port\" RefPartnerSideB=\"i1:Port\" />"
                + "<InternalLink Name=\"L3\" RefPartnerSideA=\"i:Port\" RefPartnerSideB=\"b1:Port\" />");

            // Side A of the link is expected as the source and side B as the target.
            var connection = Assert.Single(Get(path).Value.Connections);

            Assert.Equal((4, 3, 2, 1, 2), (connection.SourcePortId, connection.SourceInterfaceId, connection.SourceModuleId, connection.SourceRackId, connection.SourceDeviceId));
            Assert.Equal((2, 1, 1, 2, 3), (connection.TargetPortId, connection.TargetInterfaceId, connection.TargetModuleId, connection.TargetRackId, connection.TargetDeviceId));
        }

        [Fact]
        public void Get_FailsOnMissingAndMalformedFiles()
        {
            // The first path is a fresh name that is never written, so no file exists there; the
            // second file holds an unclosed tag, so it is not well-formed XML.
            foreach (var path in new[] { Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".aml"), WriteFile("<InternalElement") })
            {
                var result = Get(path);

                Assert.False(result.IsSuccess);
                Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
                // A failed result carries no project.
                Assert.Null(result.Value);
            }
        }

        [Fact]
        public void Get_TakesOrderNumberAfterLastColonOfTypeIdentifier()
        {
            // a:b:XYZ gives XYZ after the last colon, a TypeIdentifier with no colon stays whole,
            // and a missing attribute yields an empty string rather than null.
            var modules = GetModules(Element("m1", "DeviceItem", Attribute("TypeIdentifier", "a:b:XYZ"))
                + Element("m2", "DeviceItem", Attribute("TypeIdentifier", "XYZ"))
                + Element("m3", "DeviceItem", ""));

            Assert.Equal(new[] { "XYZ", "XYZ", "" }, modules.Select(m => m.OrderNumber));
        }

        [Fact]
        public void Get_ClassifiesOnlyExactCpuAndHeadModule()
        {
            // Matching is exact and case-sensitive: lowercase cpu and plural HeadModules both fall
            // back to None, as does a missing attribute.
            var modules = GetModules(Element("m1", "DeviceItem", Attribute("DeviceItemType", "cpu"))
                + Element("m2", "DeviceItem", Attribute("DeviceItemType", "HeadModules"))
                + Element("m3", "DeviceItem", ""));

            Assert.All(modules, m => Assert.Equal(ModuleClassificationEnum.None, m.Classification));
            // Confirms all three modules were converted, since Assert.All would also pass on an
            // empty list.
            Assert.Equal(3, modules.Count);
        }

        [Fact]
        public void Get_LeavesAddressesOfNonEthernetNodeNull()
        {
            // The node's Type is PROFIBUS, so its NetworkAddress and SubnetMask must not fill the
            // interface.
            var path = WriteFile(Element("d", "Device", Element("r", "DeviceItem", Element("m", "DeviceItem", Element("i", "CommunicationInterface",
                Element("n", "Node", Attribute("Type", "PROFIBUS") + Attribute("NetworkAddress", "2") + Attribute("SubnetMask", "x")))))));

            var tiaInterface = Assert.Single(Get(path).Value.Devices[0].Racks[0].Modules[0].Interfaces);

            Assert.Null(tiaInterface.IpAddress);
            Assert.Null(tiaInterface.SubnetMask);
        }

        [Fact]
        public void Get_SkipsLinkWhosePartnerIsNotInTheFile()
        {
            // No element has the ID missing, so L1 is expected to be skipped, while L2 still joins
            // pt1 (Id 1) to pt2 (Id 2).
            var path = WriteFile(Element("d", "Device", Element("r", "DeviceItem", Element("m", "DeviceItem", Element("i", "CommunicationInterface",
                Element("pt1", "CommunicationPort", "") + Element("pt2", "CommunicationPort", "")))))
                + "<InternalLink Name=\"L1\" RefPartnerSideA=\"pt1:Port\" RefPartnerSideB=\"missing:Port\" />"
                + "<InternalLink Name=\"L2\" RefPartnerSideA=\"pt1:Port\" RefPartnerSideB=\"pt2:Port\" />");

            var connection = Assert.Single(Get(path).Value.Connections);

            Assert.Equal((1, 2), (connection.SourcePortId, connection.TargetPortId));
        }
    }
}
