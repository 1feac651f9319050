/*
 * Serializable record of one SQL instance; InstanceType and InstanceTypeName are independent
 * properties here, so nothing keeps them in step.
 */
using System.Xml.Serialization;
using daltebex.Helpers.Data;

namespace daltebex.Helpers.Data
{
    [XmlType("dbHelperSQLInstance")]
    public class dbHelperSQLInstance
    {
        public string DisplayName { get; set; }
        public string SQLInstance { get; set; }
        public dbHelper.InstanceTypes InstanceType { get; set; }
        public string InstanceTypeName { get; set; }
        public bool IsAvailable { get; set; }
    }
}
