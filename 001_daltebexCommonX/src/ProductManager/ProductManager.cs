/*
 * Maps each ProductIDs value to a Product record holding its ID, display name, abbreviation and an
 * RM file name. GetProductName turns an ID into a name through EmbeddedStringDecoder.
 * GetProductList builds a fresh list of Products from those names, the enum member names and more
 * decoded strings. GetProduct searches that list and falls back to a None record, and
 * IsProductValid tests what GetProduct returns. Nothing is stored here apart from the decoder's
 * own cache, so every lookup rebuilds the whole list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daltebex.MsgX;

namespace daltebex.CommonX.ProductManager
{
    public static partial class ProductManager
    {
        /// <summary>
        /// Identifies a product.
        /// </summary>
        public enum ProductIDs
        {
            // special cases
            LassenOrderViewer = -2,	// independent Lassen Order Viewer (LOV)
            Lassen = -1,	// Lassen Imprinter Management System (LIMS)

            /// <summary>
            /// None is the sentinel value: GetProductList has no entry for it, so GetProduct
            /// returns a None record for any unmatched ID and IsProductValid treats it as invalid.
            /// </summary>
            None = 0,	// no product has been assigned to this system

            TM = 1,	// Tally Manager
            MDCM = 2,	// Mail Drop Customizer Module
            DM = 3,
            PPP = 4,	// Pump, Print & Pile (permits processing)
            PEBC = 5,	// Printer Environmental Based Customization
            DMPrep = 6,	// DM Print Preparation Tool
            SSFTB = 7,	// Same Size Forms Tracking & Batching Add On
            LF = 8,	// Lassen Forms
            eDocsManager = 9,	// eDocs Manager
            Scheduler = 10,	// Scheduler
            PM = 11,	// Procedures Manager
            CPL = 12,	// Consecutive PoLicy Numbering
            DSI = 13,	// Document Separator Insertion
            MM = 14,	// Mailing Management
            AWAM = 15,	// Add Watermark Accessory Module
            MailDropEngine = 16,	// Standalone Mail Drop Engine
            Denali = 17,	// Denali Insert Manager
            ME = 18,	// Mailing Engine
            FREE06 = 19,	// FREE06 -- available for customer use
            SD = 20,	// Salesman Demo
            SC = 21,	// SnapShot Customizer
            FREE07 = 22,	// FREE07 -- available for customer use
            FREE08 = 23,	// FREE08 -- available for customer use
        }
        /// <summary>
        /// A simple enumeration to indicate the desired Scheduler Plug-In option.
        /// </summary>
        public enum SchedulerPlugInOptions
        {
            None = 0,	// no options selected
            Export = 1,	// ExportMgr
            MDMgr = 2,	// MailDrop (Mailing) Mgr
            MDSM = 3,	// MailDropSettingsMgr
            RefFile = 4,	// ReferenceFile (ADD Processing)
            TMSMgr = 5,	// TrayMediaSettingsMgr
        }
        /// <summary>
        /// Each of the 26 enum members, None included, has its own case. Only the first call per
        /// case reads the resource, because later calls are served from the decoder's cache.
        /// </summary>
        static string GetProductName(ProductIDs id)
        {
            switch (id)
            {
                case ProductIDs.LassenOrderViewer:
                    return EmbeddedStringDecoder.DecodeString(1243908838, -890671902, 988011474);
                case ProductIDs.Lassen:
                    return EmbeddedStringDecoder.DecodeString(1389182294, -890671890, 988011512);
                case ProductIDs.None:
                    return EmbeddedStringDecoder.DecodeString(1835933766, -890671882, 988011516);
                case ProductIDs.TM:
                    return EmbeddedStringDecoder.DecodeString(22449517, -890672380, 988011494);
                case ProductIDs.MDCM:
                    return EmbeddedStringDecoder.DecodeString(774593311, -890672342, 988011478);
                case ProductIDs.DM:
                    return EmbeddedStringDecoder.DecodeString(1087905872, -890672326, 988011492);
                case ProductIDs.PPP:
                    return EmbeddedStringDecoder.DecodeString(1044543491, -890672282, 988011480);
                case ProductIDs.SSFTB:
                    return EmbeddedStringDecoder.DecodeString(496182933, -890672264, 988011490);
                case ProductIDs.PEBC:
                    return EmbeddedStringDecoder.DecodeString(82207849, -890672214, 988011482);
                case ProductIDs.DMPrep:
                    return EmbeddedStringDecoder.DecodeString(1094862092, -890672192, 988011502);
                case ProductIDs.LF:
                    return EmbeddedStringDecoder.DecodeString(1353699419, -890672164, 988011496);
                case ProductIDs.eDocsManager:
                    return EmbeddedStringDecoder.DecodeString(735198067, -890672134, 988011502);
                case ProductIDs.Scheduler:
                    return EmbeddedStringDecoder.DecodeString(1229576142, -890672632, 988011494);
                case ProductIDs.PM:
                    return EmbeddedStringDecoder.DecodeString(1745493850, -890672606, 988011490);
                case ProductIDs.CPL:
                    return EmbeddedStringDecoder.DecodeString(945419698, -890672564, 988011482);
                case ProductIDs.DSI:
                    return EmbeddedStringDecoder.DecodeString(2024018339, -890672544, 988011488);
                case ProductIDs.MM:
                    return EmbeddedStringDecoder.DecodeString(1323415730, -890672520, 988011500);
                case ProductIDs.AWAM:
                    return EmbeddedStringDecoder.DecodeString(510505722, -890672512, 988011516);
                case ProductIDs.MailDropEngine:
                    return EmbeddedStringDecoder.DecodeString(1608984210, -890672478, 988011498);
                case ProductIDs.Denali:
                    return EmbeddedStringDecoder.DecodeString(183646539, -890672466, 988011512);
                case ProductIDs.ME:
                    return EmbeddedStringDecoder.DecodeString(859199496, -890672450, 988011492);
                case ProductIDs.FREE06:
                    return EmbeddedStringDecoder.DecodeString(1522124473, -890672434, 988011492);
                case ProductIDs.SD:
                    return EmbeddedStringDecoder.DecodeString(1873466407, -890672410, 988011500);
                case ProductIDs.SC:
                    return EmbeddedStringDecoder.DecodeString(680255369, -890672896, 988011498);
                case ProductIDs.FREE07:
                    return EmbeddedStringDecoder.DecodeString(507605177, -890672880, 988011492);
                case ProductIDs.FREE08:
                    return EmbeddedStringDecoder.DecodeString(505959941, -890672864, 988011492);
            }

            // Reached only for a value outside the enum, such as (ProductIDs)99, which gets an
            // empty name.
            return String.Empty;
        }
        /// <summary>
        /// Builds a new list on every call, so a caller may change its copy freely. It holds one
        /// Product per member except None, 25 in all: Lassen and LassenOrderViewer first, then the
        /// others in ascending ID order.
        /// </summary>
        public static List<Product> GetProductList()
        {
            // Each entry takes its name from GetProductName, its abbreviation from the enum member
            // name (for example "eDocsManager") and its RM file name from a separate decoded
            // string.
            return new List<Product>{
                new Product(ProductIDs.Lassen, GetProductName(ProductIDs.Lassen), ProductIDs.Lassen.ToString(), EmbeddedStringDecoder.DecodeString(235518247, -890672828, 988011488)),
                new Product(ProductIDs.LassenOrderViewer, GetProductName(ProductIDs.LassenOrderViewer), ProductIDs.LassenOrderViewer.ToString(), EmbeddedStringDecoder.DecodeString(331347023, -890672782, 988011486)),
                new Product(ProductIDs.TM, GetProductName(ProductIDs.TM), ProductIDs.TM.ToString(), EmbeddedStringDecoder.DecodeString(838513222, -890672770, 988011512)),
                new Product(ProductIDs.MDCM, GetProductName(ProductIDs.MDCM), ProductIDs.MDCM.ToString(), EmbeddedStringDecoder.DecodeString(1601688401, -890672754, 988011492)),
                new Product(ProductIDs.DM, GetProductName(ProductIDs.DM), ProductIDs.DM.ToString(), EmbeddedStringDecoder.DecodeString(842573568, -890672742, 988011512)),
                new Product(ProductIDs.PPP, GetProductName(ProductIDs.PPP), ProductIDs.PPP.ToString(), EmbeddedStringDecoder.DecodeString(1281252661, -890672732, 988011514)),
                new Product(ProductIDs.PEBC, GetProductName(ProductIDs.PEBC), ProductIDs.PEBC.ToString(), EmbeddedStringDecoder.DecodeString(966923576, -890672716, 988011492)),
                new Product(ProductIDs.DMPrep, GetProductName(ProductIDs.DMPrep), ProductIDs.DMPrep.ToString(), EmbeddedStringDecoder.DecodeString(1499299836, -890672696, 988011488)),
                new Product(ProductIDs.SSFTB, GetProductName(ProductIDs.SSFTB), ProductIDs.SSFTB.ToString(), EmbeddedStringDecoder.DecodeString(2009910315, -890672674, 988011494)),
                new Product(ProductIDs.LF, GetProductName(ProductIDs.LF), ProductIDs.LF.ToString(), EmbeddedStringDecoder.DecodeString(1719691505, -890672662, 988011512)),
                new Product(ProductIDs.eDocsManager, GetProductName(ProductIDs.eDocsManager), ProductIDs.eDocsManager.ToString(), EmbeddedStringDecoder.DecodeString(608096507, -890673142, 988011476)),
                new Product(ProductIDs.Scheduler, GetProductName(ProductIDs.Scheduler), ProductIDs.Scheduler.ToString(), EmbeddedStringDecoder.DecodeString(1026689323, -890673120, 988011502)),
                new Product(ProductIDs.PM, GetProductName(ProductIDs.PM), ProductIDs.PM.ToString(), EmbeddedStringDecoder.DecodeString(28616785, -890673108, 988011512)),
                new Product(ProductIDs.CPL, GetProductName(ProductIDs.CPL), ProductIDs.CPL.ToString(), EmbeddedStringDecoder.DecodeString(728430910, -890673090, 988011514)),
                new Product(ProductIDs.DSI, GetProductName(ProductIDs.DSI), ProductIDs.DSI.ToString(), EmbeddedStringDecoder.DecodeString(1016102956, -890673080, 988011514)),
                new Product(ProductIDs.MM, GetProductName(ProductIDs.MM), ProductIDs.MM.ToString(), EmbeddedStringDecoder.DecodeString(646065592, -890673068, 988011512)),
                new Product(ProductIDs.AWAM, GetProductName(ProductIDs.AWAM), ProductIDs.AWAM.ToString(), EmbeddedStringDecoder.DecodeString(1152843976, -890673052, 988011492)),
                new Product(ProductIDs.MailDropEngine, GetProductName(ProductIDs.MailDropEngine), ProductIDs.MailDropEngine.ToString(), EmbeddedStringDecoder.DecodeString(560201533, -890673016, 988011472)),
                new Product(ProductIDs.Denali, GetProductName(ProductIDs.Denali), ProductIDs.Denali.ToString(), EmbeddedStringDecoder.DecodeString(711289510, -890672996, 988011488)),
                new Product(ProductIDs.ME, GetProductName(ProductIDs.ME), ProductIDs.ME.ToString(), EmbeddedStringDecoder.DecodeString(1184918252, -890672984, 988011512)),
                new Product(ProductIDs.FREE06, GetProductName(ProductIDs.FREE06), ProductIDs.FREE06.ToString(), EmbeddedStringDecoder.DecodeString(368883323, -890672964, 988011488)),
                new Product(ProductIDs.SD, GetProductName(ProductIDs.SD), ProductIDs.SD.ToString(), EmbeddedStringDecoder.DecodeString(588377049, -890672952, 988011512)),
                new Product(ProductIDs.SC, GetProductName(ProductIDs.SC), ProductIDs.SC.ToString(), EmbeddedStringDecoder.DecodeString(195199210, -890672940, 988011512)),
                new Product(ProductIDs.FREE07, GetProductName(ProductIDs.FREE07), ProductIDs.FREE07.ToString(), EmbeddedStringDecoder.DecodeString(2048261505, -890672920, 988011488)),
                new Product(ProductIDs.FREE08, GetProductName(ProductIDs.FREE08), ProductIDs.FREE08.ToString(), EmbeddedStringDecoder.DecodeString(762333467, -890672900, 988011488))
            };
        }
        /// <summary>
        /// A data class capable of holding product information.
        /// </summary>
        public partial class Product
        {
            /// <summary>
            /// Set only by the constructor and exposed through getters alone, so a Product never
            /// changes after creation.
            /// </summary>
            ProductIDs m_id;
            string m_name;
            string m_abbr;
            string m_rmFileName;
            /// <summary>
            /// Stores the arguments as given without checks; the name may be empty when it came
            /// from GetProductName for an undefined ID.
            /// </summary>
            public Product(ProductIDs id, string name, string abbr, string rmFileName)
            {
                m_id = id;
                m_name = name;
                m_abbr = abbr;
                m_rmFileName = rmFileName;
            }
            public ProductIDs ID
            {
                get { return m_id; }
            }
            public string Name
            {
                get { return m_name; }
            }
            public string Abbr
            {
                get { return m_abbr; }
            }
            public string RMFileName
            {
                get { return m_rmFileName; }
            }
        }



        /// <summary>
        /// Get a data structure containing information about a product based on its ID.
        /// </summary>
        /// <param name="id">The Product ID</param>
        /// <returns>Product information</returns>
        public static Product GetProduct(ProductIDs id)
        {
            // Rebuilds all 25 Products on each call, so repeated lookups in a loop repeat that
            // work.
            var products = GetProductList();
            // A fallback record whose ID and Abbr are None but whose Name comes from the requested
            // id. For example, (ProductIDs)99 yields Name "" and Abbr "None", while
            // ProductIDs.None yields the None case's name.
            Product product = new Product(ProductIDs.None, GetProductName(id), ProductIDs.None.ToString(), EmbeddedStringDecoder.DecodeString(1342843212, -890672848, 988011492));

            // A linear search; each listed ID appears once, so the first match is the only one and
            // break ends the loop early.
            foreach (var p in products)
            {
                if (p.ID == id)
                {
                    product = p;
                    break;
                }
            }
            return product;
        }

        /// <summary>
        /// Determines whether the ID matches a recognized product.
        /// </summary>
        /// <param name="id">Candidate ID to test</param>
        /// <returns>When TRUE, the product ID is recognized.</returns>
        public static bool IsProductValid(ProductIDs id)
        {
            // Returns true for each of the 25 listed members, and false for None and for any
            // undefined value, since those fall through to the None fallback.
            return (GetProduct(id).ID != ProductIDs.None) ? true : false;
        }
    }
}
