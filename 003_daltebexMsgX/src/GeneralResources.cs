using daltebex.MsgX;

namespace daltebex.MsgX {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class GeneralResources {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("daltebex.MsgX.GeneralResources", typeof(GeneralResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AddressCheck_Address1 {
            get {
                return ResourceManager.GetString("AddressCheck_Address1", resourceCulture);
            }
        }

        internal static string AddressCheck_Address2 {
            get {
                return ResourceManager.GetString("AddressCheck_Address2", resourceCulture);
            }
        }

        internal static string AddressCheck_City {
            get {
                return ResourceManager.GetString("AddressCheck_City", resourceCulture);
            }
        }

        internal static string AddressCheck_FirmName {
            get {
                return ResourceManager.GetString("AddressCheck_FirmName", resourceCulture);
            }
        }

        internal static string AddressCheck_State {
            get {
                return ResourceManager.GetString("AddressCheck_State", resourceCulture);
            }
        }

        internal static string AddressCheck_Zip4 {
            get {
                return ResourceManager.GetString("AddressCheck_Zip4", resourceCulture);
            }
        }

        internal static string AddressCheck_Zip5 {
            get {
                return ResourceManager.GetString("AddressCheck_Zip5", resourceCulture);
            }
        }

        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        internal static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }

        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }

        internal static string AskAddVersionBackToDB {
            get {
                return ResourceManager.GetString("AskAddVersionBackToDB", resourceCulture);
            }
        }

        internal static string AskForSavingCaption_MailProfitsCalc {
            get {
                return ResourceManager.GetString("AskForSavingCaption_MailProfitsCalc", resourceCulture);
            }
        }

        internal static string AskForSavingText_MailProfitsCalc {
            get {
                return ResourceManager.GetString("AskForSavingText_MailProfitsCalc", resourceCulture);
            }
        }

        internal static string AskKeepYourVersion {
            get {
                return ResourceManager.GetString("AskKeepYourVersion", resourceCulture);
            }
        }

        internal static string AskStandardDelete {
            get {
                return ResourceManager.GetString("AskStandardDelete", resourceCulture);
            }
        }

        internal static string AskUnsavedChanges {
            get {
                return ResourceManager.GetString("AskUnsavedChanges", resourceCulture);
            }
        }

        internal static string BatchReportProfile {
            get {
                return ResourceManager.GetString("BatchReportProfile", resourceCulture);
            }
        }

        internal static string BeingInitialized {
            get {
                return ResourceManager.GetString("BeingInitialized", resourceCulture);
            }
        }

        internal static string BracketLeft {
            get {
                return ResourceManager.GetString("BracketLeft", resourceCulture);
            }
        }

        internal static string BracketRight {
            get {
                return ResourceManager.GetString("BracketRight", resourceCulture);
            }
        }

        internal static string By {
            get {
                return ResourceManager.GetString("By", resourceCulture);
            }
        }

        internal static string bytes {
            get {
                return ResourceManager.GetString("bytes", resourceCulture);
            }
        }

        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }

        internal static string CautionCouldBeBadValue {
            get {
                return ResourceManager.GetString("CautionCouldBeBadValue", resourceCulture);
            }
        }

        internal static string CautionJobIsLocked {
            get {
                return ResourceManager.GetString("CautionJobIsLocked", resourceCulture);
            }
        }

        internal static string CautionOPSeqNo {
            get {
                return ResourceManager.GetString("CautionOPSeqNo", resourceCulture);
            }
        }

