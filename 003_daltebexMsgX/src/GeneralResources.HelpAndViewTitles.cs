namespace daltebex.MsgX {
    internal partial class GeneralResources {
        
        internal static string ViewHelp_Publication {
            get {
                return ResourceManager.GetString(@"ViewHelp_Publication", d);
            }
        }
        
        internal static string ViewHelp_RegTemplateView {
            get {
                return ResourceManager.GetString(@"ViewHelp_RegTemplateView", d);
            }
        }
        
        internal static string ViewHelp_RegUserView {
            get {
                return ResourceManager.GetString(@"ViewHelp_RegUserView", d);
            }
        }
        
        internal static string ViewHelp_SC {
            get {
                return ResourceManager.GetString(@"ViewHelp_SC", d);
            }
        }
        
        internal static string ViewHelp_ScaleCompanion {
            get {
                return ResourceManager.GetString(@"ViewHelp_ScaleCompanion", d);
            }
        }
        
        internal static string ViewHelp_SecGroup {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecGroup", d);
            }
        }
        
        internal static string ViewHelp_SecPgmRights {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecPgmRights", d);
            }
        }
        
        internal static string ViewHelp_SecurityPane {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecurityPane", d);
            }
        }
        
        internal static string ViewHelp_SecUser {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecUser", d);
            }
        }
        
        internal static string ViewHelp_SecUserConnection {
            get {
                return ResourceManager.GetString(@"ViewHelp_SecUserConnection", d);
            }
        }
        
        internal static string ViewHelp_SiteSelection {
            get {
                return ResourceManager.GetString(@"ViewHelp_SiteSelection", d);
            }
        }
        
        internal static string ViewHelp_SystemPreferences {
            get {
                return ResourceManager.GetString(@"ViewHelp_SystemPreferences", d);
            }
        }
        
        internal static string ViewHelp_SystemPreferencesMSM {
            get {
                return ResourceManager.GetString(@"ViewHelp_SystemPreferencesMSM", d);
            }
        }
        
        internal static string ViewHelp_TesterCS {
            get {
                return ResourceManager.GetString(@"ViewHelp_TesterCS", d);
            }
        }
        
        internal static string ViewHelp_UserPreferences {
            get {
                return ResourceManager.GetString(@"ViewHelp_UserPreferences", d);
            }
        }
        
        internal static string ViewHelp_WBIProgramManagement {
            get {
                return ResourceManager.GetString(@"ViewHelp_WBIProgramManagement", d);
            }
        }
        
        internal static string ViewHelp_wsContractFast {
            get {
                return ResourceManager.GetString(@"ViewHelp_wsContractFast", d);
            }
        }
        
        internal static string ViewHelp_wsContractPostalOne {
            get {
                return ResourceManager.GetString(@"ViewHelp_wsContractPostalOne", d);
            }
        }
        
        internal static string ViewHelp_XTableManagement {
            get {
                return ResourceManager.GetString(@"ViewHelp_XTableManagement", d);
            }
        }
        
        internal static string Views {
            get {
                return ResourceManager.GetString(@"Views", d);
            }
        }
        
        internal static string ViewTitle_AddressCheckCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_AddressCheckCalculator", d);
            }
        }
        
        internal static string ViewTitle_ApplicationLauncher {
            get {
                return ResourceManager.GetString(@"ViewTitle_ApplicationLauncher", d);
            }
        }
        
        internal static string ViewTitle_CalendarUtility {
            get {
                return ResourceManager.GetString(@"ViewTitle_CalendarUtility", d);
            }
        }
        
        internal static string ViewTitle_CAPSIDSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_CAPSIDSelection", d);
            }
        }
        
        internal static string ViewTitle_CityManagement {
            get {
                return ResourceManager.GetString(@"ViewTitle_CityManagement", d);
            }
        }
        
        internal static string ViewTitle_Client {
            get {
                return ResourceManager.GetString(@"ViewTitle_Client", d);
            }
        }
        
        internal static string ViewTitle_ClientMailComponent {
            get {
                return ResourceManager.GetString(@"ViewTitle_ClientMailComponent", d);
            }
        }
        
        internal static string ViewTitle_ClientMailingAgent {
            get {
                return ResourceManager.GetString(@"ViewTitle_ClientMailingAgent", d);
            }
        }
        
        internal static string ViewTitle_CompletePostalLibrary {
            get {
                return ResourceManager.GetString(@"ViewTitle_CompletePostalLibrary", d);
            }
        }
        
        internal static string ViewTitle_ConcurrencyHandler {
            get {
                return ResourceManager.GetString(@"ViewTitle_ConcurrencyHandler", d);
            }
        }
        
        internal static string ViewTitle_CustomPromptsManager {
            get {
                return ResourceManager.GetString(@"ViewTitle_CustomPromptsManager", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_AddSubtract {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_AddSubtract", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_CopyPaste1 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_CopyPaste1", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_CopyPaste2 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_CopyPaste2", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_DayOfWeek {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_DayOfWeek", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_Friday13 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_Friday13", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_HistoricalDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_HistoricalDates", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_HistoricalDates1 {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_HistoricalDates1", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_NamedDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_NamedDates", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_SavedDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_SavedDates", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_SelectHistoricalDates {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_SelectHistoricalDates", d);
            }
        }
        
        internal static string ViewTitle_DateCalculator_SelectSavedDate {
            get {
                return ResourceManager.GetString(@"ViewTitle_DateCalculator_SelectSavedDate", d);
            }
        }
        
        internal static string ViewTitle_EISPromoMaster {
            get {
                return ResourceManager.GetString(@"ViewTitle_EISPromoMaster", d);
            }
        }
        
        internal static string ViewTitle_InstrumentMeter {
            get {
                return ResourceManager.GetString(@"ViewTitle_InstrumentMeter", d);
            }
        }
        
        internal static string ViewTitle_InstrumentStamp {
            get {
                return ResourceManager.GetString(@"ViewTitle_InstrumentStamp", d);
            }
        }
        
        internal static string ViewTitle_Job {
            get {
                return ResourceManager.GetString(@"ViewTitle_Job", d);
            }
        }
        
        internal static string ViewTitle_JobSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_JobSearch", d);
            }
        }
        
        internal static string ViewTitle_JobSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_JobSelection", d);
            }
        }
        
        internal static string ViewTitle_JobVersionsComponents {
            get {
                return ResourceManager.GetString(@"ViewTitle_JobVersionsComponents", d);
            }
        }
        
        internal static string ViewTitle_Login {
            get {
                return ResourceManager.GetString(@"ViewTitle_Login", d);
            }
        }
        
        internal static string ViewTitle_MailComponentPackageSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailComponentPackageSearch", d);
            }
        }
        
        internal static string ViewTitle_MailComponents {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailComponents", d);
            }
        }
        
        internal static string ViewTitle_MailComponentSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailComponentSearch", d);
            }
        }
        
        internal static string ViewTitle_MailDatPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailDatPane", d);
            }
        }
        
        internal static string ViewTitle_MailDatPreferences {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailDatPreferences", d);
            }
        }
        
        internal static string ViewTitle_MailingReports {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailingReports", d);
            }
        }
        
        internal static string ViewTitle_MailProfitsCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_MailProfitsCalculator", d);
            }
        }
        
        internal static string ViewTitle_MeasurementsConversionCalculator {
            get {
                return ResourceManager.GetString(@"ViewTitle_MeasurementsConversionCalculator", d);
            }
        }
        
        internal static string ViewTitle_MListsPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MListsPane", d);
            }
        }
        
        internal static string ViewTitle_MStmtEntryContainerTareDef {
            get {
                return ResourceManager.GetString(@"ViewTitle_MStmtEntryContainerTareDef", d);
            }
        }
        
        internal static string ViewTitle_MStmtsPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MStmtsPane", d);
            }
        }
        
        internal static string ViewTitle_MUSPSPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_MUSPSPane", d);
            }
        }
        
        internal static string ViewTitle_Names {
            get {
                return ResourceManager.GetString(@"ViewTitle_Names", d);
            }
        }
        
        internal static string ViewTitle_NamesAddress {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesAddress", d);
            }
        }
        
        internal static string ViewTitle_NamesCat {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesCat", d);
            }
        }
        
        internal static string ViewTitle_NamesEMail {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesEMail", d);
            }
        }
        
        internal static string ViewTitle_NamesIdentification {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesIdentification", d);
            }
        }
        
        internal static string ViewTitle_NamesJob {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesJob", d);
            }
        }
        
        internal static string ViewTitle_NamesPane {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesPane", d);
            }
        }
        
        internal static string ViewTitle_NamesPhone {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesPhone", d);
            }
        }
        
        internal static string ViewTitle_NamesRel {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesRel", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_BilledTo {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_BilledTo", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Client {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Client", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Company {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Company", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_CSR {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_CSR", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Employee {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Employee", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Holder {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Holder", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_MailingAgent {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_MailingAgent", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_MailOwner {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_MailOwner", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Name1 {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Name1", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Name2 {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Name2", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Publisher {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Publisher", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_Salesperson {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_Salesperson", d);
            }
        }
        
        internal static string ViewTitle_NamesSearch_User {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSearch_User", d);
            }
        }
        
        internal static string ViewTitle_NamesSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesSelection", d);
            }
        }
        
        internal static string ViewTitle_NamesWeb {
            get {
                return ResourceManager.GetString(@"ViewTitle_NamesWeb", d);
            }
        }
        
        internal static string ViewTitle_Notes {
            get {
                return ResourceManager.GetString(@"ViewTitle_Notes", d);
            }
        }
        
        internal static string ViewTitle_Permit {
            get {
                return ResourceManager.GetString(@"ViewTitle_Permit", d);
            }
        }
        
        internal static string ViewTitle_PermitSearch {
            get {
                return ResourceManager.GetString(@"ViewTitle_PermitSearch", d);
            }
        }
        
        internal static string ViewTitle_PermitSelection {
            get {
                return ResourceManager.GetString(@"ViewTitle_PermitSelection", d);
            }
        }
        
        internal static string ViewTitle_PostalBusinessCompanion {
            get {
                return ResourceManager.GetString(@"ViewTitle_PostalBusinessCompanion", d);
            }
        }
        
        internal static string ViewTitle_PreferencesBatchReports {
            get {
                return ResourceManager.GetString(@"ViewTitle_PreferencesBatchReports", d);
            }
        }
        
        internal static string ViewTitle_PreferencesEnvironment {
            get {
                return ResourceManager.GetString(@"ViewTitle_PreferencesEnvironment", d);
            }
        }
        
        internal static string ViewTitle_PreferencesMailDatImport {
            get {
                return ResourceManager.GetString(@"ViewTitle_PreferencesMailDatImport", d);
            }
        }
    }
}
