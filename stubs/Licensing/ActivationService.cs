// Stand-in for the product activation web service: serves its WSDL and refuses every JalrevikActivation request.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using JALREVIKDataEncode60;

namespace Licensing
{
    static class ActivationService
    {
        private const string NS = "http://tempuri.org/";
        private static readonly string[] Parameters = { "strSerial", "strBinFile", "strAction", "intEncrypted", "strUser", "strpwd", "strproduct" };

        static void Main(string[] args)
        {
            XmlDocument oSettings = new XmlDocument();
            oSettings.Load(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BPSettings60.xml"));
            Uri oUrl = new Uri(oSettings.SelectSingleNode("//WebServiceActivation/SOAPUrl").InnerText);
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add(oUrl.GetLeftPart(UriPartial.Authority) + "/");
            oListener.Start();
            Console.WriteLine("Activation service (always refuses) on " + oUrl);
            while (true)
            {
                HttpListenerContext oContext = oListener.GetContext();
                try
                {
                    Answer(oContext);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                oContext.Response.Close();
            }
        }

        private static void Answer(HttpListenerContext poContext)
        {
            string szBody;
            int iStatus = 200;
            if (poContext.Request.HttpMethod == "GET")
                szBody = Wsdl();
            else
            {
                XmlDocument oRequest = new XmlDocument();
                oRequest.XmlResolver = null;
                oRequest.Load(poContext.Request.InputStream);
                XmlNode oCall = oRequest.SelectSingleNode("//*[local-name()='JalrevikActivation']");
                if (oCall == null)
                {
                    iStatus = 500;
                    szBody = Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown operation</faultstring></soap:Fault>");
                }
                else
                    szBody = Envelope("<JalrevikActivationResponse xmlns=\"" + NS + "\"><JalrevikActivationResult>" + new Encode().Encrypt(Refusal(oCall)) + "</JalrevikActivationResult></JalrevikActivationResponse>");
            }
            byte[] aBody = Encoding.UTF8.GetBytes(szBody);
            poContext.Response.StatusCode = iStatus;
            poContext.Response.ContentType = "text/xml; charset=utf-8";
            poContext.Response.OutputStream.Write(aBody, 0, aBody.Length);
        }

        private static string Refusal(XmlNode poCall)
        {
            XmlNode oAction = poCall.SelectSingleNode("*[local-name()='strAction']");
            XmlNode oProduct = poCall.SelectSingleNode("*[local-name()='strproduct']");
            string szWhat = SecurityElement.Escape((oAction == null ? "" : oAction.InnerText) + " " + (oProduct == null ? "" : oProduct.InnerText));
            return "<ErrorData><ErrorNumber>1</ErrorNumber>"
                + "<ErrorDescriptionSpanish>El servidor de licencias no acepta la solicitud: " + szWhat + "</ErrorDescriptionSpanish>"
                + "<ErrorDescriptionEnglish>The licence server does not accept the request: " + szWhat + "</ErrorDescriptionEnglish>"
                + "<ErrorSource>JalrevikActivation</ErrorSource></ErrorData>";
        }

        private static string Envelope(string pszContent)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + pszContent + "</soap:Body></soap:Envelope>";
        }

        private static string Wsdl()
        {
            StringBuilder sbParams = new StringBuilder();
            foreach (string szName in Parameters)
                sbParams.Append("<s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"" + szName + "\" type=\"s:" + (szName == "intEncrypted" ? "short" : "string") + "\" />");
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:s=\"http://www.w3.org/2001/XMLSchema\" targetNamespace=\"" + NS + "\">"
                + "<wsdl:types><s:schema elementFormDefault=\"qualified\" targetNamespace=\"" + NS + "\">"
                + "<s:element name=\"JalrevikActivation\"><s:complexType><s:sequence>" + sbParams + "</s:sequence></s:complexType></s:element>"
                + "<s:element name=\"JalrevikActivationResponse\"><s:complexType><s:sequence><s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"JalrevikActivationResult\" type=\"s:string\" /></s:sequence></s:complexType></s:element>"
                + "</s:schema></wsdl:types></wsdl:definitions>";
        }
    }
}
