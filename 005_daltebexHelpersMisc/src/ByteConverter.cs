using System;

namespace daltebex.Helpers.Misc
{
    /// <summary>
    /// Converts sizes between byte dimensions. Each dimension is a binary exponent, so a value
    /// moves by 2^(from - to): 10 MB gives 10485760 B.
    /// </summary>
    public static class ByteConverter
    {
        public static decimal Convert(decimal value, ByteDimensions from, ByteDimensions to)
        {
            int shift = (int)from - (int)to;
            decimal factor = (decimal)Math.Pow(2, Math.Abs(shift));
            return shift >= 0 ? value * factor : value / factor;
        }
    }
}
