using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Velteza.CAx.Service.Domain.CAEX;

namespace Velteza.CAx.Service.Extensions
{
    public static class InternalElementTypeExtensions
    {
        /// <summary>
        /// True when the last segment of one of its supported role class paths is the role
        /// </summary>
        public static bool IsRoleOf(this InternalElementType iet, string role)
        {
            return iet.SupportedRoleClass.Any(r => r.RefRoleClassPath != null && r.RefRoleClassPath.Split('/').Last() == role);
        }

        /// <summary>
        /// Returns the direct child elements with the role
        /// </summary>
        public static IEnumerable<InternalElementType> GetDescendantsOfRole(this InternalElementType iet, string role)
        {
            return iet.InternalElement.Where(i => i.IsRoleOf(role));
        }

        /// <summary>
        /// Returns the elements below it at any depth in document order, itself first when includeSelf
        /// </summary>
        public static IEnumerable<InternalElementType> GetAllDescendants(this InternalElementType iet, bool includeSelf)
        {
            var descendants = iet.InternalElement.SelectMany(i => i.GetAllDescendants(true));
            return includeSelf ? new[] { iet }.Concat(descendants) : descendants;
        }

        /// <summary>
        /// Returns the elements below it at any depth with the role, itself first when includeSelf
        /// </summary>
        public static IEnumerable<InternalElementType> GetAllDescendantsOfRole(this InternalElementType iet, string role, bool includeSelf)
        {
            return iet.GetAllDescendants(includeSelf).Where(i => i.IsRoleOf(role));
        }

        /// <summary>
        /// Returns the value of its attribute with the name converted to T, or defaultValue when the
        /// attribute or its value is missing
        /// </summary>
        public static T GetAttributeOrDefault<T>(this InternalElementType iet, string name, T defaultValue)
        {
            var value = iet.Attribute.FirstOrDefault(a => a.Name == name)?.Value;
            if (value == null)
            {
                return defaultValue;
            }
            return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
