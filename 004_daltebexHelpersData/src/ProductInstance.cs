/*
 * Pairs a SQL instance type with the product installed on it, in a form XmlSerializer can read and
 * write: the enum itself stays out of the XML and travels as its name.
 */
using System.Xml.Serialization;

namespace daltebex.Helpers.Data
{
    [XmlType()]
    public class ProductInstance
    {
        private dbHelper.InstanceTypes _instanceType;
        private string _instanceTypeName;

        [XmlIgnore()]
        public dbHelper.InstanceTypes InstanceType
        {
            get { return _instanceType; }
            // Setting the enum also refreshes the name, so the name that gets serialized always
            // matches the enum.
            set
            {
                _instanceType = value;
                _instanceTypeName = _instanceType.ToString();
            }
        }

        [XmlElement("InstanceTypeName")]
        // Required for serializer. Just syncs up _instanceTypeName with _instanceType
        public string InstanceTypeName
        {
            get { return _instanceTypeName; }
            // On deserialize the text is kept as given, but a name that does not parse leaves
            // InstanceType at its previous value.
            set
            {
                _instanceTypeName = value;
                dbHelper.InstanceTypes parsedType;

                if (System.Enum.TryParse<dbHelper.InstanceTypes>(_instanceTypeName, out parsedType))
                    _instanceType = parsedType;
            }
        }

        private SQLInstanceProduct _product;

        public SQLInstanceProduct Product //e.g. DMP
        {
            get { return _product; }
            set { _product = value; }
        }
    }
}
