namespace daltebex.MsgX
{
    /// <summary>
    /// Resource key lookup used by GeneralResources: the key is the entry name itself.
    /// </summary>
    internal static class I18N
    {
        internal static string A_(string key)
        {
            return key;
        }
    }
}
