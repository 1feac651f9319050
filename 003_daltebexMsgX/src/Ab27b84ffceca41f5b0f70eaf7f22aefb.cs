// Stand-in: the hidden-text decoder that GeneralResources calls is not shipped, and neither is
// the text it would read. Every call ends here with MissingManifestResourceException.
using System.Resources;

namespace daltebex.MsgX
{
    internal static class Ab27b84ffceca41f5b0f70eaf7f22aefb
    {
        internal static string A4a58527678234f1bb8ae62ab3b29abe5(int key, int start, int length)
        {
            throw new MissingManifestResourceException("The hidden text is not shipped.");
        }
    }
}
