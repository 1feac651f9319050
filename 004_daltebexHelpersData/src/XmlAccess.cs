/*
 * Reads and writes attribute values and element text in LINQ to XML trees, tolerating missing
 * nodes and errors. Each family comes in three shapes: find an element in a sequence by
 * case-insensitive name, take a direct child of one element by exact name, or use the element
 * itself. The string getters do the lookup. Overloads that take a default swap an empty result for
 * it, and typed overloads turn the final string into bool, DateTime, decimal, int or long through
 * the StringTo extensions. Setters only change nodes that already exist, and every lookup or write
 * swallows exceptions, so a failure looks like absent data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using daltebex.Helpers.Misc;

namespace daltebex.Helpers.Data
{
    /// <summary>
    /// This class is just an internal reference for xml syntax
    /// Example Usage:
    /// XmlAccess.GetAttributeValue(this._configXml, "Settings", "NewFileFormat");
    /// </summary>
    public static class XmlAccess
    {
        //---------------------------------------------------------------------
        public static string GetAttributeValue(IEnumerable<XElement> source, string elementName, string attributeName,
            string defaultValue)
        {
            // The default is used whenever the found value is empty, so an attribute written as
            // Mode="" with default "Fast" returns "Fast", the same as a missing attribute.
            var val = GetAttributeValue(source, elementName, attributeName);
            if (val.Length > 0)
                return val;

            return defaultValue;
        }

        /// <summary>
        /// Searches only the elements in the given sequence, not their descendants, and reads the
        /// attribute of the first element whose name matches.
        /// </summary>
        public static string GetAttributeValue(IEnumerable<XElement> source, string elementName, string attributeName)
        {
            var xssValue = string.Empty;

            try
            {
                // Names are compared after current-culture lowercasing, so "settings" finds
                // <Settings>. XName.ToString yields "{uri}local" for a namespaced element, so that
                // element matches only if elementName includes the braced namespace.
                var elem = source.FirstOrDefault(x => x.Name.ToString().ToLower() == elementName.ToLower());
                if (elem != null)
                {
                    var xa = elem.Attribute(attributeName);
                    if (xa != null)
                        xssValue = xa.Value;
                }
            }
            catch (Exception)
            {
            }

            // A null source or null elementName throws inside the try and is swallowed, so the
            // caller gets an empty string, just as when nothing is found.
            return xssValue;
        }

        public static string GetAttributeValue(XElement source, string elementName, string attributeName,
            string defaultValue)
        {
            // Same empty-to-default swap as the sequence overload, applied to a child of a single
            // element.
            var val = GetAttributeValue(source, elementName, attributeName);
            if (val.Length > 0)
                return val;

            return defaultValue;
        }

        /// <summary>
        /// Looks only at direct children of source, with an exact, case-sensitive name and no
        /// namespace unless elementName is written as "{uri}local".
        /// </summary>
        public static string GetAttributeValue(XElement source, string elementName, string attributeName)
        {
            var xssValue = string.Empty;

            try
            {
                // With several children of the same name, Element returns the first; a null source
                // throws here and ends as an empty string.
                var xe = source.Element(elementName);
                if (xe != null)
                {
                    var xa = xe.Attribute(attributeName);
                    if (xa != null)
                        xssValue = xa.Value;
                }
            }
            catch (Exception)
            {
            }

            return xssValue;
        }

        /// <summary>
        /// Reads the attribute from source itself rather than from a child.
        /// </summary>
        public static string GetAttributeValue(XElement source, string attributeName)
        {
            var xssValue = string.Empty;

            try
            {
                var xe = source;
                // A null source skips the lookup and returns the empty string.
                if (xe != null)
                {
                    var xa = xe.Attribute(attributeName);
                    if (xa != null)
                        xssValue = xa.Value;
                }
            }
            catch (Exception)
            {
            }

            return xssValue;
        }

        /// <summary>
        /// The default is passed as bool.ToString(), "True" or "False", and comes back through
        /// StringToBool, so a missing value and the default take the same conversion path.
        /// </summary>
        public static bool GetAttributeValueBool(IEnumerable<XElement> source, string elementName, string attributeName,
            bool defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToBool();
        }

        /// <summary>
        /// Without a default, a missing or empty attribute hands an empty string to StringToBool,
        /// and that extension decides the result.
        /// </summary>
        public static bool GetAttributeValueBool(IEnumerable<XElement> source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToBool();
        }

        public static bool GetAttributeValueBool(XElement source, string elementName, string attributeName,
            bool defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToBool();
        }

        public static bool GetAttributeValueBool(XElement source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToBool();
        }

        public static bool GetAttributeValueBool(XElement source, string attributeName)
        {
            return GetAttributeValue(source, attributeName).StringToBool();
        }

        /// <summary>
        /// The default is formatted with DateTime.ToString() in the current culture's general
        /// pattern, which drops fractions of a second; a default of 10:15:30.750 reaches
        /// StringToDateTime as text showing 10:15:30.
        /// </summary>
        public static DateTime GetAttributeValueDateTime(IEnumerable<XElement> source, string elementName,
            string attributeName, DateTime defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToDateTime();
        }

        public static DateTime GetAttributeValueDateTime(IEnumerable<XElement> source, string elementName,
            string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToDateTime();
        }

        /// <summary>
        /// Same culture-formatted default as the sequence overload; the string is only parsed back
        /// correctly if StringToDateTime reads that culture's format.
        /// </summary>
        public static DateTime GetAttributeValueDateTime(XElement source, string elementName, string attributeName,
            DateTime defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToDateTime();
        }

        public static DateTime GetAttributeValueDateTime(XElement source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToDateTime();
        }

        /// <summary>
        /// Reads the attribute of source itself; a null source gives an empty string to
        /// StringToDateTime.
        /// </summary>
        public static DateTime GetAttributeValueDateTime(XElement source, string attributeName)
        {
            return GetAttributeValue(source, attributeName).StringToDateTime();
        }

        /// <summary>
        /// The default is written with the current culture, so under a culture with a decimal
        /// comma, 1.5 becomes "1,5" before StringToDecimal parses it.
        /// </summary>
        public static decimal GetAttributeValueDecimal(IEnumerable<XElement> source, string elementName,
            string attributeName, decimal defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToDecimal();
        }

        public static decimal GetAttributeValueDecimal(IEnumerable<XElement> source, string elementName,
            string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToDecimal();
        }

        public static decimal GetAttributeValueDecimal(XElement source, string elementName, string attributeName,
            decimal defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToDecimal();
        }

        public static decimal GetAttributeValueDecimal(XElement source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToDecimal();
        }

        public static decimal GetAttributeValueDecimal(XElement source, string attributeName)
        {
            return GetAttributeValue(source, attributeName).StringToDecimal();
        }

        /// <summary>
        /// The default takes the string path too: with default 30 and Timeout="" the text "30" is
        /// passed to StringToInt32, and a present value such as "45" replaces it.
        /// </summary>
        public static int GetAttributeValueInt32(IEnumerable<XElement> source, string elementName, string attributeName,
            int defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToInt32();
        }

        public static int GetAttributeValueInt32(IEnumerable<XElement> source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToInt32();
        }

        public static int GetAttributeValueInt32(XElement source, string elementName, string attributeName,
            int defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToInt32();
        }

        public static int GetAttributeValueInt32(XElement source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToInt32();
        }

        public static int GetAttributeValueInt32(XElement source, string attributeName)
        {
            return GetAttributeValue(source, attributeName).StringToInt32();
        }

        /// <summary>
        /// Same path as the Int32 overloads, but the default is a long and the parse is done by
        /// StringToInt64.
        /// </summary>
        public static long GetAttributeValueInt64(IEnumerable<XElement> source, string elementName, string attributeName,
            long defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToInt64();
        }

        public static long GetAttributeValueInt64(IEnumerable<XElement> source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToInt64();
        }

        public static long GetAttributeValueInt64(XElement source, string elementName, string attributeName,
            long defaultValue)
        {
            return GetAttributeValue(source, elementName, attributeName, defaultValue.ToString()).StringToInt64();
        }

        public static long GetAttributeValueInt64(XElement source, string elementName, string attributeName)
        {
            return GetAttributeValue(source, elementName, attributeName).StringToInt64();
        }

        public static long GetAttributeValueInt64(XElement source, string attributeName)
        {
            return GetAttributeValue(source, attributeName).StringToInt64();
        }

        //---------------------------------------------------------------------
        public static void SetAttributeValue(IEnumerable<XElement> source, string elementName, string attributeName,
            string value)
        {
            // Only an existing attribute on the first matching element is changed; nothing is
            // created when the element or attribute is missing, and a null value throws inside and
            // is swallowed, so each of these cases silently does nothing.
            try
            {
                var elem = source.FirstOrDefault(x => x.Name.ToString().ToLower() == elementName.ToLower());
                if (elem != null)
                {
                    var xa = elem.Attribute(attributeName);
                    if (xa != null)
                        xa.Value = value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Targets a direct child matched by exact name, with the same rules: nothing is created,
        /// and failures are ignored.
        /// </summary>
        public static void SetAttributeValue(XElement source, string elementName, string attributeName, string value)
        {
            try
            {
                var xe = source.Element(elementName);
                if (xe != null)
                {
                    var xa = xe.Attribute(attributeName);
                    if (xa != null)
                        xa.Value = value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the attribute on source itself; a null source or a missing attribute leaves the
        /// tree unchanged.
        /// </summary>
        public static void SetAttributeValue(XElement source, string attributeName, string value)
        {
            try
            {
                var xe = source;
                if (xe != null)
                {
                    var xa = xe.Attribute(attributeName);
                    if (xa != null)
                        xa.Value = value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// bool.ToString gives "True" or "False"; lowering it to "true" or "false" matches the XML
        /// Schema boolean form.
        /// </summary>
        public static void SetAttributeValueBool(IEnumerable<XElement> source, string elementName, string attributeName,
            bool value)
        {
            SetAttributeValue(source, elementName, attributeName, value.ToString().ToLower());
        }

        public static void SetAttributeValueBool(XElement source, string elementName, string attributeName,
            bool value)
        {
            SetAttributeValue(source, elementName, attributeName, value.ToString().ToLower());
        }

        public static void SetAttributeValueBool(XElement source, string attributeName, bool value)
        {
            SetAttributeValue(source, attributeName, value.ToString().ToLower());
        }

        //------------------------
        // Getters
        //------------------------
        public static string GetElementValue(IEnumerable<XElement> source, string elementName, string defaultValue)
        {
            // An element that is present but has no text counts as empty, so the default is
            // returned for <Port/> as well as for a missing Port.
            var val = GetElementValue(source, elementName);
            if (val.Length > 0)
                return val;

            return defaultValue;
        }


        /// <summary>
        /// XElement.Value joins all descendant text, so
        /// &lt;Path&gt;C:&lt;b&gt;\x&lt;/b&gt;&lt;/Path&gt; reads as "C:\x" and markup inside the
        /// element is lost.
        /// </summary>
        public static string GetElementValue(IEnumerable<XElement> source, string elementName)
        {
            var xssValue = string.Empty;

            try
            {
                // Same current-culture, case-insensitive name match over the sequence itself as
                // the attribute getter, including the braced form needed for namespaced names.
                var elem = source.FirstOrDefault(x => x.Name.ToString().ToLower() == elementName.ToLower());
                if (elem != null)
                {
                    xssValue = elem.Value;
                }
            }
            catch (Exception)
            {
            }

            return xssValue;
        }

        public static string GetElementValue(XElement source, string elementName, string defaultValue)
        {
            var val = GetElementValue(source, elementName);
            if (val.Length > 0)
                return val;

            return defaultValue;
        }

        /// <summary>
        /// Whitespace-only text is not empty, so " " is returned as is and the default-taking
        /// overload does not replace it.
        /// </summary>
        public static string GetElementValue(XElement source, string elementName)
        {
            var xssValue = string.Empty;

            try
            {
                // Direct child only, exact and case-sensitive name; a null source throws and ends
                // as an empty string.
                var xe = source.Element(elementName);
                if (xe != null)
                {
                    xssValue = xe.Value;
                }
            }
            catch (Exception)
            {
            }

            return xssValue;
        }

        public static string GetElementValue(XElement source)
        {
            var xssValue = string.Empty;

            try
            {
                var xe = source;
                if (xe != null)
                {
                    // Reads the text of source itself; a null source returns the empty string.
                    xssValue = xe.Value;
                }
            }
            catch (Exception)
            {
            }

            return xssValue;
        }

        //-------------
        public static bool GetElementValueBool(IEnumerable<XElement> source, string elementName, bool defaultValue)
        {
            // The default is passed as "True" or "False", and StringToBool turns the element text
            // or that default into the result.
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToBool();
        }

        public static bool GetElementValueBool(IEnumerable<XElement> source, string elementName)
        {
            return GetElementValue(source, elementName).StringToBool();
        }

        public static bool GetElementValueBool(XElement source, string elementName, bool defaultValue)
        {
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToBool();
        }

        public static bool GetElementValueBool(XElement source, string elementName)
        {
            return GetElementValue(source, elementName).StringToBool();
        }

        public static bool GetElementValueBool(XElement source)
        {
            return GetElementValue(source).StringToBool();
        }


        //-------------
        public static DateTime GetElementValueDateTime(IEnumerable<XElement> source, string elementName,
            DateTime defaultValue)
        {
            // As with the attribute form, the DateTime default goes through current-culture
            // ToString(), so fractions of a second are dropped before parsing.
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToDateTime();
        }

        public static DateTime GetElementValueDateTime(IEnumerable<XElement> source, string elementName)
        {
            return GetElementValue(source, elementName).StringToDateTime();
        }

        public static DateTime GetElementValueDateTime(XElement source, string elementName, DateTime defaultValue)
        {
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToDateTime();
        }

        public static DateTime GetElementValueDateTime(XElement source, string elementName)
        {
            return GetElementValue(source, elementName).StringToDateTime();
        }

        public static DateTime GetElementValueDateTime(XElement source)
        {
            return GetElementValue(source).StringToDateTime();
        }

        //-------------
        public static decimal GetElementValueDecimal(IEnumerable<XElement> source, string elementName,
            decimal defaultValue)
        {
            // The default is formatted with the current culture before StringToDecimal parses it,
            // so default and element text must use the same separators.
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToDecimal();
        }

        public static decimal GetElementValueDecimal(IEnumerable<XElement> source, string elementName)
        {
            return GetElementValue(source, elementName).StringToDecimal();
        }

        public static decimal GetElementValueDecimal(XElement source, string elementName, decimal defaultValue)
        {
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToDecimal();
        }

        public static decimal GetElementValueDecimal(XElement source, string elementName)
        {
            return GetElementValue(source, elementName).StringToDecimal();
        }

        public static decimal GetElementValueDecimal(XElement source)
        {
            return GetElementValue(source).StringToDecimal();
        }

        //-------------
        public static int GetElementValueInt32(IEnumerable<XElement> source, string elementName, int defaultValue)
        {
            // With default 8 and <Retries></Retries> the text "8" is parsed; with
            // <Retries>3</Retries> the element text "3" is used.
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToInt32();
        }

        public static int GetElementValueInt32(IEnumerable<XElement> source, string elementName)
        {
            return GetElementValue(source, elementName).StringToInt32();
        }

        public static int GetElementValueInt32(XElement source, string elementName, int defaultValue)
        {
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToInt32();
        }

        public static int GetElementValueInt32(XElement source, string elementName)
        {
            return GetElementValue(source, elementName).StringToInt32();
        }

        public static int GetElementValueInt32(XElement source)
        {
            return GetElementValue(source).StringToInt32();
        }

        //-------------
        public static long GetElementValueInt64(IEnumerable<XElement> source, string elementName, long defaultValue)
        {
            // Same default-then-parse path as the Int32 element getters, parsed by StringToInt64.
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToInt64();
        }

        public static long GetElementValueInt64(IEnumerable<XElement> source, string elementName)
        {
            return GetElementValue(source, elementName).StringToInt64();
        }

        public static long GetElementValueInt64(XElement source, string elementName, long defaultValue)
        {
            return GetElementValue(source, elementName, defaultValue.ToString()).StringToInt64();
        }

        public static long GetElementValueInt64(XElement source, string elementName)
        {
            return GetElementValue(source, elementName).StringToInt64();
        }

        public static long GetElementValueInt64(XElement source)
        {
            return GetElementValue(source).StringToInt64();
        }

        //------------------------
        // Setters
        //------------------------
        public static void SetElementValue(IEnumerable<XElement> source, string elementName, string value)
        {
            // Setting Value removes every child node of the element and leaves a single text node,
            // so nested elements under it are discarded.
            try
            {
                var elem = source.FirstOrDefault(x => x.Name.ToString().ToLower() == elementName.ToLower());
                if (elem != null)
                {
                    // Only the first matching element in the sequence changes; a null value throws
                    // here and the write is skipped.
                    elem.Value = value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A missing child is not created, so this only updates an element that already exists.
        /// </summary>
        public static void SetElementValue(XElement source, string elementName, string value)
        {
            try
            {
                var xe = source.Element(elementName);
                if (xe != null)
                {
                    xe.Value = value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the whole content of source with the text; a null source leaves everything
        /// unchanged.
        /// </summary>
        public static void SetElementValue(XElement source, string value)
        {
            try
            {
                var xe = source;
                if (xe != null)
                {
                    xe.Value = value;
                }
            }
            catch (Exception)
            {
            }
        }

        //-------------
        public static void SetElementValueBool(IEnumerable<XElement> source, string elementName, bool value)
        {
            // Writes "true" or "false" in lowercase, while the bool getters pass their defaults as
            // "True" or "False"; both reach StringToBool.
            SetElementValue(source, elementName, value.ToString().ToLower());
        }

        public static void SetElementValueBool(XElement source, string elementName, bool value)
        {
            SetElementValue(source, elementName, value.ToString().ToLower());
        }

        public static void SetElementValueBool(XElement source, bool value)
        {
            SetElementValue(source, value.ToString().ToLower());
        }
    }
}
