/*
 * Turns each subprocess reference of a business process into a child net. The matching .pbpx file
 * is located in the open solution, loaded with its diagram into a separate store and parsed, and
 * the resulting net is appended to a shared list. Nested subprocesses found while parsing are
 * handled by recursion, with the new net as their parent and the net id carried forward by
 * reference.
 */
namespace TeldeRa.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EnvDTE;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using Jalrevik.TeldeRa;
    using Jalrevik.TeldeRa.PetriParser;

    public class BPGraphSubprocessHelper
    {
        public void RegisterSubprocess(Store pStore, BusinessProcess pBusinessProcess, List<SubProcessInfo> pSubprocessEntitiesInfo, List<Net> pNets, int pParentNetId, ref int pLastNetId, ref int pLastIndex)
        {
            DesignerModel diagramLocal = null;
            DTE dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(DTE)) as DTE;
            // A reference whose file isn't found in the solution is skipped, and pLastNetId is
            // left unchanged for it.
            foreach (var item in pSubprocessEntitiesInfo)
            {
                // The file name is Id and Name joined by a dash, so Id 4 and Name Billing give
                // 4-Billing.pbpx.
                string nameSolution = string.Format("{0}-{1}.pbpx", item.Id, item.Name);
                ProjectItem projectItem = dte.Solution.FindProjectItem(nameSolution);
                if(projectItem != null)
                {
                    string fileName = projectItem.Properties.Item("FullPath").Value.ToString();
                    string diagramFileName = string.Format("{0}.diagram", fileName);
                    // Each subprocess gets its own store, and that store is disposed when this
                    // iteration ends.
                    using (Store store = new Store(typeof(Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(Jalrevik.TeldeRa.TeldeRaDomainModel)))
                    {
                        using (Transaction transaction = store.TransactionManager.BeginTransaction("tx1"))
                        {
                            diagramLocal = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(store, fileName, diagramFileName, null, null);
                            if (diagramLocal != null && diagramLocal.Store != null)
                            {
                                string businessProcessName = diagramLocal.Name;
                                // First throws if the loaded store holds no TeldeRaDiagram.
                                TeldeRaDiagram diagramCurrent = diagramLocal.Store.ElementDirectory.FindElements<TeldeRaDiagram>(false).First();
                                JalrevikBPGraphParser bpH = new JalrevikBPGraphParser(diagramLocal.Store, diagramCurrent, pBusinessProcess);
                                // The net id follows from the subprocess id, so Id 4 gives net 5,
                                // and the value stays in pLastNetId for the caller.
                                pLastNetId = item.Id + 1;
                                Net netBPChild = bpH.CreateNet(businessProcessName, pLastNetId, pParentNetId);
                                // Entities are read between the subprocess's previous and next
                                // entity ids, with numbering starting from pLastIndex.
                                netBPChild.Entities = bpH.GetEntities(item.PreviousIdEntity, item.NextIdEntity, pLastIndex);
                                netBPChild.LastEntityId = bpH.LastIndexIdentity;
                                // Parse throws if the parser's last index does not fit in an int.
                                int lastEntityIndex = int.Parse(netBPChild.LastEntityId.ToString());
                                pNets.Add(netBPChild);
                                if (bpH.listSubprocessInfo.Count > 0)
                                {
                                    // The children take this net as their parent. Only the local
                                    // lastEntityIndex is passed by ref, so the nested call does
                                    // not advance the caller's pLastIndex.
                                    RegisterSubprocess(diagramLocal.Store, pBusinessProcess, bpH.listSubprocessInfo, pNets, pLastNetId, ref pLastNetId, ref lastEntityIndex);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds one subprocess reference found while parsing. Id and Name locate its file, and
    /// PreviousIdEntity and NextIdEntity bound the entities read for it.
    /// </summary>
    public class SubProcessInfo
    {
        public Guid IdSubprocess { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public long PreviousIdEntity { get; set; }
        public long NextIdEntity { get; set; }
        public long PreviousIdActPetri { get; set; }
        public long NextIdActPetri { get; set; }
    }
}
