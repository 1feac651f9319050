/*
 * Reads and writes an OEM owner name and product name in an XML file kept per product. The
 * constructor fixes the file path once. LoadFromXML fills the two fields from that file, and
 * SaveToXML writes them back, so callers usually load, set the properties, then save.
 */
using System.IO;
using daltebex.MsgX;

using System.Xml;
namespace daltebex.CommonX
{
    public class OEMSettings
    {
        /// <summary>
        /// An empty string means unset; LoadFromXML replaces an empty owner name with a default
        /// after reading.
        /// </summary>
        string m_strOEMOwnerName = "";
        string m_strOEMProductName = "";
        string m_File_OEMSettings;
        /// <summary>
        /// The file name is the enum member name plus a suffix read through CommonTextReader, so
        /// ProductIDs.TM gives a name starting with "TM" in ProductPrivateDirectory.
        /// </summary>
        public OEMSettings(string ProductPrivateDirectory, daltebex.CommonX.ProductManager.ProductManager.ProductIDs ProductID)
        {
            this.m_File_OEMSettings = Path.Combine(ProductPrivateDirectory, ProductID.ToString() + CommonTextReader.ReadCommonText(703999573, -890673036, 581702935));
        }
        public string OEMOwnerName
        {
            get { return m_strOEMOwnerName; }
            set { m_strOEMOwnerName = value; }
        }
        public string OEMProductName
        {
            get { return m_strOEMProductName; }
            set { m_strOEMProductName = value; }
        }
        public bool LoadFromXML()
        {
            // Becomes true only when the file exists and was parsed; a missing file returns false
            // but still gets the owner-name default below.
            bool bReturn = false;
            if (File.Exists(m_File_OEMSettings))
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities the file refers
                // to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(m_File_OEMSettings);
                // GetElementsByTagName searches the whole tree, so the first match at any depth
                // wins; a missing tag leaves the field unchanged.
                XmlNodeList elements = xmldoc.GetElementsByTagName("OEMOwnerName");
                if (elements.Count != 0)
                {
                    m_strOEMOwnerName = elements[0].InnerText;
                }
                elements = xmldoc.GetElementsByTagName("OEMProductName");
                if (elements.Count != 0)
                {
                    m_strOEMProductName = elements[0].InnerText;
                }
                bReturn = true;
            }
            // This runs even when no file was read. OEMOwnerName is therefore never empty after a
            // load, while OEMProductName has no default and may stay empty.
            if (m_strOEMOwnerName == "")
            {
                m_strOEMOwnerName = GeneralResources.DalteBexInc;
            }
            return bReturn;
        }
        public void SaveToXML()
        {
            //Create root elemtnes
            string strBlank1 = CommonTextReader.ReadCommonText(1968781498, -890673006, 581702915);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strBlank1);
            System.Xml.XmlElement root = doc.DocumentElement;
            doc.InsertBefore(doc.CreateXmlDeclaration("1.0", null, null), root);
            // Creating the writer creates or overwrites the file at once; a null encoding writes
            // UTF-8.
            System.Xml.XmlTextWriter XMLTWriter =
               new XmlTextWriter(m_File_OEMSettings, null);
            XMLTWriter.Formatting = System.Xml.Formatting.Indented;

            System.Xml.XmlElement e = doc.CreateElement("OEMOwnerName");
            root.AppendChild(e);
            e.InnerText = OEMOwnerName;

            e = doc.CreateElement("OEMProductName");
            root.AppendChild(e);
            e.InnerText = OEMProductName;
            try
            {
                doc.Save(XMLTWriter);
            }
            finally
            {
                // Closing in finally releases the file even when Save throws.
                XMLTWriter.Close();
            }
        }
    }
}
