using System.Collections.Generic;
using System.Xml;

namespace ToolLib
{
    /// <summary>
    /// Static helpers shared by the screens.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Returns the value of attribute of every element named element, in document order.
        /// Elements without the attribute are skipped; an empty or invalid xml gives an empty array.
        /// </summary>
        public static string[] ExtractAttributeFromElementList(string xml, string element, string attribute)
        {
            return ExtractAttributeFromElementList(xml, element, attribute, null, null);
        }

        /// <summary>
        /// As above, keeping only the elements whose filterAttribute equals filterValue.
        /// </summary>
        public static string[] ExtractAttributeFromElementList(string xml, string element, string attribute,
            string filterAttribute, string filterValue)
        {
            var result = new List<string>();
            if (string.IsNullOrEmpty(xml))
            {
                return result.ToArray();
            }
            var document = new XmlDocument();
            try
            {
                document.LoadXml(xml);
            }
            catch (XmlException)
            {
                return result.ToArray();
            }
            foreach (XmlElement node in document.GetElementsByTagName(element))
            {
                if (filterAttribute != null && node.GetAttribute(filterAttribute) != filterValue)
                {
                    continue;
                }
                if (node.HasAttribute(attribute))
                {
                    result.Add(node.GetAttribute(attribute));
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// The items of all that are not in remove, in their order.
        /// </summary>
        public static string[] FilterStringArray(string[] all, string[] remove)
        {
            var removed = new HashSet<string>(remove ?? new string[0]);
            var result = new List<string>();
            foreach (string item in all ?? new string[0])
            {
                if (!removed.Contains(item))
                {
                    result.Add(item);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// True when text is a whole number within min..max.
        /// </summary>
        public static bool IsValueInRange(string text, long min, long max)
        {
            long value;
            if (!long.TryParse(text, System.Globalization.NumberStyles.None,
                    System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            return value >= min && value <= max;
        }
    }
}
