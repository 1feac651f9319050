/*
 * Holds stateless static helpers that turn status codes, XTable record types and XLink record
 * types to and from text, fill in a default status, check flag-style enum values, and format the
 * database version. The lookups upper-case their text input, so matching by name ignores letter
 * case. Unknown text gives an empty string or a NOTFOUND member instead of an exception, but null
 * text throws when ToUpper is called on it. Both BitwiseComparison overloads call SplitEnum to
 * break a value into the defined members whose bits it holds, then add those members back up to
 * test the value.
 */
#region IMPORTS
using System;
using System.Collections.Generic;


using daltebex.CommonX.Enumerations;
#endregion
namespace daltebex.CommonX.Helpers
{
    public static class Helpers
    {

        #region StatusDescription
        /// <summary>
        /// Returns a string description for a status code
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string StatusDescription(string value)
        {
            // ToUpper makes "a" and "A" both give "Active". A null value throws a
            // NullReferenceException here instead of reaching the default branch.
            switch (value.ToUpper())
            {
                case "A":
                    return "Active";
                case "I":
                    return "InActive";
                // Any code other than A or I, including an empty string, gives an empty
                // description, so callers cannot tell an unknown code from a blank one.
                default:
                    return string.Empty;
            }
        }
        #endregion
        #region XTableRecTypeName
        /// <summary>
        /// Returns a string value for an XTable table type
        /// </summary>
        /// <param name="recType"></param>
        /// <returns></returns>
        public static string XTableRecTypeName(CommonX.Enumerations.XTableRecType recType)
        {
            // Each listed member maps to its own name spelled exactly. GetXTableRecType below maps
            // the same names back, so a new member must be added to both switches for a round trip
            // to work.
            switch (recType)
            {
                case XTableRecType.ACCTCLOSEMETHOD:
                    return "ACCTCLOSEMETHOD";
                case XTableRecType.ADDRESSTYPE:
                    return "ADDRESSTYPE";
                case XTableRecType.APPLIEDMETHODTYPE:
                    return "APPLIEDMETHODTYPE";
                case XTableRecType.CLIENTPARTICIPATIONTYPE:
                    return "CLIENTPARTICIPATIONTYPE";
                case XTableRecType.CTL:
                    return "CTL";
                case XTableRecType.DYNDATA:
                    return "DYNDATA";
                case XTableRecType.EMAILTYPE:
                    return "EMAILTYPE";
                case XTableRecType.FACILITYTYPE:
                    return "FACILITYTYPE";
                case XTableRecType.FEDAGENCY:
                    return "FEDAGENCY";
                case XTableRecType.FORMTYPE:
                    return "FORMTYPE";
                case XTableRecType.NAMESCAT:
                    return "NAMESCAT";
                case XTableRecType.NAMESPREFIX:
                    return "NAMESPREFIX";
                case XTableRecType.NAMESREL:
                    return "NAMESREL";
                case XTableRecType.NAMESRELATIONSHIP:
                    return "NAMESRELATIONSHIP";
                case XTableRecType.NAMESSUFFIX:
                    return "NAMESSUFFIX";
                case XTableRecType.NAMESTITLE:
                    return "NAMESTITLE";
                case XTableRecType.NOTETYPE:
                    return "NOTETYPE";
                case XTableRecType.PAYMENTTYPE:
                    return "PAYMENTTYPE";
                case XTableRecType.PHONETYPE:
                    return "PHONETYPE";
                case XTableRecType.PIECETYPE:
                    return "PIECETYPE";
                case XTableRecType.PUBLICATIONFREQUENCY:
                    return "PUBLICATIONFREQUENCY";
                case XTableRecType.TERMS:
                    return "TERMS";
                case XTableRecType.WEBTYPE:
                    return "WEBTYPE";
                case XTableRecType.XLINK:
                    return "XLINK";
                case XTableRecType.XLINKRELATIONSHIP:
                    return "XLINKRELATIONSHIP";
                case XTableRecType.XLINKROLE:
                    return "XLINKROLE";
                case XTableRecType.XTABLE:
                    return "XTABLE";
                case XTableRecType.MAILCRRT:
                    return "MAILCRRT";
                case XTableRecType.MAILPALLETCODE:
                    return "MAILPALLETCODE";
                case XTableRecType.LOGICALMAILCLASS:
                    return "LOGICALMAILCLASS";
                case XTableRecType.LOGICALMAILTYPE:
                    return "LOGICALMAILTYPE";
                case XTableRecType.LOGICALMAILSORTATION:
                    return "LOGICALMAILSORTATION";
                case XTableRecType.LOGICALMAILSUBTYPE:
                    return "LOGICALMAILSUBTYPE";
                case XTableRecType.MAILAIRPORTCODE:
                    return "MAILAIRPORTCODE";
                case XTableRecType.PHYSICALMAILCLASS:
                    return "PHYSICALMAILCLASS";
                case XTableRecType.PHYSICALMAILSHAPE:
                    return "PHYSICALMAILSHAPE";
                case XTableRecType.JOBCTLMETHOD:
                    return "JOBCTLMETHOD";
                case XTableRecType.FACILITYADDRESSTYPE:
                    return "FACILITYADDRESSTYPE";
                case XTableRecType.FACILITYPHONETYPE:
                    return "FACILITYPHONETYPE";
                case XTableRecType.MDCOMPLIANCELEVEL:
                    return "MDCOMPLIANCELEVEL";
                case XTableRecType.MDFILENAME:
                    return "MDFILENAME";
                case XTableRecType.MDCOMPLIANCERULESETNAME:
                    return "MDCOMPLIANCERULESETNAME";
                case XTableRecType.REPORTCATEGORY:
                    return "REPORTCATEGORY";
                case XTableRecType.REPORTTYPE:
                    return "REPORTTYPE";
                case XTableRecType.PRINTER:
                    return "PRINTER";
                case XTableRecType.SCALE:
                    return "SCALE";
                case XTableRecType.METERSTAMPLOCATION:
                    return "METERSTAMPLOCATION";
                case XTableRecType.CONTAINERTYPE:
                    return "CONTAINERTYPE";
                case XTableRecType.CONTAINERLEVEL:
                    return "CONTAINERLEVEL";
                // Members not listed, such as NOTFOUND, give an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns an XTableRecType from a string value
        /// </summary>
        /// <param name="recType"></param>
        /// <returns></returns>
        public static XTableRecType GetXTableRecType(string recType)
        {

            // The input is upper-cased first, so "printer" and "Printer" both give PRINTER.
            // Matching is otherwise exact: NAMESREL and NAMESRELATIONSHIP are separate cases, and
            // a prefix never matches.
            switch (recType.ToUpper())
            {
                case "ACCTCLOSEMETHOD":
                    return XTableRecType.ACCTCLOSEMETHOD;
                case "ADDRESSTYPE":
                    return XTableRecType.ADDRESSTYPE;
                case "APPLIEDMETHODTYPE":
                    return XTableRecType.APPLIEDMETHODTYPE;
                case "CLIENTPARTICIPATIONTYPE":
                    return XTableRecType.CLIENTPARTICIPATIONTYPE;
                case "CTL":
                    return XTableRecType.CTL;
                case "DYNDATA":
                    return XTableRecType.DYNDATA;
                case "EMAILTYPE":
                    return XTableRecType.EMAILTYPE;
                case "FACILITYTYPE":
                    return XTableRecType.FACILITYTYPE;
                case "FEDAGENCY":
                    return XTableRecType.FEDAGENCY;
                case "FORMTYPE":
                    return XTableRecType.FORMTYPE;
                case "NAMESCAT":
                    return XTableRecType.NAMESCAT;
                case "NAMESPREFIX":
                    return XTableRecType.NAMESPREFIX;
                case "NAMESREL":
                    return XTableRecType.NAMESREL;
                case "NAMESRELATIONSHIP":
                    return XTableRecType.NAMESRELATIONSHIP;
                case "NAMESSUFFIX":
                    return XTableRecType.NAMESSUFFIX;
                case "NAMESTITLE":
                    return XTableRecType.NAMESTITLE;
                case "NOTETYPE":
                    return XTableRecType.NOTETYPE;
                case "PAYMENTTYPE":
                    return XTableRecType.PAYMENTTYPE;
                case "PHONETYPE":
                    return XTableRecType.PHONETYPE;
                case "PIECETYPE":
                    return XTableRecType.PIECETYPE;
                case "PUBLICATIONFREQUENCY":
                    return XTableRecType.PUBLICATIONFREQUENCY;
                case "TERMS":
                    return XTableRecType.TERMS;
                case "WEBTYPE":
                    return XTableRecType.WEBTYPE;
                case "XLINK":
                    return XTableRecType.XLINK;
                case "XLINKRELATIONSHIP":
                    return XTableRecType.XLINKRELATIONSHIP;
                case "XLINKROLE":
                    return XTableRecType.XLINKROLE;
                case "XTABLE":
                    return XTableRecType.XTABLE;
                case "MAILCRRT":
                    return XTableRecType.MAILCRRT;
                case "MAILPALLETCODE":
                    return XTableRecType.MAILPALLETCODE;
                case "LOGICALMAILCLASS":
                    return XTableRecType.LOGICALMAILCLASS;
                case "LOGICALMAILTYPE":
                    return XTableRecType.LOGICALMAILTYPE;
                case "LOGICALMAILSORTATION":
                    return XTableRecType.LOGICALMAILSORTATION;
                case "LOGICALMAILSUBTYPE":
                    return XTableRecType.LOGICALMAILSUBTYPE;
                case "MAILAIRPORTCODE":
                    return XTableRecType.MAILAIRPORTCODE;
                case "PHYSICALMAILCLASS":
                    return XTableRecType.PHYSICALMAILCLASS;
                case "PHYSICALMAILSHAPE":
                    return XTableRecType.PHYSICALMAILSHAPE;
                case "JOBCTLMETHOD":
                    return XTableRecType.JOBCTLMETHOD;
                case "FACILITYADDRESSTYPE":
                    return XTableRecType.FACILITYADDRESSTYPE;
                case "FACILITYPHONETYPE":
                    return XTableRecType.FACILITYPHONETYPE;
                case "MDCOMPLIANCELEVEL":
                    return XTableRecType.MDCOMPLIANCELEVEL;
                case "MDFILENAME":
                    return XTableRecType.MDFILENAME;
                case "MDCOMPLIANCERULESETNAME":
                    return XTableRecType.MDCOMPLIANCERULESETNAME;
                case "REPORTCATEGORY":
                    return XTableRecType.REPORTCATEGORY;
                case "REPORTTYPE":
                    return XTableRecType.REPORTTYPE;
                case "PRINTER":
                    return XTableRecType.PRINTER;
                case "SCALE":
                    return XTableRecType.SCALE;
                case "METERSTAMPLOCATION":
                    return XTableRecType.METERSTAMPLOCATION;
                case "CONTAINERTYPE":
                    return XTableRecType.CONTAINERTYPE;
                case "CONTAINERLEVEL":
                    return XTableRecType.CONTAINERLEVEL;
                default:
                    // Unknown names, including an empty string, give NOTFOUND rather than
                    // throwing. A null recType throws at the ToUpper call above.
                    return XTableRecType.NOTFOUND;
            }
        }
        #endregion
        #region XLinkRecTypeName
        /// <summary>
        /// Returns a string vuslue of the XLink rec type
        /// </summary>
        /// <param name="xlinkRecType"></param>
        /// <returns></returns>
        public static string XLinkRecTypeName(XLinkRecType xlinkRecType)
        {
            // Only XLINK has text here, and it maps to the short code "XLK" rather than to the
            // member name. Every other member gives an empty string.
            switch (xlinkRecType)
            {
                case XLinkRecType.XLINK:
                    return "XLK";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns a XLinkRecType from a string
        /// </summary>
        /// <param name="xlinkRecType"></param>
        /// <returns></returns>
        public static XLinkRecType GetXLinkRecType(string xlinkRecType)
        {
            // Only "XLINK" in any letter case maps to XLINK. Any other text gives NOTFOUND, and
            // null throws at ToUpper.
            switch (xlinkRecType.ToUpper())
            {
                case "XLINK":
                    return XLinkRecType.XLINK;
                default:
                    return XLinkRecType.NOTFOUND;
            }
        }
        #endregion

        /// <summary>
        /// if no value defaults to active
        /// </summary>
        /// <param name="status"></param>
        public static void StatusDefault(ref string status)
        {
            // A null or empty status is replaced with the text of StatusChar.A, which is "A"
            // because an enum's ToString returns the member name.
            if (string.IsNullOrEmpty(status))
            {
                status = StatusChar.A.ToString();
                return;
            }
            // This comparison is ordinal and case-sensitive, unlike StatusDescription. So "a" and
            // "i" are both rewritten to "A", and only an exact "A" or "I" survives unchanged.
            if(status != StatusChar.A.ToString() && status != StatusChar.I.ToString())
            {
                status = StatusChar.A.ToString();
                return;
            }
        }

        #region Enumeration Bitwise functions

        /// <summary>
        /// Returns every defined member whose bits are all set in value, in the order
        /// Enum.GetValues lists them. For example, with members 0, 1, 2 and 4, a value of 5 gives
        /// [0, 1, 4]. A zero member always matches because 5 &amp; 0 equals 0. A member whose value
        /// combines several bits is included only when all of those bits are set.
        /// </summary>
        public static TEnum[] SplitEnum<TEnum>(TEnum value) where TEnum : struct, IConvertible
        {
            List<TEnum> returnValue = new List<TEnum>();
            // IConvertible.ToUInt64 with a null provider widens any underlying enum type to one
            // ulong, so the same mask test works for byte, int or long enums.
            ulong decimalValue = value.ToUInt64(null);

            foreach (TEnum enumValue in Enum.GetValues(typeof(TEnum)))
            {
                ulong decimalEnumValue = enumValue.ToUInt64(null);
                // The test is "all bits of the member are present", not "any bit overlaps". With
                // value 5, a member of 3 fails because 5 & 3 is 1, not 3.
                if ((decimalValue & decimalEnumValue) == decimalEnumValue)
                {
                    returnValue.Add(enumValue);
                }
            }
            return returnValue.ToArray();
        }

        public static bool BitwiseComparison(SecurityAccessRights s)
        {
            // Any value above 192 returns true at once, without checking that it splits into
            // defined members.
            if ((int)s > 192)
            {
                return true;
            }

            // At or below 192, the value counts as valid only when the members it contains add
            // back up to it exactly. With members 1, 2 and 4, a value of 3 splits to [1, 2] and
            // sums to 3, so the result is true. A value of 8 splits to nothing, sums to 0, and
            // gives false.
            SecurityAccessRights[] splitVal = Helpers.SplitEnum(s);
            int sum = 0;
            for (int i = 0; i < splitVal.Length; i++)
            {
                sum = sum + (int)splitVal[i];
            }
            return sum == (int)s;
        }

        /// <summary>
        /// Generic form of the check above. It bounds the value by the last member Enum.GetValues
        /// returns instead of a fixed number. An enum with no members throws an
        /// IndexOutOfRangeException on the GetValue(-1) call.
        /// </summary>
        public static bool BitwiseComparison<TEnum>(TEnum s) where TEnum : struct, IConvertible
        {
            bool isValid = false;
            Array newArray = Enum.GetValues(typeof(TEnum));
            // Enum.GetValues orders members by unsigned magnitude, so the last entry is taken as
            // the largest defined value.
            ulong maximum = ((TEnum)newArray.GetValue(newArray.Length - 1)).ToUInt64(null);
            ulong sum = s.ToUInt64(null);
            // With members 0, 1, 2 and 4, the maximum is 4. A value of 6 is above it and gives
            // false here, even though it is made of 2 and 4.
            if (sum <= maximum)
            {
                // Below the maximum, the value goes through the same split-and-sum test. For
                // example, 3 splits to [0, 1, 2], sums to 3, and is valid, while 8 could never
                // reach this branch.
                if(sum < maximum)
                {
                    TEnum[] splitVal = Helpers.SplitEnum(s);
                    ulong calc = 0;
                    for (int i = 0; i < splitVal.Length; i++)
                    {
                        calc = calc + splitVal[i].ToUInt64(null);
                    }
                    isValid = sum == calc;
                }
                else
                {
                    // A value equal to the largest member is a defined member, so it is accepted
                    // without splitting.
                    isValid = true;
                }
            }
            else
            {
                isValid = false;
            }
            return isValid;

        }
        #endregion
        #region GetMaxValue

        /// <summary>
        /// Only the type argument matters: the value of the last member in Enum.GetValues order is
        /// converted to int. For example, with members 1, 2 and 4 this gives 4.
        /// </summary>
        public static int GetMaxValue<TEnum>(TEnum s) where TEnum : struct, IConvertible
        {
            Array newArray = Enum.GetValues(typeof(TEnum));
            TEnum i = (TEnum)(newArray.GetValue(newArray.Length - 1));
            int maximum = Convert.ToInt32(i);
            return maximum;
        }
        #endregion
        /// <summary>
        /// Returns the current database version.
        /// </summary>
        /// <returns></returns>
        public static string GetDatabaseVersion()
        {
            return $"{DatabaseVersion.Major}.{DatabaseVersion.Minor}.{DatabaseVersion.BuildMajor}.{DatabaseVersion.BuildMinor}";
        }
    }
}
