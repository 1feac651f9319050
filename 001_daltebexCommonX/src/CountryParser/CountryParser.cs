/*
 * Finds the country or countries whose names come closest to a given name. A CountryComparer
 * scores the given name against every country in the shared list, and a lower score means a closer
 * match. FindCountry keeps only the single best match. FindCountries asks FindDistances for every
 * score in ascending order and returns all the countries tied at the lowest score.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace daltebex.CommonX.CountryParser
{
    public class CountryParser
    {
        readonly List<Country> _Countries;
        public List<Country> Countries { get { return _Countries; } }

        public CountryParser(List<Country> countries)
        {
            // The caller's list is stored as given, not copied, so later changes to that list show
            // up in the next lookup.
            _Countries = countries;
        }

        /// <summary>
        /// Compares the country name with the country names of all the currently available country tuples and returns the closest match
        /// </summary>
        /// <param name="countryName"></param>
        /// <returns></returns>
        public Tuple<Country, decimal> FindCountry(string countryName)
        {
            #region argument validation

            if (countryName == null)
            {
                // A null name and a blank name both throw ArgumentNullException; only the message
                // differs.
                throw new ArgumentNullException(CountryAliasDecoder.DecodeCountryAliasResource(769053889, -890672986, 636620110));
            }
            if (String.IsNullOrWhiteSpace(countryName))
            {
                throw new ArgumentNullException(CountryAliasDecoder.DecodeCountryAliasResource(487915368, -890672908, 636620072));
            }
            #endregion

            Tuple<Country, decimal> bestFit = null;
            // Built with the same arguments as in FindDistances, so scores from the two lookups
            // can be compared.
            CountryComparer countryComparer = new CountryComparer(1, 1, 1, -0.5M, 0.2M);
            // Normalised as in FindDistances, so both lookups rank countries alike.
            countryName = CountryComparer.CleareNameForComparison(countryName);

            foreach (Country country in Countries)
            {
                decimal currentFit = countryComparer.GetDistance(countryName, country);
                // The strict comparison keeps the earliest country on a tie: with scores 0.3 and
                // 0.3, the first country stays. With an empty list the loop never runs, so the
                // method returns null.
                if (bestFit == null || bestFit.Item2 > currentFit)
                {
                    bestFit = new Tuple<Country, decimal>(country, currentFit);
                }
            }
            return bestFit;
        }

        public Tuple<List<Country>, decimal> FindCountries(string countryName)
        {
            Dictionary<Country, decimal> allFits = FindDistances(countryName);
            // On an empty list FirstOrDefault gives a default pair, so minDist is 0 and the
            // returned list is empty.
            decimal minDist = allFits.FirstOrDefault().Value;
            // All countries whose score equals the minimum are returned: with scores 0.1, 0.1 and
            // 0.4, two countries come back with 0.1.
            return new Tuple<List<Country>, decimal>(allFits.Where(p => p.Value == minDist)
                .Select(p => p.Key)
                .ToList(), minDist);
        }
        #region helper


        protected Dictionary<Country, decimal> FindDistances(string countryName)
        {
            #region argument validation

            if (countryName == null)
            {
                throw new ArgumentNullException(CountryAliasDecoder.DecodeCountryAliasResource(2087632718, -890673132, 636620110));
            }
            if (String.IsNullOrWhiteSpace(countryName))
            {
                throw new ArgumentNullException(CountryAliasDecoder.DecodeCountryAliasResource(261148146, -890673046, 636620072));
            }
            #endregion

            Dictionary<Country, decimal> distances =
                new Dictionary<Country, decimal>();
            CountryComparer countryComparer = new CountryComparer(1, 1, 1, -0.5M, 0.2M);
            // The name is normalised once here, as in FindCountry.
            countryName = CountryComparer.CleareNameForComparison(countryName);

            foreach (Country country in Countries)
            {
                // Add throws if the same Country key appears twice in the list.
                distances.Add(country, countryComparer.GetDistance(countryName, country));
            }
            return distances.OrderBy(p => p.Value).ToDictionary(p => p.Key, p => p.Value);
        }


        #endregion
    }



}
