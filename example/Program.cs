/*
 * Calls the provider's Get on the first command-line argument with Console.WriteLine and a
 * do-nothing action as its two callbacks, and turns the Result into an exit code. On failure it
 * prints ErrorMessage and returns 1. On success it returns 0 after printing each level two spaces
 * deeper than its parent, so the indent shows which element owns a line.
 */
using System;
using Velteza.Tia.CAx.DataProvider;

// Converts the CAx file named on the command line and prints the project as a tree.
var result = new TiaCAxProjectDataProvider().Get(args[0], Console.WriteLine, () => { });
if (!result.IsSuccess)
{
    // Returning here keeps result.Value from being read on failure, when it holds no project.
    Console.WriteLine(result.ErrorMessage);
    return 1;
}

var project = result.Value;
Console.WriteLine($"Project {project.Name}");
foreach (var device in project.Devices)
{
    Console.WriteLine($"  Device {device.Id} {device.Name}");
    foreach (var rack in device.Racks)
    {
        Console.WriteLine($"    Rack {rack.Id} {rack.Name} OrderNumber={rack.OrderNumber}");
        foreach (var module in rack.Modules)
        {
            Console.WriteLine($"      Module {module.Id} {module.Name} TypeName={module.TypeName} OrderNumber={module.OrderNumber} " +
                $"FirmwareVersion={module.FirmwareVersion} PositionNumber={module.PositionNumber} Classification={module.Classification}");
            foreach (var tiaInterface in module.Interfaces)
            {
                Console.WriteLine($"        Interface {tiaInterface.Id} IpAddress={tiaInterface.IpAddress} SubnetMask={tiaInterface.SubnetMask}");
                foreach (var port in tiaInterface.Ports)
                {
                    Console.WriteLine($"          Port {port.Id} {port.Label} PositionNumber={port.PositionNumber}");
                }
            }
        }
    }
}
// Connections carry Ids instead of references, so each end prints as five numbers. Each number
// matches an Id printed above within its parent, not across the whole project.
foreach (var c in project.Connections)
{
    Console.WriteLine($"  Connection device {c.SourceDeviceId} rack {c.SourceRackId} module {c.SourceModuleId} interface {c.SourceInterfaceId} port {c.SourcePortId}" +
        $" -> device {c.TargetDeviceId} rack {c.TargetRackId} module {c.TargetModuleId} interface {c.TargetInterfaceId} port {c.TargetPortId}");
}
return 0;
