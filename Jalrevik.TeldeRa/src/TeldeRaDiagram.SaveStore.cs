/*
 * Builds, at save time, the engine definition of the process held in the diagram's DesignerModel.
 * SaveStore runs as a Save and Menu validation. It first refreshes the model in one transaction:
 * profiles and attributes come from the designer service, and SetNextAndPreviousIds writes each
 * element's links through GetLinkId, AddLinkId and JoinLinkId. It then marks conditions from every
 * start. In a second transaction it builds the BusinessProcess and the graph nets, serializes them
 * and merges them with the old scheme through KeepSchemeSections. It stores the result together
 * with the start links and the GetBusinessRuleStates string, so later steps depend on the NextId
 * values written first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Jalrevik.TeldeRa.PetriParser;
using BPMNDesignerPackages.Service;
using TeldeRa.Parser;

namespace Jalrevik.TeldeRa
{
    public partial class TeldeRaDiagram
    {
        /// <summary>
        /// Writes in each element the links it starts (NextId) and ends (PreviousId), as
        /// "Kind|IdActPetri|Guid|LinkIdSttPetri|IdSttPetri|IdActPetri" entries joined by '^'
        /// (the graph parser reads a condition's id from the last field). A link without its
        /// Petri state id gets the next one, as ClearRelationshiop does for the elements. The input
        /// and output entities, which ClearRelationshiop leaves, are cleared first, so that only
        /// the links that exist are kept.
        /// </summary>
        private void SetNextAndPreviousIds()
        {
            foreach (DesignerBPMNElement oEntity in this.Store.ElementDirectory.FindElements<InputEntity>().Concat<DesignerBPMNElement>(this.Store.ElementDirectory.FindElements<OutputEntity>()))
                oEntity.NextId = oEntity.PreviousId = "";
            // Passing true includes derived relationship classes, so every link instance in the
            // store is visited.
            foreach (ElementLink oLink in this.Store.ElementDirectory.FindElements<ElementLink>(true))
            {
                ModelElement oSource = DomainRoleInfo.GetSourceRolePlayer(oLink);
                ModelElement oTarget = DomainRoleInfo.GetTargetRolePlayer(oLink);
                // Embedding links and links that touch shapes are skipped, so only reference
                // relationships between model elements become entries.
                if (oLink.GetDomainRelationship().IsEmbedding || oSource is PresentationElement || oTarget is PresentationElement)
                    continue;
                // The property is looked up by name, base classes included; a link class without
                // it gets null here and the link id "0" below.
                DomainPropertyInfo oIdSttPetri = oLink.GetDomainClass().FindDomainProperty("IdSttPetri", true);
                // A zero IdSttPetri counts as unassigned, so the link is given a number before its
                // id is written into both ends.
                if (oIdSttPetri != null && (int)oIdSttPetri.GetValue(oLink) == 0)
                    oIdSttPetri.SetValue(oLink, DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ModelElement));
                string szLinkId = oIdSttPetri != null ? oIdSttPetri.GetValue(oLink).ToString() : "0";
                // Both ends share the same link id: for a link 9 from A to B, A's NextId gains B's
                // entry with 9 and B's PreviousId gains A's entry with 9.
                AddLinkId(oSource, true, GetLinkId(oTarget, szLinkId));
                AddLinkId(oTarget, false, GetLinkId(oSource, szLinkId));
            }
        }

        /// <summary>
        /// Builds one entry describing the element at the far end of a link; any type other than
        /// DesignerBPMNElement or EndEvent contributes 0 for both Petri ids.
        /// </summary>
        private static string GetLinkId(ModelElement pElement, string pszLinkId)
        {
            int iIdActPetri = pElement is DesignerBPMNElement ? ((DesignerBPMNElement)pElement).IdActPetri : pElement is EndEvent ? ((EndEvent)pElement).IdActPetri : 0;
            int iIdSttPetri = pElement is DesignerBPMNElement ? ((DesignerBPMNElement)pElement).IdSttPetri : pElement is EndEvent ? ((EndEvent)pElement).IdSttPetri : 0;
            // IdActPetri fills both the second and the last field; for class X with IdActPetri 5,
            // IdSttPetri 7 and link id 9 this gives "X|5|<Id>|9|7|5".
            return string.Join("|", pElement.GetType().Name, iIdActPetri, pElement.Id, pszLinkId, iIdSttPetri, iIdActPetri);
        }

        /// <summary>
        /// Elements that are neither a DesignerBPMNElement nor an EndEvent get no entry, and the
        /// call does nothing for them.
        /// </summary>
        private static void AddLinkId(ModelElement pElement, bool pbNext, string pszLinkId)
        {
            DesignerBPMNElement oElement = pElement as DesignerBPMNElement;
            EndEvent oEndEvent = pElement as EndEvent;
            if (oElement != null && pbNext)
                oElement.NextId = JoinLinkId(oElement.NextId, pszLinkId);
            else if (oElement != null)
                oElement.PreviousId = JoinLinkId(oElement.PreviousId, pszLinkId);
            else if (oEndEvent != null && pbNext)
                oEndEvent.NextId = JoinLinkId(oEndEvent.NextId, pszLinkId);
            else if (oEndEvent != null)
                oEndEvent.PreviousId = JoinLinkId(oEndEvent.PreviousId, pszLinkId);
        }

        /// <summary>
        /// Appends an entry to a '^' list only when no exact duplicate exists: "a^b" plus "b" stays
        /// "a^b", plus "c" gives "a^b^c"; an empty or null list starts with the entry alone.
        /// </summary>
        private static string JoinLinkId(string pszLinkIds, string pszLinkId)
        {
            if (string.IsNullOrEmpty(pszLinkIds))
                return pszLinkId;
            return pszLinkIds.Split('^').Contains(pszLinkId) ? pszLinkIds : pszLinkIds + "^" + pszLinkId;
        }

        /// <summary>
        /// The business rules set on the activities' rule events, as "BrlId^SttId|" entries (read
        /// by frmSync): the rule's Id from the event's dispatcher and the activity's Petri state.
        /// </summary>
        private string GetBusinessRuleStates()
        {
            // Every entry ends with '|', so a non-empty result has a trailing separator; with
            // rules R1 and R2 on an activity whose IdSttPetri is 4 the result is "R1^4|R2^4|".
            string szStates = string.Empty;
            foreach (EventIntermediateRULE oEvent in this.Store.ElementDirectory.FindElements<EventIntermediateRULE>())
            {
                // Events not attached to an activity, or without a definition, add nothing.
                if (oEvent.Activities == null || string.IsNullOrEmpty(oEvent.EventDefinition))
                    continue;
                // Only an Id that directly follows the opening BusinessRule tag matches, and its
                // text is captured up to the next '<'.
                foreach (System.Text.RegularExpressions.Match oRule in System.Text.RegularExpressions.Regex.Matches(oEvent.EventDefinition, "<BusinessRule><Id>([^<]+)</Id>"))
                    szStates += oRule.Groups[1].Value + "^" + oEvent.Activities.IdSttPetri + "|";
            }
            return szStates;
        }

        /// <summary>
        /// The sections of the previous definition that the parser does not build (the Synchronize
        /// servers of the process Properties, ReportsFilter, Panels ...) are kept in the new one.
        /// </summary>
        private static string KeepSchemeSections(string pszOldScheme, string pszNewScheme)
        {
            // A malformed old or new scheme makes LoadXml throw; SaveStore catches this and logs
            // it as a save error.
            XmlDocument oOldScheme = new XmlDocument();
            oOldScheme.LoadXml(pszOldScheme);
            XmlDocument oNewScheme = new XmlDocument();
            oNewScheme.LoadXml(pszNewScheme);
            XmlNode oOldSynchronize = oOldScheme.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize");
            XmlNode oNewSynchronize = oNewScheme.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Synchronize");
            // The old Synchronize node replaces the new one only when both exist, so the servers
            // kept in the previous definition win over the ones SaveStore writes from ServersInfo.
            if (oOldSynchronize != null && oNewSynchronize != null)
                oNewSynchronize.ParentNode.ReplaceChild(oNewScheme.ImportNode(oOldSynchronize, true), oNewSynchronize);
            // Top-level sections of the old definition are copied only when the new one has no
            // child of that name; sections present in both keep the new content.
            foreach (XmlNode oSection in oOldScheme.SelectNodes("/BPDefinition/*"))
            {
                if (oNewScheme.DocumentElement.SelectSingleNode(oSection.Name) == null)
                    oNewScheme.DocumentElement.AppendChild(oNewScheme.ImportNode(oSection, true));
            }
            return oNewScheme.OuterXml;
        }

        /// <summary>
        /// On save (and when asked from a menu) refreshes the model from the designer (ids, profiles,
        /// attributes, NextId/PreviousId links, AndGuid/InsideCondition marks from each start) and
        /// builds the engine definition of the process: the Petri activities, states and
        /// subprocesses, profiles, attributes and the graph net, written to the model's PBPScheme;
        /// the start links go to StartLinksSubPro and the business rule states to BRulesStates.
        /// A model marked SaveWithOutParser is saved as it is.
        /// </summary>
        [ValidationMethod(ValidationCategories.Save | ValidationCategories.Menu)]
        internal void SaveStore(ValidationContext context)
        {
            DesignerModel oModel = this.ModelElement as DesignerModel;
            if (oModel == null || oModel.SaveWithOutParser)
                return;

            // Runs before the link pass and outside the transaction opened below.
            ClearRelationshiop();
            using (Transaction oTransaction = this.Store.TransactionManager.BeginTransaction("SaveStore relations"))
            {
                ISrvDesigner oSrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                // Profiles and attributes must be refreshed here because PetriProfiles and
                // PetriAttributes read these same model strings later in the save.
                oModel.Participants = oSrvDesigner.GetAllProfilesFormated();
                oModel.Attributes = oSrvDesigner.GetAllAttributesFormated();
                SetNextAndPreviousIds();
                oTransaction.Commit();
            }
            // The field is reset to an empty array before the pass over the starts.
            m_szElementsModif = new string[0];
            // Start events and input entities are both walked from their NextId, which
            // SetNextAndPreviousIds has just rewritten; elements with no outgoing link are
            // skipped.
            foreach (ModelElement oStart in this.Store.ElementDirectory.FindElements<StartEvent>().Cast<ModelElement>().Concat(this.Store.ElementDirectory.FindElements<InputEntity>()))
            {
                DesignerBPMNElement oStartElement = (DesignerBPMNElement)oStart;
                if (!string.IsNullOrEmpty(oStartElement.NextId))
                    ModificarPropiedadesCondicion(oStartElement.NextId, "0", "");
            }

            // If any step throws, the transaction is never committed, so PBPScheme and the other
            // model values keep their previous content.
            using (Transaction oTransaction = this.Store.TransactionManager.BeginTransaction("SaveStore"))
            {
                try
                {
                    BusinessProcess oBusinessProcess = new BusinessProcess();
                    oBusinessProcess.Activities = new BusinessProcessActivities();
                    oBusinessProcess.Activities.Activity = PetriActivities.GetActivitiesNodesFromDSL(this.Store);
                    oBusinessProcess.States = new BusinessProcessStates();
                    // Empty arrays are set before the helpers receive the process by ref, so they
                    // start from non-null collections.
                    oBusinessProcess.States.State = new State[0];
                    oBusinessProcess.SubProcesses = new BusinessProcessSubProcesses();
                    oBusinessProcess.SubProcesses.SubProcess = new SubProcess[0];

                    // States already placed on the process by the call are put first, followed by
                    // the states it returns.
                    List<State> lstStates = PectriSubProcessStates.GetSubprocessStatesNodesFromORDSL(this.Store, ref oBusinessProcess).ToList();
                    if (oBusinessProcess.States.State != null)
                        lstStates.InsertRange(0, oBusinessProcess.States.State);
                    oBusinessProcess.States.State = lstStates.ToArray();

                    PectriSubProcessStates.GetSubprocessStatesNodesFromANDDSL(this.Store, ref oBusinessProcess, DesignerBPMNElement.GetIdLastElementWithOutSaveinModel(oModel));
                    string strStartLinkInfo;
                    PectriSubProcessStates.GetSubprocessSatesNodesFromDSLByRelation(this.Store, ref oBusinessProcess, out strStartLinkInfo);
                    int iLastIdElement;
                    PetriActivities.GetActivityNodeByConditionRelation(this.Store, ref oBusinessProcess, DesignerBPMNElement.GetIdLastElement(oModel), out iLastIdElement);
                    PectriSubProcessStates.AddActivitiesStateInSubProcessAND(this.Store, ref oBusinessProcess);
                    if (this.Store.ElementDirectory.FindElements<Subprocess>().Count > 0)
                    {
                        // Drawing each sub-process (PoolSwin's paint) would take the server node frmSync left for this process.
                        BPMNDesignerPackages.ServersExplorer.WinServersExplorer oServers = (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)((EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE))).Windows.Item(global::TeldeRa.Properties.Resource.zServerExplorer).Object;
                        // The servers node is read before the sub-process pass and written back
                        // after it, undoing the change the existing comment describes.
                        string szNodeServers = oServers.GetNodeServers;
                        PetriSubProcessElement.GetElementsFromSubprocessElement(this.Store, ref oBusinessProcess);
                        oServers.GetNodeServers = szNodeServers;
                    }
                    PetriSubProcessElement.FixSubProcess(ref oBusinessProcess);

                    oBusinessProcess.Profiles = new BusinessProcessProfiles();
                    oBusinessProcess.Profiles.Profile = PetriProfiles.GetPetriProfilesFromDSL(oModel.Participants, ref oBusinessProcess);
                    oBusinessProcess.Attributes = new BusinessProcessAttributes();
                    oBusinessProcess.Attributes.Attribute = PetriAttributes.GetPetriAttributesFromDSL(oModel.Attributes, ref oBusinessProcess);
                    oBusinessProcess.Properties = new BusinessProcessProperties();
                    oBusinessProcess.Properties.Author = "Jalrevik Designer 6.0 SAVIA";
                    oBusinessProcess.Properties.Comments = "Business Process";
                    oBusinessProcess.Properties.Synchronize = new XmlDocument().CreateDocumentFragment();
                    // A null ServersInfo gives an empty Synchronize fragment, which
                    // KeepSchemeSections may later replace with the old one.
                    oBusinessProcess.Properties.Synchronize.InnerXml = oModel.ServersInfo ?? string.Empty;
                    oBusinessProcess.Properties.Description = PectriCommon.GetDescriptionNode(null, oModel.Name);

                    BPDefinition oDefinition = new BPDefinition();
                    oDefinition.JalrevikBPEngine = new BPDefinitionJalrevikBPEngine();
                    oDefinition.JalrevikBPEngine.BusinessProcess = oBusinessProcess;
                    // The parser reads the fully built BusinessProcess, so the net must be created
                    // only after every Petri step above.
                    JalrevikBPGraphParser oGraphParser = new JalrevikBPGraphParser(this.Store, this, oBusinessProcess);
                    oDefinition.JalrevikBPGraph = new JalrevikBPGraph();
                    oDefinition.JalrevikBPGraph.Nets = new JalrevikBPGraphNets();
                    // The main process is net 1; iLastNetId and iLastIndex start from it and the
                    // parser's last identity, and the helper advances both by ref as it numbers
                    // the sub-process nets.
                    Net oNet = oGraphParser.CreateNet(oModel.Name, 1);
                    // BPGraphSubprocessHelper passes a sub-process the parent's entities before and after it; saved on its own it
                    // has none (0, as SubProcessInfo keeps a side without a neighbour).
                    oNet.Entities = oGraphParser.GetEntities(0, 0, null);
                    oNet.LastEntityId = oGraphParser.LastIndexIdentity;
                    List<Net> lstNets = new List<Net> { oNet };
                    int iLastNetId = 1;
                    int iLastIndex = oGraphParser.LastIndexIdentity;
                    if (oGraphParser.listSubprocessInfo.Count > 0)
                        new BPGraphSubprocessHelper().RegisterSubprocess(this.Store, oBusinessProcess, oGraphParser.listSubprocessInfo, lstNets, 1, ref iLastNetId, ref iLastIndex);
                    oDefinition.JalrevikBPGraph.Nets.Net = lstNets.ToArray();
                    oDefinition.JalrevikBPGraph.LastNetId = iLastNetId;

                    string strScheme = PectriCommon.SerializeToXMLString(oDefinition);
                    // Plain string replacement removes every occurrence of each unwanted fragment
                    // anywhere in the serialized text.
                    foreach (string strUnwanted in PectriCommon.GetUnwantedTagsAndAttributes())
                        strScheme = strScheme.Replace(strUnwanted, string.Empty);

                    // On the first save there is no previous scheme, so nothing is merged.
                    if (!string.IsNullOrEmpty(oModel.PBPScheme))
                        strScheme = KeepSchemeSections(oModel.PBPScheme, strScheme);

                    oModel.PBPScheme = strScheme;
                    oModel.StartLinksSubPro = strStartLinkInfo;
                    oModel.BRulesStates = GetBusinessRuleStates();
                    // HasStartLink is true exactly when the relation pass produced start link
                    // text.
                    oModel.HasStartLink = !string.IsNullOrEmpty(strStartLinkInfo);
                    oTransaction.Commit();
                }
                catch (Exception ex)
                {
                    // The error is logged against the model and not rethrown, so it is reported
                    // through the validation results.
                    context.LogError(ex.Message, "SaveStore", oModel);
                }
            }
        }
    }
}
