namespace daltebex.MsgX
{
    using System;


    internal partial class GeneralResources {
        
        internal static string Sleeping {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lSleeping"), d);
            }
        }
        
        internal static string Stable {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lStable"), d);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lStatus"), d);
            }
        }
        
        internal static string Templates {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lTemplates"), d);
            }
        }
        
        internal static string TheDifferenceIs {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lTheDifferenceIs"), d);
            }
        }
        
        internal static string ThereIsNoDifference {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lThereIsNoDifference"), d);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lTotal"), d);
            }
        }
        
        internal static string Totals {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lTotals"), d);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lType"), d);
            }
        }
        
        internal static string TypeSettings {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lTypeSettings"), d);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUnknown"), d);
            }
        }
        
        internal static string URL_CPL_Help {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURL_CPL_Help"), d);
            }
        }
        
        internal static string URL_PBC_Help {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURL_PBC_Help"), d);
            }
        }
        
        internal static string URLDatMail {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLDatMail"), d);
            }
        }
        
        internal static string URLDropShipIT {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLDropShipIT"), d);
            }
        }
        
        internal static string URLLearningCenter {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLLearningCenter"), d);
            }
        }
        
        internal static string URLMakeASuggestion {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLMakeASuggestion"), d);
            }
        }
        
        internal static string URLPostmaster {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLPostmaster"), d);
            }
        }
        
        internal static string URLPPP {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLPPP"), d);
            }
        }
        
        internal static string URLSoftwareForMailing {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLSoftwareForMailing"), d);
            }
        }
        
        internal static string URLSoftwareForShipping {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLSoftwareForShipping"), d);
            }
        }
        
        internal static string URLSupport {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLSupport"), d);
            }
        }
        
        internal static string URLUSPSOnline {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLUSPSOnline"), d);
            }
        }
        
        internal static string URLDalteBexInc {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLDalteBexInc"), d);
            }
        }
        
        internal static string URLYahooMapItEpilog {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLYahooMapItEpilog"), d);
            }
        }
        
        internal static string URLYahooMapItProlog {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lURLYahooMapItProlog"), d);
            }
        }
        
        internal static string USPSAPIRequestError {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSAPIRequestError"), d);
            }
        }
        
        internal static string USPSCityStateLookupRequestTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSCityStateLookupRequestTemplate"), d);
            }
        }
        
        internal static string USPSCityStateLookupZipTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSCityStateLookupZipTemplate"), d);
            }
        }
        
        internal static string USPSCustomsCN22Request {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSCustomsCN22Request"), d);
            }
        }
        
        internal static string USPSCustomsCN22RequestXML {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSCustomsCN22RequestXML"), d);
            }
        }
        
        internal static string USPSCustomsCP72Request {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSCustomsCP72Request"), d);
            }
        }
        
        internal static string USPSNonSecureRequestTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSNonSecureRequestTemplate"), d);
            }
        }
        
        internal static string USPSSampleRequestNotSupported {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSSampleRequestNotSupported"), d);
            }
        }
        
        internal static string USPSSecureRequestTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSSecureRequestTemplate"), d);
            }
        }
        
        internal static string USPSSecureServer {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSSecureServer"), d);
            }
        }
        
        internal static string USPSSecureServerURI {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSSecureServerURI"), d);
            }
        }
        
        internal static string USPSToolNotSupported {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSToolNotSupported"), d);
            }
        }
        
        internal static string USPSTrackConfirmIDTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSTrackConfirmIDTemplate"), d);
            }
        }
        
        internal static string USPSTrackConfirmRequestTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSTrackConfirmRequestTemplate"), d);
            }
        }
        
        internal static string USPSZipLookupAddrTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSZipLookupAddrTemplate"), d);
            }
        }
        
        internal static string USPSZipLookupRequestTemplate {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lUSPSZipLookupRequestTemplate"), d);
            }
        }
        
        internal static string ViewHelp_AddressCheckCalculator {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_AddressCheckCalculator"), d);
            }
        }
        
        internal static string ViewHelp_CalendarUtiltity {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_CalendarUtiltity"), d);
            }
        }
        
        internal static string ViewHelp_CAPSIDSelection {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_CAPSIDSelection"), d);
            }
        }
        
        internal static string ViewHelp_CityManagement {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_CityManagement"), d);
            }
        }
        
        internal static string ViewHelp_Client {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_Client"), d);
            }
        }
        
        internal static string ViewHelp_ClientMailComponent {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_ClientMailComponent"), d);
            }
        }
        
        internal static string ViewHelp_ClientMailingAgent {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_ClientMailingAgent"), d);
            }
        }
        
        internal static string ViewHelp_CompletePostalLibrary {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_CompletePostalLibrary"), d);
            }
        }
        
        internal static string ViewHelp_CPL {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_CPL"), d);
            }
        }
        
        internal static string ViewHelp_DateCalculator {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_DateCalculator"), d);
            }
        }
        
        internal static string ViewHelp_EISPromoMaster {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_EISPromoMaster"), d);
            }
        }
        
        internal static string ViewHelp_InstrumentMeter {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_InstrumentMeter"), d);
            }
        }
        
        internal static string ViewHelp_InstrumentStamp {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_InstrumentStamp"), d);
            }
        }
        
        internal static string ViewHelp_Job {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_Job"), d);
            }
        }
        
        internal static string ViewHelp_JobSearch {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_JobSearch"), d);
            }
        }
        
        internal static string ViewHelp_JobSelection {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_JobSelection"), d);
            }
        }
        
        internal static string ViewHelp_JobVersionsComponents {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_JobVersionsComponents"), d);
            }
        }
        
        internal static string ViewHelp_MailComponentPackageSearch {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MailComponentPackageSearch"), d);
            }
        }
        
        internal static string ViewHelp_MailComponents {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MailComponents"), d);
            }
        }
        
        internal static string ViewHelp_MailComponentSearch {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MailComponentSearch"), d);
            }
        }
        
        internal static string ViewHelp_MailDatPane {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MailDatPane"), d);
            }
        }
        
        internal static string ViewHelp_MailDatPreferences {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MailDatPreferences"), d);
            }
        }
        
        internal static string ViewHelp_MailingReports {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MailingReports"), d);
            }
        }
        
        internal static string ViewHelp_MailProfitsCalculator {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MailProfitsCalculator"), d);
            }
        }
        
        internal static string ViewHelp_MeasurementsConversionCalculator {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MeasurementsConversionCalculator"), d);
            }
        }
        
        internal static string ViewHelp_MListsPane {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MListsPane"), d);
            }
        }
        
        internal static string ViewHelp_MSM {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MSM"), d);
            }
        }
        
        internal static string ViewHelp_MStmtEntryContainerTareDef {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MStmtEntryContainerTareDef"), d);
            }
        }
        
        internal static string ViewHelp_MStmtsPane {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MStmtsPane"), d);
            }
        }
        
        internal static string ViewHelp_MUSPSPane {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_MUSPSPane"), d);
            }
        }
        
        internal static string ViewHelp_Names {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_Names"), d);
            }
        }
        
        internal static string ViewHelp_NamesAddress {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesAddress"), d);
            }
        }
        
        internal static string ViewHelp_NamesCat {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesCat"), d);
            }
        }
        
        internal static string ViewHelp_NamesEMail {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesEMail"), d);
            }
        }
        
        internal static string ViewHelp_NamesIdentification {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesIdentification"), d);
            }
        }
        
        internal static string ViewHelp_NamesJob {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesJob"), d);
            }
        }
        
        internal static string ViewHelp_NamesPane {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesPane"), d);
            }
        }
        
        internal static string ViewHelp_NamesPhone {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesPhone"), d);
            }
        }
        
        internal static string ViewHelp_NamesRel {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesRel"), d);
            }
        }
        
        internal static string ViewHelp_NamesSearch {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesSearch"), d);
            }
        }
        
        internal static string ViewHelp_NamesSelection {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesSelection"), d);
            }
        }
        
        internal static string ViewHelp_NamesWeb {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_NamesWeb"), d);
            }
        }
        
        internal static string ViewHelp_Notes {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_Notes"), d);
            }
        }
        
        internal static string ViewHelp_PBC {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PBC"), d);
            }
        }
        
        internal static string ViewHelp_Permit {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_Permit"), d);
            }
        }
        
        internal static string ViewHelp_PermitSearch {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PermitSearch"), d);
            }
        }
        
        internal static string ViewHelp_PermitSelection {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PermitSelection"), d);
            }
        }
        
        internal static string ViewHelp_PostalBusinessCompanion {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PostalBusinessCompanion"), d);
            }
        }
        
        internal static string ViewHelp_PreferencesBatchReports {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PreferencesBatchReports"), d);
            }
        }
        
        internal static string ViewHelp_PreferencesEnvironment {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PreferencesEnvironment"), d);
            }
        }
        
        internal static string ViewHelp_PreferencesMailDatImport {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PreferencesMailDatImport"), d);
            }
        }
        
        internal static string ViewHelp_PreferencesMRU {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PreferencesMRU"), d);
            }
        }
        
        internal static string ViewHelp_PreferencesMSMOptions {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PreferencesMSMOptions"), d);
            }
        }
        
        internal static string ViewHelp_PreferencesMyStuff {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PreferencesMyStuff"), d);
            }
        }
        
        internal static string ViewHelp_PreferencesReportProfiles {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_PreferencesReportProfiles"), d);
            }
        }
        
        internal static string ViewHelp_ProductFeatureView {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_ProductFeatureView"), d);
            }
        }
        
        internal static string ViewHelp_ProductTag {
            get {
                return ResourceManager.GetString(global::daltebex.MsgX.I18N.A_("lViewHelp_ProductTag"), d);
            }
        }
    }
}
