// Stand-ins: the hidden-text decoders below are not shipped, and neither is the text they would
// read. Every call ends here with MissingManifestResourceException; the README lists the jobs
// that stop at them.
using System.Resources;

namespace daltebex.CommonX
{
    internal static class HiddenText
    {
        internal static MissingManifestResourceException NotShipped()
        {
            return new MissingManifestResourceException("The hidden text is not shipped.");
        }
    }

    internal static class CommonTextStore
    {
        internal static string FetchCommonText(int key, int start, int length) => throw HiddenText.NotShipped();
    }

    internal static class CommonTextReader
    {
        internal static string ReadCommonText(int key, int start, int length) => throw HiddenText.NotShipped();
    }
}

namespace daltebex.CommonX.CountryParser
{
    internal static class CountryAliasDecoder
    {
        internal static string DecodeCountryAliasResource(int key, int start, int length) => throw HiddenText.NotShipped();
    }
}

namespace daltebex.CommonX.UnhandledExceptionHandler
{
    internal static class ExceptionTextLoader
    {
        internal static string LoadExceptionText(int key, int start, int length) => throw HiddenText.NotShipped();
    }
}

namespace daltebex
{
    internal static class ResourceTextFormatter
    {
        internal static string DecodeWindowText(int key, int start, int length) => throw CommonX.HiddenText.NotShipped();
    }
}
