// Stand-in: the hidden-text decoder that GeneralResources calls is not shipped, and neither is
// the text it would read. Every call ends here with MissingManifestResourceException.
using System.Resources;

namespace daltebex.MsgX
{
    internal static class ResourceKeyDecoder
    {
        internal static string DecodeResourceKey(int key, int start, int length)
        {
            throw new MissingManifestResourceException("The hidden text is not shipped.");
        }
    }
}
