/*
 * Tests how saving a process turns the modeling store into the XML that PBPScheme and BRulesStates
 * on the root DesignerModel hold. The host-based tests open a copied process and change it inside
 * store transactions. They then run Save-category validation or save through the document table,
 * and compare the ids and node counts in the generated scheme with the store's elements. The
 * remaining tests call PectriSubProcessStates directly on BusinessProcess objects built by Process
 * and InputTo, then check which conditions, pre-states and sub-process ids those calls add.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Jalrevik.TeldeRa;
using Jalrevik.TeldeRa.PetriParser;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Xunit;

namespace BPMNDesigner.Tests.Designer
{
    /// <summary>
    /// xUnit runs test classes that share the "Designer" collection one after another, never in
    /// parallel, so two DesignerHost instances from these classes never run at once.
    /// </summary>
    [Collection("Designer")]
    public class SaveStoreTests
    {
        /// <summary>
        /// Covers three things in order: a rule event's business-rule id reaching BRulesStates, the
        /// main process's engine and graph sections, and a sub-process whose single activity is
        /// replaced and then saved again.
        /// </summary>
        [Fact]
        public void SavingTheProcessWritesTheEngineDefinitionIntoPBPScheme()
        {
            using (DesignerHost host = new DesignerHost())
            {
                // The returned path is reused twice: with a .pbdproj extension for the project,
                // and as the folder that holds Sub-Processes/5-Revision.pbpx.
                string path = DesignerHost.CopyProcess();
                // The project is registered before the process is opened. The second test omits
                // this step to cover a sub-process file that is not in the solution.
                host.AddProject(Path.ChangeExtension(path, ".pbdproj"));
                TeldeRaDocData docData = host.Open(path);
                Store store = docData.Store;
                // Single() fails the test unless the process holds exactly one intermediate rule
                // event.
                EventIntermediateRULE rule = store.ElementDirectory.FindElements<EventIntermediateRULE>().Single();
                // The store rejects property changes made outside a transaction, so the new
                // definition is set inside one and committed.
                using (Transaction transaction = store.TransactionManager.BeginTransaction("rule"))
                {
                    // The business rule with Id 7 sits inside the CDATA of the robot script's
                    // EvalCode. Saving has to find that 7, which the BRulesStates check below
                    // relies on.
                    rule.EventDefinition = "<DispatcherCondition><ConditionId>1</ConditionId><Description></Description><EvalCode Language=\"VBScript\"><![CDATA[Function EvalCondition\n\tEvalCondition=True\nEnd Function]]></EvalCode>"
                        + "<Dispatchers><Dispatcher><DispatcherType><![CDATA[RUL]]></DispatcherType><InterfaceType><![CDATA[SCRIPT]]></InterfaceType><DispatcherId>1</DispatcherId><Description><![CDATA[]]></Description>"
                        + "<FreeDefinition><RobotScript><Script><Language><![CDATA[VBScript]]></Language><EvalCode><![CDATA[<BusinessRule><Id>7</Id><Definition></Definition></BusinessRule>]]></EvalCode></Script><Functions></Functions></RobotScript></FreeDefinition>"
                        + "<ExtraProperties><ExecutionEngine><![CDATA[]]></ExecutionEngine></ExtraProperties></Dispatcher></Dispatchers></DispatcherCondition>";
                    transaction.Commit();
                }
                // Save-category validation is the step this test uses to regenerate PBPScheme and
                // BRulesStates, and it must report no errors.
                Assert.True(new ValidationController().Validate(store, ValidationCategories.Save));
                // The expected format is rule id, '^', the rule event activity's state id, then
                // '|'. For example, rule 7 with state 12 gives "7^12|".
                Assert.Equal("7^" + rule.Activities.IdSttPetri + "|", ((DesignerModel)docData.RootElement).BRulesStates);
                // Without this check, the equality above would also pass when the state id was
                // never assigned and stays 0.
                Assert.NotEqual(0, rule.Activities.IdSttPetri);
                XmlDocument scheme = new XmlDocument();
                scheme.LoadXml(((DesignerModel)docData.RootElement).PBPScheme);
                XmlNode process = scheme.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess");
                // Every Activities element in the store must appear in the engine section as an
                // Activity whose ActId equals its IdActPetri.
                foreach (Activities activity in store.ElementDirectory.FindElements<Activities>())
                    Assert.NotNull(process.SelectSingleNode("Activities/Activity[ActId='" + activity.IdActPetri + "']"));
                // The OR condition is written as a State keyed by its IdSttPetri, not as an
                // Activity.
                ConditionOR or = store.ElementDirectory.FindElements<ConditionOR>().Single();
                Assert.NotNull(process.SelectSingleNode("States/State[SttId='" + or.IdSttPetri + "']"));
                // "Comprar" follows the OR, so the first pre-state listed for it must be the OR's
                // state id.
                Activities buy = store.ElementDirectory.FindElements<Activities>().Single(a => a.Name == "Comprar");
                Assert.Equal(or.IdSttPetri.ToString(), process.SelectSingleNode("Activities/Activity[ActId='" + buy.IdActPetri + "']/PreStates/State/SttId").InnerText);
                XmlNode net = scheme.SelectSingleNode("/BPDefinition/JalrevikBPGraph/Nets/Net");
                // Each link of the six connection kinds counted here must produce exactly one
                // OutLinks/Link in the graph's net. Link kinds outside these six are not counted.
                Assert.Equal(store.ElementDirectory.FindElements<ElementLink>().Count(l => l is ConditionsReferencesActivities || l is ActivitiesReferencesConditions || l is StartEventReferencesActivities || l is ConditionsReferencesEndEvents || l is ConditionsReferencesSubproConditions || l is SubprocessReferencesConditions),
                    net.SelectNodes("Entities/Entity/OutLinks/Link").Count);
                // The sub-process's own net: its input, activity, output and pool, with the input -> activity -> output links.
                TeldeRaDocData subprocess = host.Open(Path.Combine(Path.GetDirectoryName(path), "Sub-Processes", "5-Revision.pbpx"));
                // The sub-process document has its own store and its own PBPScheme, so it is
                // validated separately.
                Assert.True(new ValidationController().Validate(subprocess.Store, ValidationCategories.Save));
                scheme.LoadXml(((DesignerModel)subprocess.RootElement).PBPScheme);
                Assert.Equal(4, scheme.SelectNodes("/BPDefinition/JalrevikBPGraph/Nets/Net/Entities/Entity").Count);
                Assert.Equal(2, scheme.SelectNodes("/BPDefinition/JalrevikBPGraph/Nets/Net/Entities/Entity/OutLinks/Link").Count);
                // Edited (the activity between input and output replaced by another) and saved again: the input's links name the new one only.
                InputEntity input = subprocess.Store.ElementDirectory.FindElements<InputEntity>().Single();
                host.Documentation.TaskTypeSelected = "Actividad"; // the toolbox item the shape is made for
                Activities check;
                using (Transaction transaction = subprocess.Store.TransactionManager.BeginTransaction("edit"))
                {
                    // Single() ensures the sub-process had exactly one activity before it is
                    // deleted and replaced.
                    subprocess.Store.ElementDirectory.FindElements<Activities>().Single().Delete();
                    // IdActPetri is set by hand to 56 so the engine section can be searched for
                    // ActId 56 after the save.
                    check = new Activities(subprocess.Store) { Name = "Comprobar", IdActPetri = 56 };
                    // The new activity needs three things before commit: pool membership, the
                    // input-to-activity link, and the activity-to-output link. Without them, the
                    // input's links could not name it.
                    input.Pools.DesignerBPMNElements.Add(check);
                    input.Activities = check;
                    check.OutputEntity = subprocess.Store.ElementDirectory.FindElements<OutputEntity>().Single();
                    transaction.Commit();
                }
                // Saving goes through the host's document table, not Validate, and must leave no
                // transaction open on the store.
                host.Host.DocumentTable.Find(subprocess.FileName).Save();
                Assert.Null(subprocess.Store.TransactionManager.CurrentTransaction);
                // NextId holds '^'-separated entries whose fields are separated by '|'. Only the
                // first three fields (type, IdActPetri, element Id) are compared. The result must
                // be a single entry such as "Activities|56|<Id of check>", with nothing left for
                // the deleted activity.
                Assert.Equal(new[] { "Activities|56|" + check.Id }, input.NextId.Split('^').Select(l => string.Join("|", l.Split('|').Take(3))));
                // The new name must be in the file on disk, not only in the store.
                Assert.Contains("Comprobar", File.ReadAllText(subprocess.FileName));
                scheme.LoadXml(((DesignerModel)subprocess.RootElement).PBPScheme);
                // The regenerated engine section must contain the replacement activity under its
                // hand-set id 56.
                Assert.NotNull(scheme.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[ActId='56']"));
            }
        }

        [Fact]
        public void SavingAProcessWhoseSubprocessFileIsNotInTheSolutionLeavesNoTransactionOpen()
        {
            using (DesignerHost host = new DesignerHost())
            using (Edit.Ui.AnswerEach("No", "OK"))   // "¿Desea eliminar el subproceso y sus archivos?" and the graph error that follows
            {
                // The project is not added here, so the sub-process file lies outside the
                // solution.
                Store store = host.Open(DesignerHost.CopyProcess()).Store;
                // The validation result is ignored. The test only cares whether this failing path
                // leaves a transaction open.
                new ValidationController().Validate(store, ValidationCategories.Save);
                Assert.False(store.TransactionManager.InTransaction);
            }
        }

        /// <summary>A process as SaveStore starts it: the given activities, no states and no sub-processes yet.</summary>
        private static BusinessProcess Process(params Activity[] activities)
        {
            // States and SubProcesses start as empty arrays. A test that needs a null sub-process
            // list sets it itself.
            return new BusinessProcess
            {
                Activities = new BusinessProcessActivities { Activity = activities },
                States = new BusinessProcessStates { State = new State[0] },
                SubProcesses = new BusinessProcessSubProcesses { SubProcess = new SubProcess[0] }
            };
        }

        /// <summary>A sub-process's input entity linked to its first activity, in a store of its own.</summary>
        private static InputEntityReferencesActivities InputTo(string insideCondition)
        {
            // The store contains only the core design surface and process domain models, with no
            // host or diagram, so these tests need no UI.
            Store store = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
            using (Transaction transaction = store.TransactionManager.BeginTransaction("input"))
            {
                // The four ids are distinct: IdActPetri 2, IdSttPetri 3, the activity's
                // IdSubProPetri 4, and the link's IdSubProPetri 8. The returned number therefore
                // shows whether the activity's or the link's value was used.
                InputEntityReferencesActivities link = new InputEntityReferencesActivities(new InputEntity(store), new Activities(store) { IdActPetri = 2, IdSttPetri = 3, IdSubProPetri = 4, InsideCondition = insideCondition }) { IdSubProPetri = 8 };
                transaction.Commit();
                // The transaction is disposed after commit, and the link and both ends stay in the
                // store.
                return link;
            }
        }

        [Fact]
        public void AnInputWhoseActivityHasNoInsideConditionLeadsTheElementBeforeTheSubprocessToItsSubprocess()
        {
            InputEntityReferencesActivities input = InputTo(null);
            Activity previous = new Activity { ActId = 1, GUID = "previous", Type = "N" };
            // The scheme activity with ActId 2 carries the store activity's Id as its GUID, so it
            // matches the input's linked activity.
            BusinessProcess process = Process(previous, new Activity { ActId = 2, GUID = input.Activities.Id.ToString() });
            PectriSubProcessStates.GetStatesFromRelationInputFromActivity(input, "previous", ref process, "EREL");
            // The result is 4, the activity's IdSubProPetri and not the link's 8, when the
            // activity has no inside condition.
            Assert.Equal(4, previous.PosSubProcesses.SubProcess.Single().SubProId);
            // The same input after a closing AND: the AND leads to the input's sub-process.
            Activity and = new Activity { ActId = 6, GUID = "and" };
            process = Process(and);
            // A state with the input's IdSttPetri (3) is placed in the process before the
            // closing-AND call.
            process.States.State = new[] { new State { SttId = input.IdSttPetri } };
            PectriSubProcessStates.GetStatesFromRelationInputFromConditionANDCierre(input, "and", ref process, 7, 6, "");
            // After the closing AND, the sub-process id is the link's IdSubProPetri, 8, not the
            // activity's 4.
            Assert.Equal(8, and.PosSubProcesses.SubProcess.Single().SubProId);
        }

        [Fact]
        public void AndMarksOnAProcessWithoutSubprocessesAddNothing()
        {
            Store store = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
            Activities activity;
            using (Transaction transaction = store.TransactionManager.BeginTransaction("and"))
            {
                // The AND mark "and" is set on the activity, but the process has no sub-processes
                // to attach it to.
                activity = new Activities(store) { IdActPetri = 2, AndGuid = "and" };
                transaction.Commit();
            }
            BusinessProcess process = Process(new Activity { ActId = 2, GUID = activity.Id.ToString() });
            // This replaces the empty array with a null sub-process list. The call must leave it
            // null and add no states.
            process.SubProcesses = new BusinessProcessSubProcesses();
            PectriSubProcessStates.AddActivitiesStateInSubProcessAND(store, ref process);
            Assert.Null(process.SubProcesses.SubProcess);
            Assert.Empty(process.States.State);
        }

        [Fact]
        public void AnOrAndAnAndMarkAddTheirConditionToTheConditionsOfTheirState()
        {
            Store store = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
            using (Transaction transaction = store.TransactionManager.BeginTransaction("marks"))
            {
                // Each condition's IdActPetri and AndGuid match a scheme activity: 5 with "or",
                // and 6 with "and".
                new ConditionOR(store) { IdActPetri = 5, AndGuid = "or" };
                new ConditionAND(store) { IdActPetri = 6, AndGuid = "and" };
                transaction.Commit();
            }
            BusinessProcess process = Process(new Activity { ActId = 5, GUID = "or" }, new Activity { ActId = 6, GUID = "and" });
            // Both marked states belong to sub-process 3 and already hold condition 1, which
            // notifies "other".
            State[] marked = new[] { "or", "and" }.Select(guid => new State { GUID = guid, SubProId = 3, Conditions = new StateConditions { Condition = new[] { new Condition { ConditionId = 1, NotifyEntity = new ConditionNotifyEntity { ActGuid = "other" } } } } }).ToArray();
            process.States.State = marked.Concat(new[] { new State { SttId = 9, GUID = "out" } }).ToArray();
            // Sub-process 3 has output state "out", which has SttId 9.
            process.SubProcesses.SubProcess = new[] { new SubProcess { SubProId = 3, OutputState = "out" } };
            PectriSubProcessStates.AddActivitiesStateInSubProcessAND(store, ref process);
            // Each marked state gets condition 2, notifying its own GUID, appended after the
            // existing condition. For example, the "or" state ends as "1 other", "2 or".
            foreach (State state in marked)
                Assert.Equal(new[] { "1 other", "2 " + state.GUID }, state.Conditions.Condition.Select(c => c.ConditionId + " " + c.NotifyEntity.ActGuid));
        }

        [Fact]
        public void AnInputAfterAnOrAddsItsConditionToTheOrStateOnceWithOrWithoutConditions()
        {
            // Here the inside condition is a single space, where the earlier test passes null.
            InputEntityReferencesActivities input = InputTo(" ");
            BusinessProcess process = Process(new Activity { ActId = 2, PreStates = new ActivityPreStates() });
            process.States.State = new[] { new State { SttId = 7, GUID = "or", Conditions = new StateConditions { Condition = new[] { new Condition { ConditionId = 1, NotifyEntity = new ConditionNotifyEntity { ActGuid = "other" } } } } } };
            // Sub-process state 7 is tied to the OR's state id and starts with an empty activity
            // list.
            process.SubProcesses.SubProcess = new[] { new SubProcess { SubProcessStateId = 7, Activities = new SubProcessActivities { Activity = new SubProcessActivitiesActivity[0] } } };
            PectriSubProcessStates.GetStatesFromRelationInputFromConditionOR(input, "or", ref process, 7);
            // The new condition takes the next number after the existing ones, 1 then 2. The state
            // keeps exactly two conditions, so nothing is added twice.
            Assert.Equal(new long[] { 1, 2 }, process.States.State.Single().Conditions.Condition.Select(c => c.ConditionId));
            // An OR state without conditions yet gets the input's as its first; the activity and its pre-state follow.
            Activity activity = new Activity { ActId = 2, PreStates = new ActivityPreStates() };
            process = Process(activity);
            // The state's Conditions object exists, but its Condition array is null.
            process.States.State = new[] { new State { SttId = 7, GUID = "or", Conditions = new StateConditions() } };
            process.SubProcesses.SubProcess = new[] { new SubProcess { SubProcessStateId = 7, Activities = new SubProcessActivities { Activity = new SubProcessActivitiesActivity[0] } } };
            PectriSubProcessStates.GetStatesFromRelationInputFromConditionOR(input, "or", ref process, 7);
            // The only condition now notifies ActId 2, the activity's IdActPetri.
            Assert.Equal(2, process.States.State.Single().Conditions.Condition.Single().NotifyEntity.ActId);
            // The activity with ActId 2 is also added to sub-process 7's activity list.
            Assert.Equal(2, process.SubProcesses.SubProcess.Single().Activities.Activity.Single().ActId);
            // The activity's single pre-state is state 7 with condition 1, shown as "7 1".
            Assert.Equal("7 1", activity.PreStates.State.Select(p => p.SttId + " " + p.ConditionId).Single());
        }

        [Fact]
        public void APathBackToTheSubprocessLeavesTheMarksTheFirstPathGaveIt()
        {
            using (DesignerHost host = new DesignerHost())
            {
                string path = DesignerHost.CopyProcess();
                host.AddProject(Path.ChangeExtension(path, ".pbdproj"));
                Store store = host.Open(path).Store;
                Subprocess subprocess = store.ElementDirectory.FindElements<Subprocess>().Single();
                // After the sub-process, an AND split goes back to it and to the end link.
                using (Transaction transaction = store.TransactionManager.BeginTransaction("loop"))
                {
                    // The new AND is placed in the sub-process's pool so it is part of the process
                    // drawn there.
                    ConditionAND again = new ConditionAND(store) { Identity = 10, Name = "Repetir", IdActPetri = 10 };
                    subprocess.Pools.DesignerBPMNElements.Add(again);
                    // These three links make a loop: sub-process to AND, AND back to the
                    // sub-process, and AND to the end link.
                    new SubprocessReferencesConditions(subprocess, again);
                    new ConditionsReferencesSubproConditions(again, subprocess);
                    new ConditionsReferencesEndEvents(again, store.ElementDirectory.FindElements<EndLink>().Single());
                    transaction.Commit();
                }
                Assert.True(new ValidationController().Validate(store, ValidationCategories.Save));
                // Reached first from the OR, with no AND open; the way back through the AND must not mark it again with the AND's id.
                Store child = host.Open(Path.Combine(Path.GetDirectoryName(path), "Sub-Processes", "5-Revision.pbpx")).Store;
                // AndGuid "0" on the child process's input is the value the check requires after
                // the loop is saved.
                Assert.Equal("0", child.ElementDirectory.FindElements<InputEntity>().Single().AndGuid);
            }
        }
    }
}
