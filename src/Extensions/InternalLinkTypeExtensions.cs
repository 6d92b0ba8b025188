/*
 * Narrows CAEX internal links to those that join two communication ports, which are the links the
 * project converter turns into connections.
 */
using System.Collections.Generic;
using System.Linq;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;

namespace Velteza.Tia.CAx.DataProvider.Extensions
{
    internal static class InternalLinkTypeExtensions
    {
        /// <summary>
        /// Returns the links that connect two communication ports
        /// </summary>
        /// <param name="links">the internal links</param>
        public static IEnumerable<SystemUnitClassTypeInternalLink> FilterConnections(this IEnumerable<SystemUnitClassTypeInternalLink> links)
        {
            // Links without LinkedObjects are skipped before the role checks touch either side.
            // The filter is lazy and runs only when the result is enumerated.
            return links.Where(l => 
                l.LinkedObjects != null &&
                l.LinkedObjects.RefPartnerSideAElement.IsRoleOf("CommunicationPort") &&
                l.LinkedObjects.RefPartnerSideBElement.IsRoleOf("CommunicationPort"));
        }
    }
}
