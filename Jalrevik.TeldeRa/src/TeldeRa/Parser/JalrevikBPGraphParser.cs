/*
 * Converts the shapes of a diagram model into the entities and links of a Petri-net description.
 * CreateNet builds the net header first and keeps it in _net. GetEntities then walks the model
 * element by element kind, giving each built entity a sequential id from m_indexEntity and
 * recording, in a dictionary, which graph IdActPetri received which entity id. Once every entity
 * exists, each link's destination is rewritten through that dictionary. The same is done for the
 * SubProcessInfo records that GetSubprocessEntity collected. Shape geometry, colours, icons and
 * link descriptions come from the diagram and the store through the private helpers.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Shell;

using Jalrevik.TeldeRa;
using Jalrevik.TeldeRa.PetriParser;
using ActivityType = Jalrevik.TeldeRa.ActivityType;

namespace TeldeRa.Parser
{
    /// <summary>
    /// Holds one store, diagram and business process for its lifetime; m_indexEntity,
    /// m_SubprocessInfo and _net are carried between calls, so CreateNet must run before
    /// GetEntities whenever the model has subprocesses.
    /// </summary>
    public class JalrevikBPGraphParser
    {
        #region Private Variables
        /// <summary>
        /// Referencia a estructura en memoria
        /// </summary>
        private Store m_Store;
        /// <summary>
        /// Referencia objeto Net
        /// </summary>
        private Diagram m_Diagram;
        /// <summary>
        /// Receives the profile entities built for subprocesses; GetEntities appends them to the
        /// entity list of every profile it holds.
        /// </summary>
        private BusinessProcess m_BusinessProcess;
        /// <summary>
        /// Id Estructura en memoria de las entidades objeto de la parse
        /// </summary>
        private int m_indexEntity;
        /// <summary>
        /// Listado informativo con datos de los subprocesos
        /// </summary>
        private List<SubProcessInfo> m_SubprocessInfo;
        /// <summary>
        /// Set by CreateNet and read by GetEntities, which stamps its NetId on each subprocess
        /// profile entry; it is null until CreateNet has run.
        /// </summary>
        private Jalrevik.TeldeRa.PetriParser.Net _net;
        #endregion

        #region initialization
        /// <summary>
        /// Constructor del Parser de Grafo a Jalrevik
        /// </summary>
        /// <param name="pStore"></param>
        /// <param name="pDiagram"></param>
        /// <param name="pBusinessProcess">objeto suply del proceso de negocio para asegurar el id de los subprocesos</param>
        public JalrevikBPGraphParser(Store pStore, Diagram pDiagram, BusinessProcess pBusinessProcess)
        {
            m_Store = pStore;
            m_Diagram = pDiagram;
            m_BusinessProcess = pBusinessProcess;
            // The subprocess list starts empty here and is never cleared, so calling GetEntities
            // twice on one parser adds a second set of records.
            m_SubprocessInfo = new List<SubProcessInfo>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Ultimo identificador creado
        /// </summary>
        public int LastIndexIdentity
        {
            // GetEntities resets the counter to 1 and increments it after each entity. After a
            // full run it is one past the last id assigned, so five entities leave it at 6.
            get { return m_indexEntity; }
        }

        /// <summary>
        /// Propiedad con los subprocesos a descomponer
        /// </summary>
        public List<SubProcessInfo> listSubprocessInfo
        {
            // Filled as a side effect of GetEntities, one record per subprocess whose project file
            // was found; after GetEntities returns, the records also carry resolved previous and
            // next entity ids.
            get { return m_SubprocessInfo; }
        }
        #endregion

        #region Create Net

        /// <summary>
        /// Crea objeto de la Red de Petri
        /// </summary>
        /// <param name="pName"></param>
        /// <param name="pIdNet"></param>
        /// <returns></returns>
        public Net CreateNet(string pName, int pIdNet)
        {
            // Same as the three-argument overload with no parent, so NetParentId keeps its default
            // value.
            return CreateNet(pName, pIdNet, null);
        }

        /// <summary>
        /// Crea objeto de la Red de Petri
        /// </summary>
        /// <param name="pName"></param>
        /// <param name="pIdNet"></param>
        /// <param name="pIdNetParent"></param>
        /// <returns></returns>
        public Net CreateNet(string pName, int pIdNet, long? pIdNetParent)
        {
            // The name goes into the description and the id into NetId; the id is later copied
            // into every subprocess profile entry built by GetEntities.
            Net net = new Net();
            net.NetId = pIdNet;
            net.DescriptionByString = pName;
            // Propiedades de la Red de Petri (Iniciales)
            net.Properties = new NetProperties();
            // Each display property is a one-element array and holds the net's initial grid,
            // colour and zoom settings.
            net.Properties.BackColor = new string[1] { "FFFFFF" };
            net.Properties.GridColor = new string[1] { "0" };
            net.Properties.GridSize = new long[1] { 255 };
            net.Properties.GridStyle = new long[1] { 0 };
            net.Properties.ZoomLevel = new long[1] { 90 };
            net.Properties.ShowGrid = new long[1] { 1 };
            net.Properties.SnapToGrid = new long[1] { 0 };
            net.Properties.Graphic = new byte[1][];
            // Only a supplied parent id is written, which is how a child net is linked to the net
            // that contains it.
            if (pIdNetParent.HasValue)
            {
                net.NetParentId = pIdNetParent.Value;
            }
            //Descripción
            net.Documentation = new Documentation();
            net.Documentation.Languages = new Languages();
            List<LanguagesLanguage> lstLanguage = new List<LanguagesLanguage>();
            // Spanish is marked as the default language (Default = 1) and English as the secondary
            // one; both carry RTF bodies with an empty paragraph.
            lstLanguage.Add(new LanguagesLanguage()
            {
                Default = 1,
                LanguageIdByString = "Spanish",
                DescriptionByString = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\lang1033\\f0\\fs17  \\par\r\n}"
            });
            lstLanguage.Add(new LanguagesLanguage()
            {
                Default = 0,
                LanguageIdByString = "English",
                DescriptionByString = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3082{\fonttbl{\f0\fnil\fcharset0 Arial;}}
                                \viewkind4\uc1\pard\fs20 
                                \par }
                                "
            });

            // ToArray copies only the references, so this array and the one built for the extended
            // documentation hold the same LanguagesLanguage objects; a later edit to one language
            // description shows in both.
            net.Documentation.Languages.Language = lstLanguage.ToArray();

            //Documentación Extendida
            net.ExtendedDocumentation = new ExtendedDocumentation();
            
            List<ExtendedDocumentationExtDoc> lstExtDoc = new List<ExtendedDocumentationExtDoc>();
            // The extended documentation wraps a single entry named "Extended" that holds the same
            // two languages.
            lstExtDoc.Add(new ExtendedDocumentationExtDoc{
                NameByString = "Extended",
                Documentation = new Documentation{
                    Languages = new Languages{
                        Language = lstLanguage.ToArray()
                    }
                }
            });

            net.ExtendedDocumentation.ExtDoc = lstExtDoc.ToArray();
            
            lstExtDoc = null;
            lstLanguage = null;

            // The net is kept in a field because GetEntities reads _net.NetId when it builds
            // subprocess profile entries.
            _net = net;
            return net;
        }
        #endregion

        #region Get Entities

        /// <summary>
        /// Devuelve las entidades
        /// </summary>
        /// <returns></returns>
        public NetEntities GetEntities()
        {
            // Without ids, any InputEntity or OutputEntity in the store makes pPreviousId.Value or
            // pNextId.Value throw. The outer catch then shows the error message and returns an
            // empty result.
            return GetEntities(null, null, null);
        }

        /// <summary>
        /// Devuelve las entidades, necesitamos enviarle el IdEntity de la entrada
        /// del proceso y el de la salida
        /// </summary>
        /// <param name="pPreviousId"></param>
        /// <param name="pNextId"></param>
        /// <param name="pLastId"></param>
        /// <returns></returns>
        public NetEntities GetEntities(long? pPreviousId, long? pNextId, int? pLastId)
        {
            // Collects labels of elements that failed in the first five loops. After that it is
            // overwritten with a label for the element most recently built, so the outer catch can
            // name it in its message.
            string sNombreElemento = string.Empty;
            NetEntities netEntities = new NetEntities();
            try
            {
                // Visual Studio automation object, looked up through the package service provider;
                // it is only used in the subprocess loop to search the solution for subprocess
                // files.
                EnvDTE.DTE dte = Package.GetGlobalService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
                List<Entity> NetEntities = new List<Entity>();
                //indice que relaciona los IdAct de Graph con los IdActPetri de jalrevik.
                Dictionary<long, long> RelationIdAct = new Dictionary<long, long>();
                // Built up in the subprocess loop and appended afterwards to every profile of
                // m_BusinessProcess.
                List<ProfileEntitiesEntity> EntitysProfiles = new List<ProfileEntitiesEntity>();

                // Inicilizamos la variable que nos da el último identificador de la estructura de Entidades
                m_indexEntity = 1; // El inicio

                // Start Normal
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<StartNormal>(false))
                {
                    StartNormal oStart = (StartNormal)oElement;
                    try
                    {
                        // The builder reads m_indexEntity as the new entity's id, so the increment
                        // must come only after both the entity and its dictionary entry are added.
                        NetEntities.Add(GetStartNormalEntity(oStart));
                        RelationIdAct.Add(oStart.IdActPetri, m_indexEntity);

                        // Incrementamos el IdIndex
                        m_indexEntity++;
                    }
                    catch (Exception ex)
                    {
                        sNombreElemento += Environment.NewLine + "- StartNormal: " + oStart.Name;
                    }
                }

                // Start Link
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<StartLink>(false))
                {
                    StartLink oStart = (StartLink)oElement;
                    try
                    {
                        NetEntities.Add(GetStartLinkEntity(oStart));
                        RelationIdAct.Add(oStart.IdActPetri, m_indexEntity);

                        // Incrementamos el IdIndex
                        m_indexEntity++;
                    }
                    catch (Exception ex)
                    {
                        sNombreElemento += Environment.NewLine + "- StartLink: " + oStart.Name;
                    }
                }

                // Actividades
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<Activities>(false))
                {
                    Activities oActividad = (Activities)oElement;
                    try
                    {
                        NetEntities.Add(GetActividadEntity(oActividad));
                        RelationIdAct.Add(oActividad.IdActPetri, m_indexEntity);

                        // Incrementamos el IdIndex
                        m_indexEntity++;
                    }
                    catch (Exception ex)
                    {
                        sNombreElemento += Environment.NewLine + "- Actividad: " + oActividad.Name;
                    }
                }
                
                // Condicionales And
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<ConditionAND>(false))
                {
                    ConditionAND oConditionAND = (ConditionAND)oElement;
                    try
                    {
                        NetEntities.Add(GetANDEntity(oConditionAND));
                        RelationIdAct.Add(oConditionAND.IdActPetri, m_indexEntity);

                        // Incrementamos el IdIndex
                        m_indexEntity++;
                    }
                    catch(Exception ex)
                    {
                        sNombreElemento += Environment.NewLine + "- Condicional AND: " + oConditionAND.Name;
                    }
                }
                
                // Condiconales ORs
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<ConditionOR>(false))
                {
                    ConditionOR oConditionOR = (ConditionOR)oElement;
                    try
                    {
                        NetEntities.Add(GetOREntity(oConditionOR));
                        RelationIdAct.Add(oConditionOR.IdActPetri, m_indexEntity);

                        // Incrementamos el IdIndex
                        m_indexEntity++;
                    }
                    catch(Exception ex)
                    {
                        sNombreElemento += Environment.NewLine + "- Condicional OR: " + oConditionOR.Name + Environment.NewLine;
                    }
                }

                // Any failure in the start, activity or condition loops discards everything built
                // so far. The user sees one message with #elemento# replaced by the collected
                // names, and the caller gets an empty NetEntities.
                if (!string.IsNullOrEmpty(sNombreElemento))
                {
                    System.Windows.Forms.MessageBox.Show(TeldeRa.Properties.Resource.zErrorPetriGraph.Replace("#elemento#", sNombreElemento));
                    netEntities = new NetEntities();
                    return netEntities;
                }

                // EndTerminate
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<EndTerminate>(false))
                {
                    EndTerminate oEnd = (EndTerminate)oElement;
                    NetEntities.Add(GetEndTerminateEntity(oEnd));
                    sNombreElemento = "End Terminate " + oEnd.Name;

                    RelationIdAct.Add(oEnd.IdActPetri, m_indexEntity);
                    // Incrementamos el IdIndex
                    m_indexEntity++;
                }

                // EndLink
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<EndLink>(false))
                {
                    EndLink oEnd = (EndLink)oElement;
                    NetEntities.Add(GetEndLinkEntity(oEnd));
                    sNombreElemento = "End Link " + oEnd.Name;

                    RelationIdAct.Add(oEnd.IdActPetri, m_indexEntity);
                    // Incrementamos el IdIndex
                    m_indexEntity++;
                }

                // Sub-Procesos
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<Subprocess>(false))
                {
                    // The expected project item name is the subprocess Identity, a dash, its Name
                    // and the .pbpx extension; with Identity 2 and Name "Alta" the search is for
                    // "2-Alta.pbpx".
                    string name = string.Format("{0}-{1}.pbpx",
                    ((Subprocess)oElement).Identity,
                    ((Subprocess)oElement).Name);
                    // Only subprocesses with a matching file in the open solution become entities;
                    // the rest are removed from the store below.
                    EnvDTE.ProjectItem projectItem = dte.Solution.FindProjectItem(name);
                    if(projectItem != null)
                    {
                        Subprocess oSubprocess = (Subprocess)oElement;
                        NetEntities.Add(GetSubprocessEntity(oSubprocess));
                        // Ponemos la entidad en el profile al que pertenece
                        ProfileEntitiesEntity ent = new ProfileEntitiesEntity();
                        ent.EntityId = m_indexEntity;
                        ent.NetId = _net.NetId;
                        // Es el NetDesignerIndex + 1 porque si hay dos processos el segundo hijo
                        // tendrá un NetDesignerindex = 2, pero el Id que usa para ese mismo proceso
                        // hijo es 3 (Id = 2+1)
                        ent.SubNetId = oSubprocess.Identity + 1;
                        ent.Type = Enum.GetName(typeof(EntityType),EntityType.Refined_Activity);
                        // Each subprocess profile entry is granted a single right of type
                        // "ViewInTrace".
                        Right right = new Right();
                        right.Type = "ViewInTrace";
                        ent.Rights = new Rights();
                        List<Right> lstRights = new List<Right>();
                        lstRights.Add(right);
                        ent.Rights.Right = lstRights.ToArray();

                        EntitysProfiles.Add(ent);
                        sNombreElemento = "subprocess " + oSubprocess.Name;

                        RelationIdAct.Add(oSubprocess.IdActPetri, m_indexEntity);
                        m_indexEntity++;
                    }
                    else
                    {
                        // A fresh list is taken and the element whose Id equals the current one is
                        // deleted from the store. No entity or dictionary entry is created for it,
                        // so a link that points at it cannot be resolved later.
                        List<Subprocess> list = m_Store.ElementDirectory.FindElements<Subprocess>(false).ToList();
                        list.ForEach(_SubPro =>
                        {
                            if(_SubPro.Id == ((Subprocess)oElement).Id)
                            {
                                _SubPro.Delete();
                            }
                        });
                    }
                }

                // Añadimos el ProfilesEntityes a el/los profile/s al que petenecen.
                for (int i = 0; i < m_BusinessProcess.Profiles.Profile.Count(); i++)
                {
                    List<ProfileEntitiesEntity> entityes = null;
                    if(m_BusinessProcess.Profiles.Profile[i].Entities.Entity == null)
                    {
                        entityes = new List<ProfileEntitiesEntity>();
                    }
                    else
                    {
                        entityes = m_BusinessProcess.Profiles.Profile[i].Entities.Entity.ToList<ProfileEntitiesEntity>();
                    }
                    entityes.AddRange(EntitysProfiles);
                    m_BusinessProcess.Profiles.Profile[i].Entities.Entity = entityes.ToArray();
                }

                // Inputs
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<InputEntity>(false))
                {
                    InputEntity oEntity = (InputEntity)oElement;
                    // Input entities take pPreviousId as their parent entity id, so the caller
                    // must pass it whenever inputs exist.
                    NetEntities.Add(GetInputEntity(oEntity, pPreviousId.Value));
                    sNombreElemento = "Inputs " + oEntity.Name;

                    RelationIdAct.Add(oEntity.IdActPetri, m_indexEntity);
                    // Incrementamos el IdIndex
                    m_indexEntity++;
                }

                // Outputs
                foreach (ModelElement oElement in m_Store.ElementDirectory.FindElements<OutputEntity>(false))
                {
                    OutputEntity oEntity = (OutputEntity)oElement;
                    // Output entities take pNextId as their parent entity id and get no outgoing
                    // links from their builder.
                    NetEntities.Add(GetOutputEntity(oEntity, pNextId.Value));
                    sNombreElemento = "Outputs " + oEntity.Name;

                    RelationIdAct.Add(oEntity.IdActPetri, m_indexEntity);
                    // Incrementamos el IdIndex
                    m_indexEntity++;
                }

                // Pools
                foreach (ModelElement item in m_Store.ElementDirectory.FindElements<Pools>(false))
                {
                    Pools pools = (Pools)item;
                    NetEntities.Add(GetPoolEntity(pools));
                    m_indexEntity++;
                }
 

                // Actualizamos los enlaces de las Entidades
                foreach (Entity oEntity in NetEntities)
                {
                    // Entities built without OutLinks, such as outputs, are skipped.
                    if (oEntity.OutLinks != null)
                    {
                        foreach (Link oEntityOutLink in oEntity.OutLinks.Link)
                        {
                            // A destination missing from the dictionary throws
                            // KeyNotFoundException, which the outer catch reports.
                            oEntityOutLink.EntityDstId = RelationIdAct[oEntityOutLink.EntityDstId];
                        }
                    }
                }

                // A value of 0 means the subprocess had no previous or next element, so its entity
                // id is left at 0.
                foreach (SubProcessInfo _subprocessInfo in m_SubprocessInfo)
                {
                    if (_subprocessInfo.PreviousIdActPetri != 0)
                    {
                        _subprocessInfo.PreviousIdEntity = RelationIdAct[_subprocessInfo.PreviousIdActPetri];
                    }

                    if (_subprocessInfo.NextIdActPetri != 0)
                    {
                        _subprocessInfo.NextIdEntity = RelationIdAct[_subprocessInfo.NextIdActPetri];
                    }
                }

                netEntities.Entity = NetEntities.ToArray();
                return netEntities;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(TeldeRa.Properties.Resource.zErrorPetriGraph.Replace("#elemento#", sNombreElemento));
                netEntities = new NetEntities();
                return netEntities;
            }
        }
        #endregion

        #region Get Pools
        
        /// <summary>
        /// Pools become organizational frames without a parent, sub net or documentation text of
        /// their own; their geometry and fill come from the diagram shape.
        /// </summary>
        private Entity GetPoolEntity(Pools pools)
        {
            Entity e = new Entity();
            e.ActId = pools.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pools.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pools.IdSubProPetri;
            e.Type = Enum.GetName(typeof(EntityType),EntityType.Organizational_Frame);
            ShapeElement oShape = m_Diagram.FindShape(pools);
            
            // Unlike the event and condition builders, the pool passes its own Description and
            // Name to the description node.
            Description description = PectriCommon.GetDescriptionNode(pools.Description,pools.Name);

            e.Properties = GetEntityProperties(ShapeDSLType.Pool, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pools.NextId,ShapeDSLType.Pool);

            return e;
        }
        #endregion

        #region Get Inputs and Outputs

        /// <summary>
        /// Asigina la documentación a el objeto EntityDocumentation a partir del xml en 
        /// Documentation.
        /// </summary>
        /// <param name="EntityDocumentation"></param>
        /// <param name="Documentation"></param>
        private void AsignarDocumentacion(Documentation EntityDocumentation, string Documentation)
        {
            // External resources are not resolved (XmlResolver is null). Malformed XML makes
            // LoadXml throw, and that exception reaches the caller.
            XmlDocument xmlDocumentacion = new XmlDocument();
            xmlDocumentacion.XmlResolver = null;
            xmlDocumentacion.LoadXml(Documentation);
            XmlNodeList lstNodos;
            // Languages are matched by the text of their LanguageId. Only the Description of the
            // first matching Language node is copied; languages without a match keep the RTF they
            // already had.
            foreach (LanguagesLanguage Language in EntityDocumentation.Languages.Language)
            {
                // The descendant-axis query finds Language elements at any depth under Description
                // and Languages, filtered by a LanguageId child whose value equals the entity
                // language id.
                lstNodos = xmlDocumentacion.SelectNodes("//Description//Languages//Language[LanguageId='" + Language.LanguageId.InnerText + "']");
                if(lstNodos.Count > 0)
                {
                    Language.DescriptionByString = lstNodos[0].SelectSingleNode("Description").InnerText;
                }
            }
        }


        /// <summary>
        /// Devuelve una tarea atómica
        /// </summary>
        /// <param name="pActivity"></param>
        /// <returns></returns>
        private Entity GetActividadEntity(Activities pActivity)
        {            
            // Builds an atomic task entity. The events attached to the activity and its Automatic
            // type choose the icon and picture position that GetEntityProperties applies.
            Entity e;
            ShapeElement oShape;
            ActivityEvents oActivityEvent = ActivityEvents.Ninguno;

            e = new Entity();
            e.ActId = pActivity.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pActivity.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pActivity.IdSubProPetri;
            e.Type = Enum.GetName(typeof(EntityType), EntityType.Activity);

            // Only a non-empty documentation string on the activity overrides the default RTF
            // descriptions from GetDocumentation.
            if(e.Documentation != null && !string.IsNullOrEmpty(pActivity.Documentation))
            {
                AsignarDocumentacion(e.Documentation, pActivity.Documentation);
            }

            //Se comprueba si todos los contratos asociados son de la misma implementación
            if (pActivity.ActivityEvents.Count > 0)
            {
                //Se comprueba si hay algun elemento de que sea contrato de Regla
                bool Regla = pActivity.ActivityEvents.Exists(n => n is EventIntermediateMSG);
                //Se comprueba si hay algun elemento de que sea contrato de Script
                bool Script = pActivity.ActivityEvents.Exists(n => n is EventIntermediateRULE);

                // Both kinds present gives Ambos. Only MSG events gives EventScript, only RULE
                // events gives EventRule, and events of other types alone give Ninguno.
                if (Regla && Script != false )
                {
                    oActivityEvent = ActivityEvents.Ambos;
                }
                else if (Regla && !Script)
                {
                    oActivityEvent = ActivityEvents.EventScript;
                }
                else if (Script && !Regla)
                {
                    oActivityEvent = ActivityEvents.EventRule;
                }
                else
                {
                    oActivityEvent = ActivityEvents.Ninguno;
                }
            }
            else if (pActivity.Type == ActivityType.Automatic)
            {
                oActivityEvent = ActivityEvents.EsAutomatica;
            }

            oShape = m_Diagram.FindShape(pActivity);
            Description description = PectriCommon.GetDescriptionNode(pActivity.Description, pActivity.Name);
            e.Properties = GetEntityProperties(ShapeDSLType.Activities, oShape, m_indexEntity, description, oActivityEvent);
            e.OutLinks = GetOutLinks(pActivity.NextId, ShapeDSLType.Activities);

            return e;
        }
        
        /// <summary>
        /// Devuelve una entidad de inicio normal
        /// </summary>
        /// <param name="pStartNormal"></param>
        /// <returns></returns>
        private Entity GetStartNormalEntity(StartNormal pStartNormal)
        {
            // Start events get a bare Documentation with no languages, unlike most other entity
            // kinds.
            Entity e = new Entity();
            e.ActId = pStartNormal.IdActPetri;
            e.Documentation = new Documentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pStartNormal.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pStartNormal.IdSubProPetri;
            e.Type = Enum.GetName(typeof(EntityType), EntityType.Initial_Activity);

            ShapeElement oShape = m_Diagram.FindShape(pStartNormal);
            // Start events carry an empty description and name, so no label text comes from the
            // model.
            Description description = PectriCommon.GetDescriptionNode(string.Empty,string.Empty);
            e.Properties = GetEntityProperties(ShapeDSLType.StartNormal, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pStartNormal.NextId, ShapeDSLType.StartNormal);

            return e;

        }

        /// <summary>
        /// Devuelve una entidad de inicio link
        /// </summary>
        /// <param name="pStartLink"></param>
        /// <returns></returns>
        private Entity GetStartLinkEntity(StartLink pStartLink)
        {
            Entity e = new Entity();
            e.ActId = pStartLink.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pStartLink.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pStartLink.IdSubProPetri;
            // Start links share the Initial_Activity type with normal starts; they differ only in
            // shape kind and therefore icon.
            e.Type = Enum.GetName(typeof(EntityType), EntityType.Initial_Activity);

            ShapeElement oShape = m_Diagram.FindShape(pStartLink);
            Description description = PectriCommon.GetDescriptionNode(string.Empty, string.Empty);
            e.Properties = GetEntityProperties(ShapeDSLType.StartLink, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pStartLink.NextId, ShapeDSLType.StartLink);

            return e;

        }

        /// <summary>
        /// Devuelve un condicional AND
        /// </summary>
        /// <param name="pConditionAND"></param>
        /// <returns></returns>
        private Entity GetANDEntity(ConditionAND pConditionAND)
        {
            Entity e = new Entity();
            e.ActId = pConditionAND.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pConditionAND.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pConditionAND.IdSubProPetri;
            // AND conditions are typed as activities in the net and get "+" as their description
            // text.
            e.Type = Enum.GetName(typeof(EntityType), EntityType.Activity);

            ShapeElement oShape = m_Diagram.FindShape(pConditionAND);
            Description description = PectriCommon.GetDescriptionNode(string.Empty, "+");
            e.Properties = GetEntityProperties(ShapeDSLType.ConditionAND, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pConditionAND.NextId, ShapeDSLType.ConditionAND);

            return e;
        }

        /// <summary>
        /// Devuelve un condicional OR
        /// </summary>
        /// <param name="pConditionOR"></param>
        /// <returns></returns>
        private Entity GetOREntity(ConditionOR pConditionOR)
        {
            Entity e;
            ShapeElement oShape;
            // Separator between the fields of one PreviousId segment, the same one GetOutLinks
            // uses.
            char charToken = '|';
            e = new Entity();
            e.ActId = pConditionOR.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pConditionOR.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pConditionOR.IdSubProPetri;

            oShape = m_Diagram.FindShape(pConditionOR);


            // Only the type field of the first previous segment is examined. An empty PreviousId
            // yields one empty segment, which matches neither name and gives the Subprocess type.
            string[] sPrevious = pConditionOR.PreviousId.Split(charToken);
            // An OR reached from another OR or AND becomes a State entity; one reached from
            // anything else becomes a Subprocess entity.
            if (sPrevious[0].ToString() == "ConditionOR" || sPrevious[0].ToString() == "ConditionAND")
            {
                e.Type = Enum.GetName(typeof(EntityType), EntityType.State);
            }
            else
            {
                e.Type = Enum.GetName(typeof(EntityType), EntityType.Subprocess);
            }

            Description description = PectriCommon.GetDescriptionNode(string.Empty, string.Empty);
            e.Properties = GetEntityProperties(ShapeDSLType.ConditionOR, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pConditionOR.NextId, ShapeDSLType.ConditionOR);

            return e;
        }

        

        /// <summary>
        /// Devuelve un EndTerminate
        /// </summary>
        /// <param name="pEndTerminate"></param>
        /// <returns></returns>
        private Entity GetEndTerminateEntity(EndTerminate pEndTerminate)
        {
            Entity e = new Entity();
            e.ActId = pEndTerminate.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pEndTerminate.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pEndTerminate.IdSubProPetri;
            // End events are given the Subprocess entity type; the shape kind passed below still
            // selects the end-event icon and red fill.
            e.Type = Enum.GetName(typeof(EntityType), EntityType.Subprocess);

            ShapeElement oShape = m_Diagram.FindShape(pEndTerminate);
            Description description = PectriCommon.GetDescriptionNode(string.Empty, string.Empty);
            e.Properties = GetEntityProperties(ShapeDSLType.EndTerminate, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pEndTerminate.NextId, ShapeDSLType.EndTerminate);

            return e;
        }

        /// <summary>
        /// Devuelve un EndLink
        /// </summary>
        /// <param name="pEndLink"></param>
        /// <returns></returns>
        private Entity GetEndLinkEntity(EndLink pEndLink)
        {
            Entity e = new Entity();
            e.ActId = pEndLink.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pEndLink.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pEndLink.IdSubProPetri;
            e.Type = Enum.GetName(typeof(EntityType), EntityType.Subprocess);

            ShapeElement oShape = m_Diagram.FindShape(pEndLink);
            Description description = PectriCommon.GetDescriptionNode(string.Empty, string.Empty);
            // Only end links tolerate a missing diagram shape; in that case Properties is left
            // unset and the outgoing links are still built.
            if (oShape != null)
            {
                e.Properties = GetEntityProperties(ShapeDSLType.EndLink, oShape, m_indexEntity, description);
            }
            e.OutLinks = GetOutLinks(pEndLink.NextId, ShapeDSLType.EndLink);

            return e;
        }

        /// <summary>
        /// Devuelve los enlaces salientes de una entidad
        /// </summary>
        /// <param name="pNextIds"></param>
        /// <param name="pShapeDSLType"></param>
        /// <returns></returns>
        private EntityOutLinks GetOutLinks(string pNextIds, ShapeDSLType pShapeDSLType)
        {
            // Turns a NextId string into links. Segments are separated by '^' and fields within a
            // segment by '|'. Field 0 is the target's type, field 3 the link id, and field 1 (or
            // field 5) the target IdActPetri that GetEntities later remaps.
            EntityOutLinks oEntityOutLinks = new EntityOutLinks();
            List<Link> links = new List<Link>();
            char charToken = '^';
            char charDashToken = '|';

            // A trailing '^' leaves an empty last segment; the loop stops at the first empty one,
            // so "Activities|12|x|7^" yields exactly one link.
            string[] nexts = pNextIds.Split(charToken);
            // Primero obtenemos los Id(ConditionDstId2) de los valores
            int i = 1;
            foreach (string sNext in nexts)
            {
                if (string.IsNullOrEmpty(sNext))
                {
                    break;
                }

                Link oEntityOutLink = new Link();
                oEntityOutLink.Type = Enum.GetName(typeof(EntityType), EntityType.Common_Link);
                // Int64.Parse throws when a segment has fewer than four fields or a non-numeric
                // field 3. From an activity or condition builder this is caught per element, from
                // later builders by the outer catch.
                oEntityOutLink.LinkId = Int64.Parse(sNext.Split(charDashToken)[3]);
                // The link id doubles as the relationship IdSttPetri used to look up the label
                // shown on the link.
                string sDescripcion = GetConditionDescription(oEntityOutLink.LinkId, pShapeDSLType);

                string sType = sNext.Split(charDashToken)[0].ToString();
                // Only links from an OR to another OR read the destination from field 5. Example:
                // "ConditionOR|a|b|7|c|15" from an OR gives LinkId 7 and EntityDstId 15, while the
                // same segment from an activity would try to parse "a".
                if (pShapeDSLType == ShapeDSLType.ConditionOR && sType == "ConditionOR")
                {
                    oEntityOutLink.EntityDstId = Int64.Parse(sNext.Split(charDashToken)[5]);
                }
                else
                {
                    oEntityOutLink.EntityDstId = Int64.Parse(sNext.Split(charDashToken)[1]);
                }

                // Conditions are numbered from 1 in segment order, so the third link of an entity
                // gets ConditionId 3.
                oEntityOutLink.ConditionId = i;

                // The link's SttId equals its LinkId, which ties the link to the relationship
                // looked up above.
                oEntityOutLink.SttId = oEntityOutLink.LinkId;
                oEntityOutLink.Documentation = new LinkDocumentation();
                oEntityOutLink.ExtendedDocumentation = GetExtendedDoc();
                oEntityOutLink.ExtraPoints = new LinkExtraPoints()
                {
                    ExtraPoint = null
                };

                LinkProperties oProper = new LinkProperties();
                oProper.Description = PectriCommon.GetDescriptionNode(string.Empty, sDescripcion);
                oProper.DrawColor = "0";
                oProper.DrawStyle = 0;
                oProper.DrawWidth = 1;
                oProper.Font = "Arial";
                oProper.FontBold = 0;
                oProper.FontColor = "0";
                oProper.FontItalic = 0;
                oProper.FontSize = 8;
                oProper.FontUnderline = 0;
                oProper.LinkStyle = 1;
                // Links use ShowText -1, the same value given to start, input and output entities.
                oProper.ShowText = -1;
                oProper.ToolTip = "";

                oEntityOutLink.Properties = oProper;

                links.Add(oEntityOutLink);

                i++;
            }

            oEntityOutLinks.Link = links.ToArray();
            return oEntityOutLinks;
        }

        /// <summary>
        /// Devuelve una entidad de subproceso_
        /// </summary>
        /// <param name="pSubprocess"></param>
        /// <returns></returns>
        private Entity GetSubprocessEntity(Subprocess pSubprocess)
        {
            // Builds a refined-activity entity and, as a side effect, records a SubProcessInfo
            // entry that the caller uses to create the child net later.
            Entity e = new Entity();
            e.ActId = pSubprocess.IdActPetri;
            e.Documentation = new Documentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = 0;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pSubprocess.IdSttPetri;
            // The same Identity + 1 formula is used for the profile entry in GetEntities, so both
            // point at the same child net.
            e.SubNetId = pSubprocess.Identity + 1;
            e.SubProId = pSubprocess.IdSubProPetri;
            e.Type = Enum.GetName(typeof(EntityType), EntityType.Refined_Activity);

            ShapeElement oShape = m_Diagram.FindShape(pSubprocess);
            Description description = PectriCommon.GetDescriptionNode(pSubprocess.Description, pSubprocess.Name);
            e.Properties = GetEntityProperties(ShapeDSLType.Subprocess, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pSubprocess.NextId, ShapeDSLType.Subprocess);

            // Añadimos el subproceso a la lista para facilitar la creación posterior de los subprocesos
            SubProcessInfo oSubProcessInfo = new SubProcessInfo();
            // Entity ids for the neighbours are not known yet, so they start at 0 and are filled
            // in by GetEntities after every entity has been numbered.
            oSubProcessInfo.IdSubprocess = pSubprocess.Id;
            oSubProcessInfo.PreviousIdEntity = 0;
            oSubProcessInfo.NextIdEntity = 0;
            // Graph ids of the first previous and first next element; 0 when the subprocess has
            // none.
            oSubProcessInfo.PreviousIdActPetri = GetPreviousActIdPetri(pSubprocess.PreviousId);
            oSubProcessInfo.NextIdActPetri = GetNextActIdPetri(pSubprocess.NextId);
            oSubProcessInfo.Name = pSubprocess.Name;
            oSubProcessInfo.Id = pSubprocess.Identity;
            listSubprocessInfo.Add(oSubProcessInfo);

            return e;
        }

        /// <summary>
        /// Inputs have no fixed parent of their own: pPreviousId, supplied by the caller, becomes
        /// their EntityParentId.
        /// </summary>
        private Entity GetInputEntity(InputEntity pInputEntity, Int64 pPreviousId)
        {
            Entity e = new Entity();
            e.ActId = pInputEntity.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pInputEntity.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pInputEntity.IdSubProPetri;
            e.Type = Enum.GetName(typeof(EntityType), EntityType.InputEntity);
            e.EntityParentId = pPreviousId;

            ShapeElement oShape = m_Diagram.FindShape(pInputEntity);
            Description description = PectriCommon.GetDescriptionNode(string.Empty, string.Empty);
            e.Properties = GetEntityProperties(ShapeDSLType.Input, oShape, m_indexEntity, description);
            e.OutLinks = GetOutLinks(pInputEntity.NextId, ShapeDSLType.Input);

            return e;
        }

        /// <summary>
        /// Outputs take pNextId as their parent and are the only entities here built without
        /// OutLinks.
        /// </summary>
        private Entity GetOutputEntity(OutputEntity pOutputEntity, Int64 pNextId)
        {
            Entity e = new Entity();
            e.ActId = pOutputEntity.IdActPetri;
            e.Documentation = GetDocumentation();
            e.EntityId = m_indexEntity;
            e.EntityParentId = pNextId;
            e.ExtendedDocumentation = GetExtendedDoc();
            e.Mark = 0;
            e.SttId = pOutputEntity.IdSttPetri;
            e.SubNetId = 0;
            e.SubProId = pOutputEntity.IdSubProPetri;
            e.Type = Enum.GetName(typeof(EntityType), EntityType.OutputEntity);

            ShapeElement oShape = m_Diagram.FindShape(pOutputEntity);
            Description description = PectriCommon.GetDescriptionNode(string.Empty, string.Empty);
            e.Properties = GetEntityProperties(ShapeDSLType.OutPut, oShape, m_indexEntity, description);

            return e;
        }

        #region Private Methods

        private EntityProperties GetEntityProperties(ShapeDSLType pShapeDSLType, ShapeElement pShape, int pIndex, Description pDescription)
        {
            // Callers that do not track activity events get Ninguno, which fixes PicturePosition
            // at 9 for non-subprocess shapes and gives activities no icon.
            return GetEntityProperties(pShapeDSLType, pShape, pIndex, pDescription, ActivityEvents.Ninguno);
        }

        /// <summary>
        /// Shape geometry, fill colour, icon and fixed font settings for one entity. pIndex is
        /// stored as the entity's Index and is the entity id.
        /// </summary>
        private EntityProperties GetEntityProperties(ShapeDSLType pShapeDSLType, ShapeElement pShape, int pIndex, Description pDescription, ActivityEvents pActivityEvents)
        {
            int iColor;
            string sColor;
            EntityProperties oEntityProperties = new EntityProperties();
            if(pShapeDSLType == ShapeDSLType.Pool) oEntityProperties.Aligment = 0;
            else oEntityProperties.Aligment = 7;
            oEntityProperties.AutoSize = 0;
            // DSL shapes are measured in inches and the net uses twips. A box at X = 1.25 in
            // becomes 1800 and a height of 0.5 in becomes 720.
            oEntityProperties.CoordX = ConvertInchesToTwips((float)pShape.AbsoluteBoundingBox.X);
            oEntityProperties.CoordY = ConvertInchesToTwips((float)pShape.AbsoluteBoundingBox.Y);
            oEntityProperties.Height = ConvertInchesToTwips((float)pShape.AbsoluteBoundingBox.Height);
            oEntityProperties.Width = ConvertInchesToTwips((float)pShape.AbsoluteBoundingBox.Width);
            oEntityProperties.Description = pDescription;
            oEntityProperties.DrawColor = "0";
            oEntityProperties.DrawStyle = 0;
            oEntityProperties.DrawWidth = 1;
            // Requires the shape's background brush to be a SolidBrush, otherwise the cast throws.
            // ToOle packs the colour as 0x00BBGGRR, and "X6" prints it as six hex digits.
            iColor = System.Drawing.ColorTranslator.ToOle(((System.Drawing.SolidBrush)(pShape.StyleSet.GetBrush(pShape.BackgroundBrushId))).Color);
            sColor = iColor.ToString("X6");
            oEntityProperties.ShowText = 1;

            // Activities, subprocesses and pools keep the diagram fill colour; the other kinds get
            // fixed fills. Start, input and output shapes also change ShowText to -1.
            switch (pShapeDSLType)
            {
                case ShapeDSLType.Activities:
                    oEntityProperties.FillColor = sColor;
                    break;
                case ShapeDSLType.Subprocess:
                    oEntityProperties.FillColor = sColor;
                    break;
                case ShapeDSLType.StartNormal:
                case ShapeDSLType.StartLink:
                case ShapeDSLType.Input:
                case ShapeDSLType.OutPut:
                    oEntityProperties.FillColor = "32CD9A";
                    oEntityProperties.ShowText = -1;
                    break;
                case ShapeDSLType.EndTerminate:
                case ShapeDSLType.EndLink:
                    // Red has R = 255, so its OLE value is 0x0000FF and the fill becomes "0000FF";
                    // shape kinds without a case here get no FillColor.
                    iColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                    oEntityProperties.FillColor = iColor.ToString("X6");
                    break;
                case ShapeDSLType.ConditionAND:
                case ShapeDSLType.ConditionOR:
                    iColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.SkyBlue);
                    oEntityProperties.FillColor = iColor.ToString("X6");
                    break;
                case ShapeDSLType.Pool:
                    oEntityProperties.FillColor = sColor;
                    break;
            }
            oEntityProperties.FontBold = 0;
            oEntityProperties.FontColor = "0";
            oEntityProperties.FontItalic = 0;
            oEntityProperties.FontSize = 8;
            oEntityProperties.FontUnderline = 0;
            oEntityProperties.Index = pIndex;
            oEntityProperties.Orientation = 0;
            // Subprocesses always get 8. Other shapes get 9 without events and 5 with any event
            // value, including EsAutomatica.
            if (ShapeDSLType.Subprocess == pShapeDSLType)
                oEntityProperties.PicturePosition = 8;
            else
                if (pActivityEvents == ActivityEvents.Ninguno)
                    oEntityProperties.PicturePosition = 9;
                else
                    oEntityProperties.PicturePosition = 5;
            oEntityProperties.Shape = GetShapeType(pShapeDSLType);
            oEntityProperties.Sizeable = 0;
            oEntityProperties.StartUpText = "";
            oEntityProperties.ToolTip = "";
            oEntityProperties.Font = "Arial";
            if(pShapeDSLType == ShapeDSLType.Pool) oEntityProperties.Transparent = 1;
            else oEntityProperties.Transparent = 0;

            // Null for pools and for activities whose event value is Ninguno.
            oEntityProperties.GraphicEntity = GetGraphic(pShapeDSLType, pShape,pActivityEvents);

            return oEntityProperties;
        }

        /// <summary>
        /// Se obtien el Id de el anterior de un subproceso
        /// </summary>
        /// <param name="pPreviousId"></param>
        /// <returns></returns>
        private Int64 GetPreviousActIdPetri(string pPreviousId)
        {
            // Reads only the first non-empty '^' segment of a PreviousId and returns its target
            // IdActPetri, or 0 when the string is empty or starts with an empty segment.
            char charToken = '^';
            char charDashToken = '|';
            string[] previous = pPreviousId.Split(charToken);
            // Sólo puede haber un previous por los que nos quedamos con el primero
            foreach (string _previous in previous)
            {
                if (string.IsNullOrEmpty(_previous))
                {
                    break;
                }

                Int64 iPrevoiusActIdPetri;
                string sType = _previous.Split(charDashToken)[0];

                // Segments whose type is ConditionOR or ConditionAND take the id from field 5; all
                // others take it from field 1. Example: "Activities|33|..." returns 33.
                if (sType == ShapeDSLType.ConditionOR.ToString() || sType == ShapeDSLType.ConditionAND.ToString())
                {
                    iPrevoiusActIdPetri = Int64.Parse(_previous.Split(charDashToken)[5]);
                }
                else
                {
                    iPrevoiusActIdPetri = Int64.Parse(_previous.Split(charDashToken)[1]);
                }

                return iPrevoiusActIdPetri;
            }
            return 0;
        }

        /// <summary>
        /// Se obtiene el ID de el siguiente de un subproceso
        /// </summary>
        /// <param name="pNextId"></param>
        /// <returns></returns>
        private Int64 GetNextActIdPetri(string pNextId)
        {
            // Mirrors GetPreviousActIdPetri for a NextId string, so a subprocess with several
            // outgoing segments reports only the first.
            char charToken = '^';
            char charDashToken = '|';
            string[] next = pNextId.Split(charToken);
            // Sólo puede haber un previous por los que nos quedamos con el primero
            foreach (string _next in next)
            {
                if (string.IsNullOrEmpty(_next))
                {
                    break;
                }

                Int64 iNextActIdPetri;
                string sType = _next.Split(charDashToken)[0];

                // The condition check compares against the enum member names, so a segment type
                // must spell "ConditionOR" or "ConditionAND" exactly to use field 5.
                if (sType == ShapeDSLType.ConditionOR.ToString() || sType == ShapeDSLType.ConditionAND.ToString())
                {
                    iNextActIdPetri = Int64.Parse(_next.Split(charDashToken)[5]);
                }
                else
                {
                    iNextActIdPetri = Int64.Parse(_next.Split(charDashToken)[1]);
                }

                return iNextActIdPetri;
            }
            return 0;
        }

        /// <summary>
        /// Obtiene el icono
        /// </summary>
        /// <param name="pShapeType"></param>
        private byte[] GetGraphic(ShapeDSLType pShapeType, ShapeElement oShape, ActivityEvents pActivityEvents)
        {
            // Picks the embedded bitmap for a shape kind and returns it as BMP bytes; oShape is
            // accepted but not read.
            byte[] bTemp = null;

            switch (pShapeType)
            {
                case ShapeDSLType.Activities:
                    // Activities take their icon from the event value set in GetActividadEntity:
                    // cog for automatic ones, separate images for rule, script and both kinds, and
                    // none otherwise.
                    switch (pActivityEvents)
                    {
                        case ActivityEvents.EsAutomatica:
                            bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.cog);
                            break;
                        case ActivityEvents.EventRule:
                            bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.InterRule);
                            break;
                        case ActivityEvents.EventScript:
                            bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.InterScript);
                            break;
                        case ActivityEvents.Ambos:
                            bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.ActivityEvents);
                            break;
                        case ActivityEvents.Ninguno:
                            bTemp = null;
                            break;
                        default:
                            bTemp = null;
                            break;
                    }
                    break;
                case ShapeDSLType.StartNormal:
                // Inputs reuse the normal-start image, while outputs have their own.
                case ShapeDSLType.Input:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.StartNormal_Shape);
                    break;
                case ShapeDSLType.StartLink:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.StartLink_Shape);
                    break;
                case ShapeDSLType.EndTerminate:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.EndTerminate_Shape);
                    break;
                case ShapeDSLType.EndLink:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.EndLink_Shape);
                    break;
                case ShapeDSLType.ConditionAND:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.And_Shape);
                    break;
                case ShapeDSLType.ConditionOR:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.Or_Shape);
                    break;
                case ShapeDSLType.Subprocess:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.Subprocess);
                    break;
                case ShapeDSLType.OutPut:
                    bTemp = ConvertBitmapToByte(TeldeRa.Properties.Resource.OutputShape);
                    break;
                case ShapeDSLType.Pool:
                    bTemp = null;
                    break;
            }

            return bTemp;
        }


        /// <summary>
        /// Returns a new object on each call, so no two entities share extended documentation; it
        /// holds one "Extended" entry with Spanish as default and English as secondary.
        /// </summary>
        private ExtendedDocumentation GetExtendedDoc()
        {
            List<LanguagesLanguage> lstLanguage = new List<LanguagesLanguage>();
            lstLanguage.Clear();
            lstLanguage.Add(new LanguagesLanguage()
            {
                Default = 1,
                LanguageIdByString = "Spanish",
                DescriptionByString = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3082{\fonttbl{\f0\fnil\fcharset0 Arial;}}
    \viewkind4\uc1\pard\fs20 
    \par }
    "
            });
            lstLanguage.Add(new LanguagesLanguage()
            {
                Default = 0,
                LanguageIdByString = "English",
                DescriptionByString = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3082{\fonttbl{\f0\fnil\fcharset0 Arial;}}
    \viewkind4\uc1\pard\fs20 
    \par }
    "
            });

            //Documentación Extendida
            ExtendedDocumentation oExtendedDocumentation = new ExtendedDocumentation();

            List<ExtendedDocumentationExtDoc> lstExtDoc = new List<ExtendedDocumentationExtDoc>();
            lstExtDoc.Add(new ExtendedDocumentationExtDoc
            {
                NameByString = "Extended",
                Documentation = new Documentation
                {
                    Languages = new Languages
                    {
                        Language = lstLanguage.ToArray()
                    }
                }
            });

            oExtendedDocumentation.ExtDoc = lstExtDoc.ToArray();

            lstExtDoc = null;

            return oExtendedDocumentation;
        }

        /// <summary>
        /// Builds the default two-language documentation that entities carry until
        /// AsignarDocumentacion replaces a description; each call returns new objects.
        /// </summary>
        private Documentation GetDocumentation()
        {
            List<LanguagesLanguage> lstLanguage = new List<LanguagesLanguage>();
            lstLanguage.Clear();
            lstLanguage.Add(new LanguagesLanguage()
            {
                Default = 1,
                LanguageIdByString = "Spanish",
                DescriptionByString = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3082{\fonttbl{\f0\fnil\fcharset0 Arial;}}
    \viewkind4\uc1\pard\fs20 
    \par }
    "
            });
            lstLanguage.Add(new LanguagesLanguage()
            {
                Default = 0,
                LanguageIdByString = "English",
                DescriptionByString = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3082{\fonttbl{\f0\fnil\fcharset0 Arial;}}
    \viewkind4\uc1\pard\fs20 
    \par }
    "
            });

            //Documentación
            Documentation oDocumentation = new Documentation()
            {
                Languages = new Languages()
                {
                    Language = lstLanguage.ToArray()
                }

            };

            return oDocumentation;
        }

        /// <summary>
        /// Returns 1 for activities, pools and subprocesses, 3 for conditions, and 0 for start,
        /// end, input and output shapes. Any kind not listed also gets 0.
        /// </summary>
        private int GetShapeType(ShapeDSLType pShapeDSLType)
        {
            int shape = 0;

            switch (pShapeDSLType)
            {
                case ShapeDSLType.Activities:
                case ShapeDSLType.Pool:
                    shape = 1;
                    break;
                case ShapeDSLType.StartNormal:
                case ShapeDSLType.StartLink:
                case ShapeDSLType.EndTerminate:
                case ShapeDSLType.EndLink:
                case ShapeDSLType.Input:
                case ShapeDSLType.OutPut:
                    shape = 0;
                    break;
                case ShapeDSLType.ConditionAND:
                case ShapeDSLType.ConditionOR:
                    shape = 3;
                    break;
                case ShapeDSLType.Subprocess:
                    shape = 1;
                    break;
            }

            return shape;
        }

        /// <summary>
        /// Convierte una medida dpi a twips
        /// </summary>
        /// <param name="pfInches"></param>
        /// <returns></returns>
        public int ConvertInchesToTwips(float pfInches)
        {
            int result = 0;
            // 1440 twips make one inch; the product is truncated toward zero, so 0.75 in gives
            // exactly 1080.
            result = (int)(Decimal.Truncate(System.Convert.ToDecimal(1440 * pfInches)));
            return result;
        }

        /// <summary>
        /// Convertor medidas dpi_
        /// </summary>
        /// <param name="pfDpi"></param>
        /// <param name="pfInches"></param>
        /// <returns></returns>
        public int ConvertInchesToPixel(float pfDpi, float pfInches)
        {
            int result = 0;
            // Multiplies dots per inch by inches and truncates; 96 dpi and 2.5 in give 240 pixels.
            result = (int)(Decimal.Truncate(System.Convert.ToDecimal(pfDpi * pfInches)));
            return result;
        }

        /// <summary>
        /// Convierte BitMap a array
        /// </summary>
        /// <param name="pBitmap"></param>
        /// <returns></returns>
        private byte[] ConvertBitmapToByte(System.Drawing.Bitmap pBitmap)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // Bytes are written in BMP format, so the array holds a complete BMP file, header
            // included.
            pBitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] bitmapData = ms.ToArray();
            ms = null;
            return bitmapData;
        }
        /// <summary>
        /// Obtener el segundo texto del condicional como descripción
        /// </summary>
        /// <param name="pIdStt"></param>
        /// <param name="pShapeDSLType"></param>
        /// <returns></returns>
        private string GetConditionDescription(Int64 pIdStt, ShapeDSLType pShapeDSLType)
        {
            // Searches the relationships of the source's kind for one whose IdSttPetri equals the
            // link id and returns its Description. SingleOrDefault throws if two relationships of
            // one type share the id. An unmatched id or any other shape kind gives an empty
            // string.
            switch (pShapeDSLType)
            {
                // Activity sources are checked against three relationship types in order: activity
                // to activity, activity to condition, then activity to end event; the first match
                // wins.
                case ShapeDSLType.Activities:
                    ReadOnlyCollection<ActivitiesReferencesTargetActivities> oEntityRelation = m_Store.ElementDirectory.FindElements<ActivitiesReferencesTargetActivities>(false);
                    ActivitiesReferencesTargetActivities oActividad = oEntityRelation.SingleOrDefault(p => p.IdSttPetri == pIdStt);
                    if (oActividad != null)
                    {
                        return oActividad.Description;
                    }

                    ReadOnlyCollection<ActivitiesReferencesConditions> oEntityRelation2 = m_Store.ElementDirectory.FindElements<ActivitiesReferencesConditions>(false);
                    ActivitiesReferencesConditions oActividad2 = oEntityRelation2.SingleOrDefault(p => p.IdSttPetri == pIdStt);
                    if (oActividad2 != null)
                    {
                        return oActividad2.Description;
                    }

                    ReadOnlyCollection<ActivitiesReferencesEndEvent> oEntityRelation3 = m_Store.ElementDirectory.FindElements<ActivitiesReferencesEndEvent>(false);
                    ActivitiesReferencesEndEvent oActividad3 = oEntityRelation3.SingleOrDefault(p => p.IdSttPetri == pIdStt);
                    if (oActividad3 != null)
                    {
                        return oActividad3.Description;
                    }
                    break;
                case ShapeDSLType.ConditionAND:
                case ShapeDSLType.ConditionOR:
                    // AND and OR sources are checked against condition-to-activity relationships
                    // first, then condition-to-condition ones.
                    ReadOnlyCollection<ConditionsReferencesActivities> oEntityRelation4 = m_Store.ElementDirectory.FindElements<ConditionsReferencesActivities>(false);
                    ConditionsReferencesActivities oActividad4 = oEntityRelation4.SingleOrDefault(p => p.IdSttPetri == pIdStt);
                    if (oActividad4 != null)
                    {
                        return oActividad4.Description;
                    }

                    ReadOnlyCollection<ConditionsReferencesCondition> oEntityRelation5 = m_Store.ElementDirectory.FindElements<ConditionsReferencesCondition>(false);
                    ConditionsReferencesCondition oActividad5 = oEntityRelation5.SingleOrDefault(p => p.IdSttPetri == pIdStt);
                    if (oActividad5 != null)
                    {
                        return oActividad5.Description;
                    }
                    break;
            }

            return string.Empty;
        }

        #endregion
        #endregion
    }
}
