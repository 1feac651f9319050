/*
 * Scores how far a free-text name lies from a Country and keeps the smallest score over the
 * country's names. GetDistance normalises each non-empty name, scores it through
 * CalcLevenstainDistance and adds a Status penalty. CalcLevenstainDistance tries containment tests
 * first and otherwise runs a two-row edit-distance table priced by the five cost properties.
 */
using System;
using System.Linq;

namespace daltebex.CommonX.CountryParser
{
    public class CountryComparer
    {
        public CountryComparer(decimal replaceCost, decimal insertCost, decimal deleteCost, decimal sequenceCost, decimal statusMultiplier)
        {
            _ReplaceCost = replaceCost;
            _InsertCost = insertCost;
            _DeleteCost = deleteCost;
            _SequenceCost = sequenceCost;
            _StatusMultiplier = statusMultiplier;
        }

        private decimal _ReplaceCost;

        public decimal ReplaceCost
        {
            get { return _ReplaceCost; }
            set { _ReplaceCost = value; }
        }

        private decimal _InsertCost;

        public decimal InsertCost
        {
            get { return _InsertCost; }
            set { _InsertCost = value; }
        }

        private decimal _DeleteCost;

        public decimal DeleteCost
        {
            get { return _DeleteCost; }
            set { _DeleteCost = value; }
        }

        private decimal _SequenceCost;

        public decimal SequenceCost
        {
            get { return _SequenceCost; }
            set { _SequenceCost = value; }
        }

        private decimal _StatusMultiplier;

        public decimal StatusMultiplier
        {
            get { return _StatusMultiplier; }
            set { _StatusMultiplier = value; }
        }

        /// <summary>
        /// The Status penalty is the same for all four names, so it changes how this country ranks
        /// against others, not which name wins; with all four names empty the result is
        /// decimal.MaxValue.
        /// </summary>
        public decimal GetDistance(string name, Country country)
        {
            decimal nameDistance;
            if (!string.IsNullOrEmpty(country.FullName))
            {
                string countryName = CleareNameForComparison(country.FullName);
                nameDistance = CalcLevenstainDistance(name, countryName) + (int)country.Status * StatusMultiplier;
            }
            else
            {
                nameDistance = decimal.MaxValue;
            }

            decimal shortNameDistance;
            if (!string.IsNullOrEmpty(country.ShortName))
            {
                string countryName = CleareNameForComparison(country.ShortName);
                shortNameDistance = CalcLevenstainDistance(name, countryName) + (int)country.Status * StatusMultiplier;
            }
            else
            {
                shortNameDistance = decimal.MaxValue;
            }

            decimal shortNameLowerCaseDistance;
            if (!string.IsNullOrEmpty(country.ShortNameLowerCase))
            {
                string countryName = CleareNameForComparison(country.ShortNameLowerCase);
                shortNameLowerCaseDistance = CalcLevenstainDistance(name, countryName) + (int)country.Status * StatusMultiplier;
            }
            else
            {
                shortNameLowerCaseDistance = decimal.MaxValue;
            }

            // Referred is compared as stored, without CleareNameForComparison, so parentheses and
            // punctuation in it count as ordinary characters.
            decimal referredDistance;
            if (!string.IsNullOrEmpty(country.Referred))
                referredDistance = CalcLevenstainDistance(name, country.Referred ?? string.Empty) + (int)country.Status * StatusMultiplier;
            else
                referredDistance = decimal.MaxValue;

            return Math.Min(Math.Min(shortNameLowerCaseDistance, referredDistance), Math.Min(nameDistance, shortNameDistance));
        }

        /// <summary>
        /// Drops text inside parentheses by splitting on both brackets and keeping the
        /// even-numbered pieces, then lower-cases, spells out '&amp;', turns hyphens and commas
        /// into spaces, removes apostrophes and collapses double spaces. For example, 'Korea
        /// (Republic of)' splits into 'Korea ', 'Republic of' and '', giving 'korea', and 'Bosnia
        /// &amp; Herzegovina' gives 'bosnia and herzegovina'. A null name throws on Trim.
        /// </summary>
        public static string CleareNameForComparison(string name)
        {
            return string.Concat(name.Trim().Split(new[] { '(', ')' }).Where((p, i) => i % 2 == 0)).ToLowerInvariant()
                .Replace(@"&", @" and ")
                .Replace(@"-", @" ")
                .Replace("'", String.Empty)
                .Replace(@",", @" ")
                .Replace(@"  ", @" ").Trim();
        }

        protected virtual decimal CalcLevenstainDistance(string name, string name2)
        {
            name2 = name2.ToLowerInvariant();
            name = name.ToLowerInvariant();
            // If the whole name appears in name2, the score is name.Length × SequenceCost; failing
            // that, if every space-separated word appears, it is the summed word lengths ×
            // SequenceCost, so 'states united' against 'united states of america' gives 12 ×
            // SequenceCost.
            if (name.Length > 0)
            {
                if (name2.Contains(name))
                    return name.Length * SequenceCost;
                bool containsAll = true;
                decimal divider = 0;
                foreach (string s in name.ToLowerInvariant().Split(' '))
                {
                    if (s.Length > 0)
                    {
                        containsAll &= name2.Contains(s);
                        if (!containsAll)
                            break;
                        divider += s.Length * SequenceCost;
                    }
                }
                if (containsAll)
                    return divider;
            }

            // r0 starts as (i + 1) × DeleteCost, the price of a prefix of name against an empty
            // name2.
            decimal[] r0 = new decimal[name.Length];
            decimal[] r1 = new decimal[name.Length];

            for (int i = 0; i < r0.Length; i++)
                r0[i] = (i + 1) * DeleteCost;

            for (int x = 0; x < name2.Length; x++)
            {
                for (int i = 0; i < name.Length; i++)
                {
                    // A matching character costs SequenceCost when the diagonal previous pair also
                    // matched, and 0 otherwise; with unit costs and SequenceCost 0.5, 'abx'
                    // against 'aby' scores 0 + 0.5 + 1 = 1.5.
                    decimal sequenceCost =
                        i == 0 || x == 0 ? 0 :
                        Char.ToLowerInvariant(name2[x - 1]) == Char.ToLowerInvariant(name[i - 1]) ? SequenceCost : 0;
                    decimal operationCost = Char.ToLowerInvariant(name2[x]) == Char.ToLowerInvariant(name[i]) ? sequenceCost : ReplaceCost;
                    decimal deletePath = r0[i] + DeleteCost;
                    decimal replacePath = (i == 0 ? x * DeleteCost : r0[i - 1]) + operationCost;
                    decimal insertPath = (i == 0 ? (x + 1) * DeleteCost : r1[i - 1]) + InsertCost;
                    r1[i] = Math.Min(Math.Min(deletePath, replacePath), insertPath);
                }
                // The swap leaves the newest row in r0, which the return reads; an empty name2
                // skips the loop and yields name.Length × DeleteCost.
                var dd = r0;
                r0 = r1;
                r1 = dd;
            }
            // A name left empty by normalisation takes every character of name2 as a deletion.
            return r0.Length > 0 ? r0.Last() : name2.Length * DeleteCost;
        }
    }
}
