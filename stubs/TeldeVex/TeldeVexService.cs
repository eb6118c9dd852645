// Stand-in for the TeldeVex server (IPBRESI): answers the calls of BriteNex (009) and the designer's PxyService (002) over a DataSet saved to a file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;

namespace TeldeVex
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single, UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
    public partial class TeldeVexService : IPBRESI
    {
        private readonly DataSet m_oData;
        private readonly string m_szFile;

        public TeldeVexService(string pszDataFile, string pszSeedFile)
        {
            m_szFile = pszDataFile;
            m_oData = new DataSet("TeldeVex");
            foreach (string[] t in Schema.Concat(DesignerSchema))
            {
                DataTable oTable = m_oData.Tables.Add(t[0]);
                foreach (string c in t.Skip(1)) Column(oTable, c);
            }
            string szSource = File.Exists(pszDataFile) ? pszDataFile : pszSeedFile;
            if (szSource != null && File.Exists(szSource)) m_oData.ReadXml(szSource, XmlReadMode.IgnoreSchema);
        }

        public static ServiceHost Open(string pszAddress, string pszDataFile, string pszSeedFile)
        {
            ServiceHost oHost = new ServiceHost(new TeldeVexService(pszDataFile, pszSeedFile), new Uri(pszAddress));
            oHost.AddServiceEndpoint(typeof(IPBRESI), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max }, "");
            oHost.Open();
            return oHost;
        }

        public RequestResponseBase Invoke(RequestResponseBase request)
        {
            InvokeRequest oRequest = request as InvokeRequest;
            return new InvokeResponse { MethodName = request.MethodName, Result = Call(request.MethodName, oRequest == null ? null : oRequest.ParamList), ResultType = "String" };
        }

        private string Call(string pszMethod, string pszParams)
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(pszParams))
                foreach (XElement e in XElement.Parse(pszParams).Elements("Param"))
                    p[(string)e.Attribute("Name")] = e.Value;
            string szResult = Rules(pszMethod, p) ?? Designer(pszMethod, p);
            if (szResult == null) throw new FaultException("Unknown method " + pszMethod);
            m_oData.WriteXml(m_szFile, XmlWriteMode.WriteSchema);
            return szResult;
        }

        private string Rules(string pszMethod, Dictionary<string, string> p)
        {
            DataTable oTypes = T("RuleTypes");
            DataTable oAttrs = T("AttributeTypes");
            DataTable oValues = T("AttributeValues");
            DataTable oRules = T("Rules");
            DataTable oConds = T("Conditions");
            DataTable oResults = T("Results");
            switch (pszMethod)
            {
                case "TypesRulesInterface|GetAll": return Reply(oTypes, null, "Code", "Name", "Description", "Enabled");
                case "TypesRulesInterface|GetById": return Reply(oTypes, r => Eq(r["Code"], p["TypeId"]), "Code", "Name", "Description", "Enabled");
                case "TypesRulesInterface|SearchByName": return Any(oTypes, r => Same(r["Name"], p["Name"]));
                case "TypesRulesInterface|IsInRule": return Any(oRules, r => Eq(r["Type"], p["Code"]));
                case "TypesRulesInterface|Quit": return Delete(oTypes, r => Eq(r["Code"], p["Codigo"]));
                case "TypesRulesInterface|Add":
                    return Save(oTypes, "Code", p["Codigo"], p["Name"], p["Description"], bool.Parse(p["Enabled"]));
                case "TypesAttributesInterface|GetAll": return Reply(oAttrs, null, "Code", "Name", "Description", "Type", "Enabled");
                case "TypesAttributesInterface|GetById": return Reply(oAttrs, r => Eq(r["Code"], p["Code"]), "Code", "Name", "Description", "Type", "Enabled");
                case "TypesAttributesInterface|SearchByName": return Any(oAttrs, r => Same(r["Name"], p["Name"]));
                case "TypesAttributesInterface|IsInRule": return Any(oConds, r => Eq(r["Atr"], p["Code"]));
                case "TypesAttributesInterface|GetLastID": return Last(oAttrs, "Code");
                case "TypesAttributesInterface|Quit":
                    Delete(oValues, r => Eq(r["AttrId"], p["CodigoAtributo"]));
                    return Delete(oAttrs, r => Eq(r["Code"], p["CodigoAtributo"]));
                case "TypesAttributesInterface|Add":
                    return Save(oAttrs, "Code", p["Codigo"], p["Name"], p["Description"], p["Type"], bool.Parse(p["Enabled"]));
                case "ValuesInterface|GetAllByWhere": return Reply(oValues, r => Eq(r["AttrId"], p["AttrId"]), "Code", "Value");
                case "ValuesInterface|QuitByCode": return Delete(oValues, r => Eq(r["Code"], p["CodValue"]));
                case "ValuesInterface|Add": return Save(oValues, "Code", "0", int.Parse(p["AttrId"]), p["Value"], true);
                case "ValuesInterface|Update": return Save(oValues, "Code", p["Codigo"], int.Parse(p["CodigoAttr"]), p["Value"], bool.Parse(p["Enabled"]));
                case "BusinessRulesInterface|BR_Brules_GetAll": return RulesReply(oRules, oTypes, null);
                case "BusinessRulesInterface|BR_Brules_GetAll_Enabled": return Reply(oRules, r => (bool)r["Enabled"]);
                case "BusinessRulesInterface|BR_Brules_GetById": return RulesReply(oRules, oTypes, r => Eq(r["code"], p["RuleId"]));
                case "BusinessRulesInterface|SearchByName": return Any(oRules, r => Same(r["Name"], p["Name"]));
                case "BusinessRulesInterface|BR_Brules_GetLastId": return Last(oRules, "code");
                case "BusinessRulesInterface|BR_Brules_AddNew":
                    return Save(oRules, "code", "0", p["Name"], p["StrDescrip"], int.Parse(p["StrPriority"]), int.Parse(p["IntType"]), bool.Parse(p["BEnabled"]));
                case "BusinessRulesInterface|BR_Brules_UpdateRule":
                    DataRow oRule = oRules.Select().First(r => Eq(r["code"], p["Id"]));
                    return Save(oRules, "code", p["Id"], oRule["Name"], p["StrDescrip"], int.Parse(p["StrPriority"]), int.Parse(p["IntType"]), bool.Parse(p["BEnabled"]));
                case "BusinessRulesInterface|BR_Brules_DeleteRulePreCondition":
                    return (Any(T("RuleStates"), r => Eq(r["BRuleId"], p["Id"])) == "False").ToString();
                case "BusinessRulesInterface|BR_Brules_DeleteRule":
                    Rules("BusinessRulesInterface|BR_Brules_DeleteConditions", new Dictionary<string, string> { { "RuleId", p["Id"] } });
                    return Delete(oRules, r => Eq(r["code"], p["Id"]));
                case "BusinessRulesInterface|BR_Brules_DeleteConditions":
                    HashSet<string> oCodes = new HashSet<string>(oConds.Select().Where(r => Eq(r["BRuleId"], p["RuleId"])).Select(r => (string)r["code"]));
                    Delete(oResults, r => oCodes.Contains((string)r["RuleId"]));
                    return Delete(oConds, r => Eq(r["BRuleId"], p["RuleId"]));
                case "BusinessRulesInterface|BR_Brules_GetAtrId":
                    DataRow oAttr = oAttrs.Select().FirstOrDefault(r => Same(r["Name"], p["AtrName"]));
                    return oAttr == null ? "0" : oAttr["Code"].ToString();
                case "BusinessRulesInterface|BR_Brules_SaveConditions":
                    oConds.Rows.Add(p["code"], int.Parse(p["BRuleId"]), int.Parse(p["Atr"]), p["Ope"], p["Valor"], p["Condicion"], p["Prioridad"], p["RuleSet"], int.Parse(p["Orden"]));
                    return "True";
                case "BusinessRulesInterface|BR_Brules_AddResult":
                    oResults.Rows.Add(p["RuleId"], p["Resultado"]);
                    return "True";
                case "BusinessRulesInterface|BR_Brules_GetAllConditions":
                    DataTable oList = new DataTable("Conditions");
                    foreach (string c in new[] { "AtrName", "Operator", "Value", "Condition" }) oList.Columns.Add(c);
                    foreach (DataRow r in oConds.Select("BRuleId = " + int.Parse(p["BRule"]), "Orden"))
                        oList.Rows.Add(oAttrs.Select("Code = " + r["Atr"]).Select(a => a["Name"]).FirstOrDefault(), r["Ope"], r["Valor"], r["Condicion"]);
                    return Reply(oList, null);
                case "BusinessRulesInterface|BR_Brules_GetResult":
                    HashSet<string> oRuleCodes = new HashSet<string>(oConds.Select().Where(r => Eq(r["BRuleId"], p["RuleId"])).Select(r => (string)r["code"]));
                    return Reply(oResults, r => oRuleCodes.Contains((string)r["RuleId"]), "Resultado");
                case "BusinessRulesInterface|BR_Atr_GetAll":
                    DataTable oAtrList = new DataTable("Attributes");
                    oAtrList.Columns.Add("Name");
                    oAtrList.Columns.Add("Type");
                    foreach (DataRow r in oAttrs.Select("Enabled = true", "Name"))
                        oAtrList.Rows.Add(r["Name"], (string)r["Type"] == "Numeric" ? "long" : "string");
                    return Reply(oAtrList, null);
                case "BusinessRulesInterface|BR_Atr_GetValuesByAtrName":
                    HashSet<int> oAtrIds = new HashSet<int>(oAttrs.Select().Where(r => Same(r["Name"], p["AtrName"])).Select(r => (int)r["Code"]));
                    return Reply(oValues, r => oAtrIds.Contains((int)r["AttrId"]) && (bool)r["Enabled"], "Value");
            }
            return null;
        }

        private string RulesReply(DataTable poRules, DataTable poTypes, Func<DataRow, bool> pfWhere)
        {
            DataTable oList = new DataTable("Rules");
            foreach (string c in new[] { "code:int", "Name", "Description", "Priority:int", "Type:int", "Type_Name", "Enabled:bool" }) Column(oList, c);
            foreach (DataRow r in poRules.Select("", "code"))
                if (pfWhere == null || pfWhere(r))
                    oList.Rows.Add(r["code"], r["Name"], r["Description"], r["Priority"], r["Type"], poTypes.Select("Code = " + r["Type"]).Select(t => t["Name"]).FirstOrDefault(), r["Enabled"]);
            return Reply(oList, null);
        }

        private static readonly string[][] Schema =
        {
            new[] { "RuleTypes", "Code:int", "Name", "Description", "Enabled:bool" },
            new[] { "AttributeTypes", "Code:int", "Name", "Description", "Type", "Enabled:bool" },
            new[] { "AttributeValues", "Code:int", "AttrId:int", "Value", "Enabled:bool" },
            new[] { "Rules", "code:int", "Name", "Description", "Priority:int", "Type:int", "Enabled:bool" },
            new[] { "Conditions", "code", "BRuleId:int", "Atr:int", "Ope", "Valor", "Condicion", "Prioridad", "RuleSet", "Orden:int" },
            new[] { "Results", "RuleId", "Resultado" },
            new[] { "RuleStates", "BRuleId:int", "StateId", "PngId:int", "VersionId:int" },
        };

        private DataTable T(string pszName)
        {
            return m_oData.Tables[pszName];
        }

        private static void Column(DataTable poTable, string pszColumn)
        {
            string[] a = pszColumn.Split(':');
            poTable.Columns.Add(a[0], a.Length == 1 ? typeof(string) : a[1] == "int" ? typeof(int) : a[1] == "bool" ? typeof(bool) : typeof(byte[]));
        }

        private static string Reply(DataTable poTable, Func<DataRow, bool> pfWhere, params string[] pszColumns)
        {
            DataTable oTable = poTable.Clone();
            foreach (DataRow r in poTable.Rows)
                if (pfWhere == null || pfWhere(r)) oTable.ImportRow(r);
            if (pszColumns.Length > 0)
                foreach (DataColumn c in poTable.Columns)
                    if (!pszColumns.Contains(c.ColumnName)) oTable.Columns.Remove(c.ColumnName);
            DataSet oSet = new DataSet("NewDataSet");
            oSet.Tables.Add(oTable);
            StringWriter oWriter = new StringWriter();
            oSet.WriteXml(oWriter, XmlWriteMode.WriteSchema);
            return oWriter.ToString();
        }

        private static bool Eq(object poValue, string pszValue)
        {
            return poValue.ToString() == pszValue.Trim();
        }

        private static bool Same(object poValue, string pszValue)
        {
            return string.Equals(poValue.ToString(), pszValue.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static string Any(DataTable poTable, Func<DataRow, bool> pfWhere)
        {
            return poTable.Select().Any(pfWhere).ToString();
        }

        private static string Last(DataTable poTable, string pszKey)
        {
            return poTable.Rows.Count == 0 ? "0" : poTable.Select().Max(r => (int)r[pszKey]).ToString();
        }

        private static string Delete(DataTable poTable, Func<DataRow, bool> pfWhere)
        {
            foreach (DataRow r in poTable.Select().Where(pfWhere).ToList()) poTable.Rows.Remove(r);
            return "True";
        }

        /// <summary>Inserts a row under the next key when pszKey is 0, else updates the row with that key.</summary>
        private static string Save(DataTable poTable, string pszKeyColumn, string pszKey, params object[] poValues)
        {
            int iKey = int.Parse(pszKey);
            DataRow oRow = iKey == 0 ? null : poTable.Select().FirstOrDefault(r => (int)r[pszKeyColumn] == iKey);
            if (oRow == null)
            {
                oRow = poTable.NewRow();
                oRow[pszKeyColumn] = iKey != 0 ? iKey : int.Parse(Last(poTable, pszKeyColumn)) + 1;
                poTable.Rows.Add(oRow);
            }
            for (int i = 0; i < poValues.Length; i++) oRow[i + 1] = poValues[i];
            return "True";
        }
    }
}
