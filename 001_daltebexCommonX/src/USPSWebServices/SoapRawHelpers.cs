/*
 * Sends a hand-built SOAP envelope over HTTP and returns the reply as an XmlDocument.
 * IssueRawSOAPRequest drives the flow. BuildRequest sets the method, content type, HTTP headers
 * and credentials, then writes the envelope made from BuildEnvelope, BuildSOAPHeaders and the
 * caller's body. ExecuteRequest then gets the response, and LoadResponse reads it through
 * FetchResponseString and parses it. Fixed text such as the method, content type and envelope
 * fragments comes from ResourceStringsSecondary.DecodeString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Xml;
using System.IO;

namespace daltebex.CommonX.USPSWebServices
{
    public class SoapRawHelpers
    {
        /// <summary>
        /// Any failure, including the error-body exceptions from ExecuteRequest, is rethrown as a
        /// new Exception with a decoded message and the original as InnerException. The response is
        /// closed in every case.
        /// </summary>
        public static XmlDocument IssueRawSOAPRequest(string url, string userID, string password, string request, string[] soapHeaders, string[] httpHeaders, string[] namespaces, NetworkCredential networkCredentials )
        {
            // ServicePointManager.SecurityProtocol is process-wide, so this assignment replaces
            // protocols chosen elsewhere and affects other HTTP clients in the process;
            // BuildRequest, ExecuteRequest and FetchResponseString set it again.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebResponse response = null;
            XmlDocument retValue = null;
            try
            {
                HttpWebRequest httpRequest = BuildRequest(url, userID, password, request, soapHeaders, httpHeaders, namespaces, networkCredentials);
                httpRequest.Expect = String.Empty;
                httpRequest.KeepAlive = false;
                httpRequest.UserAgent = ResourceStringsSecondary.DecodeString(1235955765, -890672952, 429362256);
                response = ExecuteRequest(httpRequest);
                retValue = LoadResponse(response);
            }
            catch (System.Exception e)
            {
                throw new System.Exception(ResourceStringsSecondary.DecodeString(900832520, -890672900, 429362280), e);
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }
            return retValue;
        }

        /// <summary>
        /// GetResponse throws WebException for HTTP error statuses. When a response came with it,
        /// its body becomes the message of a plain Exception so the server's error text reaches the
        /// caller. When none came, for example on a connection failure, the WebException propagates
        /// unchanged.
        /// </summary>
        protected static HttpWebResponse ExecuteRequest(HttpWebRequest request)
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebResponse retValue = null;
            
            //NOTE: This method *does not* catch all possible exception types from the
            //      request.GetResponse() method. Need to catch and handle any exceptions
            //      that can be generated explicitly.

            try
            {
                retValue = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException exc)
            {
                if (exc.Response == null)
                {
                    throw;
                }
                throw new System.Exception(FetchResponseString((HttpWebResponse)exc.Response));
            }
            return retValue;
        }

        /// <summary>
        /// Reads the whole body as text with StreamReader's default encoding, UTF-8 unless a byte
        /// order mark says otherwise, and closes reader and stream whether or not reading
        /// succeeded.
        /// </summary>
        public static string FetchResponseString(HttpWebResponse response)
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            Stream responseStream = null;
            StreamReader responseReader = null;
            string strResponse = null;
            try
            {
                responseStream = response.GetResponseStream();
                responseReader = new StreamReader(responseStream);
                strResponse = responseReader.ReadToEnd();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (responseReader != null)
                {
                    responseReader.Close();
                    responseReader.Dispose();
                    responseReader = null;
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                    responseStream.Dispose();
                    responseStream = null;
                }
            }
            return strResponse;
        }

        /// <summary>
        /// The reply is parsed only from the first occurrence of a decoded marker string, so any
        /// text before it is dropped. If the marker is missing, the whole raw reply is thrown as
        /// the exception message.
        /// </summary>
        protected static XmlDocument LoadResponse(HttpWebResponse response)
        {
            int start = 0;
            string repsonseString = FetchResponseString(response);
            XmlDocument returnValue = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities named in the
            // reply.
            returnValue.XmlResolver = null;
            start = repsonseString.IndexOf(ResourceStringsSecondary.DecodeString(996552502, -890672964, 429362262));
            if (start < 0)
            {
                throw new System.Exception(repsonseString);
            }
            returnValue.LoadXml(repsonseString.Substring(start));
            return returnValue;
        }

        /// <summary>
        /// The returned request already has its body written and its request stream closed.
        /// ContentLength is set from the UTF-8 byte count, not the string length, and has to be set
        /// before GetRequestStream.
        /// </summary>
        protected static HttpWebRequest BuildRequest(string url, string userID, string password, string request, string[] soapHeaders, string[] httpHeaders, string[] namespaces, NetworkCredential networkCredentials)
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebRequest returnValue = null;
            StringBuilder requestString = null;
            byte[] data = null;
            try
            {
                returnValue = (HttpWebRequest)HttpWebRequest.Create(url);
                returnValue.Method = ResourceStringsSecondary.DecodeString(1319200541, -890672668, 429362260);
                returnValue.ContentType = ResourceStringsSecondary.DecodeString(155124781, -890673152, 429362240);
                // BuildHTTPHeaders may assign ContentType, so a caller's header can replace the
                // decoded value set just above.
                if (httpHeaders != null && httpHeaders.Length > 0)
                {
                    BuildHTTPHeaders(ref returnValue, httpHeaders);
                }
                if (networkCredentials != null)
                {
                    returnValue.Credentials = networkCredentials;
                }
                // Body order is a decoded first line, the envelope opening, optional SOAP headers,
                // a decoded line, the caller's request text inserted verbatim, then two decoded
                // closing lines.
                requestString = new StringBuilder();
                requestString.AppendLine(ResourceStringsSecondary.DecodeString(948427441, -890673076, 429362192));
                requestString.Append(BuildEnvelope(namespaces));
                requestString.Append(BuildSOAPHeaders(soapHeaders));
                requestString.AppendLine(ResourceStringsSecondary.DecodeString(1008690135, -890673042, 429362242));
                requestString.Append(request);
                requestString.AppendLine(ResourceStringsSecondary.DecodeString(174792554, -890673010, 429362300));
                requestString.AppendLine(ResourceStringsSecondary.DecodeString(1478344824, -890672970, 429362292));

                data = Encoding.UTF8.GetBytes(requestString.ToString());
                returnValue.ContentLength = data.Length;
                using (Stream requestStream = returnValue.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.Length);
                    requestStream.Flush();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
            }
            return returnValue;
        }

        /// <summary>
        /// Three decoded fragments open the envelope, and each namespace string follows a decoded
        /// separator with its text used as given. A null or empty array adds nothing before the
        /// closing fragment.
        /// </summary>
        protected static string BuildEnvelope( string[] namespaces )
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ResourceStringsSecondary.DecodeString(2050743925, -890672888, 429362380));
            sb.Append(ResourceStringsSecondary.DecodeString(866851958, -890672794, 429362182));
            sb.Append(ResourceStringsSecondary.DecodeString(2081682791, -890672680, 429362218));
            if (namespaces != null && namespaces.Length > 0)
            {
                for (int i = 0; i < namespaces.Length; i++)
                {
                    sb.Append(ResourceStringsSecondary.DecodeString(226308075, -890672674, 429362270));
                    sb.Append(namespaces[i]);
                }
            }
            sb.Append(ResourceStringsSecondary.DecodeString(812976604, -890672676, 429362270));
            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise the entries are concatenated
        /// with no separator between a decoded opening line and a decoded closing line, each entry
        /// written exactly as given.
        /// </summary>
        protected static string BuildSOAPHeaders(string[] headers)
        {
            StringBuilder sb = new StringBuilder();
            if ((headers != null) && (headers.Length > 0))
            {
                sb.AppendLine(ResourceStringsSecondary.DecodeString(236757290, -890672556, 429362302));
                for (int i = 0; i < headers.Length; i++)
                {
                    sb.Append(headers[i]);
                }
                sb.AppendLine(ResourceStringsSecondary.DecodeString(1711001616, -890672520, 429362296));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each entry is split at the first decoded separator: the name is the text before it, and
        /// the value starts one character after it. Names that WebHeaderCollection does not
        /// restrict are added whole through Headers.Add. Restricted names are handled only for the
        /// three decoded names checked below, and other restricted names are dropped. An entry
        /// without the separator makes Substring throw.
        /// </summary>
        protected static void BuildHTTPHeaders(ref HttpWebRequest request, string[] headers)
        {
            string p1 = string.Empty;
            string p2 = string.Empty;
            int range1 = 0;
            int range2 = 0;
            if ((headers != null) && (headers.Length > 0))
            {
                for (int i = 0; i < headers.Length; i++)
                {
                    p1 = headers[i].Substring(0, headers[i].IndexOf(ResourceStringsSecondary.DecodeString(1180553576, -890672138, 429362270)));
                    p2 = headers[i].Substring(headers[i].IndexOf(ResourceStringsSecondary.DecodeString(396492438, -890672140, 429362270)) + 1);
                    if (WebHeaderCollection.IsRestricted(p1))
                    {
                        if (p1 == ResourceStringsSecondary.DecodeString(687820806, -890672628, 429362244))
                        {
                            request.ContentType = p2.Trim();
                        }
                        else if (p1 == ResourceStringsSecondary.DecodeString(843195673, -890672614, 429362262))
                        {
                            // For a value "bytes=0-499", range1 becomes 6 (one past '='), range2
                            // is 7, and AddRange gets 0 and 499 under the decoded unit. The value
                            // must hold '=' before '-'.
                            range1 = p2.IndexOf('=');
                            range1++;
                            range2 = p2.IndexOf('-');
                            request.AddRange(ResourceStringsSecondary.DecodeString(845442599, -890672586, 429362260), Convert.ToInt32(p2.Substring(range1, range2 - range1)), Convert.ToInt32(p2.Substring(range2 + 1, p2.Length - (range2 + 1))));
                        }
                        else if (p1 == ResourceStringsSecondary.DecodeString(1776984220, -890672594, 429362248))
                        {
                            // This decoded restricted name is skipped without being added.
                            continue;
                        }
                    }
                    else
                    {
                        request.Headers.Add(headers[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Splitting on both CR and LF with empty entries removed accepts CRLF, LF or CR line
        /// endings and ignores blank lines.
        /// </summary>
        protected static void BuildHTTPHeaders(ref HttpWebRequest request, string headers)
        {
            // One header a line, each kept whole as "name:value".
            string[] val = headers.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            BuildHTTPHeaders(ref request, val);
        }
    }
}
