/*
 * Exposes fixed configuration texts: account names, keys and a licence identifier. Each getter
 * passes its own fixed argument triple to CommonTextStore.FetchCommonText and returns the
 * resulting text. The getters keep no state between calls.
 */
using System;

namespace daltebex.CommonX
{
    public static class Discreet
    {
        public static string Get_WBI_API_KEY()
        {
            return CommonTextStore.FetchCommonText(2018604177, -890672900, 1251037531);
        }

        public static string AmSP_GetKey()
        {
            return CommonTextStore.FetchCommonText(663934033, -890673092, 1251037619);
        }
        public static string AmSP_GetKeySec()
        {
            return CommonTextStore.FetchCommonText(306602830, -890673132, 1251037643);
        }

        public static string AzSP_GetAccName()
        {
            return CommonTextStore.FetchCommonText(753586702, -890672700, 1251037577);
        }

        public static string AzSP_GetKey()
        {
            return CommonTextStore.FetchCommonText(2067206579, -890672714, 1251037483);
        }

        public static string CSM_GetUserAcc()
        {
            return CommonTextStore.FetchCommonText(1210834799, -890672890, 1251037675);
        }

        public static string CSM_GetKey()
        {
            return CommonTextStore.FetchCommonText(546334312, -890672490, 1251037659);
        }

        public static string HTTPR_GetUserAcc()
        {
            return CommonTextStore.FetchCommonText(1415470809, -890672554, 1251037571);
        }

        public static Guid Get_Shasta_PlugIn_Licence_Guid()
        {
            // Guid.Parse throws FormatException if the fetched text is not in a GUID format.
            return Guid.Parse(CommonTextStore.FetchCommonText(1574136392, -890672578, 1251037651));
        }

        public static string AES_GetKey()
        {
            return CommonTextStore.FetchCommonText(15382509, -890672138, 1251037661);
        }
    }
}
