/*
 * Exposes localized texts as read-only static string properties, with keys grouped by prefix such
 * as ViewTitle_ and Warning. Every getter passes its key and the shared resourceCulture field to
 * ResourceManager.GetString and returns whatever that lookup yields. The properties keep no state
 * of their own; their only shared inputs are ResourceManager and resourceCulture, which this part
 * of the class reads but never sets. No property depends on another, so they can be read in any
 * order.
 */
namespace daltebex.MsgX {
    internal partial class GeneralResources {
        
        /// <summary>
        /// The literal key matches the property name character for character, as in every getter in
        /// this file. If the key drifts from the stored resource name, the property still compiles
        /// but no longer finds its text.
        /// </summary>
        internal static string ViewTitle_PreferencesMRU {
            get {
                // The second argument resourceCulture is passed through unchanged to every lookup.
                // Each getter must keep passing the same culture, or some texts would resolve
                // differently from the rest.
                return ResourceManager.GetString("ViewTitle_PreferencesMRU", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here caches the result. Each read calls GetString again, so if resourceCulture
        /// changes between two reads, the second read uses the new culture.
        /// </summary>
        internal static string ViewTitle_PreferencesMSMOptions {
            get {
                return ResourceManager.GetString("ViewTitle_PreferencesMSMOptions", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PreferencesMyStuff {
            get {
                return ResourceManager.GetString("ViewTitle_PreferencesMyStuff", resourceCulture);
            }
        }
        
        internal static string ViewTitle_PreferencesReportProfiles {
            get {
                return ResourceManager.GetString("ViewTitle_PreferencesReportProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are plain string literals, so the compiler does not check them against the
        /// resources. A typo in a key shows up only when the property is read at run time.
        /// </summary>
        internal static string ViewTitle_ProductFeatureView {
            get {
                return ResourceManager.GetString("ViewTitle_ProductFeatureView", resourceCulture);
            }
        }
        
        internal static string ViewTitle_ProductTag {
            get {
                return ResourceManager.GetString("ViewTitle_ProductTag", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Publication {
            get {
                return ResourceManager.GetString("ViewTitle_Publication", resourceCulture);
            }
        }
        
        internal static string ViewTitle_RegistrationTemplateManager {
            get {
                return ResourceManager.GetString("ViewTitle_RegistrationTemplateManager", resourceCulture);
            }
        }
        
        internal static string ViewTitle_RegistrationUserManager {
            get {
                return ResourceManager.GetString("ViewTitle_RegistrationUserManager", resourceCulture);
            }
        }
        
        internal static string ViewTitle_RegTemplateView {
            get {
                return ResourceManager.GetString("ViewTitle_RegTemplateView", resourceCulture);
            }
        }
        
        internal static string ViewTitle_RegUserView {
            get {
                return ResourceManager.GetString("ViewTitle_RegUserView", resourceCulture);
            }
        }
        
        internal static string ViewTitle_Salesperson {
            get {
                return ResourceManager.GetString("ViewTitle_Salesperson", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property is static and takes no arguments, so callers read it like a constant. Its
        /// value still depends on resourceCulture at the moment of the read, not at load time.
        /// </summary>
        internal static string ViewTitle_ScaleCompanion {
            get {
                return ResourceManager.GetString("ViewTitle_ScaleCompanion", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SecGroup {
            get {
                return ResourceManager.GetString("ViewTitle_SecGroup", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SecPgmRights {
            get {
                return ResourceManager.GetString("ViewTitle_SecPgmRights", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SecurityPane {
            get {
                return ResourceManager.GetString("ViewTitle_SecurityPane", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SecUser {
            get {
                return ResourceManager.GetString("ViewTitle_SecUser", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SecUserConnection {
            get {
                return ResourceManager.GetString("ViewTitle_SecUserConnection", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SiteSelection {
            get {
                return ResourceManager.GetString("ViewTitle_SiteSelection", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SystemPreferences {
            get {
                return ResourceManager.GetString("ViewTitle_SystemPreferences", resourceCulture);
            }
        }
        
        internal static string ViewTitle_SystemPreferencesMSM {
            get {
                return ResourceManager.GetString("ViewTitle_SystemPreferencesMSM", resourceCulture);
            }
        }
        
        internal static string ViewTitle_UserPreferences {
            get {
                return ResourceManager.GetString("ViewTitle_UserPreferences", resourceCulture);
            }
        }
        
        internal static string ViewTitle_WBIProgramManagement {
            get {
                return ResourceManager.GetString("ViewTitle_WBIProgramManagement", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key keeps its lower-case leading letters. Keep the key's case exactly as it stands
        /// rather than changing it to match the other properties.
        /// </summary>
        internal static string ViewTitle_wsContractFast {
            get {
                return ResourceManager.GetString("ViewTitle_wsContractFast", resourceCulture);
            }
        }
        
        internal static string ViewTitle_wsContractPostalOne {
            get {
                return ResourceManager.GetString("ViewTitle_wsContractPostalOne", resourceCulture);
            }
        }
        
        internal static string ViewTitle_XTableManagement {
            get {
                return ResourceManager.GetString("ViewTitle_XTableManagement", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next one add a suffix to ViewTitle_XTableManagement. Each is a separate
        /// resource entry, and nothing here builds one from the other.
        /// </summary>
        internal static string ViewTitle_XTableManagement_All {
            get {
                return ResourceManager.GetString("ViewTitle_XTableManagement_All", resourceCulture);
            }
        }
        
        internal static string ViewTitle_XTableManagement_AllItems {
            get {
                return ResourceManager.GetString("ViewTitle_XTableManagement_AllItems", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on the keys no longer use the ViewTitle_ prefix, but the getters follow the
        /// same pattern and use the same culture.
        /// </summary>
        internal static string WakingUp {
            get {
                return ResourceManager.GetString("WakingUp", resourceCulture);
            }
        }
        
        internal static string WarningAddressVerification {
            get {
                return ResourceManager.GetString("WarningAddressVerification", resourceCulture);
            }
        }
        
        internal static string WarningFeatureNotAvailable {
            get {
                return ResourceManager.GetString("WarningFeatureNotAvailable", resourceCulture);
            }
        }
        
        internal static string WarningPersistenceHasNoChanges {
            get {
                return ResourceManager.GetString("WarningPersistenceHasNoChanges", resourceCulture);
            }
        }
        
        internal static string WarningProductFeaturesUpdated {
            get {
                return ResourceManager.GetString("WarningProductFeaturesUpdated", resourceCulture);
            }
        }
        
        internal static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        internal static string DalteBexInc {
            get {
                return ResourceManager.GetString("DalteBexInc", resourceCulture);
            }
        }
        
        internal static string Worksheet {
            get {
                return ResourceManager.GetString("Worksheet", resourceCulture);
            }
        }
        
        internal static string XML {
            get {
                return ResourceManager.GetString("XML", resourceCulture);
            }
        }
        
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        internal static string YourVersion {
            get {
                return ResourceManager.GetString("YourVersion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both the property name and the key are upper case. Changing the property name alone
        /// leaves the lookup as it is, while changing the key alone changes which entry is read.
        /// </summary>
        internal static string ZERO {
            get {
                return ResourceManager.GetString("ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        /// This last getter ends the partial class. A new entry should follow the same shape, with
        /// the key equal to the property name and resourceCulture passed through unchanged.
        /// </summary>
        internal static string ZoneChartHeader {
            get {
                return ResourceManager.GetString("ZoneChartHeader", resourceCulture);
            }
        }
    }
}
