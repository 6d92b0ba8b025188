using System.Collections.Generic;
using System.Linq;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;
using Velteza.Tia.CAx.DataProvider.Extensions;
using Velteza.Tia.Openness.Interop.Enums;

namespace Velteza.Tia.CAx.DataProvider.Extensions
{
    internal static class InternalElementTypeExtensions
    {
        /// <summary>
        /// Returns all the connections within an InternalElementType
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static IEnumerable<SystemUnitClassTypeInternalLink> GetAllConnections(this InternalElementType iet)
        {
            // Connections declared on the element itself come first, then those declared on any of
            // its descendants.
            var connectionsInIET = iet.InternalLink.FilterConnections().ToList();

            var connectionsInDescendants = iet.GetAllDescendants(false).SelectMany(i => i.InternalLink).FilterConnections().ToList();

            connectionsInIET.AddRange(connectionsInDescendants);

            return connectionsInIET;
        }
        /// <summary>
        /// Returns the value of the attribute TypeName 
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static string GetAttributeTypeName(this InternalElementType iet)
        {
            return iet.GetAttributeOrDefault<string>("TypeName", null);
        }
        
        /// <summary>
        /// Returns the value of the attribute FirmwareVersion 
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static string GetAttributeFirmwareVersion(this InternalElementType iet)
        {
            return iet.GetAttributeOrDefault<string>("FirmwareVersion", null);
        }

        /// <summary>
        /// Returns the value of the attribute PositionNumber 
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static int GetAttributePositionNumber(this InternalElementType iet)
        {
            // A missing PositionNumber gives 0.
            return iet.GetAttributeOrDefault("PositionNumber", 0);
        }

        /// <summary>
        /// Returns the value of the attribute Type 
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static string GetAttributeType(this InternalElementType iet)
        {
            return iet.GetAttributeOrDefault<string>("Type", null);
        }
        
        /// <summary>
        /// Returns the value of the attribute NetworkAddress
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static string GetAttributeNetworkAddress(this InternalElementType iet)
        {
            return iet.GetAttributeOrDefault<string>("NetworkAddress", null);
        }

        /// <summary>
        /// Returns the value of the attribute SubnetMask
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static string GetAttributeSubnetMask(this InternalElementType iet)
        {
            return iet.GetAttributeOrDefault<string>("SubnetMask", null);
        }
        
        /// <summary>
        /// Returns the value of the attribute Label
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static string GetAttributeLabel(this InternalElementType iet)
        {
            return iet.GetAttributeOrDefault<string>("Label", null);
        }
        
        /// <summary>
        /// Returns the value of the attribute OrderNumber
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static string GetAttributeOrderNumber(this InternalElementType iet)
        {
            // Returns an empty string, never null, when TypeIdentifier is missing or empty.
            var orderNumber = string.Empty;
            var typeIdentifier = iet.GetAttributeOrDefault<string>("TypeIdentifier", null);
            if(!string.IsNullOrEmpty(typeIdentifier))
            {
                // The order number is the text after the last colon, e.g. "a:b:XYZ" gives "XYZ";
                // with no colon the whole value is kept.
                orderNumber = typeIdentifier.Split(':').LastOrDefault() ?? string.Empty;
            }                    
            return orderNumber;
        }
        
        /// <summary>
        /// Returns the ModuleClassificationEnum value of the attribute DeviceItemType
        /// </summary>
        /// <param name="iet">the InternalElementType</param>
        public static ModuleClassificationEnum GetAttributeModuleClassification(this InternalElementType iet)
        {
            // Only the exact, case-sensitive values "HeadModule" and "CPU" are mapped; a missing
            // or any other value gives None.
            var deviceItemClass = ModuleClassificationEnum.None;
            var deviceItemClassString = iet.GetAttributeOrDefault<string>("DeviceItemType", null);
            if(string.Equals(deviceItemClassString, "HeadModule"))
            {
                deviceItemClass = ModuleClassificationEnum.HeadModule;
            }
            if(string.Equals(deviceItemClassString, "CPU"))
            {
                deviceItemClass = ModuleClassificationEnum.CPU;
            }

            return deviceItemClass;
        }
    }
}
