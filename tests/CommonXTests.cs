/*
 * Unit tests for the common library, each building its inputs in memory. The country parser gets a
 * five-entry list. The helpers get small local flag enums. The XML wrapper and getters get literal
 * documents. The exception dialog is shown for real and driven through its Details button, so that
 * test needs a desktop session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Xml;
using System.Xml.Schema;
using daltebex.CommonX.Assemblies;
using daltebex.CommonX.CountryParser;
using daltebex.CommonX.Enumerations;
using daltebex.CommonX.ExceptionHandler;
using daltebex.CommonX.UnhandledExceptionHandler;
using daltebex.CommonX.USPSWebServices;
using Xunit;
using CommonHelpers = daltebex.CommonX.Helpers.Helpers;

namespace daltebex.Tests
{
    public class CountryParserTests
    {
        /// <summary>
        /// The parser receives these Country objects directly, so ShortNameLowerCase must be filled
        /// here as the lower-cased short name.
        /// </summary>
        static Country C(string shortName, string fullName)
        {
            return new Country { ShortName = shortName, ShortNameLowerCase = shortName.ToLower(), FullName = fullName };
        }

        /// <summary>
        /// Two entries begin with Congo, which gives the tie that FindCountriesReturnsEveryTie
        /// needs. The others are targets for misspelt input.
        /// </summary>
        readonly CountryParser parser = new CountryParser(new List<Country>
        {
            C("France", "French Republic"),
            C("Germany", "Federal Republic of Germany"),
            C("Congo", "Republic of the Congo"),
            C("Congo (the Democratic Republic of the)", "Democratic Republic of the Congo"),
            C("Austria", "Republic of Austria"),
        });

        [Fact]
        public void FindCountryExactAndMisspelt()
        {
            Assert.Equal("Germany", parser.FindCountry("Germany").Item1.ShortName);
            // Grmany drops one letter and Austira swaps two. Both are expected to resolve to the
            // intended country rather than fail.
            Assert.Equal("Germany", parser.FindCountry("Grmany").Item1.ShortName);
            Assert.Equal("Austria", parser.FindCountry("Austira").Item1.ShortName);
        }

        [Fact]
        public void FindCountriesReturnsEveryTie()
        {
            // Item1 of the returned tuple is the match list. Both Congo entries are expected, so a
            // tie is not narrowed to one.
            var result = parser.FindCountries("Congo");
            Assert.Equal(2, result.Item1.Count);
            Assert.All(result.Item1, c => Assert.StartsWith("Congo", c.ShortName));
        }

        [Fact]
        public void BlankNameIsRejectedBeforeAnyLookup()
        {
            // The rejection's message is hidden text, so the stand-in's exception surfaces.
            Assert.Throws<MissingManifestResourceException>(() => parser.FindCountry("  "));
            // A null name is expected to take the same rejection path as whitespace.
            Assert.Throws<MissingManifestResourceException>(() => parser.FindCountries(null));
        }
    }

    public class CommonHelpersTests
    {
        /// <summary>
        /// ReadWrite is 3, the union of Read and Write, so SplitEnum should list it beside its
        /// parts.
        /// </summary>
        [Flags]
        enum Rights { None = 0, Read = 1, Write = 2, ReadWrite = 3, Delete = 4 }

        /// <summary>
        /// Only the values 1, 2 and 4 are defined, so bit 8 in the cases below lies outside every
        /// defined flag.
        /// </summary>
        [Flags]
        enum Bits { None = 0, A = 1, B = 2, C = 4 }

        [Fact]
        public void StatusCodes()
        {
            // Lookups ignore case, so a gives Active. An unknown code gives the empty string, not
            // an exception.
            Assert.Equal("Active", CommonHelpers.StatusDescription("a"));
            Assert.Equal("InActive", CommonHelpers.StatusDescription("I"));
            Assert.Equal(string.Empty, CommonHelpers.StatusDescription("x"));

            string status = null;
            CommonHelpers.StatusDefault(ref status);
            Assert.Equal("A", status);
            status = "i";
            CommonHelpers.StatusDefault(ref status);
            Assert.Equal("A", status);
            status = "I";
            CommonHelpers.StatusDefault(ref status);
            Assert.Equal("I", status);
        }

        [Fact]
        public void RecTypeNamesRoundTrip()
        {
            // Each member except NOTFOUND must survive a trip through its name. The name is
            // lower-cased first, so GetXTableRecType has to match without regard to case.
            foreach (XTableRecType type in Enum.GetValues(typeof(XTableRecType)))
            {
                if (type == XTableRecType.NOTFOUND) continue;
                Assert.Equal(type, CommonHelpers.GetXTableRecType(CommonHelpers.XTableRecTypeName(type).ToLower()));
            }
            // NOTFOUND maps to the empty name, and the empty name maps back to NOTFOUND.
            Assert.Equal(string.Empty, CommonHelpers.XTableRecTypeName(XTableRecType.NOTFOUND));
            Assert.Equal(XTableRecType.NOTFOUND, CommonHelpers.GetXTableRecType(""));

            // XLinkRecTypeName gives XLK, yet GetXLinkRecType expects the member spelling. So
            // xlink matches and XLK gives NOTFOUND.
            Assert.Equal("XLK", CommonHelpers.XLinkRecTypeName(XLinkRecType.XLINK));
            Assert.Equal(XLinkRecType.XLINK, CommonHelpers.GetXLinkRecType("xlink"));
            Assert.Equal(XLinkRecType.NOTFOUND, CommonHelpers.GetXLinkRecType("XLK"));
        }

        [Fact]
        public void EnumBitwiseHelpers()
        {
            // The expected list holds every defined value contained in 3: None, Read, Write and
            // ReadWrite. Delete (4) is left out.
            Assert.Equal(new[] { Rights.None, Rights.Read, Rights.Write, Rights.ReadWrite }, CommonHelpers.SplitEnum(Rights.ReadWrite));

            // A combination of defined flags, and a single one, are expected to pass. 5|8 is 13
            // and sets bit 8 beyond C, so it fails, and bit 8 fails for Rights as well.
            Assert.True(CommonHelpers.BitwiseComparison(Bits.A | Bits.B));
            Assert.True(CommonHelpers.BitwiseComparison(Bits.C));
            Assert.False(CommonHelpers.BitwiseComparison((Bits)5 | (Bits)8));
            Assert.False(CommonHelpers.BitwiseComparison((Rights)3 | (Rights)8));

            // SecurityAccessRights defines only None. The expected results for it are true for 200
            // and for None, and false for 8.
            Assert.True(CommonHelpers.BitwiseComparison((SecurityAccessRights)200));
            Assert.True(CommonHelpers.BitwiseComparison(SecurityAccessRights.None));
            Assert.False(CommonHelpers.BitwiseComparison((SecurityAccessRights)8));

            // The maximum for Bits is 4, the value of C. The version string joins the four
            // DatabaseVersion constants with dots.
            Assert.Equal(4, CommonHelpers.GetMaxValue(Bits.A));
            Assert.Equal("1.0.0.0", CommonHelpers.GetDatabaseVersion());
        }

        [Fact]
        public void AssemblyInfoAndEventLogMapping()
        {
            // The expected strings are read from this library's assembly attributes. Company is
            // expected to be the empty string, not null.
            var info = new wbAssemblyInfo(typeof(CommonHelpers).Assembly);
            Assert.Equal("daltebex.CommonX", info.AssmName);
            Assert.Equal("CommonFiles", info.Title);
            Assert.Equal("CommonFiles", info.Product);
            Assert.Equal("Copyright \u00a9   2007", info.Copyright);
            Assert.Equal(string.Empty, info.Company);

            // Critical has no event-log entry type of its own and is expected to map to Error.
            Assert.Equal(EventLogEntryType.Warning, Logger.TraceEventType2EventLogEntryType(TraceEventType.Warning));
            Assert.Equal(EventLogEntryType.Information, Logger.TraceEventType2EventLogEntryType(TraceEventType.Information));
            Assert.Equal(EventLogEntryType.Error, Logger.TraceEventType2EventLogEntryType(TraceEventType.Critical));
        }
    }

    public class XmlHelpersTests
    {
        /// <summary>
        /// The 700 ms part lets the DateBegin check prove that milliseconds are written in the
        /// yyyy-MM-dd HH:mm:ss.fff form.
        /// </summary>
        static readonly DateTime Start = new DateTime(2020, 1, 2, 14, 5, 9, 700);

        /// <summary>
        /// Wraps the reply with a one-second span and loads the result, so each case also proves
        /// that the wrapper produces well-formed XML.
        /// </summary>
        static XmlDocument Response(string result, string method, bool fault, bool soapFault)
        {
            var doc = new XmlDocument();
            doc.LoadXml(XmlHelpers.WriteResponseXml(result, method, Start, Start.AddSeconds(1), fault, soapFault));
            return doc;
        }

        [Fact]
        public void WriteResponseXmlWrapsReplies()
        {
            var ok = Response("<?xml version=\"1.0\"?><CityStateLookupResponse><City>X</City></CityStateLookupResponse>", "CityStateLookup", false, false);
            // With the fault flag false, Fault reads No. The reply's own XML declaration must have
            // been dropped, or its root could not nest under Result and the document would not
            // load.
            Assert.Equal("No", ok.SelectSingleNode("/USPSResponse/Fault").InnerText);
            Assert.Equal("2020-01-02 14:05:09.700", ok.SelectSingleNode("/USPSResponse/DateBegin").InnerText);
            Assert.Equal("X", ok.SelectSingleNode("/USPSResponse/Result/CityStateLookupResponse/City").InnerText);

            var api = Response("<?xml version=\"1.0\"?><Error><Number>1</Number></Error>", "CityStateLookup", true, false);
            // The fault flag alone gives API. With soapFault also set, Fault reads Yes.
            Assert.Equal("API", api.SelectSingleNode("/USPSResponse/Fault").InnerText);
            Assert.Equal("1", api.SelectSingleNode("/USPSResponse/Result/Error/Number").InnerText);
            Assert.Equal("Yes", Response("<Error/>", "m", true, true).SelectSingleNode("/USPSResponse/Fault").InnerText);

            // Text that is not well-formed is not wrapped as XML. The raw text comes first,
            // followed by No Result:, so the return value will not parse as XML.
            string broken = XmlHelpers.WriteResponseXml("<oops", "m", Start, Start, false, false);
            Assert.StartsWith("<oopsNo Result: ", broken);
        }

        [Fact]
        public void TypedGettersAndDefaults()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<r><s>text</s><e></e><i>42</i><b>true</b><d>2020-03-04</d></r>");
            XmlElement r = doc.DocumentElement;
            // Empty and missing elements both fall back to the supplied default, or to false, 0 or
            // DateTime.MinValue when none is given. Text that is present but is not an integer
            // throws FormatException instead.
            Assert.Equal("text", XmlHelpers.GetString(r, "s"));
            Assert.Equal("dflt", XmlHelpers.GetString(r, "e", "dflt"));
            Assert.Equal(42, XmlHelpers.GetInt(r, "i"));
            Assert.Equal(7, XmlHelpers.GetInt(r, "missing", 7));
            Assert.True(XmlHelpers.GetBool(r, "b"));
            Assert.False(XmlHelpers.GetBool(r, "missing"));
            Assert.Equal(new DateTime(2020, 3, 4), XmlHelpers.GetDateTime(r, "d"));
            Assert.Equal(DateTime.MinValue, XmlHelpers.GetDateTime(r, "missing"));
            Assert.Throws<FormatException>(() => XmlHelpers.GetInt(r, "s"));
        }

        [Fact]
        public void DeclarationCleanup()
        {
            // GetStringCleaned drops whatever precedes the declaration and returns text without a
            // declaration unchanged. RemoveXmlDeclaration does not require well-formed input: an
            // unclosed <a> comes back as given.
            Assert.Equal("<?xml version='1.0'?><a/>", XmlHelpers.GetStringCleaned("junk<?xml version='1.0'?><a/>"));
            Assert.Equal("<a/>", XmlHelpers.GetStringCleaned("<a/>"));
            Assert.Equal("<a><b>1</b></a>", XmlHelpers.RemoveXmlDeclaration("<?xml version=\"1.0\"?><a><b>1</b></a>"));
            Assert.Equal("<a>", XmlHelpers.RemoveXmlDeclaration("<a>"));
        }

        [Fact]
        public void ReadXmlDocumentFromStringValidates()
        {
            // The schema allows one element a holding one b typed as xs:int, so x in b breaks it.
            var schemas = new XmlSchemaSet();
            schemas.Add(null, XmlReader.Create(new StringReader(
                "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='a'><xs:complexType><xs:sequence>" +
                "<xs:element name='b' type='xs:int'/></xs:sequence></xs:complexType></xs:element></xs:schema>")));

            Assert.Equal("5", XmlHelpers.ReadXmlDocumentFromString("<a><b>5</b></a>", schemas).DocumentElement.InnerText);
            // A schema violation is expected as a plain Exception whose message contains
            // Validation error, not as a narrower exception type.
            var error = Assert.Throws<Exception>(() => XmlHelpers.ReadXmlDocumentFromString("<a><b>x</b></a>", schemas));
            Assert.Contains("Validation error", error.Message);
        }
    }

    public class ExceptionDialogTests
    {
        [Fact]
        public void DialogShowsNameAndTogglesDetails()
        {
            // Throwing and catching the exception gives it a stack trace, as a real unhandled
            // exception would have.
            Exception thrown;
            try { throw new InvalidOperationException("boom"); }
            catch (Exception ex) { thrown = ex; }

            string appName = Process.GetCurrentProcess().ProcessName;
            using (var dialog = new Dialog(thrown, appName, true))
            {
                // Show opens the form without blocking, so the test can read the labels and click
                // the button afterwards.
                dialog.Show();
                Assert.Equal(appName, dialog.Text);
                Assert.Contains(appName, dialog.Get_lblTitle.Text);
                // The date label must have had its {0} placeholder filled in.
                Assert.DoesNotContain("{0}", dialog.Get_lblExceptionDate.Text);
                Assert.Contains("boom", dialog.Get_lblDetails.Text);
                Assert.False(dialog.Get_pnlDetails.Visible);

                // Each Details click toggles the panel: the first click grows the form to 374 and
                // shows it, the second shrinks it back to 217 and hides it. DialogResult stays
                // None, so neither click closes the dialog.
                dialog.Get_btnDetails.PerformClick();
                Assert.Equal(374, dialog.Height);
                Assert.True(dialog.Get_pnlDetails.Visible);
                Assert.Equal(System.Windows.Forms.DialogResult.None, dialog.DialogResult);

                dialog.Get_btnDetails.PerformClick();
                Assert.Equal(217, dialog.Height);
                Assert.False(dialog.Get_pnlDetails.Visible);
            }
        }
    }
}
