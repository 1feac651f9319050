/*
 * XML root whose ProductInstance elements sit directly under it, without a wrapping list element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using daltebex.Helpers.Data;

namespace daltebex.Helpers.Data
{
    [XmlRoot]
    public class ProductsSelectedSQLInstances
    {
        [XmlElement("ProductInstance")]
        public List<ProductInstance> ProductList { get; set; }
    }
}
