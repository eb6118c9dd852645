/*
 * Calls one SOAP operation in two requests. It downloads the WSDL from the URL with "?WSDL"
 * appended and builds an envelope from the schema found there. It then POSTs the envelope to the
 * same URL and returns the text of the operation's Result element. pszServiceName is not used.
 */
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace BPMNDesignerPackages.Base
{
    /// <summary>
    /// Llama una operación de un servicio web SOAP (document/literal) tomando del WSDL el espacio de
    /// nombres y los nombres de los parámetros; devuelve el texto del resultado.
    /// </summary>
    public class WsProxy
    {
        private const string NS_WSDL = "http://schemas.xmlsoap.org/wsdl/";
        private const string NS_XSD = "http://www.w3.org/2001/XMLSchema";

        public object CallWebService(string pszUrl, string pszServiceName, string pszMethodName, object[] pArgs)
        {
            XmlDocument oWsdl = new XmlDocument();
            oWsdl.XmlResolver = null;
            using (WebClient oClient = new WebClient())
            {
                oWsdl.LoadXml(oClient.DownloadString(pszUrl + "?WSDL"));
            }
            XmlNamespaceManager oNs = new XmlNamespaceManager(oWsdl.NameTable);
            oNs.AddNamespace("wsdl", NS_WSDL);
            oNs.AddNamespace("s", NS_XSD);
            string szTargetNs = oWsdl.DocumentElement.GetAttribute("targetNamespace");
            // Parameter names are the nested elements declared under the schema element named
            // after the method, in document order; arguments pair with them by position, and
            // surplus arguments or parameters are dropped.
            XmlNodeList oParams = oWsdl.SelectNodes("//s:schema/s:element[@name='" + pszMethodName + "']//s:element", oNs);

            StringBuilder sbEnvelope = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            sbEnvelope.Append("<" + pszMethodName + " xmlns=\"" + szTargetNs + "\">");
            for (int i = 0; i < pArgs.Length && i < oParams.Count; i++)
            {
                string szName = ((XmlElement)oParams[i]).GetAttribute("name");
                // A null argument becomes an empty element; other values go through ToString and
                // have XML special characters escaped.
                sbEnvelope.Append("<" + szName + ">" + SecurityElement.Escape(pArgs[i] == null ? "" : pArgs[i].ToString()) + "</" + szName + ">");
            }
            sbEnvelope.Append("</" + pszMethodName + "></soap:Body></soap:Envelope>");

            HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(pszUrl);
            oRequest.Method = "POST";
            oRequest.ContentType = "text/xml; charset=utf-8";
            // For target namespace "urn:svc/" and method GetAll the header value is
            // "urn:svc/GetAll", quotes included, because the trailing slash is trimmed before one
            // is added.
            oRequest.Headers.Add("SOAPAction", "\"" + szTargetNs.TrimEnd('/') + "/" + pszMethodName + "\"");
            byte[] aBody = Encoding.UTF8.GetBytes(sbEnvelope.ToString());
            using (Stream oStream = oRequest.GetRequestStream())
            {
                oStream.Write(aBody, 0, aBody.Length);
            }
            XmlDocument oResponse = new XmlDocument();
            // An HTTP error status makes GetResponse throw WebException rather than return an
            // empty result.
            using (WebResponse oWebResponse = oRequest.GetResponse())
            {
                oResponse.Load(oWebResponse.GetResponseStream());
            }
            XmlNode oResult = oResponse.SelectSingleNode("//*[local-name()='" + pszMethodName + "Result']");
            // A missing Result element returns ""; in both cases the returned object is a string.
            return oResult == null ? "" : oResult.InnerText;
        }
    }
}
