// Stored in XML. Don't change names unless you make proper backwards compatibility
namespace daltebex.Helpers.Data
{
    /// <summary>
    /// Stored in XML by member name, so names must stay fixed.
    /// </summary>
    public enum SQLInstanceProduct
    {
        DM,
        PPP,
        DMP,
        EDM,
        PM,
        PDW,
        SCH
    }
}
