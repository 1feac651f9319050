/*
 * Static helpers for XML exchanged with the USPS web services. WriteResponseXml wraps a raw
 * service reply in an indented UTF-8 USPSResponse envelope that records timing, method name and
 * fault kind, and embeds the reply's body. The GetString, GetInt, GetBool and GetDateTime
 * overloads run an XPath query and return the node's text, converted where needed, or a caller
 * default when the node is missing or empty. ReadXmlDocumentFromString validates text against a
 * schema set before loading it, and RemoveXmlDeclaration and GetStringCleaned strip declarations
 * or leading text. The class has no fields, so calls are independent and may come in any order.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace daltebex.CommonX.USPSWebServices
{
	public class XmlHelpers
	{

		// ---------------------------------------------------------------------------------------------------------------------
		// wrap the web service response for this transaction in a response document
		// ---------------------------------------------------------------------------------------------------------------------
		public static string WriteResponseXml( string result, string method, DateTime dateStart, DateTime dateEnd, bool fault, bool soapFault)
		{
			// Holds the method name used below to find the "<" + method + "Response" element in a
			// successful reply.
			string methodSaved = method;

			Trace.WriteLine("Response: " + result);


			// The placeholder still goes through LoadXml below, so it has to be well-formed XML.
			if (string.IsNullOrEmpty(result))
				result = "<Response></Response>"; // if we did not get a response object, just return an empty Response

			XmlTextWriter writer = null;
			MemoryStream memstream = null;
      
			int pos = 0;

			try
			{
				memstream = new MemoryStream();


				writer = new XmlTextWriter(memstream, System.Text.Encoding.UTF8);
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("USPSResponse");

				// Writing an attribute with a prefix and namespace URI also makes the writer
				// declare the xsi prefix on the root element.
				writer.WriteAttributeString("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance", "http://shipping.usps.com/ResponseSchema41.xsd");

				writer.WriteStartElement("DateBegin");
					// Both timestamps use a 24-hour clock with millisecond precision.
					writer.WriteString(dateStart.ToString("yyyy-MM-dd HH:mm:ss.fff"));
				writer.WriteEndElement(); // DateBegin

				writer.WriteStartElement("DateEnd");
					writer.WriteString(dateEnd.ToString("yyyy-MM-dd HH:mm:ss.fff"));
				writer.WriteEndElement(); // DateEnd

				writer.WriteStartElement("Method");
					writer.WriteString(method);
				writer.WriteEndElement(); // Method

				// Fault is "No" whenever fault is false, whatever soapFault holds; "Yes" when both
				// flags are true; "API" when fault is true and soapFault is false.
				writer.WriteStartElement("Fault");
				if (!fault)
					writer.WriteString("No");
				else if (soapFault)
					writer.WriteString("Yes");
				else
					writer.WriteString("API");
				writer.WriteEndElement(); // Fault

				writer.WriteStartElement("Result");
				if (fault)
				{
					// LoadXml only checks that the reply parses. Text that is not well-formed
					// throws here, and the catch then returns the raw text plus the exception, not
					// an envelope.
					XmlDocument resultDoc = new XmlDocument();
					resultDoc.LoadXml(result);
					// Drops anything before the XML declaration.
					pos = result.IndexOf("<?xml");
					if (pos != -1)
						result = result.Substring(pos);

					// Keeps text from the first "<Error" onward, which also cuts off the
					// declaration. If there is no "<Error", IndexOf gives -1, Substring throws,
					// and the catch handles it.
					result = result.Substring(result.IndexOf("<Error"));
					result = result.Trim();

					// WriteRaw inserts the text unescaped, so the reply's markup becomes child
					// elements of Result rather than escaped text.
					writer.WriteRaw(result);
					writer.WriteEndElement(); // Result
					
					writer.WriteEndElement(); //USPSResponse
					
					// Pushes the writer's buffered output into memstream so the read-back below
					// sees the whole document.
					writer.Flush();

					// Disposing this reader also closes memstream. The Close and Dispose in
					// finally then repeat on an already closed MemoryStream, which does nothing.
					using (StreamReader sr = new StreamReader(memstream, System.Text.Encoding.UTF8))
					{
						// The writer left the stream position at the end, so it must be rewound
						// before reading.
						memstream.Seek(0, SeekOrigin.Begin);
						result = sr.ReadToEnd();
					}
					return result;
				}

				XmlDocument resultDoc2 = new XmlDocument();
				resultDoc2.LoadXml(result);
				pos = result.IndexOf("<?xml");
				if (pos != -1)
					result = result.Substring(pos);
				// For example, method "Rate" keeps text from "<RateResponse" onward. If that tag
				// is missing, Substring gets -1 and throws into the catch.
				result = result.Substring(result.IndexOf("<" + methodSaved + "Response"));
				result = result.Trim();
 
				writer.WriteRaw(result);
				writer.WriteEndElement(); // Result
				writer.WriteEndElement(); // USPSResponse
				
				writer.Flush();
				
				using (StreamReader sr = new StreamReader(memstream, System.Text.Encoding.UTF8))
				{
					memstream.Seek(0, SeekOrigin.Begin);
					result = sr.ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				// Appends to whatever result held when the exception hit, which may already be
				// trimmed to the Error or Response fragment.
				result += "No Result: " + ex.ToString();
				return result;
			}
			finally
			{
				if (writer != null)
					writer = null;
				if (memstream != null)
				{
					memstream.Close();
					memstream.Dispose();
					memstream = null;
				}
			}
			return result;
		}
		
	
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static string GetString(XmlDocumentFragment xmlFragment, string xPath)
		{
			// Missing or empty nodes yield an empty string.
			return GetString(xmlFragment, xPath, string.Empty);
		}
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static string GetString(XmlDocumentFragment xmlFragment, string xPath, string sDefault)
		{
			string returnString = sDefault; 
			// No namespace manager is passed, so a path that uses a prefix throws an
			// XPathException here.
			XmlNode oNode = xmlFragment.SelectSingleNode(xPath);
			// A node with empty text, such as <Zip/>, returns sDefault rather than "".
			if (oNode != null && oNode.InnerText.Length > 0)
			{
				returnString = oNode.InnerText;
			}
			
			return returnString;		
		}
		
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static string GetString(XmlElement element, string xPath)
		{
			return GetString(element, xPath, string.Empty);
		}
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		
		public static string GetString(XmlElement element, string xPath, string sDefault)
		{
			string returnString = sDefault; 
			// The XPath is evaluated relative to element, so "Zip" finds a child, while a path
			// starting with "//" searches the whole owning document.
			XmlNode oNode = element.SelectSingleNode(xPath);
			if (oNode != null && oNode.InnerText.Length > 0)
			{
				returnString = oNode.InnerText;
			}
			
			return returnString;		
		}
		
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static string GetString(XmlDocument xDoc, string xPath, string sDefault, string namespacePrefix, string sNamespace)
		{

			// Only one prefix is mapped. Under XPath 1.0, elements in a default namespace must
			// still be addressed with this prefix, e.g. "//p:Zip" with namespacePrefix "p".
			XmlNamespaceManager nms = new XmlNamespaceManager(xDoc.NameTable);
			nms.AddNamespace(namespacePrefix, sNamespace);
		
			string returnString = sDefault; 
		
			XmlNode oNode = xDoc.SelectSingleNode(xPath, nms);
			if (oNode != null && oNode.InnerText.Length > 0)
			{
				returnString = oNode.InnerText;
			}
			
			return returnString;		
		}

		/// <summary>
		/// xDoc supplies only the name table for the namespace manager; the query runs relative to
		/// element.
		/// </summary>
		public static string GetString(XmlDocument xDoc, XmlElement element, string xPath, string sDefault, string namespacePrefix, string sNamespace)
		{

			XmlNamespaceManager nms = new XmlNamespaceManager(xDoc.NameTable);
			nms.AddNamespace(namespacePrefix, sNamespace);

			string returnString = sDefault;

			XmlNode oNode = element.SelectSingleNode(xPath, nms);
			if (oNode != null && oNode.InnerText.Length > 0)
			{
				returnString = oNode.InnerText;
			}

			return returnString;
		}

		/// <summary>
		/// Null or empty input is returned as is, and text without "&lt;?xml" is returned
		/// unchanged.
		/// </summary>
		public static string GetStringCleaned(string xmlString)
		{
			if (string.IsNullOrEmpty(xmlString))
				return xmlString;

			string cleanupXML = xmlString;

			if (cleanupXML.Contains("<?xml"))
			{
				int pos = cleanupXML.IndexOf("<?xml");
				if (pos != -1)
					cleanupXML = cleanupXML.Substring(pos);

				// After the cut, the declaration sits at index 0, so this IndexOf finds it and the
				// text keeps its declaration. For example, "abc<?xml version='1.0'?><A/>" becomes
				// "<?xml version='1.0'?><A/>".
				cleanupXML = cleanupXML.Substring(cleanupXML.IndexOf("<"));
			}

			return cleanupXML;
		}
		

		/// <summary>
		/// Returns the node's child markup, not its text. A node with no children gives sDefault.
		/// </summary>
		public static string GetInnerXML(XmlDocument xDoc, string xPath, string sDefault, string namespacePrefix, string sNamespace)
		{
			XmlNamespaceManager nms = new XmlNamespaceManager(xDoc.NameTable);
			nms.AddNamespace(namespacePrefix, sNamespace);
				
			string returnString = sDefault; 
				
			XmlNode oNode = xDoc.SelectSingleNode(xPath, nms);
			if (oNode != null && oNode.InnerXml.Length > 0)
			{
				returnString = oNode.InnerXml.ToString();	
			}
				
			return returnString;
		}
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static int GetInt(XmlElement element, string xPath)
		{
			return GetInt(element, xPath, 0);			
		}
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static int GetInt(XmlElement element, string xPath, int nDefault)
		{
			int returnInt = nDefault; 
			XmlNode oNode = element.SelectSingleNode(xPath);
			if (oNode != null && oNode.InnerText.Length > 0)
			{
				// Convert.ToInt32 throws FormatException for text such as "1.5" and
				// OverflowException beyond the int range. "12" gives 12.
				returnInt = Convert.ToInt32(oNode.InnerText);
			}
			
			return returnInt;
		}
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static bool GetBool(XmlElement element, string xPath)
		{
			return GetBool(element, xPath, false);			
		}
		
		// ---------------------------------------------------------------------------------------------------------------------
		// Simplify creation of each property, using overloads to limit the input of data into this procedure
		// ---------------------------------------------------------------------------------------------------------------------
		public static bool GetBool(XmlElement element, string xPath, bool bDefault)
		{
			bool returnBool = bDefault; 
			XmlNode oNode = element.SelectSingleNode(xPath);
			if (oNode != null && oNode.InnerText.Length > 0)
			{
				// Convert.ToBoolean accepts "true" or "false" in any case; "1" or "yes" throws
				// FormatException.
				returnBool = Convert.ToBoolean(oNode.InnerText);
			}
			
			return returnBool;
		}

		public static DateTime GetDateTime(XmlElement element, string xPath)
		{
			// The default is new DateTime(), i.e. DateTime.MinValue.
			return GetDateTime(element, xPath, new DateTime());			
		}		

		public static DateTime GetDateTime(XmlElement element, string xPath, DateTime dtDefault)
		{
			DateTime returnDateTime = dtDefault;
			XmlNode oNode = element.SelectSingleNode(xPath);
			if (oNode != null && oNode.InnerText.Length > 0)
			{
				// Parsed with the current culture, so the same text can give different dates or
				// fail on machines with different settings.
				returnDateTime = Convert.ToDateTime(oNode.InnerText);
			}
			
			return returnDateTime;
		}		

		/// <summary>
		/// Makes two passes: a validating reader read to the end, then a separate LoadXml that
		/// builds the returned document. Any validation error stops the first pass before a
		/// document is built.
		/// </summary>
		public static XmlDocument ReadXmlDocumentFromString(string xml, XmlSchemaSet schemaSet)
		{
			XmlDocument xDoc = null;
			StringReader strReader = null;
			XmlReader xmlReader = null;
			XmlReaderSettings xmlReaderSetting = null;
 
			try 
			{
				strReader = new StringReader(xml);
				xmlReaderSetting = new XmlReaderSettings();
				// Document conformance requires exactly one root element.
				xmlReaderSetting.ConformanceLevel = ConformanceLevel.Document;
				
				xmlReaderSetting.ValidationType = ValidationType.Schema;
				xmlReaderSetting.IgnoreComments = true;
				// Honours schema location hints and inline schemas in the input, and sends
				// warnings to ValidationCallbackOne instead of ignoring them.
				xmlReaderSetting.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
				xmlReaderSetting.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
				xmlReaderSetting.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
				xmlReaderSetting.ValidationEventHandler += new ValidationEventHandler(ValidationCallbackOne);
				// The caller's schemas are merged into the reader's set. A null schemaSet makes
				// Add throw.
				xmlReaderSetting.Schemas.Add(schemaSet);
				xmlReader = XmlReader.Create(strReader, xmlReaderSetting);
				
				while (xmlReader.Read()) ; 
 
				xDoc = new XmlDocument();
				xDoc.LoadXml(xml);
			
			}
			catch(Exception)
			{
				xDoc = null;
				// Rethrows with the original stack, so callers never get a document that failed
				// validation.
				throw;
			}
			finally
			{
				if (xmlReader != null)
				{
					xmlReader.Close();
					xmlReader = null;
				}
				if (strReader != null)
				{
					strReader.Close();
					strReader.Dispose();
					strReader = null;
				}
				xmlReaderSetting = null;
			}
			return xDoc;
		}
		
		/// <summary>
		/// Parses the text and saves only its root element, with no declaration and no indentation.
		/// Comments or processing instructions outside the root are dropped as well.
		/// </summary>
		public static string RemoveXmlDeclaration(string xml)
		{
			string loadXML = string.Empty;
			//Load the xml into an XML Document
			try
			{
				StringBuilder sb = new StringBuilder();
				System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
				settings.OmitXmlDeclaration = true;

				using (System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(sb, settings))
				{
					System.Xml.Linq.XDocument.Parse(xml).Root.Save(xw);
				}
				loadXML = sb.ToString();
			}
			catch (Exception)
			{
				// Input that fails to parse comes back unchanged instead of throwing.
				loadXML = xml;

			}
			return loadXML;
			
		}

		/// <summary>
		/// Warnings are only printed and validation continues. Any other severity throws, which
		/// ends the Read loop in ReadXmlDocumentFromString and reaches its catch.
		/// </summary>
		private static void ValidationCallbackOne(object sender, ValidationEventArgs args) 
		{
			if (args.Severity == XmlSeverityType.Warning)
				Console.WriteLine("\tWarning: Matching schema not found.  No validation occurred." + args.Message);
			else
				throw new Exception("\tValidation error: " + args.Message);
		}


	}
}
