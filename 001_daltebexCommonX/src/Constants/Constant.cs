/*
 * Holds application-wide constants: contact strings, separator characters, flag values, data table
 * names, date bounds, option keys, an API host and volume figures in cubic inches. Every member
 * except WBI_API_KEY is const, so its value is copied into each calling assembly at compile time
 * and a change here reaches those callers only when they are rebuilt.
 */
using System;

namespace daltebex.CommonX.Constants
{
	public class Constant
	{
        public const string COMPANY_NAME         = "Harborline Systems";
        public const string COMPANY_ADDRESS      = "100 Main Street";
        public const string COMPANY_CITYSTATEZIP = "Springfield, ST 00000-0000";
        public const string COMPANY_PHONEPRIMARY = "555.010.0100";
        public const string COMPANY_PHONE800     = "800.555.0100";
        public const string COMPANY_PHONEFAX     = "555.010.0199";
        public const string PRODUCT_YEAR         = "2007";
        public const string PRODUCT_COPYRIGHTYEARS = "Copyright © 1998-2021";

        //EF Datamodel Name
        public const string EFDataModelName      = "wbDBModel";
        public const string WBDatabaseName = "wbDB"; //wbDB
        public const string NIL   = "";
		public const string SPACE = " ";
		public const string EqualSign = "=";
		public const string PERIOD = ".";
		public const string Comma  = ",";
		public const string Semicolon = ";";
		public const string Colon = ":";
        /// <summary>
        /// Flag values are kept as the strings "1" and "0", so callers compare against these
        /// strings, not against bool or int values.
        /// </summary>
        public const string TrueValue  = "1";
        public const string FalseValue = "0";
		public const int SYSTEM = 0;
		public const int USER   = 1;

		public const string DOMAINSYSTEM = "System";
		public const string DOMAINUSER   = "User";

		public const string TABLE_UNKNOWN      = "unknownTable";
		
		public const string TABLE_ASSEMBLIES_ASSEMBLYINFO = "dtAssemblyInfo";
		public const string TABLE_ASSEMBLIES_MODULEINFO   = "dtModuleInfo";

		public const string TABLE_COPYPASTE_DATEBUFFER     = "dtDateBuffer";
		public const string TABLE_COPYPASTE_HISTORICAL     = "dtHistoricalDates";
		public const string TABLE_COPYPASTE_NAMEDDATES     = "dtNamedDates";

		/// <summary>
		/// Both date bounds are plain strings, so any code that uses them as dates has to parse
		/// them with a matching format.
		/// </summary>
		public const string ULTRADATE_MIN_DATE = "01-01-1753";
		public const string ULTRADATE_MAX_DATE = "12-31-9998";
	
		//Sticky Options
		public const string STICKY_OPTION_NONE = "None";
		public const string STICKY_OPTION_MPC_WORKSHEET_ID = "MailProfitsCalculatorLastWorksheetID";

		//MIS Codes
		public const string USPS_ADDRESSVERIFICATIONAPI_WSCODEID = "USPSWebToolsAPI";

		//Fixed Values that may have performance implication, so NOT dynamic
		public const int ENTERPRISESITEID = 0;
		public const int MAX_SECURITY_RIGHTS = 1023;

        /// <summary>
        /// Unlike the rest, this is an instance field rather than a const, so reading it needs a
        /// Constant object, and the Obsolete attribute makes each use raise a compiler warning.
        /// </summary>
        [Obsolete("This Property will be removed in 2013. Use Get_WBI_API_KEY() method instead.")]
        public string WBI_API_KEY = "";
		public const string WBI_API_HOST = "https://api.harborline.example";

		/// <summary>
		/// The first volume figure is 12 × 12 × 12, the cubic inches in one cubic foot, so dividing
		/// another cubic-inch figure by it gives cubic feet.
		/// </summary>
		public const decimal CUBIC_INCHES_PER_FOOT      = 1728;
		public const decimal CUBIC_INCHES_PALLET        = 11520;
		public const decimal CUBIC_INCHES_1_MM_TRAY     = 720;
		public const decimal CUBIC_INCHES_2_MM_TRAY     = 1440;
		public const decimal CUBIC_INCHES_2_EMM_TRAY    = 1872;
		public const decimal CUBIC_INCHES_FLAT_TUB_TRAY = 2244;
		public const decimal FORTY_EIGHT_FOOT_TRUCK     = 2613;
	}
}
