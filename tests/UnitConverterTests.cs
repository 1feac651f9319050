/*
 * Tests UnitConverter parsing, conversion and formatting of weights through fixed examples.
 * Unknown units in text are expected to be skipped, and an unknown text or enum value is expected
 * to give 0.
 */
using System.Globalization;
using System.Threading;
using daltebex.Helpers.Misc;
using daltebex.Helpers.Misc.Unit;
using Xunit;

namespace daltebex.Tests
{
    public class UnitConverterTests
    {
        public UnitConverterTests()
        {
            // Fixes the decimal separator to '.', so strings like "300.00" match whatever culture
            // the machine uses.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void ConvertFromText()
        {
            Assert.Equal(2300m, UnitConverter.Convert("2 kg 300 g", Weights.G));
            Assert.Equal(24m, UnitConverter.Convert("1 lb 8 oz", Weights.Oz));
            // Only the known part counts here: 3 kg is kept and "5 parsecs" adds nothing.
            Assert.Equal(3m, UnitConverter.Convert("3 kg 5 parsecs", Weights.Kg));
            Assert.Equal(0m, UnitConverter.Convert("5 parsecs", Weights.Kg));
        }

        [Fact]
        public void ConvertBetweenUnits()
        {
            Assert.Equal(1000m, UnitConverter.Convert(1m, Weights.Ton, Weights.Kg));
            Assert.Equal(32m, UnitConverter.Convert(2m, Weights.Lb, Weights.Oz));
            Assert.Equal(0.4536m, decimal.Round(UnitConverter.Convert(1m, Weights.Lb, Weights.Kg), 4));
            Assert.Equal(0m, UnitConverter.Convert(1m, (Weights)99, Weights.Kg));
        }

        [Fact]
        public void FormatCompoundAndNegative()
        {
            Assert.Equal("2 kg 300.00 g", UnitConverter.Format(2.3m, Weights.Kg, Weights.KgG));
            Assert.Equal("-2 kg 300.00 g", UnitConverter.Format(-2.3m, Weights.Kg, Weights.KgG));
            // The expected result shows no minus sign on a value that rounds to zero.
            Assert.Equal("0.00 kg", UnitConverter.Format(-0.001m, Weights.Kg, Weights.Kg));
            Assert.Equal("1 lb 8.00 oz", UnitConverter.Format("24 oz", Weights.LbOz));
        }

        [Fact]
        public void GetPoundsOunces()
        {
            // 1 kg is about 2.2046 lb, so the expected result is 2 whole pounds and 0.2046 × 16 ≈
            // 3.27 ounces, which becomes 3.
            Assert.Equal(new[] { 2, 3 }, UnitConverter.GetPoundsOunces(1m, Weights.Kg));
        }
    }
}
