// Stand-in for the TeldeVex server: the BPDSynchronization calls of the designer's PxyService (002).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Elrevio.LorneZa.Helpers.Compression;

namespace TeldeVex
{
    public partial class TeldeVexService
    {
        private static readonly string[][] DesignerSchema =
        {
            new[] { "Users", "UsrId", "UsrPwd", "FirstName", "LastName", "Gender", "EMail" },
            new[] { "UserRights", "UsrId", "ItemId", "Value" },
            new[] { "Organizations", "OrgId:int", "UOId:int", "OrgDescription" },
            new[] { "ConnectorFunctions", "Id:int", "Description", "TypeId", "Category", "Version", "Remarks", "TipoVertical", "Definition" },
            new[] { "Processes", "PngId:int", "VersionId:int", "PngDescription", "PngDefinition", "ServerId", "Active:int", "UsrId", "LastUpdate" },
            new[] { "BPMNFiles", "PngId:int", "VersionId:int", "NetId", "ParentNetId", "LevelNet:int", "ProcessName", "Pbpx", "PbpxDiag", "StartLinks" },
        };

        public BusinessProcessBPMNAddResponse BusinessProcessBPMNAdd(BusinessProcessBPMNAddRequest request)
        {
            DataTable oFiles = T("BPMNFiles");
            Delete(oFiles, r => (int)r["PngId"] == request.PngId && (int)r["VersionId"] == request.VersionId);
            foreach (BusinessProcessBPMNDefinition d in request.SubProcesses ?? new List<BusinessProcessBPMNDefinition>())
                oFiles.Rows.Add(request.PngId, request.VersionId, d.NetId, d.ParentNetId, d.LevelNet, d.ProcessName, d.PbpxDefinition, d.PbpxDefinitionDiag, d.StartLinks);
            m_oData.WriteXml(m_szFile, XmlWriteMode.WriteSchema);
            return new BusinessProcessBPMNAddResponse { MethodName = request.MethodName };
        }

        private string Designer(string pszMethod, Dictionary<string, string> p)
        {
            DataTable oProcesses = T("Processes");
            Func<DataRow, bool> fVersion = r => p.ContainsKey("VersionId") && Eq(r["PngId"], p["PngId"]) && Eq(r["VersionId"], p["VersionId"]);
            switch (pszMethod)
            {
                case "BPDSynchronization|Connect":
                    DataRow oUser = T("Users").Select().FirstOrDefault(r => Same(r["UsrId"], p["UsrId"]) && (string)r["UsrPwd"] == p["UsrPwd"]);
                    if (oUser == null) return "Error: unknown user or wrong password";
                    return new XElement("UsrProperties", new[] { "UsrId", "FirstName", "LastName", "Gender", "EMail" }.Select(c => new XElement(c, oUser[c]))).ToString();
                case "BPDSynchronization|BusinessRulesRightGetOne":
                    DataRow oRight = T("UserRights").Select().FirstOrDefault(r => Same(r["UsrId"], p["UsrId"]) && (string)r["ItemId"] == p["ItemId"]);
                    return oRight == null ? p["DefaultValue"] : (string)oRight["Value"];
                case "BPDSynchronization|OrganizationsGetAll":
                    return new XElement("Organizations", T("Organizations").Select("", "OrgId, UOId").Select(r =>
                        new XElement("Organization", new XElement("OrgId", r["OrgId"]), new XElement("UOId", r["UOId"]), new XElement("OrgDescription", r["OrgDescription"])))).ToString();
                case "BPDSynchronization|ConnectorsFunctionsGetAll":
                    DataTable oFunctions = T("ConnectorFunctions").Copy();
                    oFunctions.TableName = "Properties";
                    return Reply(oFunctions, null, "Id", "Description", "TypeId", "Category", "Version", "Remarks", "TipoVertical");
                case "BPDSynchronization|ConnectorsGetOneNode":
                    DataTable oNode = new DataTable("Function");
                    foreach (string c in new[] { "Id:int", "Description", "TypeId", "Category", "Version", "Definition:bytes" }) Column(oNode, c);
                    foreach (DataRow r in T("ConnectorFunctions").Select("Id = " + int.Parse(p["FncId"])))
                        oNode.Rows.Add(r["Id"], r["Description"], r["TypeId"], r["Category"], r["Version"], Encoding.Unicode.GetBytes((string)r["Definition"]));
                    return Reply(oNode, null);
                case "BPDSynchronization|BusinessProcessGetNewPngId":
                    return (int.Parse(Last(oProcesses, "PngId")) + 1).ToString();
                case "BPDSynchronization|BusinessProcessGetNewVersionId":
                    return (oProcesses.Select().Where(r => Eq(r["PngId"], p["PngId"])).Select(r => (int)r["VersionId"]).DefaultIfEmpty(0).Max() + 1).ToString();
                case "BPDSynchronization|BusinessProcessAdd":
                case "BPDSynchronization|BusinessProcessUpdate":
                    Delete(T("RuleStates"), fVersion); // the sync sends the version's rule states again after it
                    DataRow oVersion = oProcesses.Select().FirstOrDefault(fVersion) ?? oProcesses.Rows.Add(int.Parse(p["PngId"]), int.Parse(p["VersionId"]));
                    oVersion["PngDescription"] = p["PngDescription"];
                    oVersion["PngDefinition"] = p["PngDefinition"];
                    oVersion["ServerId"] = p["ServerId"];
                    oVersion["UsrId"] = p["UsrId"];
                    oVersion["LastUpdate"] = DateTime.Now.ToOADate().ToString(CultureInfo.InvariantCulture);
                    SetActive(oProcesses, oVersion, p["VersionActive"]);
                    return "True";
                case "BPDSynchronization|BusinessProcessSetActive":
                    SetActive(oProcesses, oProcesses.Select().First(fVersion), p["VersionActive"]);
                    return "True";
                case "BPDSynchronization|BusinessProcessDel":
                    Delete(T("BPMNFiles"), fVersion);
                    Delete(T("RuleStates"), fVersion);
                    return Delete(oProcesses, fVersion);
                case "BPDSynchronization|BusinessProcessGetOneAllVersions":
                    return ProcessesXml(r => Eq(r["PngId"], p["PngId"])).ToString();
                case "BPDSynchronization|BusinessProcessGetAll":
                    return CompressionHelper.Compress(ProcessesXml(r => true).ToString());
                case "BPDSynchronization|BusinessProcessGetAllWithStartLink":
                    return ProcessesXml(r => T("BPMNFiles").Select().Any(f => (int)f["PngId"] == (int)r["PngId"] && (int)f["VersionId"] == (int)r["VersionId"] && !string.IsNullOrEmpty(f["StartLinks"] as string))).ToString();
                case "BPDSynchronization|BusinessProcessGetStartLinkByPngId":
                    return string.Concat(T("BPMNFiles").Select().Where(fVersion).Select(r => r["StartLinks"] as string));
                case "BPDSynchronization|BusinessProcessBPMNGetOne":
                    DataTable oBpmn = new DataTable("BPMN");
                    foreach (string c in new[] { "Pbpx:bytes", "PbpxDiag:bytes", "LevelNet:int", "ProcessName", "NetId", "ParentNetId" }) Column(oBpmn, c);
                    foreach (DataRow r in T("BPMNFiles").Select("", "LevelNet").Where(fVersion))
                        oBpmn.Rows.Add(Encoding.Unicode.GetBytes((string)r["Pbpx"]), Encoding.Unicode.GetBytes((string)r["PbpxDiag"]), r["LevelNet"], r["ProcessName"], r["NetId"], r["ParentNetId"]);
                    return Reply(oBpmn, null);
                case "BPDSynchronization|BusinessRulesStateAdd":
                    T("RuleStates").Rows.Add(int.Parse(p["BrId"]), p["SstId"], int.Parse(p["PngId"]), int.Parse(p["VersionId"]));
                    return "True";
            }
            return null;
        }

