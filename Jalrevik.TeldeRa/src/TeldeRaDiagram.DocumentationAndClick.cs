/*
 * Handles documentation editing and model housekeeping for the TeldeRa process diagram. Clicking
 * the diagram background with the arrow cursor, or calling SaveLastDocumentation, opens the
 * designer service's documentation dialog, which returns a string array of element id, language
 * fragment and element type name; the id is looked up in the Store and the wrapped XML is written
 * to that element's documentation property inside a transaction with undo disabled.
 * SaveLastDocumentationSubProcess does the same against a second Store loaded from the active
 * document's file, saves it back to disk and reopens the editor, but hands the array to
 * SaveLastDocumentation when the loaded model has ParentLevel 0. Other members reset link and
 * Petri id fields on the flow elements, build the default process attributes, merge one server
 * entry into a Servers XML list, serialize the model and keep start and end elements off
 * subprocess diagrams.
 */
namespace Jalrevik.TeldeRa
{
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using BPMNDesignerPackages.Service;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using EnvDTE;
    using BPMNDesignerPackages.ServersExplorer;
    using System.Windows.Forms;
    using BPMNDesignerPackages;
    using Microsoft.VisualStudio.Shell;
    using TeldeRa;
    using WPResources = global::TeldeRa.Properties.Resource;

