namespace daltebex.MsgX
{
    using System;


    internal partial class GeneralResources {
        
        /// <summary>
        /// The keys in this file carry an "l" prefix that the property names lack. Searching the
        /// .resx for a property name will not find its entry, and adding a new entry without the
        /// prefix makes the accessor return null.
        /// </summary>
        internal static string Sleeping {
            get {
                // The key sent to ResourceManager is "lSleeping", not "Sleeping". The prefix must
                // stay in step with the .resx entry name.
                return ResourceManager.GetString("lSleeping", resourceCulture);
            }
        }
        
        internal static string Stable {
            get {
                return ResourceManager.GetString("lStable", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("lStatus", resourceCulture);
            }
        }
        
        internal static string Templates {
            get {
                return ResourceManager.GetString("lTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        /// TheDifferenceIs and ThereIsNoDifference are separate entries, and each can be missing on
        /// its own. Code that shows one or the other must not assume both exist.
        /// </summary>
        internal static string TheDifferenceIs {
            get {
                return ResourceManager.GetString("lTheDifferenceIs", resourceCulture);
            }
        }
        
        internal static string ThereIsNoDifference {
            get {
                return ResourceManager.GetString("lThereIsNoDifference", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("lTotal", resourceCulture);
            }
        }
        
        internal static string Totals {
            get {
                return ResourceManager.GetString("lTotals", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("lType", resourceCulture);
            }
        }
        
        internal static string TypeSettings {
            get {
                return ResourceManager.GetString("lTypeSettings", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("lUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        /// URL values resolve through the culture chain like any other string. A satellite resource
        /// set that defines the key replaces the neutral value for that culture, and with no entry
        /// anywhere the result is null.
        /// </summary>
        internal static string URL_CPL_Help {
            get {
                return ResourceManager.GetString("lURL_CPL_Help", resourceCulture);
            }
        }
        
        internal static string URL_PBC_Help {
            get {
                return ResourceManager.GetString("lURL_PBC_Help", resourceCulture);
            }
        }
        
        internal static string URLDatMail {
            get {
                return ResourceManager.GetString("lURLDatMail", resourceCulture);
            }
        }
        
        internal static string URLDropShipIT {
            get {
                return ResourceManager.GetString("lURLDropShipIT", resourceCulture);
            }
        }
        
        internal static string URLLearningCenter {
            get {
                return ResourceManager.GetString("lURLLearningCenter", resourceCulture);
            }
        }
        
        internal static string URLMakeASuggestion {
            get {
                return ResourceManager.GetString("lURLMakeASuggestion", resourceCulture);
            }
        }
        
        internal static string URLPostmaster {
            get {
                return ResourceManager.GetString("lURLPostmaster", resourceCulture);
            }
        }
        
        internal static string URLPPP {
            get {
                return ResourceManager.GetString("lURLPPP", resourceCulture);
            }
        }
        
        internal static string URLSoftwareForMailing {
            get {
                return ResourceManager.GetString("lURLSoftwareForMailing", resourceCulture);
            }
        }
        
        internal static string URLSoftwareForShipping {
            get {
                return ResourceManager.GetString("lURLSoftwareForShipping", resourceCulture);
            }
        }
        
        internal static string URLSupport {
            get {
                return ResourceManager.GetString("lURLSupport", resourceCulture);
            }
        }
        
        internal static string URLUSPSOnline {
            get {
                return ResourceManager.GetString("lURLUSPSOnline", resourceCulture);
            }
        }
        
        internal static string URLDalteBexInc {
            get {
                return ResourceManager.GetString("lURLDalteBexInc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prolog and epilog are two separate lookups. If either key is missing, that read
        /// returns null independently of the other.
        /// </summary>
        internal static string URLYahooMapItEpilog {
            get {
                return ResourceManager.GetString("lURLYahooMapItEpilog", resourceCulture);
            }
        }
        
        internal static string URLYahooMapItProlog {
            get {
                return ResourceManager.GetString("lURLYahooMapItProlog", resourceCulture);
            }
        }
        
        /// <summary>
        /// Error text is localized like other labels, so code that compares it as a literal sees
        /// different values under different cultures.
        /// </summary>
        internal static string USPSAPIRequestError {
            get {
                return ResourceManager.GetString("lUSPSAPIRequestError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Request and lookup templates are read through the same culture-resolved lookup as
        /// display text. A localized entry with this key replaces the neutral template for that
        /// culture.
        /// </summary>
        internal static string USPSCityStateLookupRequestTemplate {
            get {
                return ResourceManager.GetString("lUSPSCityStateLookupRequestTemplate", resourceCulture);
            }
        }
        
        internal static string USPSCityStateLookupZipTemplate {
            get {
                return ResourceManager.GetString("lUSPSCityStateLookupZipTemplate", resourceCulture);
            }
        }
        
        internal static string USPSCustomsCN22Request {
            get {
                return ResourceManager.GetString("lUSPSCustomsCN22Request", resourceCulture);
            }
        }
        
        /// <summary>
        /// CN22Request and CN22RequestXML are distinct keys. Each resolves on its own, and editing
        /// one never updates the other.
        /// </summary>
        internal static string USPSCustomsCN22RequestXML {
            get {
                return ResourceManager.GetString("lUSPSCustomsCN22RequestXML", resourceCulture);
            }
        }
        
        internal static string USPSCustomsCP72Request {
            get {
                return ResourceManager.GetString("lUSPSCustomsCP72Request", resourceCulture);
            }
        }
        
        internal static string USPSNonSecureRequestTemplate {
            get {
                return ResourceManager.GetString("lUSPSNonSecureRequestTemplate", resourceCulture);
            }
        }
        
        internal static string USPSSampleRequestNotSupported {
            get {
                return ResourceManager.GetString("lUSPSSampleRequestNotSupported", resourceCulture);
            }
        }
        
        internal static string USPSSecureRequestTemplate {
            get {
                return ResourceManager.GetString("lUSPSSecureRequestTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        /// USPSSecureServer and USPSSecureServerURI are separate entries. Each is read on its own,
        /// so changing one value leaves the other as it was.
        /// </summary>
        internal static string USPSSecureServer {
            get {
                return ResourceManager.GetString("lUSPSSecureServer", resourceCulture);
            }
        }
        
        internal static string USPSSecureServerURI {
            get {
                return ResourceManager.GetString("lUSPSSecureServerURI", resourceCulture);
            }
        }
        
        internal static string USPSToolNotSupported {
            get {
                return ResourceManager.GetString("lUSPSToolNotSupported", resourceCulture);
            }
        }
        
        internal static string USPSTrackConfirmIDTemplate {
            get {
                return ResourceManager.GetString("lUSPSTrackConfirmIDTemplate", resourceCulture);
            }
        }
        
        internal static string USPSTrackConfirmRequestTemplate {
            get {
                return ResourceManager.GetString("lUSPSTrackConfirmRequestTemplate", resourceCulture);
            }
        }
        
        internal static string USPSZipLookupAddrTemplate {
            get {
                return ResourceManager.GetString("lUSPSZipLookupAddrTemplate", resourceCulture);
            }
        }
        
        internal static string USPSZipLookupRequestTemplate {
            get {
                return ResourceManager.GetString("lUSPSZipLookupRequestTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ViewHelp keys follow the same "l" prefix rule. Each property name must match its key
        /// after the prefix, character for character.
        /// </summary>
        internal static string ViewHelp_AddressCheckCalculator {
            get {
                return ResourceManager.GetString("lViewHelp_AddressCheckCalculator", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key after the prefix share this exact spelling. Correcting one
        /// without the other breaks the match and yields null.
        /// </summary>
        internal static string ViewHelp_CalendarUtiltity {
            get {
                return ResourceManager.GetString("lViewHelp_CalendarUtiltity", resourceCulture);
            }
        }
        
        internal static string ViewHelp_CAPSIDSelection {
            get {
                return ResourceManager.GetString("lViewHelp_CAPSIDSelection", resourceCulture);
            }
        }
        
        internal static string ViewHelp_CityManagement {
            get {
                return ResourceManager.GetString("lViewHelp_CityManagement", resourceCulture);
            }
        }
        
        internal static string ViewHelp_Client {
            get {
                return ResourceManager.GetString("lViewHelp_Client", resourceCulture);
            }
        }
        
        internal static string ViewHelp_ClientMailComponent {
            get {
                return ResourceManager.GetString("lViewHelp_ClientMailComponent", resourceCulture);
            }
        }
        
        internal static string ViewHelp_ClientMailingAgent {
            get {
                return ResourceManager.GetString("lViewHelp_ClientMailingAgent", resourceCulture);
            }
        }
        
        internal static string ViewHelp_CompletePostalLibrary {
            get {
                return ResourceManager.GetString("lViewHelp_CompletePostalLibrary", resourceCulture);
            }
        }
        
        internal static string ViewHelp_CPL {
            get {
                return ResourceManager.GetString("lViewHelp_CPL", resourceCulture);
            }
        }
        
        internal static string ViewHelp_DateCalculator {
            get {
                return ResourceManager.GetString("lViewHelp_DateCalculator", resourceCulture);
            }
        }
        
        internal static string ViewHelp_EISPromoMaster {
            get {
                return ResourceManager.GetString("lViewHelp_EISPromoMaster", resourceCulture);
            }
        }
        
        internal static string ViewHelp_InstrumentMeter {
            get {
                return ResourceManager.GetString("lViewHelp_InstrumentMeter", resourceCulture);
            }
        }
        
        internal static string ViewHelp_InstrumentStamp {
            get {
                return ResourceManager.GetString("lViewHelp_InstrumentStamp", resourceCulture);
            }
        }
        
        internal static string ViewHelp_Job {
            get {
                return ResourceManager.GetString("lViewHelp_Job", resourceCulture);
            }
        }
        
        internal static string ViewHelp_JobSearch {
            get {
                return ResourceManager.GetString("lViewHelp_JobSearch", resourceCulture);
            }
        }
        
        internal static string ViewHelp_JobSelection {
            get {
                return ResourceManager.GetString("lViewHelp_JobSelection", resourceCulture);
            }
        }
        
        internal static string ViewHelp_JobVersionsComponents {
            get {
                return ResourceManager.GetString("lViewHelp_JobVersionsComponents", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MailComponentPackageSearch {
            get {
                return ResourceManager.GetString("lViewHelp_MailComponentPackageSearch", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MailComponents {
            get {
                return ResourceManager.GetString("lViewHelp_MailComponents", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MailComponentSearch {
            get {
                return ResourceManager.GetString("lViewHelp_MailComponentSearch", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MailDatPane {
            get {
                return ResourceManager.GetString("lViewHelp_MailDatPane", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MailDatPreferences {
            get {
                return ResourceManager.GetString("lViewHelp_MailDatPreferences", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MailingReports {
            get {
                return ResourceManager.GetString("lViewHelp_MailingReports", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MailProfitsCalculator {
            get {
                return ResourceManager.GetString("lViewHelp_MailProfitsCalculator", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MeasurementsConversionCalculator {
            get {
                return ResourceManager.GetString("lViewHelp_MeasurementsConversionCalculator", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MListsPane {
            get {
                return ResourceManager.GetString("lViewHelp_MListsPane", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short names such as MSM and CPL are passed through as part of the key unchanged. Their
        /// case must match the .resx entry exactly.
        /// </summary>
        internal static string ViewHelp_MSM {
            get {
                return ResourceManager.GetString("lViewHelp_MSM", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MStmtEntryContainerTareDef {
            get {
                return ResourceManager.GetString("lViewHelp_MStmtEntryContainerTareDef", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MStmtsPane {
            get {
                return ResourceManager.GetString("lViewHelp_MStmtsPane", resourceCulture);
            }
        }
        
        internal static string ViewHelp_MUSPSPane {
            get {
                return ResourceManager.GetString("lViewHelp_MUSPSPane", resourceCulture);
            }
        }
        
        internal static string ViewHelp_Names {
            get {
                return ResourceManager.GetString("lViewHelp_Names", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesAddress {
            get {
                return ResourceManager.GetString("lViewHelp_NamesAddress", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesCat {
            get {
                return ResourceManager.GetString("lViewHelp_NamesCat", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesEMail {
            get {
                return ResourceManager.GetString("lViewHelp_NamesEMail", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesIdentification {
            get {
                return ResourceManager.GetString("lViewHelp_NamesIdentification", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesJob {
            get {
                return ResourceManager.GetString("lViewHelp_NamesJob", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesPane {
            get {
                return ResourceManager.GetString("lViewHelp_NamesPane", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesPhone {
            get {
                return ResourceManager.GetString("lViewHelp_NamesPhone", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesRel {
            get {
                return ResourceManager.GetString("lViewHelp_NamesRel", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesSearch {
            get {
                return ResourceManager.GetString("lViewHelp_NamesSearch", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesSelection {
            get {
                return ResourceManager.GetString("lViewHelp_NamesSelection", resourceCulture);
            }
        }
        
        internal static string ViewHelp_NamesWeb {
            get {
                return ResourceManager.GetString("lViewHelp_NamesWeb", resourceCulture);
            }
        }
        
        internal static string ViewHelp_Notes {
            get {
                return ResourceManager.GetString("lViewHelp_Notes", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PBC {
            get {
                return ResourceManager.GetString("lViewHelp_PBC", resourceCulture);
            }
        }
        
        internal static string ViewHelp_Permit {
            get {
                return ResourceManager.GetString("lViewHelp_Permit", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PermitSearch {
            get {
                return ResourceManager.GetString("lViewHelp_PermitSearch", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PermitSelection {
            get {
                return ResourceManager.GetString("lViewHelp_PermitSelection", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PostalBusinessCompanion {
            get {
                return ResourceManager.GetString("lViewHelp_PostalBusinessCompanion", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PreferencesBatchReports {
            get {
                return ResourceManager.GetString("lViewHelp_PreferencesBatchReports", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PreferencesEnvironment {
            get {
                return ResourceManager.GetString("lViewHelp_PreferencesEnvironment", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PreferencesMailDatImport {
            get {
                return ResourceManager.GetString("lViewHelp_PreferencesMailDatImport", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PreferencesMRU {
            get {
                return ResourceManager.GetString("lViewHelp_PreferencesMRU", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PreferencesMSMOptions {
            get {
                return ResourceManager.GetString("lViewHelp_PreferencesMSMOptions", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PreferencesMyStuff {
            get {
                return ResourceManager.GetString("lViewHelp_PreferencesMyStuff", resourceCulture);
            }
        }
        
        internal static string ViewHelp_PreferencesReportProfiles {
            get {
                return ResourceManager.GetString("lViewHelp_PreferencesReportProfiles", resourceCulture);
            }
        }
        
        internal static string ViewHelp_ProductFeatureView {
            get {
                return ResourceManager.GetString("lViewHelp_ProductFeatureView", resourceCulture);
            }
        }
        
        internal static string ViewHelp_ProductTag {
            get {
                return ResourceManager.GetString("lViewHelp_ProductTag", resourceCulture);
            }
        }
    }
}
