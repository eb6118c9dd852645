/*
 * Builds the ParamList XML one Param element at a time and renders it on a single unformatted
 * line.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace JALREVIK.BPMSuite.DigitalGate.SiteHelper
{
    /// <summary>
    /// Named parameters of a service call, sent as &lt;ParamList&gt;&lt;Param Name="..."&gt;value&lt;/Param&gt;...&lt;/ParamList&gt;.
    /// </summary>
    public class ParamList
    {
        private readonly XElement m_oList = new XElement("ParamList");

        public void Add(string pszName, object poValue)
        {
            // Values use the invariant culture, so 1.5 is written as "1.5" under any current
            // culture; a null value gives an empty Param.
            m_oList.Add(new XElement("Param", new XAttribute("Name", pszName), Convert.ToString(poValue, CultureInfo.InvariantCulture)));
        }

        public override string ToString()
        {
            return m_oList.ToString(SaveOptions.DisableFormatting);
        }
    }
}
