namespace daltebex.MsgX {
    internal partial class GeneralResources {
        
        /// <summary>
        /// Each property looks up the string stored under the exact key in the literal.
        /// ResourceManager matches keys case-sensitively by default, so renaming a key in the
        /// resource file without changing the literal makes the lookup miss. A miss returns null
        /// rather than throwing. When resourceCulture is null, the current UI culture picks the
        /// translation.
        /// </summary>
        internal static string ViewHelp_Publication {
            get {
                return ResourceManager.GetString(@"ViewHelp_Publication", resourceCulture);
            }
        }
        
        internal static string ViewHelp_RegTemplateView {
            get {
                return ResourceManager.GetString(@"ViewHelp_RegTemplateView", resourceCulture);
            }
        }
        
        internal static string ViewHelp_RegUserView {
            get {
                return ResourceManager.GetString(@"ViewHelp_RegUserView", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is read verbatim, so the resource file must hold an entry named ViewHelp_SC in
        /// exactly this case.
        /// </summary>
        internal static string ViewHelp_SC {
            get {
                return ResourceManager.GetString(@"ViewHelp_SC", resourceCulture);
            }
        }
        
        internal static string ViewHelp_ScaleCompanion {
            get {
                return ResourceManager.GetString(@"ViewHelp_ScaleCompanion", resourceCulture);
            }
        }
        
        internal static string ViewHelp_SecGroup {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecGroup", resourceCulture);
            }
        }
        
        internal static string ViewHelp_SecPgmRights {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecPgmRights", resourceCulture);
            }
        }
        
        internal static string ViewHelp_SecurityPane {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecurityPane", resourceCulture);
            }
        }
        
        internal static string ViewHelp_SecUser {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecUser", resourceCulture);
            }
        }
        
