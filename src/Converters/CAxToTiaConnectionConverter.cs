/*
 * Turns a CAEX internal link between two communication ports into a TiaConnection. It looks up the
 * TiaPort objects already created for both linked elements and reads every ID by climbing each
 * port's parent chain.
 */
using System;
using Velteza.Common.ConverterPattern;
using Velteza.Common.ConverterPattern.Extensions;
using Velteza.Tia.Openness.Interop.Domain.Network;
using Velteza.Tia.CAx.DataProvider.Extensions;
using Velteza.CAx.Service.Domain.CAEX;

namespace Velteza.Tia.CAx.DataProvider.Converters
{
    internal class CAxToTiaConnectionConverter : CustomConverter<SystemUnitClassTypeInternalLink, TiaConnection>
    {
        private readonly CustomConverters converters;

        public CAxToTiaConnectionConverter(CustomConverters converters)
        {
            this.converters = converters;
        }

        public override TiaConnection Convert(SystemUnitClassTypeInternalLink internalLink, Action<string> setMessage, System.Action cancelConversion)
        {
            // Both ends must already be in the port dictionary, which is filled while devices are
            // converted. If a linked element has no converted port, the dictionary indexer throws
            // KeyNotFoundException.
            var sourcePort = converters.GetCreatedPortDictionary()[internalLink.LinkedObjects.RefPartnerSideAElement];
            var targetPort = converters.GetCreatedPortDictionary()[internalLink.LinkedObjects.RefPartnerSideBElement];
            
            // Each ID comes from walking Parent links from port to interface to module to rack to
            // device, set by the interface, module, rack and device converters. The device Id is
            // set by the project converter before connections are converted. For example, the
            // second port of the first interface of the third module gives SourcePortId 2,
            // SourceInterfaceId 1 and SourceModuleId 3.
            return new TiaConnection
            {
                SourcePortId = sourcePort.Id,
                SourceInterfaceId = sourcePort.Parent.Id,
                SourceModuleId = sourcePort.Parent.Parent.Id,
                SourceRackId = sourcePort.Parent.Parent.Parent.Id,
                SourceDeviceId = sourcePort.Parent.Parent.Parent.Parent.Id,
                TargetPortId = targetPort.Id,
                TargetInterfaceId = targetPort.Parent.Id,
                TargetModuleId = targetPort.Parent.Parent.Id,
                TargetRackId = targetPort.Parent.Parent.Parent.Id,
                TargetDeviceId = targetPort.Parent.Parent.Parent.Parent.Id
            };
        }
    }
}