        internal static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }

        internal static string COM1 {
            get {
                return ResourceManager.GetString("COM1", resourceCulture);
            }
        }

        internal static string COM3 {
            get {
                return ResourceManager.GetString("COM3", resourceCulture);
            }
        }

        internal static string CompletePostalLibraryName {
            get {
                return ResourceManager.GetString("CompletePostalLibraryName", resourceCulture);
            }
        }

        internal static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }

        internal static string CPL_CustSupportRules {
            get {
                return ResourceManager.GetString("CPL_CustSupportRules", resourceCulture);
            }
        }

        internal static string CPL_DMMEasyRef {
            get {
                return ResourceManager.GetString("CPL_DMMEasyRef", resourceCulture);
            }
        }

        internal static string CPL_DMMPDF {
            get {
                return ResourceManager.GetString("CPL_DMMPDF", resourceCulture);
            }
        }

        internal static string CPL_IMMEasyRef {
            get {
                return ResourceManager.GetString("CPL_IMMEasyRef", resourceCulture);
            }
        }

        internal static string CPL_IMMPDF {
            get {
                return ResourceManager.GetString("CPL_IMMPDF", resourceCulture);
            }
        }

        internal static string CPLDomRatesCalcButtonKey {
            get {
                return ResourceManager.GetString("CPLDomRatesCalcButtonKey", resourceCulture);
            }
        }

        internal static string CSZ {
            get {
                return ResourceManager.GetString("CSZ", resourceCulture);
            }
        }

        internal static string CurrentColorScheme {
            get {
                return ResourceManager.GetString("CurrentColorScheme", resourceCulture);
            }
        }

        internal static string DatabaseVersion {
            get {
                return ResourceManager.GetString("DatabaseVersion", resourceCulture);
            }
        }

        internal static string DataSet {
            get {
                return ResourceManager.GetString("DataSet", resourceCulture);
            }
        }

        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }

        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }

        internal static string DirectoryStatic_Help {
            get {
                return ResourceManager.GetString("DirectoryStatic_Help", resourceCulture);
            }
        }

        internal static string DomRatesCalculatorCaptionAdvanced {
            get {
                return ResourceManager.GetString("DomRatesCalculatorCaptionAdvanced", resourceCulture);
            }
        }

        internal static string DomRatesCalculatorCaptionAdvancedDRC {
            get {
                return ResourceManager.GetString("DomRatesCalculatorCaptionAdvancedDRC", resourceCulture);
            }
        }

        internal static string DomRatesCalculatorCaptionBasic {
            get {
                return ResourceManager.GetString("DomRatesCalculatorCaptionBasic", resourceCulture);
            }
        }

        internal static string DomRatesCalcUseScale {
            get {
                return ResourceManager.GetString("DomRatesCalcUseScale", resourceCulture);
            }
        }

        internal static string DoubleSlash {
            get {
                return ResourceManager.GetString("DoubleSlash", resourceCulture);
            }
        }

        internal static string DvMXNoScale {
            get {
                return ResourceManager.GetString("DvMXNoScale", resourceCulture);
            }
        }

        internal static string DvMXScaleNotSetUp {
            get {
                return ResourceManager.GetString("DvMXScaleNotSetUp", resourceCulture);
            }
        }

        internal static string EISCommon_ObligatoryAssemblyIsMissing {
            get {
                return ResourceManager.GetString("EISCommon_ObligatoryAssemblyIsMissing", resourceCulture);
            }
        }

        internal static string EISCommon_RegistryKeyIsNULL {
            get {
                return ResourceManager.GetString("EISCommon_RegistryKeyIsNULL", resourceCulture);
            }
        }

        internal static string EISCommon_RegistryValueKindIsNULL {
            get {
                return ResourceManager.GetString("EISCommon_RegistryValueKindIsNULL", resourceCulture);
            }
        }

        internal static string EISCommon_RegistryValueNameIsNULL {
            get {
                return ResourceManager.GetString("EISCommon_RegistryValueNameIsNULL", resourceCulture);
            }
        }

        internal static string EISCommunication_MulticastAddressError {
            get {
                return ResourceManager.GetString("EISCommunication_MulticastAddressError", resourceCulture);
            }
        }

        internal static string EISCommunication_PortNumberError {
            get {
                return ResourceManager.GetString("EISCommunication_PortNumberError", resourceCulture);
            }
        }

        internal static string EISCommunication_SchemeBindingError {
            get {
                return ResourceManager.GetString("EISCommunication_SchemeBindingError", resourceCulture);
            }
        }

        internal static string EISCommunication_SchemeBindingFormatError {
            get {
                return ResourceManager.GetString("EISCommunication_SchemeBindingFormatError", resourceCulture);
            }
        }

        internal static string EISCommunication_SchemeBindingTypeError {
            get {
                return ResourceManager.GetString("EISCommunication_SchemeBindingTypeError", resourceCulture);
            }
        }

        internal static string EISCommunication_ServiceConfigError {
            get {
                return ResourceManager.GetString("EISCommunication_ServiceConfigError", resourceCulture);
            }
        }

        internal static string EISConfig_InvalidOperation {
            get {
                return ResourceManager.GetString("EISConfig_InvalidOperation", resourceCulture);
            }
        }

        internal static string EISConfig_SecurityException {
            get {
                return ResourceManager.GetString("EISConfig_SecurityException", resourceCulture);
            }
        }

        internal static string EISConfig_UnauthorizedAccessException {
            get {
                return ResourceManager.GetString("EISConfig_UnauthorizedAccessException", resourceCulture);
            }
        }

        internal static string EISConfiguration_RegistryItemAbsenceError {
            get {
                return ResourceManager.GetString("EISConfiguration_RegistryItemAbsenceError", resourceCulture);
            }
        }

        internal static string EISConfiguration_RegistryNodeCreationError {
            get {
                return ResourceManager.GetString("EISConfiguration_RegistryNodeCreationError", resourceCulture);
            }
        }

        internal static string EISConfiguration_RegistryNodeDetetionError {
            get {
                return ResourceManager.GetString("EISConfiguration_RegistryNodeDetetionError", resourceCulture);
            }
        }

        internal static string EISDispatcher_AccessError {
            get {
                return ResourceManager.GetString("EISDispatcher_AccessError", resourceCulture);
            }
        }

        internal static string EISDispatcher_APPHALT {
            get {
                return ResourceManager.GetString("EISDispatcher_APPHALT", resourceCulture);
            }
        }

        internal static string EISDispatcher_InvalidOperation {
            get {
                return ResourceManager.GetString("EISDispatcher_InvalidOperation", resourceCulture);
            }
        }

        internal static string EISDispatcher_MethodIsNotAllowed {
            get {
                return ResourceManager.GetString("EISDispatcher_MethodIsNotAllowed", resourceCulture);
            }
        }

        internal static string EISRegistration_CertificateCreationError {
            get {
                return ResourceManager.GetString("EISRegistration_CertificateCreationError", resourceCulture);
            }
        }

        internal static string EISRegistration_CustomerInformationAbsence {
            get {
                return ResourceManager.GetString("EISRegistration_CustomerInformationAbsence", resourceCulture);
            }
        }

        internal static string EISRegistration_EISVersionError {
            get {
                return ResourceManager.GetString("EISRegistration_EISVersionError", resourceCulture);
            }
        }

        internal static string EISRegistration_KeyWriterAbsenceError {
            get {
                return ResourceManager.GetString("EISRegistration_KeyWriterAbsenceError", resourceCulture);
            }
        }

        internal static string EISRegistration_ProductAvailabilityError {
            get {
                return ResourceManager.GetString("EISRegistration_ProductAvailabilityError", resourceCulture);
            }
        }

        internal static string EISRegistration_ProductInstanceAvailabilityError {
            get {
                return ResourceManager.GetString("EISRegistration_ProductInstanceAvailabilityError", resourceCulture);
            }
        }

        internal static string EISRegistration_RegistrationKeyIsBroken {
            get {
                return ResourceManager.GetString("EISRegistration_RegistrationKeyIsBroken", resourceCulture);
            }
        }

        internal static string EISStorageMgr_SegmentReadingError {
            get {
                return ResourceManager.GetString("EISStorageMgr_SegmentReadingError", resourceCulture);
            }
        }

        internal static string EMail {
            get {
                return ResourceManager.GetString("EMail", resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string ErrorAlreadyExists {
            get {
                return ResourceManager.GetString("ErrorAlreadyExists", resourceCulture);
            }
        }

        internal static string ErrorApplyingStructureToQueue {
            get {
                return ResourceManager.GetString("ErrorApplyingStructureToQueue", resourceCulture);
            }
        }

        internal static string ErrorAppNameAlreadyExists {
            get {
                return ResourceManager.GetString("ErrorAppNameAlreadyExists", resourceCulture);
            }
        }

        internal static string ErrorBadPacket {
            get {
                return ResourceManager.GetString("ErrorBadPacket", resourceCulture);
            }
        }

        internal static string ErrorCannotBeDeletedDatabaseConstraints {
            get {
                return ResourceManager.GetString("ErrorCannotBeDeletedDatabaseConstraints", resourceCulture);
            }
        }

        internal static string ErrorCannotDeleteZeroMinusOneOneRow {
            get {
                return ResourceManager.GetString("ErrorCannotDeleteZeroMinusOneOneRow", resourceCulture);
            }
        }

        internal static string ErrorCannotDeleteZeroRow {
            get {
                return ResourceManager.GetString("ErrorCannotDeleteZeroRow", resourceCulture);
            }
        }

        internal static string ErrorCannotLoadDataFromStorage {
            get {
                return ResourceManager.GetString("ErrorCannotLoadDataFromStorage", resourceCulture);
            }
        }

        internal static string ErrorCannotModifyRowChangesDiscarded {
            get {
                return ResourceManager.GetString("ErrorCannotModifyRowChangesDiscarded", resourceCulture);
            }
        }

        internal static string ErrorCannotModifyZeroRow {
            get {
                return ResourceManager.GetString("ErrorCannotModifyZeroRow", resourceCulture);
            }
        }

        internal static string ErrorCannotSetColumnData {
            get {
                return ResourceManager.GetString("ErrorCannotSetColumnData", resourceCulture);
            }
        }

        internal static string ErrorCannotSetColumnDataExecutionEngine {
            get {
                return ResourceManager.GetString("ErrorCannotSetColumnDataExecutionEngine", resourceCulture);
            }
        }

        internal static string ErrorCannotSetColumnDataFieldAccess {
            get {
                return ResourceManager.GetString("ErrorCannotSetColumnDataFieldAccess", resourceCulture);
            }
        }

        internal static string ErrorCannotSetColumnDataMemberAccess {
            get {
                return ResourceManager.GetString("ErrorCannotSetColumnDataMemberAccess", resourceCulture);
            }
        }
    }
}