        internal static string ViewHelp_SecUserConnection {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecUserConnection", resourceCulture);
            }
        }
        
        internal static string ViewHelp_SiteSelection {
            get {
                return ResourceManager.GetString(@"ViewHelp_SiteSelection", resourceCulture);
            }
        }
        
        internal static string ViewHelp_SystemPreferences {
            get {
                return ResourceManager.GetString(@"ViewHelp_SystemPreferences", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate key from ViewHelp_SystemPreferences, so the two can hold different
        /// text and each needs its own entry.
        /// </summary>
        internal static string ViewHelp_SystemPreferencesMSM {
            get {
                return ResourceManager.GetString(@"ViewHelp_SystemPreferencesMSM", resourceCulture);
            }
        }
        
        internal static string ViewHelp_TesterCS {
            get {
                return ResourceManager.GetString(@"ViewHelp_TesterCS", resourceCulture);
            }
        }
        
        internal static string ViewHelp_UserPreferences {
            get {
                return ResourceManager.GetString(@"ViewHelp_UserPreferences", resourceCulture);
            }
        }
        
        internal static string ViewHelp_WBIProgramManagement {
            get {
                return ResourceManager.GetString(@"ViewHelp_WBIProgramManagement", resourceCulture);
            }
        }
        
        internal static string ViewHelp_wsContractFast {
            get {
                return ResourceManager.GetString(@"ViewHelp_wsContractFast", resourceCulture);
            }
        }
        
        internal static string ViewHelp_wsContractPostalOne {
            get {
                return ResourceManager.GetString(@"ViewHelp_wsContractPostalOne", resourceCulture);
            }
        }
        
        internal static string ViewHelp_XTableManagement {
            get {
                return ResourceManager.GetString(@"ViewHelp_XTableManagement", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has neither the ViewHelp_ nor the ViewTitle_ prefix, so a search by prefix will
        /// not find it.
        /// </summary>
        internal static string Views {
            get {
                return ResourceManager.GetString(@"Views", resourceCulture);
            }
        }
        
        internal static string ViewTitle_AddressCheckCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_AddressCheckCalculator", resourceCulture);
            }
        }
        
        internal static string ViewTitle_ApplicationLauncher {
            get {
                return ResourceManager.GetString(@"ViewTitle_ApplicationLauncher", resourceCulture);
            }
        }
        
        internal static string ViewTitle_CalendarUtility {
            get {
                return ResourceManager.GetString(@"ViewTitle_CalendarUtility", resourceCulture);
            }
        }
        
        internal static string ViewTitle_CAPSIDSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_CAPSIDSelection", resourceCulture);
            }
        }
        
        internal static string ViewTitle_CityManagement {
            get {
                return ResourceManager.GetString(@"ViewTitle_CityManagement", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Client {
            get {
                return ResourceManager.GetString(@"ViewTitle_Client", resourceCulture);
            }
        }
        
        internal static string ViewTitle_ClientMailComponent {
            get {
                return ResourceManager.GetString(@"ViewTitle_ClientMailComponent", resourceCulture);
            }
        }
        
        internal static string ViewTitle_ClientMailingAgent {
            get {
                return ResourceManager.GetString(@"ViewTitle_ClientMailingAgent", resourceCulture);
            }
        }
        
        internal static string ViewTitle_CompletePostalLibrary {
            get {
                return ResourceManager.GetString(@"ViewTitle_CompletePostalLibrary", resourceCulture);
            }
        }
        
        internal static string ViewTitle_ConcurrencyHandler {
            get {
                return ResourceManager.GetString(@"ViewTitle_ConcurrencyHandler", resourceCulture);
            }
        }
        
        internal static string ViewTitle_CustomPromptsManager {
            get {
                return ResourceManager.GetString(@"ViewTitle_CustomPromptsManager", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_AddSubtract {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_AddSubtract", resourceCulture);
            }
        }
        
        /// <summary>
        /// CopyPaste1 and CopyPaste2 are two distinct keys, and each must exist in the resource
        /// file on its own.
        /// </summary>
        internal static string ViewTitle_DateCalculator_CopyPaste1 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_CopyPaste1", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_CopyPaste2 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_CopyPaste2", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_DayOfWeek {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_DayOfWeek", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_Friday13 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_Friday13", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_HistoricalDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_HistoricalDates", resourceCulture);
            }
        }
        
        /// <summary>
        /// HistoricalDates1 is a separate key from HistoricalDates, and a missing entry for either
        /// returns null only for that one.
        /// </summary>
        internal static string ViewTitle_DateCalculator_HistoricalDates1 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_HistoricalDates1", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_NamedDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_NamedDates", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_SavedDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_SavedDates", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from ViewTitle_DateCalculator_HistoricalDates only by the Select
        /// prefix, and each needs its own entry.
        /// </summary>
        internal static string ViewTitle_DateCalculator_SelectHistoricalDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_SelectHistoricalDates", resourceCulture);
            }
        }
        
        internal static string ViewTitle_DateCalculator_SelectSavedDate {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_SelectSavedDate", resourceCulture);
            }
        }
        
        internal static string ViewTitle_EISPromoMaster {
            get {
                return ResourceManager.GetString(@"ViewTitle_EISPromoMaster", resourceCulture);
            }
        }
        
        internal static string ViewTitle_InstrumentMeter {
            get {
                return ResourceManager.GetString(@"ViewTitle_InstrumentMeter", resourceCulture);
            }
        }
        
        internal static string ViewTitle_InstrumentStamp {
            get {
                return ResourceManager.GetString(@"ViewTitle_InstrumentStamp", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Job {
            get {
                return ResourceManager.GetString(@"ViewTitle_Job", resourceCulture);
            }
        }
        
        internal static string ViewTitle_JobSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_JobSearch", resourceCulture);
            }
        }
        
        internal static string ViewTitle_JobSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_JobSelection", resourceCulture);
            }
        }
        
        internal static string ViewTitle_JobVersionsComponents {
            get {
                return ResourceManager.GetString(@"ViewTitle_JobVersionsComponents", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Login {
            get {
                return ResourceManager.GetString(@"ViewTitle_Login", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MailComponentPackageSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailComponentPackageSearch", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MailComponents {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailComponents", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MailComponentSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailComponentSearch", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MailDatPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailDatPane", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MailDatPreferences {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailDatPreferences", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MailingReports {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailingReports", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MailProfitsCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailProfitsCalculator", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MeasurementsConversionCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_MeasurementsConversionCalculator", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MListsPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MListsPane", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MStmtEntryContainerTareDef {
            get {
                return ResourceManager.GetString(@"ViewTitle_MStmtEntryContainerTareDef", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MStmtsPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MStmtsPane", resourceCulture);
            }
        }
        
        internal static string ViewTitle_MUSPSPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MUSPSPane", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Names {
            get {
                return ResourceManager.GetString(@"ViewTitle_Names", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesAddress {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesAddress", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesCat {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesCat", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesEMail {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesEMail", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesIdentification {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesIdentification", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesJob {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesJob", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesPane", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesPhone {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesPhone", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesRel {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesRel", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ViewTitle_NamesSearch_ keys share one prefix, but every one is looked up on its own,
        /// so adding a role means adding both a property and a resource entry.
        /// </summary>
        internal static string ViewTitle_NamesSearch_BilledTo {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_BilledTo", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Client {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Client", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Company {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Company", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_CSR {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_CSR", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Employee {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Employee", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Holder {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Holder", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_MailingAgent {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_MailingAgent", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_MailOwner {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_MailOwner", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name1 and Name2 are two distinct keys, and either can be missing without affecting the
        /// other.
        /// </summary>
        internal static string ViewTitle_NamesSearch_Name1 {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Name1", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Name2 {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Name2", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Publisher {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Publisher", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Salesperson {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Salesperson", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSearch_User {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_User", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSelection", resourceCulture);
            }
        }
        
        internal static string ViewTitle_NamesWeb {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesWeb", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Notes {
            get {
                return ResourceManager.GetString(@"ViewTitle_Notes", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Permit {
            get {
                return ResourceManager.GetString(@"ViewTitle_Permit", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PermitSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_PermitSearch", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PermitSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_PermitSelection", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PostalBusinessCompanion {
            get {
                return ResourceManager.GetString(@"ViewTitle_PostalBusinessCompanion", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PreferencesBatchReports {
            get {
                return ResourceManager.GetString(@"ViewTitle_PreferencesBatchReports", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PreferencesEnvironment {
            get {
                return ResourceManager.GetString(@"ViewTitle_PreferencesEnvironment", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PreferencesMailDatImport {
            get {
                return ResourceManager.GetString(@"ViewTitle_PreferencesMailDatImport", resourceCulture);
            }
        }
    }
}
