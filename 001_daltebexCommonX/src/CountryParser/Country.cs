/*
 * Holds one country record as plain get/set properties over private fields, with no validation;
 * CountryComparer.GetDistance reads its four name properties and Status to score how close an
 * input name is to this country.
 */
namespace daltebex.CommonX.CountryParser
{
    public class Country
    {
        private string _alfa2;
        private string _alfa3;
        private string _shortName;
        private string _shortNameLowerCase;
        private string _fullName;
        private string _referred;
        private int _numericCode;
        private CountryCodeStatus _status;

        /// <summary>
        /// The constructor sets nothing, so names start as null and NumericCode as 0; GetDistance
        /// gives a null or empty name the score decimal.MaxValue, so that name can never be the
        /// closest match.
        /// </summary>
        public Country()
        {
        }

        public string Alfa2
        {
            get { return _alfa2; }
            set { _alfa2 = value; }
        }

        public string Alfa3
        {
            get { return _alfa3; }
            set { _alfa3 = value; }
        }

        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        public string ShortNameLowerCase
        {
            get { return _shortNameLowerCase; }
            set { _shortNameLowerCase = value; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        public string Referred
        {
            get { return _referred; }
            set { _referred = value; }
        }

        public int NumericCode
        {
            get { return _numericCode; }
            set { _numericCode = value; }
        }

        public CountryCodeStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
