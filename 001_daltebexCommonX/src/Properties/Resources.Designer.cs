using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Reflection;
using System.Text;

namespace daltebex.CommonX.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ResourceStringDecoder.DecodeString(353610103, -890672900, 899621826), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AccessToRegistryKeyDenied {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(903210261, -890672974, 899621822), resourceCulture);
            }
        }

        internal static string InvalidEnumValue {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(353133052, -890673028, 899621804), resourceCulture);
            }
        }

        internal static string NumericOverflow {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(67234321, -890673060, 899621778), resourceCulture);
            }
        }

        internal static string StringCannotBeEmpty {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(1056755057, -890673086, 899621802), resourceCulture);
            }
        }

        internal static string StringFormatNotCompatible {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(172371985, -890673128, 899621822), resourceCulture);
            }
        }

        internal static string TypeMustInheritFromSymmetricAlgorithm {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(57183997, -890672662, 899621830), resourceCulture);
            }
        }

        internal static string TypeNotCompatible {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(1226320107, -890672740, 899621806), resourceCulture);
            }
        }

        internal static string UnableDecryptData {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(1602628503, -890672770, 899621806), resourceCulture);
            }
        }

        internal static string UnableLoadAlgorithm {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(1514534967, -890672808, 899621802), resourceCulture);
            }
        }

        internal static string UnableLoadRegistryKey {
            get {
                return ResourceManager.GetString(ResourceStringDecoder.DecodeString(730514421, -890672842, 899621798), resourceCulture);
            }
        }
    }
}
