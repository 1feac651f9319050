using System;

namespace daltebex.CommonX.Enumerations
{
    /// <summary>
    /// XTable record types. Helpers.XTableRecTypeName and GetXTableRecType map each member to and
    /// from its name; NOTFOUND stands for a name that is not recognized.
    /// </summary>
    public enum XTableRecType
    {
        ACCTCLOSEMETHOD,
        ADDRESSTYPE,
        APPLIEDMETHODTYPE,
        CLIENTPARTICIPATIONTYPE,
        CTL,
        DYNDATA,
        EMAILTYPE,
        FACILITYTYPE,
        FEDAGENCY,
        FORMTYPE,
        NAMESCAT,
        NAMESPREFIX,
        NAMESREL,
        NAMESRELATIONSHIP,
        NAMESSUFFIX,
        NAMESTITLE,
        NOTETYPE,
        PAYMENTTYPE,
        PHONETYPE,
        PIECETYPE,
        PUBLICATIONFREQUENCY,
        TERMS,
        WEBTYPE,
        XLINK,
        XLINKRELATIONSHIP,
        XLINKROLE,
        XTABLE,
        MAILCRRT,
        MAILPALLETCODE,
        LOGICALMAILCLASS,
        LOGICALMAILTYPE,
        LOGICALMAILSORTATION,
        LOGICALMAILSUBTYPE,
        MAILAIRPORTCODE,
        PHYSICALMAILCLASS,
        PHYSICALMAILSHAPE,
        JOBCTLMETHOD,
        FACILITYADDRESSTYPE,
        FACILITYPHONETYPE,
        MDCOMPLIANCELEVEL,
        MDFILENAME,
        MDCOMPLIANCERULESETNAME,
        REPORTCATEGORY,
        REPORTTYPE,
        PRINTER,
        SCALE,
        METERSTAMPLOCATION,
        CONTAINERTYPE,
        CONTAINERLEVEL,
        NOTFOUND
    }

    public enum XLinkRecType
    {
        XLINK,
        NOTFOUND
    }

    /// <summary>
    /// Record status codes: A is active, I is inactive.
    /// </summary>
    public enum StatusChar
    {
        A,
        I
    }

    [Flags]
    public enum SecurityAccessRights
    {
        None = 0
    }

    public enum DBSizeLevels
    {
        Unknown,
        Ok,
        Warning,
        UnableToPerformFunction
    }

    /// <summary>
    /// The database version that Helpers.GetDatabaseVersion reports as Major.Minor.BuildMajor.BuildMinor.
    /// </summary>
    public static class DatabaseVersion
    {
        public const int Major = 1;
        public const int Minor = 0;
        public const int BuildMajor = 0;
        public const int BuildMinor = 0;
    }
}
