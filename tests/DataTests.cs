/*
 * Unit tests for the data helpers: size parsing and size levels, the dBase reader, XML access,
 * serialization, and the SQL helper. The dBase tests write each file byte by byte with WriteDbf
 * into a folder unique to the test instance, so every expected count and value follows from the
 * bytes laid down. The SQL tests reach no server. Connection strings are checked through the
 * framework's builders, and an unreachable loopback port shows that a failed connection or bulk
 * copy returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using daltebex.CommonX.Enumerations;
using daltebex.Helpers.Data;
using Xunit;

namespace daltebex.Tests
{
    public class SizeTests
    {
        [Fact]
        public void ParseDbFileSize()
        {
            // Units are binary and ignore case. 10 KB is 10 × 1024 = 10240, and 1.5 gb is 1.5 ×
            // 2^30 = 1610612736. Unlimited maps to long.MaxValue.
            Assert.Equal(10240L, DataHelpers.ParseDbFileSize("10 KB"));
            Assert.Equal(10485760L, DataHelpers.ParseDbFileSize("10 MB"));
            Assert.Equal(1610612736L, DataHelpers.ParseDbFileSize("1.5 gb"));
            Assert.Equal(512L, DataHelpers.ParseDbFileSize("512 B"));
            Assert.Equal(long.MaxValue, DataHelpers.ParseDbFileSize("Unlimited"));
        }

        [Fact]
        public void FileLimitsAndSizeLevels()
        {
            // On Express, the .mdf takes the database limit of 100 over its own setting of 500, so
            // available space is 100 − 80 + 5 = 25. The .ldf keeps 500, giving 500 − 80 + 5 = 425.
            var express = new DbSizeInfo { IsExpress = true, DbFileSizeLimit = 100 };
            var mdf = new DbFileInfo(express) { FilePath = "db.mdf", SettingFileSizeLimit = 500, Size = 80, UnallocatedSize = 5 };
            var ldf = new DbFileInfo(express) { FilePath = "db.ldf", SettingFileSizeLimit = 500, Size = 80, UnallocatedSize = 5 };
            Assert.Equal(100, mdf.FileSizeLimit);
            Assert.Equal(25, mdf.AvailableSize);
            Assert.Equal(500, ldf.FileSizeLimit);
            Assert.Equal(425, ldf.AvailableSize);
            // Without IsExpress, even the .mdf keeps its own setting.
            Assert.Equal(500, new DbFileInfo(new DbSizeInfo()) { FilePath = "db.mdf", SettingFileSizeLimit = 500 }.FileSizeLimit);

            // The boundaries under test: a negative value is Unknown, and anything below 2^23 =
            // 8388608 is UnableToPerformFunction. Values from 2^23 up to 2^31 − 1 give Warning,
            // and 2^31 gives Ok.
            Assert.Equal(DBSizeLevels.Unknown, DbHelperInstance.GetSizeLevel(-1));
            Assert.Equal(DBSizeLevels.UnableToPerformFunction, DbHelperInstance.GetSizeLevel(8388607));
            Assert.Equal(DBSizeLevels.Warning, DbHelperInstance.GetSizeLevel(8388608));
            Assert.Equal(DBSizeLevels.Warning, DbHelperInstance.GetSizeLevel(2147483647));
            Assert.Equal(DBSizeLevels.Ok, DbHelperInstance.GetSizeLevel(2147483648));
        }
    }

    public class DBaseReaderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh folder, deleted with
        /// its contents in Dispose. The files that exports write beside the .dbf therefore never
        /// reach another test.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "dbf" + Guid.NewGuid().ToString("N"));

        public DBaseReaderTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes the layout this reader expects: a 68-byte header, 48-byte field descriptors, a
        /// terminator, then each record behind its marker byte, and an end-of-file byte. types
        /// holds one type code a field; each char of a value is one byte.
        /// </summary>
        string WriteDbf(string name, string[] fields, int[] lengths, string types, params string[][] records)
        {
            // The header length counts the 68-byte header, one 48-byte descriptor per field and
            // the 0x0D terminator. Three fields give 68 + 144 + 1 = 213. The record length adds
            // one marker byte to the field widths.
            int headerLength = 68 + 48 * fields.Length + 1;
            int recordLength = 1 + lengths.Sum();
            var bytes = new List<byte>(new byte[68]);
            bytes[0] = 3;
            // Only one byte holds the record count and one the record length, so this helper suits
            // fewer than 256 records of under 256 bytes. The header length is split low byte first
            // over bytes 8 and 9.
            bytes[4] = (byte)records.Length;
            bytes[8] = (byte)(headerLength & 0xFF);
            bytes[9] = (byte)(headerLength >> 8);
            bytes[10] = (byte)recordLength;
            for (int i = 0; i < fields.Length; i++)
            {
                var descriptor = new byte[48];
                Encoding.ASCII.GetBytes(fields[i]).CopyTo(descriptor, 0);
                // Byte 32 of a descriptor holds the type code and byte 33 the width. The name is
                // written in ASCII from byte 0, and the unused bytes stay zero.
                descriptor[32] = (byte)types[i];
                descriptor[33] = (byte)lengths[i];
                bytes.AddRange(descriptor);
            }
            bytes.Add(0x0D);
            foreach (var record in records)
            {
                // The first string of each record is its marker: a space marks a live record and
                // an asterisk a deleted one, which NumberOfValidRecords leaves out.
                bytes.Add((byte)record[0][0]);
                for (int i = 0; i < fields.Length; i++)
                {
                    // Code page 28591 maps each char below 256 to the byte of the same value, so
                    // the test strings can carry binary field contents. Each value is right-padded
                    // with spaces to its field width.
                    bytes.AddRange(Encoding.GetEncoding(28591).GetBytes(record[i + 1].PadRight(lengths[i])));
                }
            }
            bytes.Add(0x1A);
            // The reader splits the path at a backslash.
            string path = folder + "\\" + name;
            File.WriteAllBytes(path, bytes.ToArray());
            return path;
        }

        DBaseReader OpenPeople()
        {
            // Bob is deleted and NOTE is blank in every record. The checks on valid records and on
            // used and unused fields depend on both.
            string path = WriteDbf("people.dbf", new[] { "NAME", "CITY", "NOTE" }, new[] { 10, 8, 5 }, "CCC",
                new[] { " ", "Alice", "Paris", "" },
                new[] { "*", "Bob", "Rome", "" },
                new[] { " ", "Carol", "Oslo", "" });
            var reader = new DBaseReader();
            Assert.True(reader.OpenDBaseDBF(path));
            return reader;
        }

        [Fact]
        public void ReadsHeaderFieldsAndValidRecords()
        {
            var reader = OpenPeople();
            Assert.Equal(3, reader.NumberOfRecords());
            // All three records are counted, but only the two live ones are valid.
            Assert.Equal(2, reader.NumberOfValidRecords());
            Assert.Equal(3, reader.NumberOfFields());
            Assert.Equal("NAME,CITY,NOTE", reader.GetFieldNames());
            Assert.False(reader.GetIsEncrypted());
            Assert.Equal(new[] { "1,NAME,Character,10", "2,CITY,Character,8", "3,NOTE,Character,5" }, reader.GetFieldsInfo());
            // The fifth column matches the longest value among live records: 5 here for Alice and
            // Carol, and 0 in the file whose only record is deleted.
            Assert.Equal("1,NAME,Character,10,5", reader.GetFieldsInfoExtended()[0]);
            // A header line comes first, then each live record with its values trimmed of padding
            // and quoted. Deleted Bob is absent.
            Assert.Equal(new[] { "NAME,CITY,NOTE", "\"Alice\",\"Paris\",\"\"", "\"Carol\",\"Oslo\",\"\"" }, reader.GetRecords());
            // The field number is one-based and the record index is zero-based over live records.
            // So (1, 1) is the NAME of Carol, because Bob is skipped.
            Assert.Equal("Carol", reader.GetDataAsCorrectType(1, 1));
            // NOTE counts as unused because it is blank in every live record. GetUsedFieldData
            // adds a Record No. column and numbers the live records from 1.
            Assert.Equal(new[] { "NAME", "CITY" }, reader.GetUsedFields());
            Assert.Equal(new[] { "NOTE" }, reader.GetUnusedFields());
            Assert.Equal(new[] { "Record No. ,NAME,CITY", "\"1\",\"Alice\",\"Paris\"", "\"2\",\"Carol\",\"Oslo\"" }, reader.GetUsedFieldData());
        }

        [Fact]
        public void ExportsCsvTsvAndXml()
        {
            var reader = OpenPeople();
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);

            // An export lands in the given folder, named after the .dbf with an upper-case type
            // extension. The CSV file holds exactly the lines GetRecords returns.
            string csv = reader.ExportData(DBaseReader.ExportType.CSV, output);
            Assert.Equal(Path.Combine(output, "people.CSV"), csv);
            Assert.Equal(reader.GetRecords(), File.ReadAllLines(csv));

            string tsv = reader.ExportData(DBaseReader.ExportType.TSV, output);
            // TSV keeps the same quoting and uses tabs in place of commas.
            Assert.Equal(new[] { "NAME\tCITY\tNOTE", "\"Alice\"\t\"Paris\"\t\"\"", "\"Carol\"\t\"Oslo\"\t\"\"" }, File.ReadAllLines(tsv));

            // The XML root is named after the file, and each live record becomes a record element
            // with one child per field.
            var xml = XElement.Load(reader.ExportData(DBaseReader.ExportType.XML, output));
            Assert.Equal("people", xml.Name.LocalName);
            Assert.Equal(new[] { "Alice", "Carol" }, xml.Elements("record").Select(r => r.Element("NAME").Value));

            // UnusedFields.csv is written beside the .dbf, not in the export folder. Its columns
            // are name, field number, type and width.
            Assert.True(reader.ExportUnusedFields());
            Assert.Equal(new[] { "NOTE,3,Character,5" }, File.ReadAllLines(Path.Combine(folder, "UnusedFields.csv")));

            var menu = new DBaseReader();
            // A space in the file name and the & and " in the values exercise escaping. CSV
            // doubles the embedded quote. XML encodes the space in the root name, and DecodeName
            // gives the file name back.
            Assert.True(menu.OpenDBaseDBF(WriteDbf("fish menu.dbf", new[] { "ITEM", "SIZE" }, new[] { 12, 8 }, "CC", new[] { " ", "Fish & Chips", "12\" tray" })));
            Assert.Equal("\"Fish & Chips\",\"12\"\" tray\"", File.ReadAllLines(menu.ExportData(DBaseReader.ExportType.CSV, output))[1]);
            Assert.Equal("\"1\",\"Fish & Chips\",\"12\"\" tray\"", menu.GetUsedFieldData()[1]);
            var fishMenu = XElement.Load(menu.ExportData(DBaseReader.ExportType.XML, output));
            Assert.Equal("fish menu", XmlConvert.DecodeName(fishMenu.Name.LocalName));
            var item = fishMenu.Element("record");
            Assert.Equal(new[] { "Fish & Chips", "12\" tray" }, new[] { item.Element("ITEM").Value, item.Element("SIZE").Value });
        }

        [Fact]
        public void ConvertsBinaryNumericAndLogicalValues()
        {
            // 32 as a big-endian integer with the sign bit set: its last byte is a space.
            // -2.5 as a double with every bit inverted. 1.25 as ten-thousandths.
            byte[] minusTwoAndAHalf = BitConverter.GetBytes(~BitConverter.DoubleToInt64Bits(-2.5));
            // Reversing turns BitConverter's little-endian bytes into big-endian order.
            Array.Reverse(minusTwoAndAHalf);
            var reader = new DBaseReader();
            // The first string is the record marker. The remaining five fill QTY, RATE, PRICE, AMT
            // and OK in order, under the type codes I, O, Y, N and L.
            Assert.True(reader.OpenDBaseDBF(WriteDbf("types.dbf", new[] { "QTY", "RATE", "PRICE", "AMT", "OK" }, new[] { 4, 8, 8, 6, 1 }, "IOYNL",
                new[] { " ", "\x80\0\0 ", new string(Array.ConvertAll(minusTwoAndAHalf, b => (char)b)), "\u00d4\u0030\0\0\0\0\0\0", "1.5", "?" })));
            var previous = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as the decimal separator. The N field holding 1.5
            // must still read as 1.5, so this value does not follow the current culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(32, reader.GetDataAsCorrectType(1, 0));
                Assert.Equal(-2.5, reader.GetDataAsCorrectType(2, 0));
                Assert.Equal(1.25, reader.GetDataAsCorrectType(3, 0));
                Assert.Equal(1.5f, reader.GetDataAsCorrectType(4, 0));
                // A logical field holding ? is expected to give null rather than true or false.
                Assert.Null(reader.GetDataAsCorrectType(5, 0));
            }
            finally
            {
                // The culture is restored in finally, so a failing assertion does not leave later
                // tests running under de-DE.
                System.Threading.Thread.CurrentThread.CurrentCulture = previous;
            }
        }

        [Fact]
        public void OpensReadOnlyAndSlashPathsAndReportsMissingFile()
        {
            // The only record is deleted, which is why the extended field info later reports 0 for
            // NAME.
            string path = WriteDbf("gone.dbf", new[] { "NAME" }, new[] { 4 }, "C", new[] { "*", "Old" });
            // Holding the file open with FileShare.Read means the reader succeeds only if it opens
            // the file for reading alone. The forward slash in the path is tested at the same
            // time.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var reader = new DBaseReader();
                Assert.True(reader.OpenDBaseDBF(folder + "/gone.dbf"));
                // FieldDataExt.csv is written beside the .dbf even though the path was given with
                // a forward slash.
                Assert.True(reader.ExportFieldData());
            }
            Assert.Equal("1,NAME,Character,4,0", File.ReadAllLines(Path.Combine(folder, "FieldDataExt.csv")).Single());

            // A missing file throws a plain Exception that names ReadDbfFile - File Not Found
            // Exception, rather than making OpenDBaseDBF return false.
            var error = Assert.Throws<Exception>(() => new DBaseReader().OpenDBaseDBF(folder + "\\missing.dbf"));
            Assert.Contains("ReadDbfFile - File Not Found Exception", error.Message);
        }
    }

    public class XmlAccessTests
    {
        /// <summary>
        /// Big exceeds the Int32 range, Empty is present but blank, and Blank is an empty element.
        /// Each of these drives a different fallback below.
        /// </summary>
        readonly XElement root = XElement.Parse(
            "<Root><Settings Flag='True' When='2020-01-02' Amount='1.5' Count='7' Big='9000000000' Empty=''>" +
            "<Name>alpha</Name></Settings><Blank></Blank></Root>");

        [Fact]
        public void AttributeGetters()
        {
            var items = root.Elements();
            // Over a sequence, element names match without regard to case, and a blank attribute
            // yields the supplied default.
            Assert.Equal("1.5", XmlAccess.GetAttributeValue(items, "settings", "Amount"));
            Assert.Equal("dflt", XmlAccess.GetAttributeValue(items, "Settings", "Empty", "dflt"));
            // With an XElement, the lower-case settings gives the empty string, while Settings is
            // found by the getters below, so here the name must match exactly.
            Assert.Equal(string.Empty, XmlAccess.GetAttributeValue(root, "settings", "Amount"));
            Assert.True(XmlAccess.GetAttributeValueBool(root, "Settings", "Flag"));
            Assert.True(XmlAccess.GetAttributeValueBool(items, "Settings", "Missing", true));
            // Amount holds 1.5, which is not a boolean, so the result is false.
            Assert.False(XmlAccess.GetAttributeValueBool(root, "Settings", "Amount"));
            Assert.Equal(new DateTime(2020, 1, 2), XmlAccess.GetAttributeValueDateTime(root, "Settings", "When"));
            Assert.Equal(DateTime.MinValue, XmlAccess.GetAttributeValueDateTime(root, "Settings", "Missing"));
            Assert.Equal(1.5m, XmlAccess.GetAttributeValueDecimal(root, "Settings", "Amount"));
            Assert.Equal(2.5m, XmlAccess.GetAttributeValueDecimal(root, "Settings", "Missing", 2.5m));
            Assert.Equal(7, XmlAccess.GetAttributeValueInt32(root, "Settings", "Count"));
            // 9000000000 does not fit an Int32, so this getter gives 0, while the Int64 getter
            // below returns the value.
            Assert.Equal(0, XmlAccess.GetAttributeValueInt32(root, "Settings", "Big"));
            Assert.Equal(9000000000L, XmlAccess.GetAttributeValueInt64(root.Element("Settings"), "Big"));
        }

        [Fact]
        public void ElementGettersAndSetters()
        {
            var settings = root.Element("Settings");
            // Over the descendants, NAME finds Name, so element lookups on a sequence also ignore
            // case.
            Assert.Equal("alpha", XmlAccess.GetElementValue(root.Descendants(), "NAME"));
            Assert.Equal("dflt", XmlAccess.GetElementValue(root, "Blank", "dflt"));
            Assert.Equal(4, XmlAccess.GetElementValueInt32(root, "Missing", 4));

            // The bool setter writes lower-case false. Setting an attribute that does not exist
            // leaves it absent, as the check on Missing below expects.
            XmlAccess.SetAttributeValueBool(root, "Settings", "Flag", false);
            XmlAccess.SetAttributeValue(settings, "Missing", "x");
            XmlAccess.SetElementValue(settings, "Name", "beta");
            // The bool setter finds blank without regard to case, and the getter reads true back.
            XmlAccess.SetElementValueBool(root.Elements(), "blank", true);
            Assert.Equal("false", settings.Attribute("Flag").Value);
            Assert.Null(settings.Attribute("Missing"));
            Assert.Equal("beta", settings.Element("Name").Value);
            Assert.True(XmlAccess.GetElementValueBool(root, "Blank"));
        }
    }

    /// <summary>
    /// A two-member data contract shared by the serialization round trips.
    /// </summary>
    [DataContract]
    public class Parcel
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public int Count { get; set; }
    }

    public class SerializationTests
    {
        [Fact]
        public void RoundTrips()
        {
            var parcel = new Parcel { Name = "box", Count = 3 };

            var copy = Serialization.DeserializeStringToDataContractObject<Parcel>(Serialization.SerializeDataContractObjectToString(parcel));
            Assert.Equal("box", copy.Name);

            var list = new List<Parcel> { parcel, new Parcel { Name = "bag", Count = 1 } };
            // The list is written under the given root name and namespace, and the reader must be
            // given the same two values to read it back.
            string listXml = Serialization.SerializeListOfDataContractObjectToString<List<Parcel>, Parcel>(list, "Parcels", "urn:test");
            Assert.Equal(new[] { "box", "bag" }, Serialization.DeserializeStringToListOfDataContractObject<List<Parcel>, Parcel>(listXml, "Parcels", "urn:test").Select(p => p.Name));

            string json = Serialization.JsonSerialize(parcel);
            Assert.Equal(3, Serialization.JsonDeserialize<Parcel>(json).Count);

            // With a root name given, the element Crate deserializes into a Parcel even though the
            // names differ.
            Assert.Equal("crate", Serialization.XmlDeserialize<Parcel>("<Crate><Name>crate</Name></Crate>", "Crate").Name);
        }

        [Fact]
        public void ProductInstancesKeepInstanceTypeName()
        {
            // Only InstanceTypeName appears in the XML, holding Local, and reading it back
            // restores the InstanceType enum.
            var selected = new ProductsSelectedSQLInstances
            {
                ProductList = new List<ProductInstance> { new ProductInstance { Product = SQLInstanceProduct.DMP, InstanceType = dbHelper.InstanceTypes.Local } }
            };
            string xml = Serialization.XmlSerialize(selected);
            Assert.Contains("<InstanceTypeName>Local</InstanceTypeName>", xml);

            var read = Serialization.XmlDeserialize<ProductsSelectedSQLInstances>(xml).ProductList.Single();
            Assert.Equal(SQLInstanceProduct.DMP, read.Product);
            Assert.Equal(dbHelper.InstanceTypes.Local, read.InstanceType);

            // A name that is no instance type leaves InstanceType at Local, while InstanceTypeName
            // keeps the text as it was set.
            read.InstanceTypeName = "Elsewhere";
            Assert.Equal(dbHelper.InstanceTypes.Local, read.InstanceType);
            Assert.Equal("Elsewhere", read.InstanceTypeName);
        }
    }

    public class DbHelperTests
    {
        [Fact]
        public void ServerInstanceFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "wbDB" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // The file stores a server instance and a local instance. A blank server argument
                // keeps the stored server but still replaces the local one, and an instance helper
                // reads the same file.
                dbHelper.SetServerInstance(path, "server1", "local1");
                Assert.Equal("server1", dbHelper.GetServerInstance(path));
                Assert.Equal("local1", dbHelper.GetServerInstance(path, dbHelper.InstanceTypes.Local));

                dbHelper.SetServerInstance(path, " ", "local2");
                Assert.Equal("server1", dbHelper.GetServerInstance(path));
                Assert.Equal("local2", new DbHelperInstance().GetServerInstance(path, dbHelper.InstanceTypes.Local));
            }
            finally
            {
                File.Delete(path);
            }
            // Once the file is deleted, the read throws FileNotFoundException instead of returning
            // a default.
            Assert.Throws<FileNotFoundException>(() => dbHelper.GetServerInstance(path));
        }

        [Fact]
        public void ConnectionStrings()
        {
            var helper = new DbHelperInstance { ServerInstance = "srv", DBName = "wbDB", ModelName = "wbDBModel" };

            // Given an explicit server and database, the string is expected to use integrated
            // security.
            var built = new SqlConnectionStringBuilder(helper.GetSQLConnectionString("other", "db"));
            Assert.Equal("other", built.DataSource);
            Assert.Equal("db", built.InitialCatalog);
            Assert.True(built.IntegratedSecurity);

            // A null catalog falls back to DBName, and the data source comes from ServerInstance.
            Assert.Equal("wbDB", helper.GetSQLConnectionStringBuilder(null).InitialCatalog);
            Assert.Equal("cat", helper.GetSQLConnectionStringBuilder("cat").InitialCatalog);
            Assert.Equal("srv", helper.GetSQLConnectionStringBuilder("cat").DataSource);
            // These static settings are shared by all callers, so they are reset right after the
            // builder is made. That builder keeps the values it was built with.
            dbHelper.ServerInstance = "srv";
            dbHelper.Enlist = true;
            dbHelper.ApplicationNameUsingDB = "tray";
            var shared = dbHelper.GetSQLConnectionStringBuilder("cat");
            dbHelper.Enlist = false;
            dbHelper.ApplicationNameUsingDB = null;
            Assert.True(shared.Enlist);
            Assert.Equal("tray", shared.ApplicationName);
            // Only the catalog of the given string is replaced.
            Assert.Equal("x", new SqlConnectionStringBuilder(helper.GetConnectionStringDBName(built.ToString(), "x")).InitialCatalog);

            // A null model name makes ModelName supply the three metadata resources, and a given
            // name takes its place. The provider string carries the catalog.
            var ef = new EntityConnectionStringBuilder(helper.EFConnectionStringBuilder(null, "cat"));
            Assert.Equal("res://*/wbDBModel.csdl|res://*/wbDBModel.ssdl|res://*/wbDBModel.msl", ef.Metadata);
            Assert.Equal("cat", new SqlConnectionStringBuilder(ef.ProviderConnectionString).InitialCatalog);
            Assert.StartsWith("res://*/Other.csdl", new EntityConnectionStringBuilder(helper.EFConnectionStringBuilder("Other", "cat")).Metadata);
        }

        [Fact]
        public void TestConnectionToAbsentServerFails()
        {
            // Port 1 on the loopback address, with a two-second timeout, makes the attempt fail
            // quickly without any real server.
            const string connection = "Data Source=127.0.0.1,1;Initial Catalog=wbDB;User ID=u;Password=p;Connect Timeout=2";
            var helper = new DbHelperInstance();
            // A failed test returns false and stores an error message that ends with the
            // connection string it tried.
            Assert.False(helper.SQLTestConnection(connection));
            Assert.Contains("For ConnectionString: " + connection, helper.SqlConnectionErrorMessage);

            var table = new System.Data.DataTable();
            table.Columns.Add("NAME");
            table.Rows.Add("Alice");
            using (var conn = new SqlConnection(connection))
            using (var bulkCopy = new SqlBulkCopy(conn) { DestinationTableName = "People" })
            {
                // With the server absent the method returns false rather than throwing, and the
                // source table keeps its one row.
                Assert.False(helper.BulkCopyDataWithRetries(bulkCopy, table, conn, new List<string>()));
            }
            Assert.Equal(1, table.Rows.Count);
        }
    }
}
