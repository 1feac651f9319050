/*
 * Converts and formats weights by way of kilograms: each base unit stores how many of it make one
 * kilogram, so a conversion multiplies by the target's coefficient and divides by the source's.
 * Composite labels such as KgG or LbOz name ordered lists of base units, and where a single unit
 * is needed such a label resolves to its first unit. Text such as "2 lb 8 oz" is scanned with a
 * regex built from the base unit names, and each amount is converted and summed. Lookups use
 * List.Find with predicates that read per-thread search keys, so each lookup sets its key right
 * before calling Find.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace daltebex.Helpers.Misc
{
	public class UnitConverter
	{
        /// <summary>
        /// Coef is the count of that unit in one kilogram. Kg, G and Ton share group 1 and Lb and
        /// Oz share group 2; within a group ConvertUnits uses a rounded whole ratio, so lb to oz
        /// uses exactly 16.
        /// </summary>
        static private UnitClass[] units = 
            {
            new UnitClass(1,                Misc.Unit.Weights.Kg,    1),    // kg to kg
            new UnitClass(2.2046226218M,    Misc.Unit.Weights.Lb,    2),    // kg to lb
            new UnitClass(35.27396195M,     Misc.Unit.Weights.Oz,    2),    // kg to oz
            new UnitClass(1000,             Misc.Unit.Weights.G,     1),    // kg to G
            new UnitClass(0.001M,           Misc.Unit.Weights.Ton,   1)     // kg to T
            };
        static private List<UnitClass> unitlist = new List<UnitClass>(units);

		/// <summary>
		/// Must stay declared after unitlist, because static initializers run in text order and
		/// each UnitFormat constructor looks its units up in unitlist. Units go from largest to
		/// smallest so Format can carry each remainder down to the next unit.
		/// </summary>
		static private UnitFormat[] unitsformat = 
			{
				new UnitFormat(Misc.Unit.Weights.KgG, new Misc.Unit.Weights[]{Misc.Unit.Weights.Kg,Misc.Unit.Weights.G}),
				new UnitFormat(Misc.Unit.Weights.LbOz, new Misc.Unit.Weights[]{Misc.Unit.Weights.Lb,Misc.Unit.Weights.Oz}),
				new UnitFormat(Misc.Unit.Weights.Ton, new Misc.Unit.Weights[]{Misc.Unit.Weights.Ton}),
				new UnitFormat(Misc.Unit.Weights.TonKgG, new Misc.Unit.Weights[]{Misc.Unit.Weights.Ton,Misc.Unit.Weights.Kg,Misc.Unit.Weights.G}),
				new UnitFormat(Misc.Unit.Weights.Lb, new Misc.Unit.Weights[]{Misc.Unit.Weights.Lb}),
				new UnitFormat(Misc.Unit.Weights.Oz, new Misc.Unit.Weights[]{Misc.Unit.Weights.Oz}),
				new UnitFormat(Misc.Unit.Weights.Kg, new Misc.Unit.Weights[]{Misc.Unit.Weights.Kg}),
				new UnitFormat(Misc.Unit.Weights.G, new Misc.Unit.Weights[]{Misc.Unit.Weights.G})
			};

		/// <summary>
		/// Search keys for the predicates below. Each lookup sets its key just before List.Find, and
		/// each thread has keys of its own.
		/// </summary>
		[ThreadStatic]
		static private Misc.Unit.Weights foundFormatLabel = 0;
		[ThreadStatic]
		static private Misc.Unit.Weights foundlabel = 0;
		[ThreadStatic]
		static private string foundname = "";

		static private List<UnitFormat> unitformatlist = new List<UnitFormat>(unitsformat);

		/// <summary>
		/// Within one nonzero group it multiplies or divides by the rounded ratio, whichever is at
		/// least one; g to ton divides by 1000/0.001 = 1000000. Across groups the exact ratio is
		/// used: 1 kg to lb gives 1 × 2.2046226218 / 1.
		/// </summary>
		static private decimal ConvertUnits(UnitClass from, UnitClass to, decimal value)
		{
			if(from.group==to.group && from.group!=0)
			{
				if (to.Coef>from.Coef)
					return value*Math.Round(to.Coef/from.Coef);
				else
					return value/Math.Round(from.Coef/to.Coef);
			}
			else return value * to.Coef / from.Coef;
		}

        private static Regex CreateRegExp()
        {            
            string pat = "(";

            foreach (UnitClass i in unitlist)
            {
                pat += i.label.ToString() + "|";
            }

            // Drops the trailing | so the group reads (Kg|Lb|Oz|G|Ton).
            pat = pat.Substring(0, pat.Length - 1);
            pat += ")";

            // The val group also takes underscores and minus signs, so a value such as 1_000 can
            // match and is then skipped when Decimal.Parse fails; the space before the unit is
            // optional and names match in any case.
            return new Regex(@"(?<val>[0-9.,_-]+)\s*(?<label>" + pat + ")", RegexOptions.IgnoreCase);
        }

		static private UnitClass GetUnitByShortName(string name)
		{
			foundname = name;		
			return unitlist.Find(FindUnitByShortNamePredicate);
		}

		/// <summary>
		/// Composite labels are not in unitlist, so they fall back to the first unit of their
		/// format: KgG gives Kg, LbOz gives Lb, TonKgG gives Ton.
		/// </summary>
		internal static UnitClass GetUnitByLabel (Misc.Unit.Weights unitLabel)
		{
			foundlabel = unitLabel;
			UnitClass unit = unitlist.Find(FindUnitByLabelPredicate);
			
			if (unit == null)
			{
				var unitFormat = GetUnitFormatByLabel(unitLabel);

				if (unitFormat != null && unitFormat.UnitsList.Count > 0)
				{
					unit = unitFormat.UnitsList[0];
				}
			}

			return unit;
		}

		static private UnitFormat GetUnitFormatByLabel (Misc.Unit.Weights formatLabel)
		{
			foundFormatLabel = formatLabel;
			return unitformatlist.Find(FindUnitFormatByLabelPredicate);
		}

        static private bool FindUnitFormatByLabelPredicate(UnitFormat unit)
        {
            return unit.label == foundFormatLabel;
        }

        static private bool FindUnitByLabelPredicate(UnitClass unit)
        {
            return unit.label == foundlabel;
        }

        static private bool FindUnitByShortNamePredicate(UnitClass unit)
        {
            return unit.label.ToString().ToLower()==foundname.ToLower();
        }
		
		/// <summary>
		/// Returns whole pounds and whole ounces; 1 kg gives lb = 2, then 1 − 0.90718 = 0.09282 kg
		/// left, which is 3.27 oz, so {2, 3}.
		/// </summary>
		public static int[] GetPoundsOunces(decimal weight, Misc.Unit.Weights unitFrom)
		{
			UnitClass unitInputWeight = GetUnitByLabel(unitFrom);
			UnitClass lbWeight = GetUnitByLabel(Misc.Unit.Weights.Lb);
			UnitClass ozWeight = GetUnitByLabel(Misc.Unit.Weights.Oz);

			int lb = (int)ConvertUnits(unitInputWeight, lbWeight, weight);
			// The whole pounds are converted back into the input unit and subtracted, so the
			// ounces cover only the remainder; both casts truncate toward zero.
			int oz = (int)ConvertUnits(unitInputWeight, ozWeight, weight - ConvertUnits(lbWeight, unitInputWeight, lb));

			return new int[]{lb, oz};
		}

		/// <summary>
		/// Returns "" when either label is unknown. For 1.5 kg to KgG, the loop takes 1 kg and
		/// leaves 0.5 kg, and the last unit gives 500, so the result is "1 kg 500.00 g".
		/// </summary>
		public static string Format (decimal value, Misc.Unit.Weights unitFrom, Misc.Unit.Weights unitTo, int decimalPlaces)
		{
			string res = "";
			decimal d = value, dres;
			int n;
			bool negative = false;

			UnitClass from = GetUnitByLabel (unitFrom);
			if (from == null)
				return "";

			UnitFormat uf = GetUnitFormatByLabel (unitTo);
			if (uf == null)
				return "";

			// Works on the absolute value so every part truncates the same way; the sign is put
			// back only at the end.
			negative = d < 0;
			d = Math.Abs (d);

			for (int i = 0; i < uf.UnitsList.Count - 1; i++)
			{
				dres = ConvertUnits(from, uf.UnitsList[i], d);
				n = (int)dres;
				d -= ConvertUnits(uf.UnitsList[i], from, n);
				res += n.ToString() + " " + uf.UnitsList[i].label.ToString().ToLower() + " ";
			}

			if (uf.UnitsList.Count > 0)
			{
				dres = ConvertUnits(from, uf.UnitsList[uf.UnitsList.Count - 1], d);
				// Only the last unit keeps a fraction; the "n" format uses the current culture's
				// group and decimal separators.
				res += dres.ToString("n"+decimalPlaces.ToString()) + " ";
				res += uf.UnitsList[uf.UnitsList.Count - 1].label.ToString ().ToLower() + " ";
			}
			
			if(res!="")
			{
				res = res.Substring (0,res.Length-1);
				// The minus is added only when a nonzero digit is shown, so a negative value that
				// rounds to all zeros prints without a sign.
				if (negative && Regex.IsMatch (res, "[1-9]"))
					res = "-" + res;
			}
			
			return res;
		}

		public static string Format (decimal value, Misc.Unit.Weights unitFrom, Misc.Unit.Weights unitTo)
		{
			return Format(value, unitFrom, unitTo, 2);
		}

		/// <summary>
		/// Convert and Format both resolve a composite unitTo to its first unit, so "2 lb 8 oz"
		/// with LbOz sums to 2.5 lb and prints "2 lb 8.00 oz".
		/// </summary>
		public static string Format (string value, Misc.Unit.Weights unitTo, int decimalPlaces)
		{
			decimal convertedValue = Convert (value, unitTo);

			return UnitConverter.Format (convertedValue, unitTo, unitTo, decimalPlaces);
		}

		public static string Format (string value, Misc.Unit.Weights unitTo)
		{
			return Format (value, unitTo, 2);
		}

        public static decimal Convert (string value, Misc.Unit.Weights unitTo)
		{
			decimal d = 0, q;
			UnitClass un;

			UnitClass toUnit = GetUnitByLabel (unitTo);
			if (toUnit == null)
				return 0.0M;

			// Every match whose unit is known and whose number parses is converted and added; text
			// with no such amount yields 0.
			MatchCollection ms = CreateRegExp().Matches(value);
            foreach (Match m in ms)
            {
                un = GetUnitByShortName(m.Groups["label"].Value);
                if (un != null)
                {
                    try
                    {
                        // Decimal.Parse follows the current culture, so whether "," is a decimal
                        // or group separator depends on it.
                        q = Decimal.Parse(m.Groups["val"].Value);
                    }
                    catch (FormatException)
                    {
                        continue;
                    }
                    catch (OverflowException)
                    {
                        continue;
                    }
                    d += ConvertUnits(un, toUnit,q);
                }
            }
            return d;
		}

        public static decimal Convert (decimal value, Misc.Unit.Weights unitFrom, Misc.Unit.Weights unitTo)
		{
			UnitClass fromUnit = GetUnitByLabel (unitFrom);
			if (fromUnit == null)
				return 0.0M;

			UnitClass toUnit = GetUnitByLabel (unitTo);
			if (toUnit == null)
				return 0.0M;

			return ConvertUnits (fromUnit, toUnit, value);
		}		
	}

	/// <summary>
	/// Coef is units per kilogram. The two-argument constructor sets group 0, which makes
	/// ConvertUnits always use the exact coefficient ratio.
	/// </summary>
	internal class UnitClass
	{
		public Decimal Coef;
		public Misc.Unit.Weights label;
		public byte group;
		
		public UnitClass (decimal coef, Misc.Unit.Weights label)
		{
			this.Coef = coef;
			this.label = label;
			this.group = 0;
		}

        public UnitClass(decimal coef, Misc.Unit.Weights label, byte group)
        {
            this.Coef = coef;
            this.label = label;
            this.group = group;
        }
	}

	internal class UnitFormat
	{
		public Misc.Unit.Weights label;
		public List<UnitClass> UnitsList = new List<UnitClass>();

		public UnitFormat (Misc.Unit.Weights label)
		{
			this.label = label;
		}

		/// <summary>
		/// Labels that resolve to no unit are skipped, so UnitsList can be shorter than units.
		/// </summary>
		public UnitFormat (Misc.Unit.Weights label, Misc.Unit.Weights[] units)
		{
			this.label = label;

			foreach(Misc.Unit.Weights unitLabel in units)
			{
				UnitClass unit = UnitConverter.GetUnitByLabel (unitLabel);

				if (unit != null)
					AddUnit (unit);
			}
		}

		public void AddUnit(UnitClass unit)
		{
			this.UnitsList.Add (unit);
		}
	}
}