    /// <summary>
    /// Applied authoring customizations to base diagram partial
    /// </summary>
    public partial class TeldeRaDiagram
    {
        #region private void ClearRelationshiop()
        /// <summary>
        /// Resets NextId and PreviousId to empty on every kind of flow element in this diagram's
        /// Store, fills any Petri id that is still 0 from DesignerBPMNElement.GetIdLastElement, and
        /// then empties the model's Participants and Attributes, all in one transaction that is
        /// committed at the end. The element kinds differ in which ids they get: Activities,
        /// EndLink and EndTerminate get IdSttPetri and IdSubProPetri; ConditionOR, ConditionAND,
        /// StartLink and StartNormal also get IdActPetri; Subprocess gets only IdActPetri; the
        /// three intermediate events only have their links cleared.
        /// </summary>
        private void ClearRelationshiop()
        {
            this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;
            this.Store.TransactionManager.BeginTransaction("ClearProperties");

            try
            {
                // Passing false to FindElements limits the search to elements of exactly this
                // class, without subclasses, so each loop handles only its own type.
                foreach (Activities item in this.Store.ElementDirectory.FindElements<Activities>(false))
                {
                    // Both links are set to the empty string, not null.
                    item.NextId = "";
                    item.PreviousId = "";

                    // Only an id still at 0 is replaced, so ids that already hold a value survive
                    // repeated calls; an element with IdSttPetri 5 keeps 5.
                    if (item.IdSttPetri == 0)
                    {
                        // The new id is taken from the model reached through the element's Pools
                        // parent, so each element is numbered within the model that owns its pool.
                        item.IdSttPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdSubProPetri == 0)
                    {
                        item.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                }

                // Same reset as for Activities, plus IdActPetri.
                foreach (ConditionOR item in this.Store.ElementDirectory.FindElements<ConditionOR>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                    if (item.IdSttPetri == 0)
                    {
                        item.IdSttPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdSubProPetri == 0)
                    {
                        item.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdActPetri == 0)
                    {
                        item.IdActPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                }

                foreach (ConditionAND item in this.Store.ElementDirectory.FindElements<ConditionAND>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                    if (item.IdSttPetri == 0)
                    {
                        item.IdSttPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdSubProPetri == 0)
                    {
                        item.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdActPetri == 0)
                    {
                        item.IdActPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                }

                // End elements get state and subprocess ids but no activity id.
                foreach (EndLink item in this.Store.ElementDirectory.FindElements<EndLink>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                    if (item.IdSttPetri == 0)
                    {
                        item.IdSttPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdSubProPetri == 0)
                    {
                        item.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }
                }

                foreach (EndTerminate item in this.Store.ElementDirectory.FindElements<EndTerminate>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                    if (item.IdSttPetri == 0)
                    {
                        item.IdSttPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdSubProPetri == 0)
                    {
                        item.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }
                }

                // Start elements get all three Petri ids, like the condition gateways.
                foreach (StartLink item in this.Store.ElementDirectory.FindElements<StartLink>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                    if (item.IdSttPetri == 0)
                    {
                        item.IdSttPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdSubProPetri == 0)
                    {
                        item.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdActPetri == 0)
                    {
                        item.IdActPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                }

                foreach (StartNormal item in this.Store.ElementDirectory.FindElements<StartNormal>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                    if (item.IdSttPetri == 0)
                    {
                        item.IdSttPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdSubProPetri == 0)
                    {
                        item.IdSubProPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                    if (item.IdActPetri == 0)
                    {
                        item.IdActPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }

                }

                // The intermediate events carry no Petri ids here; only their links are cleared.
                foreach (EventIntermediateRULE item in this.Store.ElementDirectory.FindElements<EventIntermediateRULE>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                }

                foreach (EventIntermediateMSG item in this.Store.ElementDirectory.FindElements<EventIntermediateMSG>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                }

                foreach (EventIntermediateMAIL item in this.Store.ElementDirectory.FindElements<EventIntermediateMAIL>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                }

                // A Subprocess gets only an activity id; its state and subprocess ids are left as
                // they are.
                foreach (Subprocess item in this.Store.ElementDirectory.FindElements<Subprocess>(false))
                {
                    item.NextId = "";
                    item.PreviousId = "";

                    if (item.IdActPetri == 0)
                    {
                        item.IdActPetri = DesignerBPMNElement.GetIdLastElement(item.Pools.DesignerMod);
                    }
                }

            }
            catch (Exception e)
            {
                // On any failure the transaction is committed with whatever changes were already
                // made, not rolled back, and the code then goes on to the model reset and the
                // second commit below, in a new transaction.
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                this.Store.TransactionManager.BeginTransaction("ClearProperties");
            }

            // The model reset runs inside whichever transaction is open at this point: the first
            // one on success, or the one begun again in the catch block.
            DesignerModel domain = (DesignerModel)this.ModelElement;
            domain.Participants = "";
            domain = null;

            domain = (DesignerModel)this.ModelElement;
            domain.Attributes = "";
            domain = null;

            // This one commit closes the transaction and saves the cleared links, the filled ids
            // and the emptied Participants and Attributes together.
            this.Store.TransactionManager.CurrentTransaction.Commit();
            this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
        }
        #endregion

        /// <summary>
        /// SaveLastDocumentationSubProcess
        /// </summary>       
        #region SaveLastDocumentationSubProcess
        private void SaveLastDocumentationSubProcess()
        {
            // The designer service supplies the documentation dialog; DTE gives access to the
            // active document and the solution's project items.
            ISrvDesigner oObjSrvDesigner = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
            DTE DTE = (DTE)Package.GetGlobalService(typeof(DTE));
            DesignerModel domain = null;
            bool bOpen = false;

            // With no DTE or no active document the method does nothing.
            if (DTE != null && DTE.ActiveDocument != null)
            {
                // The project item for the active document's full path gives the file path that is
                // loaded below.
                ProjectItem item = DTE.Solution.FindProjectItem(DTE.ActiveDocument.FullName);

                if (item != null)
                {
                    // The model is loaded from this FullPath value, not from the .diagram name
                    // built on the next line.
                    string document = item.Properties.Item("FullPath").Value.ToString();
                    string file = string.Format("{0}.diagram", document);

                    // This store must load both the core design surface model and the TeldeRa
                    // model so that the diagram file's elements can be deserialized.
                    Store oModelStore = new Store(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(Jalrevik.TeldeRa.TeldeRaDomainModel));

                    #region DeserializeToModel

                    using (oModelStore)
                    {
                        // Undo is disabled on the temporary store too, so the documentation write
                        // is not recorded as an undoable step there.
                        oModelStore.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;

                        global::Microsoft.VisualStudio.Modeling.Transaction oTran = oModelStore.TransactionManager.BeginTransaction("save last documentation");

                        using (oTran)
                        {
                            //Load Model
                            domain = TeldeRaSerializationHelper.Instance.LoadModel(oModelStore, document, null, null);
                            DesignerModel dsModel = null;

                            if (domain != null && domain.Store != null)
                            {
                                // Only the first DesignerModel found is used; the loop breaks
                                // after one element.
                                foreach (DesignerModel modelItem in domain.Store.ElementDirectory.FindElements<DesignerModel>(false))
                                {
                                    dsModel = modelItem;
                                    break;
                                }

                                string[] items = null;

                                if (dsModel != null)
                                {
                                    // The dialog opens against the temporary store, showing the
                                    // loaded model's own id, documentation and name; it returns
                                    // the chosen element's GUID in items[0], its language fragment
                                    // in items[1] and its type name in items[2].
                                    items = oObjSrvDesigner.ShowDocumentatioSection(domain.Store, dsModel.Id, dsModel.Documentation, "TeldeRaDiagram", 1, dsModel.Name);

                                    //Save Documentation Model
                                    if (dsModel.ParentLevel == 0)
                                    {
                                        SaveLastDocumentation(items);
                                        return;
                                    }
                                }
                                // When items[0] is the text of Guid.Empty, nothing is written,
                                // committed or saved.
                                if (items[0] != null && items[0].ToString() != "00000000-0000-0000-0000-000000000000")
                                {
                                    Guid Id = new Guid(items[0]);

                                    //Save Documentation element selectd
                                    try
                                    {
                                        // The dialog result is wrapped in its outer elements
                                        // before it is stored; a fragment "<X/>" becomes
                                        // "<Description><Languages><X/></Languages></Description>".
                                        items[1] = "<Description><Languages>" + items[1] + "</Languages></Description>";

                                        // The type name is compared in lower case, so "Activity"
                                        // and "activity" both match; a name that matches no case
                                        // writes nothing and falls through to the commit. Pools
                                        // stores its text in Document; the other types use
                                        // Documentation.
                                        switch (items[2].ToLower())
                                        {
                                            case "activity":
                                                Activities activities = domain.Store.ElementDirectory.FindElement(Id) as Activities;
                                                activities.Documentation = items[1];
                                                break;

                                            case "pools":
                                                Pools pools = domain.Store.ElementDirectory.FindElement(Id) as Pools;
                                                pools.Document = items[1];
                                                break;

                                            case "conditionand":
                                                ConditionAND conditionand = domain.Store.ElementDirectory.FindElement(Id) as ConditionAND;
                                                conditionand.Documentation = items[1];
                                                break;

                                            case "conditionor":
                                                ConditionOR conditionor = domain.Store.ElementDirectory.FindElement(Id) as ConditionOR;
                                                conditionor.Documentation = items[1];
                                                break;

                                            case "startnormal":
                                                StartNormal startnormal = domain.Store.ElementDirectory.FindElement(Id) as StartNormal;
                                                startnormal.Documentation = items[1];
                                                break;

                                            case "startlink":
                                                StartLink startlink = domain.Store.ElementDirectory.FindElement(Id) as StartLink;
                                                startlink.Documentation = items[1];
                                                break;

                                            case "endlink":
                                                EndLink endlink = domain.Store.ElementDirectory.FindElement(Id) as EndLink;
                                                endlink.Documentation = items[1];
                                                break;

                                            case "endterminate":
                                                EndTerminate endterminate = domain.Store.ElementDirectory.FindElement(Id) as EndTerminate;
                                                endterminate.Documentation = items[1];
                                                break;
                                            case "sub-process":
                                                Subprocess subproceso = domain.Store.ElementDirectory.FindElement(Id) as Subprocess;
                                                subproceso.Documentation = items[1];
                                                break;

                                            case "eventintermediaterule":
                                                EventIntermediateRULE eventintermediaterule = domain.Store.ElementDirectory.FindElement(Id) as EventIntermediateRULE;
                                                eventintermediaterule.Documentation = items[1];
                                                break;

                                            case "eventintermediatemsg":
                                                EventIntermediateMSG eventintermediatemsg = domain.Store.ElementDirectory.FindElement(Id) as EventIntermediateMSG;
                                                eventintermediatemsg.Documentation = items[1];
                                                break;

                                            case "eventintermediatemail":
                                                EventIntermediateMAIL eventintermediatemail = domain.Store.ElementDirectory.FindElement(Id) as EventIntermediateMAIL;
                                                eventintermediatemail.Documentation = items[1];
                                                break;
                                            case "telderadiagram":
                                                DesignerModel model = domain.Store.ElementDirectory.FindElement(Id) as DesignerModel;
                                                model.Documentation = items[1];
                                                break;
                                        }
                                    }
                                    catch (Exception e)
                                    {


                                    }

                                    ////End Transaction
                                    oTran.Commit();
                                    oModelStore.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;

                                    //Save
                                    if (item.get_IsOpen(EnvDTE.Constants.vsViewKindCode))
                                    {
                                        item.Document.Close(vsSaveChanges.vsSaveChangesYes);
                                        bOpen = true;
                                    }

                                    // The whole loaded model, with the new documentation, is
                                    // serialized back to the same path it was loaded from.
                                    TeldeRaSerializationHelper.Instance.SaveModel(new Microsoft.VisualStudio.Modeling.SerializationResult(), domain, document);

                                    if (bOpen == true)
                                    {
                                        // The document is reopened in the same code view and its
                                        // window activated.
                                        Window window = item.Open(EnvDTE.Constants.vsViewKindCode);
                                        window.Activate();

                                        try
                                        {
                                            // Documents.Item throws ArgumentException when no open
                                            // document matches the path; that case is caught and
                                            // the activation is skipped.
                                            Document documento = DTE.Documents.Item(document);
                                            documento.Activate();
                                        }
                                        catch (ArgumentException)
                                        {

                                        }
                                    }
                                }
                            }

                            dsModel = null;
                            oObjSrvDesigner = null;
                        }
                    }
                    #endregion
                }
            }
        }
        #endregion

        /// <summary>
        /// SaveLastDocumentation
        /// </summary>
        /// <param name="pLastElement">Comodín</param>
        #region SaveLastDocumentation
        private void SaveLastDocumentation(string[] pLastElement)
        {
            // Writes one documentation result into this diagram's own Store. A non-null
            // pLastElement, as passed from SaveLastDocumentationSubProcess, is used as it is; with
            // null the documentation dialog is opened for this diagram's model.
            ISrvDesigner oObjSrvDesigner = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

            DesignerModel domain = this.ModelElement as DesignerModel;
            string[] items = null;

            if (pLastElement != null)
            {
                items = pLastElement;
            }
            else
            {
                // The dialog opens with the diagram model's own id, documentation and name as the
                // starting selection.
                items = oObjSrvDesigner.ShowDocumentatioSection(this.Store, domain.Id, domain.Documentation, "TeldeRaDiagram", 1, domain.Name);
            }

            // A result of the Guid.Empty text leaves the Store untouched and opens no transaction.
            if (items[0].ToString() != "00000000-0000-0000-0000-000000000000")
            {
                //Builder XML to Save
                this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;
                // The transaction is begun only after the empty-id check, so every path that opens
                // it reaches a commit below.
                this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation");
                Guid Id = new Guid(items[0]);

                //Save Documentation element selectd
                try
                {
                    // The language fragment is wrapped in Description and Languages elements, as
                    // in SaveLastDocumentationSubProcess.
                    items[1] = "<Description><Languages>" + items[1] + "</Languages></Description>";

                    // Same lower-case type dispatch as in SaveLastDocumentationSubProcess; an
                    // unknown type name leaves the transaction open with no change, to be
                    // committed below.
                    switch (items[2].ToLower())
                    {
                        case "activity":
                            Activities activities = this.Store.ElementDirectory.FindElement(Id) as Activities;
                            activities.Documentation = items[1];
                            break;

                        case "pools":
                            Pools pools = this.Store.ElementDirectory.FindElement(Id) as Pools;
                            pools.Document = items[1];
                            break;

                        case "conditionand":
                            ConditionAND conditionand = this.Store.ElementDirectory.FindElement(Id) as ConditionAND;
                            conditionand.Documentation = items[1];
                            break;

                        case "conditionor":
                            ConditionOR conditionor = this.Store.ElementDirectory.FindElement(Id) as ConditionOR;
                            conditionor.Documentation = items[1];
                            break;

                        case "startnormal":
                            StartNormal startnormal = this.Store.ElementDirectory.FindElement(Id) as StartNormal;
                            startnormal.Documentation = items[1];
                            break;

                        case "startlink":
                            StartLink startlink = this.Store.ElementDirectory.FindElement(Id) as StartLink;
                            startlink.Documentation = items[1];
                            break;

                        case "endlink":
                            EndLink endlink = this.Store.ElementDirectory.FindElement(Id) as EndLink;
                            endlink.Documentation = items[1];
                            break;

                        case "endterminate":
                            EndTerminate endterminate = this.Store.ElementDirectory.FindElement(Id) as EndTerminate;
                            endterminate.Documentation = items[1];
                            break;
                        case "sub-process":
                            Subprocess subproceso = this.Store.ElementDirectory.FindElement(Id) as Subprocess;
                            subproceso.Documentation = items[1];
                            break;

                        case "eventintermediaterule":
                            EventIntermediateRULE eventintermediaterule = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateRULE;
                            eventintermediaterule.Documentation = items[1];
                            break;

                        case "eventintermediatemsg":
                            EventIntermediateMSG eventintermediatemsg = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateMSG;
                            eventintermediatemsg.Documentation = items[1];
                            break;

                        case "eventintermediatemail":
                            EventIntermediateMAIL eventintermediatemail = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateMAIL;
                            eventintermediatemail.Documentation = items[1];
                            break;
                        case "telderadiagram":
                            DesignerModel model = this.Store.ElementDirectory.FindElement(Id) as DesignerModel;
                            model.Documentation = items[1];
                            break;
                    }
                }
                catch (Exception e)
                {
                    // On an exception the transaction is committed with whatever was already set
                    // and undo is switched back on.
                    this.Store.TransactionManager.CurrentTransaction.Commit();
                    this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                }

                //End Transaction
                if (this.Store.TransactionManager.CurrentTransaction != null)
                {
                    this.Store.TransactionManager.CurrentTransaction.Commit();
                    this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                }
            }

            domain = null;
            oObjSrvDesigner = null;
        }
        #endregion

        /// <summary>
        /// SetDefaultAttributes
        /// </summary>       
        #region SetDefaultAttributes
        private AttributesAttribute[] SetDefaultAttributesAll()
        {
            // Builds the six default process attributes, each with a Spanish and an English
            // description, data type 0, and VisibleFilterInbox and OwnAttributeProcess set to
            // true. SaveLog is true for OrgId, UoId and UsrId and false for PrfAssigned,
            // PrfNextAssigned and UsrIdOrgChart.
            List<AttributesAttribute> oListArt = new List<AttributesAttribute>();

            SetDefaultAttributes("OrgId", "Id de Organizacion", "Spanish", "Organization Id", "English", 0, true, true, true, oListArt);
            SetDefaultAttributes("PrfAssigned", "Perfil Asignado (Se utiliza en Dispatcher Organization Chart)", "Spanish", "Assigned Profile", "English", 0, true, false, true, oListArt);
            SetDefaultAttributes("PrfNextAssigned", "Próximo Perfil Asignado (Se utiliza en Dispatcher Organization Chart)", "Spanish", "Next Assigned Profile", "English", 0, true, false, true, oListArt);
            SetDefaultAttributes("UoId", "Id de Uo", "Spanish", "Uo Id", "English", 0, true, true, true, oListArt);
            SetDefaultAttributes("UsrId", "Id de usuario", "Spanish", "User Id", "English", 0, true, true, true, oListArt);
            SetDefaultAttributes("UsrIdOrgChart", "Usuario para Filtro por usuario (Se utiliza en Dispatcher Organization Chart)", "Spanish", "User for User's Filter ", "English", 0, true, false, true, oListArt);

            // The array keeps the order of the calls above.
            return oListArt.ToArray();
        }

        /// <summary>
        /// Creates one AttributesAttribute with two description entries, first the one for pszLng
        /// and then the one for pszLngENG, and appends it to oListArt. Either entry is marked
        /// Default 1 only when its language equals "Spanish" ignoring case; with the calls in
        /// SetDefaultAttributesAll the Spanish entry gets 1 and the English entry 0.
        /// </summary>
        private void SetDefaultAttributes(string pszName, string pszDescription, string pszLng, string pszDescriptionENG, string pszLngENG, int piDataType, bool pbInbox, bool pbSaveLog, bool pbOwn, List<AttributesAttribute> oListArt)
        {
            AttributesAttribute item = new AttributesAttribute();
            AttributesAttributeDescriptionLanguage itemDescription = new AttributesAttributeDescriptionLanguage();
            AttributesAttributeDescriptionLanguage itemDescriptionENG = new AttributesAttributeDescriptionLanguage();
            List<AttributesAttributeDescriptionLanguage> listItemDescription = new List<AttributesAttributeDescriptionLanguage>();

            item.Id = pszName;
            item.Description = new AttributesAttributeDescription();

            itemDescription.IdLanguage = pszLng;

            // Both sides are lowered, so "spanish" and "SPANISH" also match.
            if (itemDescription.IdLanguage.ToLower() == "Spanish".ToLower())
            {
                itemDescription.Default = 1;
            }
            else
            {
                itemDescription.Default = 0;
            }

            itemDescription.Description = pszDescription;
            listItemDescription.Add(itemDescription);


            itemDescriptionENG.IdLanguage = pszLngENG;

            // The second entry uses the same rule, so passing "Spanish" as pszLngENG would mark
            // both entries as default.
            if (itemDescriptionENG.IdLanguage.ToLower() == "Spanish".ToLower())
            {
                itemDescriptionENG.Default = 1;
            }
            else
            {
                itemDescriptionENG.Default = 0;
            }

            itemDescriptionENG.Description = pszDescriptionENG;
            listItemDescription.Add(itemDescriptionENG);

            // Languages is set from the list after both entries are added, giving an array of
            // length 2.
            item.Description.Languages = listItemDescription.ToArray();
            item.DataType = piDataType;
            item.SaveLog = pbSaveLog;
            item.VisibleFilterInbox = pbInbox;
            item.OwnAttributeProcess = pbOwn;

            oListArt.Add(item);
        }
        #endregion

        /// <summary>
        /// GetSyncrhonyzeServers
        /// </summary>       
        #region GetSyncrhonyzeServers
        public string GetSyncrhonyzeServers(string pszServerNode, string pszServerSyncrhonized)
        {
            // Merges one server entry into a Servers XML list and returns the result. With no
            // existing list the new XML is just wrapped in Servers; otherwise each existing Server
            // whose ServerId matches the new one is replaced by the new Server, others are kept,
            // and an unmatched new Server is appended. In both cases it then sets the thread
            // culture and clears the server explorer window's GetNodeServers.
            StringBuilder oServers = new StringBuilder();

            // iContador is a flag: it becomes 1 once the new Server has been written, so it is not
            // appended again at the end.
            int iContador = 0;

            // Only an empty string takes this branch; null goes to the XML parsing branch.
            if (pszServerSyncrhonized == "")
            {
                // The wrapper is added only when missing, so "<Server>..</Server>" becomes
                // "<Servers><Server>..</Server></Servers>" while an already wrapped string passes
                // through unchanged. The check is on the exact first and last characters, so
                // leading or trailing whitespace counts as missing.
                if (!pszServerNode.StartsWith("<Servers>"))
                    oServers.Append("<Servers>");

                oServers.Append(pszServerNode);

                if (!pszServerNode.EndsWith("</Servers>"))
                    oServers.Append("</Servers>");
            }
            else
            {
                XmlDocument xmlAllNodes = new XmlDocument();
                XmlDocument xmlNode = new XmlDocument();
                // With XmlResolver set to null the documents resolve no external entities or DTDs
                // while loading.
                xmlAllNodes.XmlResolver = null;
                xmlNode.XmlResolver = null;
                xmlAllNodes.LoadXml(pszServerSyncrhonized);
                xmlNode.LoadXml(pszServerNode);
                oServers.Append("<Servers>");


                // Existing servers are written back in their original order, so a replacement
                // keeps its place.
                foreach (XmlNode node in xmlAllNodes.SelectNodes("//Server"))
                {
                    //Update Node
                    if (node.SelectSingleNode("ServerId").InnerText == xmlNode.SelectSingleNode("//ServerId").InnerText)
                    {
                        if (xmlNode.SelectNodes("//Server").Count > 0)
                        {
                            // Only the first Server element of the new XML is used, even if it
                            // contains more.
                            oServers.Append(xmlNode.SelectNodes("//Server")[0].OuterXml);
                            iContador = 1;
                        }
                    }
                    else
                    {
                        //Rescue Olds Nodes
                        oServers.Append(node.OuterXml);
                    }
                }

                //Add new Node
                if (iContador == 0)
                {
                    // With no match the new Server goes at the end: existing A, B and new C give
                    // A, B, C.
                    if (xmlNode.SelectNodes("//Server").Count > 0)
                    {
                        oServers.Append(xmlNode.SelectNodes("//Server")[0].OuterXml);
                        iContador = 1;
                    }
                }

                oServers.Append("</Servers>");
                xmlAllNodes = null;
                xmlNode = null;
            }

            //Only Spanish Culture
            //Don't move this line!!
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            // The false argument makes the culture ignore user overrides from the system settings.
            // Both cultures stay set on the calling thread after this method returns, so later
            // formatting on that thread also uses them.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            DTE DTE = (DTE)Package.GetGlobalService(typeof(DTE));
            // The server explorer tool window is looked up by its resource caption and its Object
            // cast to WinServersExplorer.
            WinServersExplorer FrmResult = (WinServersExplorer)DTE.Windows.Item(WPResources.zServerExplorer).Object;
            // GetNodeServers is cleared after every merge, whichever branch ran.
            FrmResult.GetNodeServers = "";

            DTE = null;
            FrmResult = null;

            // The merged XML is returned as built; it is not reparsed or checked.
            return oServers.ToString();
        }
        #endregion

        #region TeldeRaDiagram_Click

        /// <summary>
        /// Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Click</param>
        private void TeldeRaDiagram_Click(object sender, DiagramPointEventArgs e)
        {
            // Documentation is edited here only when the click hits a shape whose model element is
            // the DesignerModel itself, that is the diagram surface, and the cursor is the plain
            // arrow.
            ISrvDesigner oSrvDesigner = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
            DesignerModel domain = ((PresentationElement)e.HitDiagramItem.Shape).ModelElement as DesignerModel;

            // The check compares the text form of the cursor, which for the arrow cursor is
            // "[Cursor: Arrow]"; clicks made with any other cursor open no dialog.
            if (domain != null && e.DiagramClientView.Cursor.ToString() == "[Cursor: Arrow]")
            {
                // The dialog starts at the diagram model; its result can name any element type
                // handled in the switch below.
                string[] items = oSrvDesigner.ShowDocumentatioSection(this.Store, domain.Id, domain.Documentation, "TeldeRaDiagram", 1, domain.Name);

                // From here the steps match SaveLastDocumentation: skip on the empty GUID, disable
                // undo, open a transaction, wrap the fragment, write by type, commit once.
                if (items[0].ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;
                    this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation");

                    Guid Id = new Guid(items[0]);

                    //Save Documentation element selectd
                    try
                    {
                        items[1] = "<Description><Languages>" + items[1] + "</Languages></Description>";

                        // An unrecognised type name makes no change; the open transaction is still
                        // committed below.
                        switch (items[2].ToLower())
                        {
                            case "activity":
                                Activities activities = this.Store.ElementDirectory.FindElement(Id) as Activities;
                                activities.Documentation = items[1];
                                break;

                            case "pools":
                                Pools pools = this.Store.ElementDirectory.FindElement(Id) as Pools;
                                pools.Document = items[1];
                                break;

                            case "conditionand":
                                ConditionAND conditionand = this.Store.ElementDirectory.FindElement(Id) as ConditionAND;
                                conditionand.Documentation = items[1];
                                break;

                            case "conditionor":
                                ConditionOR conditionor = this.Store.ElementDirectory.FindElement(Id) as ConditionOR;
                                conditionor.Documentation = items[1];
                                break;

                            case "startnormal":
                                StartNormal startnormal = this.Store.ElementDirectory.FindElement(Id) as StartNormal;
                                startnormal.Documentation = items[1];
                                break;

                            case "startlink":
                                StartLink startlink = this.Store.ElementDirectory.FindElement(Id) as StartLink;
                                startlink.Documentation = items[1];
                                break;

                            case "endlink":
                                EndLink endlink = this.Store.ElementDirectory.FindElement(Id) as EndLink;
                                endlink.Documentation = items[1];
                                break;

                            case "endterminate":
                                EndTerminate endterminate = this.Store.ElementDirectory.FindElement(Id) as EndTerminate;
                                endterminate.Documentation = items[1];
                                break;

                            case "sub-process":
                                Subprocess subproceso = this.Store.ElementDirectory.FindElement(Id) as Subprocess;
                                subproceso.Documentation = items[1];
                                break;

                            case "eventintermediaterule":
                                EventIntermediateRULE eventintermediaterule = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateRULE;
                                eventintermediaterule.Documentation = items[1];
                                break;

                            case "eventintermediatemsg":
                                EventIntermediateMSG eventintermediatemsg = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateMSG;
                                eventintermediatemsg.Documentation = items[1];
                                break;

                            case "eventintermediatemail":
                                EventIntermediateMAIL eventintermediatemail = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateMAIL;
                                eventintermediatemail.Documentation = items[1];
                                break;

                            case "telderadiagram":
                                DesignerModel model = this.Store.ElementDirectory.FindElement(Id) as DesignerModel;
                                model.Documentation = items[1];
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // On an exception whatever was already set is committed and undo is
                        // switched back on; CurrentTransaction then reads null, so the block below
                        // is skipped.
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                    }

                    //End Transaction
                    if (this.Store.TransactionManager.CurrentTransaction != null)
                    {
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                    }
                }
            }

            oSrvDesigner = null;
            domain = null;
        }
        #endregion

        #region GetXmlBusinessProcess

        /// <summary>
        /// GetXmlBusinessProcess
        /// </summary>
        /// <returns>return Xml BusinessProcesss</returns>
        private string GetXmlBusinessProcess()
        {
            String szXml = String.Empty;
            // The cast throws if the diagram's element is not a DesignerModel.
            DesignerModel oDomain = (DesignerModel)this.ModelElement;

            // The whole model is serialized to a string by the serialization helper, with UTF-8
            // passed as the encoding.
            szXml = TeldeRaSerializationHelper.Instance.GetSerializedModelString(oDomain, System.Text.Encoding.UTF8);

            return szXml;
        }
        #endregion

        #region ShouldAddShapeForElement
        /// <summary>
        /// ShouldAddShapeForElement
        /// </summary>
        /// <param name="element">element</param>
        /// <returns>ShouldAddShapeForElement</returns>
        protected override bool ShouldAddShapeForElement(ModelElement element)
        {
            // Start and end elements are kept off a diagram whose model has a SubprocessId other
            // than Guid.Empty: the element is deleted from the model and no shape is made. For
            // example a StartNormal added to a subprocess model is removed at once; on a model
            // with an empty SubprocessId it gets a shape from the base class as usual.
            if (element is StartLink || element is StartNormal || element is EndLink || element is EndTerminate)
            {
                if (!((DesignerModel)this.ModelElement).SubprocessId.Equals(Guid.Empty))
                {
                    // Deleting removes the model element itself, not just its shape, so it is gone
                    // from the Store and from any later serialization.
                    element.Delete();

                    return false;
                }
            }

            // All other elements, and start or end elements on a top-level model, follow the base
            // class rule.
            return base.ShouldAddShapeForElement(element);
        }
        #endregion

        #region Petri Ids

        /// <summary>
        /// GetSubProcessId
        /// </summary>
        /// <param name="subProcess">SubProcess</param>
        /// <returns>SubProcess Id</returns>
        private static long GetSubProcessId(PetriParser.SubProcess subProcess)
        {
            // Returns the parsed subprocess's SubProId as it is.
            return subProcess.SubProId;
        }

        /// <summary>
        /// GetStateId
        /// </summary>
        /// <param name="state">State</param>
        /// <returns>State Id</returns>
        private static long GetStateId(PetriParser.State state)
        {
            // Returns the parsed state's SttId as it is.
            return state.SttId;
        }
        #endregion
    }
}
