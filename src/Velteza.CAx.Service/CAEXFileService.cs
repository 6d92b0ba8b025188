using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Velteza.Common.Base;
using Velteza.CAx.Service.Domain.CAEX;
using Velteza.CAx.Service.Extensions;

namespace Velteza.CAx.Service
{
    /// <summary>
    /// Loads CAEX 2.15 files
    /// </summary>
    public class CAEXFileService
    {
        /// <summary>
        /// Reads the CAEX file at the path and resolves the elements of its internal links
        /// </summary>
        /// <returns>The file, or a failed result that says why it could not be read</returns>
        public Result<CAEXFile> LoadFromFile(string path)
        {
            CAEXFile file;
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    file = (CAEXFile)new XmlSerializer(typeof(CAEXFile)).Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                var message = e.InnerException == null ? e.Message : e.Message + " " + e.InnerException.Message;
                return Result.Fail<CAEXFile>("Could not load the CAEX file " + path + ": " + message);
            }

            ResolveInternalLinks(file);
            return Result.Ok(file);
        }

        private static void ResolveInternalLinks(CAEXFile file)
        {
            var elements = file.InstanceHierarchy.SelectMany(h => h.InternalElement).SelectMany(i => i.GetAllDescendants(true)).ToList();
            var elementsById = new Dictionary<string, InternalElementType>();
            foreach (var element in elements)
            {
                if (element.ID != null && !elementsById.ContainsKey(element.ID))
                {
                    elementsById.Add(element.ID, element);
                }
            }

            foreach (var link in elements.SelectMany(e => e.InternalLink))
            {
                var sideA = FindPartner(elementsById, link.RefPartnerSideA);
                var sideB = FindPartner(elementsById, link.RefPartnerSideB);
                if (sideA != null && sideB != null)
                {
                    link.LinkedObjects = new LinkedObjects { RefPartnerSideAElement = sideA, RefPartnerSideBElement = sideB };
                }
            }
        }

        /// <summary>
        /// Finds the element whose ID is the part of ElementID:InterfaceName before the colon
        /// </summary>
        private static InternalElementType FindPartner(Dictionary<string, InternalElementType> elementsById, string refPartner)
        {
            InternalElementType element;
            var id = (refPartner ?? string.Empty).Split(':')[0];
            return elementsById.TryGetValue(id, out element) ? element : null;
        }
    }
}