        private static void SetActive(DataTable poProcesses, DataRow poVersion, string pszActive)
        {
            bool bActive = pszActive == "1" || pszActive.Equals("True", StringComparison.OrdinalIgnoreCase);
            if (bActive)
                foreach (DataRow r in poProcesses.Select("PngId = " + poVersion["PngId"])) r["Active"] = 0;
            poVersion["Active"] = bActive ? 1 : 0;
        }

        /// <summary>Processes/Process/{PngId, Versions/Version/{VersionId, Active, Description, LastUpdate, UsrProperties, Organizations}}, read from each version's definition.</summary>
        private XElement ProcessesXml(Func<DataRow, bool> pfWhere)
        {
            DataRow[] oRows = T("Processes").Select("", "PngId, VersionId").Where(pfWhere).ToArray();
            return new XElement("Processes", oRows.GroupBy(r => (int)r["PngId"]).Select(g => new XElement("Process", new XElement("PngId", g.Key),
                new XElement("Versions", g.Select(r =>
                {
                    XElement oProperties = XElement.Parse(CompressionHelper.Decompress((string)r["PngDefinition"])).Descendants("BusinessProcess").Elements("Properties").FirstOrDefault() ?? new XElement("Properties");
                    string[] arrUpdate = ((string)r["LastUpdate"] + ".0").Split('.'); // the OADate's digits before and after its separator, as the designer writes them
                    DataRow oUser = T("Users").Select().FirstOrDefault(u => Same(u["UsrId"], r["UsrId"] as string ?? ""));
                    XElement oServer = oProperties.Descendants("Server").FirstOrDefault(s => (string)s.Element("ServerId") == r["ServerId"] as string) ?? oProperties.Descendants("Server").FirstOrDefault();
                    return new XElement("Version", new XElement("VersionId", r["VersionId"]), new XElement("Active", r["Active"]),
                        new XElement("Description", oProperties.Element("Description") != null ? oProperties.Element("Description").Elements() : null),
                        new XElement("LastUpdate", new XElement("DateValue", arrUpdate[0]), new XElement("TimeValue", arrUpdate[1])),
                        new XElement("UsrProperties", new XElement("FirstName", oUser == null ? "" : oUser["FirstName"]), new XElement("LastName", oUser == null ? "" : oUser["LastName"])),
                        oServer != null && oServer.Element("Organizations") != null ? oServer.Element("Organizations") : new XElement("Organizations"));
                })))));
        }
    }
}
