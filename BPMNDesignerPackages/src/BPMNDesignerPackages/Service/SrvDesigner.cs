/*
 * Connects the BPMN designer to its Visual Studio tool windows and modal configuration dialogs.
 * Most methods get the DTE automation object, fetch a tool window by its resource caption, cast
 * the window's Object to the matching window class and pass the call on to the control it hosts:
 * the profiles tree, the attributes grid or the documentation editor. The static last-shape fields
 * carry documentation state from one ShowDocumentatioSection call to the next, across all
 * instances. Dialog methods copy results into EventType and ServerDelete, so GetEventType and
 * GetServersDeleted only return fresh values after the matching dialog has run. Profile and
 * attribute data are also flattened into XML strings, and multi-language descriptions are built
 * and parsed as small XML fragments.
 */
using System;
using System.Text;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Modeling;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE;
using BPMNDesignerPackages.TabProfiles;
using BPMNDesignerPackages.Properties;
using System.Threading;
using System.Globalization;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using System.Xml;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules;

namespace BPMNDesignerPackages.Service
{
    /// <summary>
    /// Implements ISrvDesigner and SSrvDesigner. GetAllProfilesFormated does not call its own
    /// instance: it looks up the global service registered under SSrvDesigner and casts it to
    /// ISrvDesigner, so it may reach a different instance than the one it runs on.
    /// </summary>
    class SrvDesigner:ISrvDesigner,SSrvDesigner
    {
        /// <summary>
        /// These three fields are static, so every instance shares them. Between
        /// ShowDocumentatioSection calls they hold the guid, type and text of the shape whose
        /// documentation the editor is showing.
        /// </summary>
        public static System.Guid mGuidLast;
        public static string mTypeLast;
        public static string mDocLast;

        
        #region Variables
        
        
        private String szEventType = "EventIn";//Variable auxiliar para almacenar el tipo de eventos seleccionado en la configuración del evento
        private String szServerDelete="";
        /// <summary>
        /// Instance lock, used only by FillTreeViewProfiles. It serializes calls made through the
        /// same SrvDesigner object, not calls made through other instances.
        /// </summary>
        private readonly object balanceLock = new object();
        #endregion
        #region Propiedades

        //szEventType
        public string EventType
        {
            get{return this.szEventType;}
            set{this.szEventType = value;}
        }

        private bool m_bEventWWF=false;
        public bool EventWWF
        {
            get { return m_bEventWWF; }
            set { m_bEventWWF = value; }
        }
        /// <summary>
        /// Written by ShowBusinessProcessConfig when its dialog closes and read back by
        /// GetServersDeleted.
        /// </summary>
        public String ServerDelete
        {
            get { return this.szServerDelete; }
            set { this.szServerDelete = value; }
        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Resets the shared last-shape state for all instances. After this, the next
        /// ShowDocumentatioSection call will normally see a guid that differs from mGuidLast and
        /// take the branch that loads a new shape.
        /// </summary>
        public void ClearDocumentationVariables()
        {
            mGuidLast = System.Guid.Empty;
            mTypeLast = String.Empty;
            mDocLast = String.Empty;
        }

        /// <summary>
        /// Muestra la ventana de Documentación
        /// </summary>
        /// <param name="pStore">Store del Diseñador</param>
        /// <param name="pGuidShape">Guid de la forma seleccionada</param>
        /// <param name="szpText">Comentario</param>
        /// <param name="szpType">Tipo de Comentario</param>
        public string[] ShowDocumentatioSection(Store pStore,Guid pGuidShape, string szpText, string szpType, int pId, string pszName)
        {
            //Resultado del Método se compone con un vector:
            // pszReturn[0] ,GUID de la forma que fué cerrada Ej.: teniamos aberta la forma Pool con guid 1234
            //              ahora accedemos a la forma atividad con guid 098765 el resultado de este dato estará
            //              en la posición 0,para saber que el item que se cierra es Pool, en la posición 1 estará el documento
            //              y la posición 2 estará el tipo de documentación que tenía Pool.             
            // pszReturn[1] Documentación de la forma GUID justificada en pszReturn[0]
            // pszReturn[2] Tipo de Documentación de la forma GUID justificada en pszReturn[0]

            string[] pszReturn = new string[3];

            // Asks the shell for the tool window frame registered under this GUID before the
            // documentation window is fetched through DTE below.
            ShowWindow("B6CCDEF8-ECC7-4FD5-B6F9-C04C7BAA3118", true);

            //Accedemos a la ventana donde esta el control de documentación 
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));

            // Switches the calling thread to the es-ES culture and UI culture. The change stays in
            // effect after the method returns, for every later call on the same thread, and it
            // also governs the ToUpper call a few lines below.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            // The cast assumes that the window found under the Documentation caption hosts a
            // WinDocumentation. Any other object makes the cast throw InvalidCastException.
            BPMNDesignerPackages.TabDocumentation.WinDocumentation wnEans =
                (BPMNDesignerPackages.TabDocumentation.WinDocumentation)
                (pDTE.Windows.Item(Properties.Resources.Documentation).Object);

            Bravenia.LorneZa.CommonControls.Documentation.BraveniaDesignerDocument pDocumentation = wnEans.BraveniaDesignerDocument;
            
            // Builds the editor tab caption from the resource text, the id, the name and the
            // upper-cased type. With pId 7, pszName "Approve" and szpType "task", the text after
            // the resource is " // 7 - Approve ( TASK )".
            pDocumentation.SetTabDocDescription(BPMNDesignerPackages.Properties.Resources.Documentation + " // " + pId.ToString() + " - " + pszName + " ( " + szpType.ToUpper() + " )");
           
            //Set Documentation text and type of this
                       
            if (mGuidLast != pGuidShape)
            {
                // Switching to a new shape returns the outgoing shape's data: its guid from
                // mGuidLast, the RTF still in the editor (which may hold unsaved edits) and its
                // type from mTypeLast. All three are read before the editor is cleared and the
                // statics are overwritten, and this order keeps the outgoing text from being lost.
                pszReturn[0] = mGuidLast.ToString();
                pszReturn[1] = wnEans.BraveniaDesignerDocument.GetTextoRtf();
                pszReturn[2] = mTypeLast;

                // Empties the editor first, so nothing of the previous shape remains when szpText
                // turns out to be empty.
                wnEans.BraveniaDesignerDocument.SetTexto("");
                wnEans.BraveniaDesignerDocument.SetTextoNormal(" ");

                // A non-empty szpText becomes the editor's content and is remembered in mDocLast.
                // An empty one leaves the editor blank.
                if (szpText != "")
                {
                    mDocLast = szpText;
                    wnEans.BraveniaDesignerDocument.SetTexto(szpText);
                }
                else
                {
                    mDocLast = "";
                    wnEans.BraveniaDesignerDocument.SetTexto("");
                    wnEans.BraveniaDesignerDocument.SetTextoNormal(" ");
                }
                // Only now is the new shape recorded as current, so the next call compares against
                // pGuidShape.
                mGuidLast = pGuidShape;
                mTypeLast = szpType;
            }
            else
            {
                // Same shape again: nothing is reloaded, and the caller gets the current editor
                // RTF under this shape's own guid and type. szpText is ignored, so edits typed
                // into the editor since the last call survive.
                pszReturn[0] = mGuidLast.ToString();
                pszReturn[1] = wnEans.BraveniaDesignerDocument.GetTextoRtf();
                pszReturn[2] = mTypeLast;

            }
            
            // Set the store of Designer & Guid shape in User Control
            wnEans.BraveniaDesignerDocument.DesignerStore = pStore;  
            // The store and shape guid are assigned on both branches, so the editor control always
            // points at the shape now on display.
            wnEans.BraveniaDesignerDocument.DesignerGuid= pGuidShape;           

            wnEans = null;
            pDTE = null;

            return pszReturn;
        }       
        /// <summary>
        /// Método que agrega una actividad al árbol de perfiles y participantes
        /// </summary>
        /// <param name="pszActName">Nombre de la actividad</param>
        /// <param name="piActId">Id de la actividad</param>
        /// <param name="pszActGuid">Guid de la actividad</param>
        public void AddActToPrf(String pszActName, int piActId, String pszActGuid)
        {
            // Each profile method below first asks the shell for this tool window frame, then
            // reaches the profiles window through DTE by its resource caption.
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de perfiles
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));

            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            // Only when a window is returned under the profiles caption is the activity forwarded
            // to the tree. Otherwise the call does nothing further.
            if (pDTE.Windows.Item(Properties.Resources.zProfiles) != null)
            {
                BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                    (BPMNDesignerPackages.TabProfiles.WinProfiles)
                    (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);

                //Agregamos la Actividad al árbol de Profiles y Participantes
                wnEans.BraveniaDesignerProfiles.AddTreeViewNodeProfilesFromDSL(pszActName, piActId, pszActGuid);

                wnEans = null;
                pDTE = null;
            }
        }

        /// <summary>
        /// Records pszActGuid as an initial activity of the profiles control, but only when
        /// szActType is "i" in either case. Other types leave InitialActivities unchanged, although
        /// the tool window lookup has already happened.
        /// </summary>
        public void AddActToPrfSetInitalActivities(String pszActGuid, String szActType)
        {
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            // This one-slot array is used only when the control has no initial activities yet.
            // Otherwise it is replaced by the control's array.
            string[] pszInitalActivities = new string[1];

            //Accedemos a la ventana donde esta el control de perfiles
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            if (pDTE.Windows.Item(Properties.Resources.zProfiles) != null)
            {
                BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                    (BPMNDesignerPackages.TabProfiles.WinProfiles)
                    (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);

                // ToLower makes "I" and "i" equivalent. The comparison then runs against the
                // lower-cased text.
                if (szActType.ToLower() == "i")
                {
                    if (wnEans.BraveniaDesignerProfiles.InitialActivities != null)
                    {
                        pszInitalActivities = wnEans.BraveniaDesignerProfiles.InitialActivities;

                        // Array.Resize allocates a new array one longer and copies the old
                        // entries, so the control keeps its old array until the assignment below.
                        // Example: ["g1","g2"] becomes ["g1","g2",null], and then ["g1","g2","g3"]
                        // once the new guid is stored. No check is made for a guid that is already
                        // present, so a repeated call appends it again.
                        Array.Resize(ref pszInitalActivities, wnEans.BraveniaDesignerProfiles.InitialActivities.Length + 1);

                        pszInitalActivities[pszInitalActivities.Length - 1] = pszActGuid;
                    }
                    else
                    {
                        // No existing list: the result is a one-element array holding just this
                        // guid.
                        pszInitalActivities[0] = pszActGuid;
                    }
                    // Writes the array back through the property, which is the only way the
                    // control sees the appended guid.
                    wnEans.BraveniaDesignerProfiles.InitialActivities = pszInitalActivities;
                }

                wnEans = null;
                pDTE = null;
            }
        }
        /// <summary>
        /// Método que dada la guid de una actividad la borra del treeview
        /// </summary>
        /// <param name="pszActGuid">String que contiene la guid de la actividad</param>
        public void DeleteActFromPrf(String pszActGuid)
        {
            // Removes the activity's nodes from the profiles tree by guid. When no window is found
            // under the profiles caption, nothing is removed.
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de perfiles
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));



            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            if (pDTE.Windows.Item(Properties.Resources.zProfiles) != null)
            {
                BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                    (BPMNDesignerPackages.TabProfiles.WinProfiles)
                    (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);

                wnEans.BraveniaDesignerProfiles.DeleteTreeViewNodeProfilesFromDSL(pszActGuid);

                wnEans = null;
                pDTE = null;
            }
        }
        /// <summary>
        /// Método que recibe el Nombre y Guid de una Actividad y setea su nombre en el árbol de Participantes y perfiles donde estaba en el caso que tenga en algún nodo
        /// </summary>
        /// <param name="pszActName">Variable con el Nuevo nombre de la actividad</param>
        /// <param name="pszActGuid">Variable con el Guid de la actividad que era modificada</param>
        public void UpdateActFromPrf(String pszActName, String pszActGuid)
        {
            // Renames the tree nodes for the activity with pszActGuid to pszActName, through the
            // same window lookup and guard used by the add and delete methods.
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de perfiles
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            if (pDTE.Windows.Item(Properties.Resources.zProfiles) != null)
            {
                BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                    (BPMNDesignerPackages.TabProfiles.WinProfiles)
                    (pDTE.Windows.Item(Properties.Resources.zProfiles.ToString()).Object);
                wnEans.BraveniaDesignerProfiles.UpdateTreeViewNodeProfilesFromDSL(pszActName, pszActGuid);
                wnEans = null;
                pDTE = null;
            }
        }

        /// <summary>
        /// Devuelve todos los perfiles que están en el diagrama
        /// </summary>
        /// <returns>Entidad con los datos de todos los perfiles</returns>
        public Profiles GetAllProfiles(Store oStore)
        {
            // Unlike the methods above, this one does not check the window for null before casting
            // it. DSLStore is set on the control before GetAllProfiles runs, so the profiles are
            // read against the caller's store.
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de perfiles
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                (BPMNDesignerPackages.TabProfiles.WinProfiles)
                (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);
            pDTE = null;

            //Caso 2.2.14.9
            wnEans.BraveniaDesignerProfiles.DSLStore = oStore;

            // Runs after DSLStore has been assigned. Calling GetAllProfiles before that assignment
            // would use whatever store the control held from an earlier call.
            return wnEans.BraveniaDesignerProfiles.GetAllProfiles();
        }

        /// <summary>
        /// Same store-first order as GetAllProfiles, but only a yes/no answer comes back, and the
        /// thread culture is not changed here.
        /// </summary>
        public bool HasAnyProfile(Store oStore)
        {
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de perfiles
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                (BPMNDesignerPackages.TabProfiles.WinProfiles)
                (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);
            pDTE = null;

            //Caso 2.2.14.9
            wnEans.BraveniaDesignerProfiles.DSLStore = oStore;

            return wnEans.BraveniaDesignerProfiles.HasAnyProfile();

        }

        /// <summary>
        /// Devuelve todos los perfiles que están en el diagrama
        /// </summary>
        /// <returns>Entidad con los datos de todos los perfiles</returns>
        public Profiles GetAllProfilesNoDSL()
        {
            // Reads profiles without assigning a store, so the control uses whatever DSLStore an
            // earlier GetAllProfiles or HasAnyProfile call left on it.
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                (BPMNDesignerPackages.TabProfiles.WinProfiles)
                (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);
            pDTE = null;

            return wnEans.BraveniaDesignerProfiles.GetAllProfiles();

        }

        /// <summary>
        /// Flattens every profile into a Participants XML string, with id, definition and up to two
        /// documentation languages per participant. Example: one profile with ProfId "P1" and no
        /// documentation gives
        /// &lt;Participants&gt;&lt;Participant&gt;&lt;Id&gt;&lt;![CDATA[P1]]&gt;&lt;/Id&gt;&lt;Definition&gt;…&lt;/Definition&gt;&lt;Documentation&gt;&lt;Languages&gt;&lt;/Languages&gt;&lt;/Documentation&gt;&lt;/Participant&gt;&lt;/Participants&gt;.
        /// </summary>
        public String GetAllProfilesFormated()
        {
            StringBuilder pszReturn = new StringBuilder();

            try
            {
                Profiles pProfiles = new Profiles();
                // The profiles come through the globally registered service, not through this
                // instance. If the lookup returns null, the next line throws and the catch below
                // handles it.
                ISrvDesigner pSrvProfile = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
                pProfiles = pSrvProfile.GetAllProfilesNoDSL();
                pSrvProfile = null;
                // A null Items list returns an empty string rather than an empty Participants
                // element.
                if (pProfiles.Items != null)
                {
                    pszReturn.Append("<Participants>");
                    foreach (ProfilesProfile profile in pProfiles.Items)
                    {
                        pszReturn.Append("<Participant>");
                        pszReturn.Append("<Id><![CDATA[" + profile.ProfId + "]]></Id>");
                        pszReturn.Append("<Definition><![CDATA[" + profile.ProfXmlDefinition + "]]></Definition>");
                        pszReturn.Append("<Documentation><Languages>");
                        // Languages are written only when there are at least two. With zero or one
                        // language the Languages element stays empty, and any language past the
                        // second is left out.
                        if (profile.Documentation != null && profile.Documentation.Languages != null && profile.Documentation.Languages.Length >= 2)
                            pszReturn.Append(@"<Language>
                                                       <LanguageId><![CDATA[" + profile.Documentation.Languages[0].IdLanguage + @"]]></LanguageId>
                                                       <Description><![CDATA[" + profile.Documentation.Languages[0].Description + @"]]></Description>
                                                       <Default>" + profile.Documentation.Languages[0].Default + @"</Default>
                                                     </Language>
                                                     <Language>
                                                       <LanguageId><![CDATA[" + profile.Documentation.Languages[1].IdLanguage + @"]]></LanguageId>
                                                       <Description><![CDATA[" + profile.Documentation.Languages[1].Description + @"]]></Description>
                                                       <Default>" + profile.Documentation.Languages[1].Default + @"</Default>
                                                     </Language>");

                        pszReturn.Append("</Languages></Documentation>");
                        pszReturn.Append("</Participant>");
                    }
                    pszReturn.Append("</Participants>");
                }

                pProfiles = null;
            }
            catch (Exception)
            {
                // The fallback element is appended after whatever the builder already holds, so an
                // exception partway through leaves the earlier fragments in front of it.
                pszReturn.Append("<Participant></Participant>");
            }

            return pszReturn.ToString();
        }

       

        /// <summary>
        /// Actualiza el indicador de cambios del árbol de perfiles
        /// </summary>
        /// <param name="ivalue">Valor del indicador de cambios</param>
        public void UpdateHasChangeProfileValue(int ivalue)
        {
            // Sets the profiles control's HasChange counter directly, with no tool window lookup
            // and no null check on the window.
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                (BPMNDesignerPackages.TabProfiles.WinProfiles)
                (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);
            wnEans.BraveniaDesignerProfiles.HasChange = ivalue;
            wnEans = null;
            pDTE = null;
        }

        /// <summary>
        /// Refills the profiles tree from pProfiles. Inbox filters are cleared first and both steps
        /// run under balanceLock, so two callers on the same instance cannot interleave the clear
        /// and the fill.
        /// </summary>
        public void FillTreeViewProfiles(Profiles pProfiles)
        {
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de perfiles
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                (BPMNDesignerPackages.TabProfiles.WinProfiles)
                (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);
            pDTE = null;
            lock (balanceLock)
            {
                wnEans.BraveniaDesignerProfiles.SetNullInboxFilters();
                wnEans.BraveniaDesignerProfiles.FillTreeViewProfiles(pProfiles);
            }

            wnEans = null;
        }

        /// <summary>
        /// Clears the inbox filters without refilling the tree and without taking balanceLock.
        /// </summary>
        public void SetNullInboxFilter()
        {
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                (BPMNDesignerPackages.TabProfiles.WinProfiles)
                (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);
            pDTE = null;
            wnEans.BraveniaDesignerProfiles.SetNullInboxFilters();
            wnEans = null;
        }
        #region Attributes

        

        /// <summary>
        /// Devuelve todos os Atributos do diagrama
        /// </summary>
        /// <returns>Entidad con los datos de todos lsos Atributos</returns>
        public Attributes GetAllAttributes()
        {

            // Returns the attributes grid's data without first looking up the tool window frame
            // and without changing the thread culture.
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            BPMNDesignerPackages.TabAttributes.WinAttributes wnEans =
                (BPMNDesignerPackages.TabAttributes.WinAttributes)
                (pDTE.Windows.Item(Properties.Resources.zAttributes).Object);
            pDTE = null;

            return wnEans.BraveniaDesignerAttributes.GetAllAttributes();

        }

        /// <summary>
        /// Looks up the same tool window frame used by the profile methods, then asks the
        /// attributes control for its count.
        /// </summary>
        public int GetCantAttributes()
        {
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de atributos
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            BPMNDesignerPackages.TabAttributes.WinAttributes wnEans =
                (BPMNDesignerPackages.TabAttributes.WinAttributes)
                (pDTE.Windows.Item(Properties.Resources.zAttributes).Object);
            pDTE = null;



            return wnEans.BraveniaDesignerAttributes.GetCantAttributes();
        }

        /// <summary>
        /// Actualiza el indicador de cambios de la grilla de atributos
        /// </summary>
        /// <param name="ivalue">Valor del indicador de cambios</param>
        public void UpdateHasChangeAttributeValue(int ivalue)
        {
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            BPMNDesignerPackages.TabAttributes.WinAttributes wnEans =
                (BPMNDesignerPackages.TabAttributes.WinAttributes)
                (pDTE.Windows.Item(Properties.Resources.zAttributes).Object);
            wnEans.BraveniaDesignerAttributes.HasChange = ivalue;
            wnEans = null;
            pDTE = null;
        }

        /// <summary>
        /// Devuelve todos los atributos formateados en XML
        /// EX. <Attributes><Attribute><Id><![CDATA[Coche]]></Id>...</Attribute></Attributes>
        /// </summary>
        /// <returns>string con el contenido de los atributos formateados</returns>
        public String GetAllAttributesFormated()
        {
            StringBuilder pszReturn = new StringBuilder();

            try
            {
                Attributes pAttributes = new Attributes();
                pAttributes = GetAllAttributes();
                // An empty Items array returns an empty string. A null Items array, or a null
                // Description below, throws inside the try and produces <Attributes></Attributes>
                // instead.
                if (pAttributes.Items.Length != 0)
                {
                    pszReturn.Append("<Attributes>");
                    foreach (AttributesAttribute attribute in pAttributes.Items)
                    {
                        pszReturn.Append("<Attribute>");
                        pszReturn.Append("<Id><![CDATA[" + attribute.Id + "]]></Id>");
                        pszReturn.Append("<DataType><![CDATA[" + attribute.DataType + "]]></DataType>");
                        pszReturn.Append("<SaveLog><![CDATA[" + attribute.SaveLog + "]]></SaveLog>");
                        pszReturn.Append("<VisibleFilterInbox><![CDATA[" + attribute.VisibleFilterInbox + "]]></VisibleFilterInbox>");
                        pszReturn.Append("<OwnAttributeProcess><![CDATA[" + attribute.OwnAttributeProcess + "]]></OwnAttributeProcess>");
                        pszReturn.Append("<Descriptions>");
                        // Every description language is written, unlike the profile formatter's
                        // two-language limit, and Default goes inside CDATA here.
                        foreach (AttributesAttributeDescriptionLanguage description in attribute.Description.Languages)
                        {
                            pszReturn.Append("<Language>");
                            pszReturn.Append("<Id><![CDATA[" + description.IdLanguage + "]]></Id>");
                            pszReturn.Append("<Description><![CDATA[" + description.Description + "]]></Description>");
                            pszReturn.Append("<Default><![CDATA[" + description.Default + "]]></Default>");
                            pszReturn.Append("</Language>");
                        }
                        pszReturn.Append("</Descriptions>");
                        pszReturn.Append("</Attribute>");
                    }
                    pszReturn.Append("</Attributes>");
                }

                pAttributes = null;
            }
            catch (Exception)
            {
                // As in the profile formatter, the fallback is appended after any fragments
                // already built.
                pszReturn.Append("<Attributes></Attributes>");
            }

            return pszReturn.ToString();
        }

        /// <summary>
        /// Loads pAttributes into the attributes grid, but only when a window is found under the
        /// attributes caption.
        /// </summary>
        public void FillDataGridAttributes(Attributes pAttributes)
        {
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            //Accedemos a la ventana donde esta el control de atributos
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            if (pDTE.Windows.Item(Properties.Resources.zAttributes) != null)
            {
                BPMNDesignerPackages.TabAttributes.WinAttributes wnEans =
                    (BPMNDesignerPackages.TabAttributes.WinAttributes)
                    (pDTE.Windows.Item(Properties.Resources.zAttributes).Object);
                pDTE = null;
                wnEans.BraveniaDesignerAttributes.FillDataGridAttributes(pAttributes);
            }
        }

        #endregion

        /// <summary>
        /// Método que busca la ventana que se le pasa como parámetro
        /// </summary>
        /// <param name="pszGuidpackage">Guid del package a buscar</param>
        public void ShowWindow(string pszGuidpackage, bool bHide)
        {
            Microsoft.VisualStudio.Shell.Interop.IVsWindowFrame m_wndframe = null;

            // Resolves the shell's IVsUIShell service and looks up the tool window frame by the
            // GUID string. new Guid throws FormatException when the string is not a valid GUID.
            Microsoft.VisualStudio.Shell.Interop.IVsUIShell m_vsuiShell = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(Microsoft.VisualStudio.Shell.Interop.SVsUIShell)) as Microsoft.VisualStudio.Shell.Interop.IVsUIShell;
            Guid m_tag = new Guid(pszGuidpackage);
            m_vsuiShell.FindToolWindow((uint)Microsoft.VisualStudio.Shell.Interop.__VSFINDTOOLWIN.FTW_fFrameOnly, ref m_tag, out m_wndframe);

            m_wndframe = null;


            m_vsuiShell = null;
        }

        /// <summary>
        /// Same lookup as ShowWindow, followed by showing the frame.
        /// </summary>
        public void ShowWindowInit(string pszGuidpackage, bool bHide)
        {
            Microsoft.VisualStudio.Shell.Interop.IVsWindowFrame m_wndframe = null;

            Microsoft.VisualStudio.Shell.Interop.IVsUIShell m_vsuiShell = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(Microsoft.VisualStudio.Shell.Interop.SVsUIShell)) as Microsoft.VisualStudio.Shell.Interop.IVsUIShell;
            Guid m_tag = new Guid(pszGuidpackage);
            m_vsuiShell.FindToolWindow((uint)Microsoft.VisualStudio.Shell.Interop.__VSFINDTOOLWIN.FTW_fFrameOnly, ref m_tag, out m_wndframe);
            // A frame that is not found is skipped without error.
            if (m_wndframe != null)
                m_wndframe.Show();

            m_wndframe = null;
            m_vsuiShell = null;
        }

        /// <summary>
        /// Same lookup as ShowWindowInit, but hides the frame instead. A window that is not found
        /// is ignored.
        /// </summary>
        public void HideWindow(string pszGuidpackage)
        {
            Microsoft.VisualStudio.Shell.Interop.IVsWindowFrame m_wndframe = null;

            Microsoft.VisualStudio.Shell.Interop.IVsUIShell m_vsuiShell = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(Microsoft.VisualStudio.Shell.Interop.SVsUIShell)) as Microsoft.VisualStudio.Shell.Interop.IVsUIShell;
            Guid m_tag = new Guid(pszGuidpackage);
            m_vsuiShell.FindToolWindow((uint)Microsoft.VisualStudio.Shell.Interop.__VSFINDTOOLWIN.FTW_fFrameOnly, ref m_tag, out m_wndframe);

            if (m_wndframe != null)
                m_wndframe.Hide();

            m_wndframe = null;             
            m_vsuiShell = null;
        }

        #endregion

        #region Businnes Rules
        #region Metodos Privados

        /// <summary>
        /// Reports whether a business server can be used. It returns false when the server explorer
        /// window cannot be reached, true when a server is already selected, and otherwise the
        /// result of abrirConexion.
        /// </summary>
        private bool checkConnection()
        {
            PxyService Proxy = new Service.PxyService();
            ServersExplorer.WinServersExplorer frmJalrevikDev;
            EnvDTE.DTE dte;
            try
            {
                dte = (DTE)Package.GetGlobalService(typeof(DTE));

                // Any exception while getting DTE or casting the server explorer window's Object
                // makes the method return false.
                frmJalrevikDev = (BPMNDesignerPackages.ServersExplorer.WinServersExplorer)(dte.Windows.Item(Properties.Resources.zServerExplorer).Object);
            }
            catch
            {
                return false;
            }
            JALREVIK.BPMSuite.Common.Entities.DesignerServers.ServersServer pSelectedServer = frmJalrevikDev.DesignerServerExplorer.SelectedCurrentServer;  //Retornar En el Item del TreeView El Servidor De Negocio Seleccionado
            
            // Only when no server is selected is a connection attempt made, through the explorer
            // control.
            if (pSelectedServer == null)
                return frmJalrevikDev.DesignerServerExplorer.abrirConexion();
            else
                return true;
           
       }

        #endregion

        #region Metodos Públicos

        /// <summary>
        /// Returns an empty string without opening the rules dialog when checkConnection fails.
        /// Otherwise the dialog's configuration string is returned once the user closes it.
        /// </summary>
        public string ShowBusinessRules(string pszBruleEvent,string pszBruleType)
        {
            //llamada a la pantalla de reglas de negocio
            try
            {
                //Chequear Conexión Para Recuperar Reglas
                if (checkConnection() == false)
                    return "";
                // ShowDialog blocks until the form closes, so the properties read afterwards hold
                // what the user left in the form.
                frmBusinessRules frmRule = new frmBusinessRules();
                frmRule.BRuleConfigurationFromEvent = pszBruleEvent;
                frmRule.BRuleType = pszBruleType;
                frmRule.ShowDialog();
                // The type chosen in the dialog is kept on this instance, and GetEventType returns
                // it later.
                this.EventType = frmRule.BRuleType;
                return frmRule.BRuleConfiguration;
            }
            catch
            {
                throw;
            }                    
            
        }

        public string GetEventType()
        {
            return this.EventType;
        }

        public bool GetEventWWF()
        {
            return this.EventWWF;
        }

        #region Do Not Use Diagrams

        /// <summary>
        /// Opens the OR-condition dialog, seeded with the store, the shape data and the Spanish
        /// description, and returns the form's result array after it closes.
        /// </summary>
        public string[] ShowOrConditions(Store pStore, string szID, string szNAME, string szDESCRIPTION, string szRELATIONS, string szGuid, string szRULES, string szINOUTProp,bool bHasConecction,string szArrowDescription)
        {
            try
            {
                frmConditionOR frmOrCondition = new frmConditionOR();
                frmOrCondition.CondORStore = pStore;
                frmOrCondition.CondOrID = szID;
                // Only the text of the "Spanish" entry in the multi-language XML reaches the form.
                // Invalid XML, or no Spanish entry, passes an empty string.
                frmOrCondition.CondOrDESCRIPTION = GetMultiLanguageDescription("Spanish",szDESCRIPTION);
                frmOrCondition.CondOrNAME = szNAME;
                frmOrCondition.CondOrRELATIONS = szRELATIONS;
                frmOrCondition.CondOrGUID = szGuid;
                frmOrCondition.CondOrRULE = szRULES;
                frmOrCondition.CondOrINOUT = szINOUTProp;
                frmOrCondition.CondOrCONNECTIONS = bHasConecction;
                frmOrCondition.CondORArrowDescription = szArrowDescription;
                frmOrCondition.ShowDialog();
                return frmOrCondition.CondOrReturn;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Works like ShowOrConditions for the AND-condition dialog, but passes no arrow
        /// description.
        /// </summary>
        public string[] ShowAndConditions(Store pStore, string szID, string szNAME, string szDESCRIPTION, string szRELATIONS, string szGuid, string szRULES, string szINOUTProp, bool bHasConecction)
        {
            try
            {
                frmConditionAND frmAndCondition = new frmConditionAND();
                frmAndCondition.CondANDStore = pStore;
                frmAndCondition.CondAndID = szID;
                frmAndCondition.CondAndDESCRIPTION = GetMultiLanguageDescription("Spanish",szDESCRIPTION);
                frmAndCondition.CondAndNAME = szNAME;
                frmAndCondition.CondAndRELATIONS = szRELATIONS;
                frmAndCondition.CondAndGUID = szGuid;
                frmAndCondition.CondAndRULE = szRULES;
                frmAndCondition.CondAndINOUT = szINOUTProp;
                frmAndCondition.CondAndCONNECTIONS = bHasConecction;
                frmAndCondition.ShowDialog();
                return frmAndCondition.CondAndReturn;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the end-link dialog with the Spanish description and returns its result array.
        /// </summary>
        public string[] ShowEndLinkConfig(string szID, string szNAME, string szDESCRIPTION, string szConfig, string szGuid)
        {
            try
            {
                frmEndLink frmEndLinkConfig = new frmEndLink();
                frmEndLinkConfig.EndLinkDESCRIPTION = GetMultiLanguageDescription("Spanish", szDESCRIPTION);
                frmEndLinkConfig.EndLinkID = szID;
                frmEndLinkConfig.EndLinkNAME = szNAME;
                frmEndLinkConfig.EndLinkCONFIG = szConfig;
                frmEndLinkConfig.EndLinkGUID = szGuid;
                frmEndLinkConfig.ShowDialog();
                return frmEndLinkConfig.EndLinkRESULT;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the activity dialog with id, name, guid, type, due value and instance fields, and
        /// returns the form's result array.
        /// </summary>
        public string[] ShowActivityConfig(string szID, string szNAME, string szDESCRIPTION, string szGuid, string szType, string szDue, string szInsDescription,string szInsInit)
        {
            try
            {
                frmActivities frmActivitiesConfig = new frmActivities();
                frmActivitiesConfig.ACTDESCRIPTION = GetMultiLanguageDescription("Spanish", szDESCRIPTION);
                frmActivitiesConfig.ACTID = szID;
                frmActivitiesConfig.ACTNAME = szNAME;
                frmActivitiesConfig.ACTGUID = szGuid;
                frmActivitiesConfig.ACTTYPE = szType;
                frmActivitiesConfig.ACTDUE = szDue;
                frmActivitiesConfig.ACTINSDESCRIPTION = szInsDescription;
                frmActivitiesConfig.ACTINIT = szInsInit;
                frmActivitiesConfig.ShowDialog();
                return frmActivitiesConfig.ACTRESULT;
            }
            catch
            {
                throw;
            }
        }

        public string ShowSubProcessConfig(string pszID, string pszNAME)
        {
            try
            {
                frmSubprocess frmSubProcessConfig = new frmSubprocess();
                frmSubProcessConfig.ACTID = pszID;
                frmSubProcessConfig.ACTNAME = pszNAME;
                frmSubProcessConfig.ShowDialog();
                // No separate result property is read: the name as the form left it is what the
                // caller gets back.
                return frmSubProcessConfig.ACTNAME;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the script task dialog, including the dispatcher XML, and returns its result
        /// array.
        /// </summary>
        public string [] ShowScriptTaskConfig(string szID, string szNAME, string szDESCRIPTION, string szGuid, string szXmlDispatchers)
        {
            try
            {
                frmScriptTask frmScriptTaskConfig = new frmScriptTask();
                frmScriptTaskConfig.STDescription = GetMultiLanguageDescription("Spanish", szDESCRIPTION);
                frmScriptTaskConfig.STName = szNAME;
                frmScriptTaskConfig.STId = szID;
                frmScriptTaskConfig.STGUID = szGuid;
                frmScriptTaskConfig.XmlDispatchers = szXmlDispatchers;
                frmScriptTaskConfig.ShowDialog();
                return frmScriptTaskConfig.STResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the message event dialog. After it closes, the event type shown in the form
        /// becomes this instance's EventType.
        /// </summary>
        public string[] ShowEventMSG(string szID, string szNAME, string szDESCRIPTION, string szScript, string szEventType)
        {
            try
            {
                frmEventMSG frmEventMSG = new frmEventMSG();
                frmEventMSG.EventMSGDESCRIPTION = GetMultiLanguageDescription("Spanish", szDESCRIPTION);
                frmEventMSG.EventMSGID = szID;
                frmEventMSG.EventMSGNAME = szNAME;
                frmEventMSG.EventMSGSCRIPT = szScript;
                frmEventMSG.EventMSGType = szEventType;
                frmEventMSG.ShowDialog();
                // Overwrites the event type on every call, even when the user made no change, so
                // GetEventType always reflects the last event dialog shown.
                this.EventType = frmEventMSG.EventMSGType;

                return frmEventMSG.EventMSGReturn;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Mail counterpart of ShowEventMSG, with the same EventType update after the dialog
        /// closes.
        /// </summary>
        public string[] ShowEventMAIL(string szID, string szNAME, string szDESCRIPTION, string szScript, string szEventType)
        {
            try
            {
                frmEventMAIL frmEventMAIL = new frmEventMAIL();
                frmEventMAIL.EventMSGDESCRIPTION = GetMultiLanguageDescription("Spanish", szDESCRIPTION);
                frmEventMAIL.EventMSGID = szID;
                frmEventMAIL.EventMSGNAME = szNAME;
                frmEventMAIL.EventMSGSCRIPT = szScript;
                frmEventMAIL.EventMSGType = szEventType;
                frmEventMAIL.ShowDialog();
                this.EventType = frmEventMAIL.EventMSGType;
                return frmEventMAIL.EventMSGReturn;
            }
            catch
            {
                throw;
            }
        }

        //Caso 2.2.14.12 **************************************************************************************
        // Se agrega el servidor eliminado a la propiedad ProcessSERVERDELETE del formulario frmBusinessProcess
        //para poder obtenerlo luego en el método del Store BusinessProcessAddOrDeleteRules.
        public string ShowBusinessProcessConfig(string szNAME, string szSERVERS)
        {
            try
            {
                frmBusinessProcess frmBusinessProcessConfig = new frmBusinessProcess();
                frmBusinessProcessConfig.ProcessDESCRIPTION = szNAME;
                frmBusinessProcessConfig.ProcessSERVERS = szSERVERS;
                frmBusinessProcessConfig.ShowDialog();
                // Captured before returning, so GetServersDeleted can report the deleted server
                // after this call.
                this.ServerDelete = frmBusinessProcessConfig.ProcessSERVERDELETE;
                return frmBusinessProcessConfig.ProcessRESULT;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the value from the last ShowBusinessProcessConfig call on this instance, or an
        /// empty string if none has run.
        /// </summary>
        public string GetServersDeleted()
        {
            return this.ServerDelete;
        }
        /// <summary>
        /// Setea una cadena de multilenguaje
        /// </summary>
        /// <param name="pszLanguage">Lenguaje</param>
        /// <param name="pszDescription">Descripción</param>
        /// <returns></returns>
        public string SetMultiLanguageDescription(string pszLanguage, string pszDescription)
        {
            // Wraps one description in a single Language element whose Default is always 1.
            string pszReturn = "";

            // A single Language element is a well-formed document on its own, so it can be read
            // back. Example: SetMultiLanguageDescription("Spanish", "Hola") passed to
            // GetMultiLanguageDescription("Spanish", …) returns "Hola".
            pszReturn= @"<Language>
                        <LanguageId><![CDATA[" + pszLanguage + @"]]></LanguageId>
                        <Description><![CDATA[" + pszDescription + @"]]></Description>
                        <Default>1</Default>
                     </Language>";
            return pszReturn;
        }
        /// <summary>
        /// Obtiene la descripción para un Lenguaje determinado
        /// </summary>
        /// <param name="pszLanguage">Lenguaje</param>
        /// <param name="pszDescription">Descripción</param>
        /// <returns></returns>
        public string GetMultiLanguageDescription(string pszLanguage, string pszDescription)
        {
            //Toma la descripción en la cadena de multilenguaje para el idioma especificado
            XmlDocument pXMLDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // input.
            pXMLDoc.XmlResolver = null;

            try
            {
                pXMLDoc.LoadXml(pszDescription);

                // "//Language" matches Language elements at any depth, including a Language root
                // element. They are checked in document order and the first match wins.
                XmlNodeList pXMLListDocumentation = pXMLDoc.SelectNodes("//Language");
                foreach (XmlNode pXMLNodeLanguage in pXMLListDocumentation)
                {
                    // The match is ordinal and case-sensitive: "spanish" does not match "Spanish".
                    // A Language element without LanguageId or Description makes InnerText throw
                    // on null, and the catch turns that into an empty string.
                    if (pXMLNodeLanguage.SelectSingleNode("LanguageId").InnerText == pszLanguage)
                    {
                        return pXMLNodeLanguage.SelectSingleNode("Description").InnerText;
                    }
                }

            }
            catch (Exception)
            {
                // Input that is not XML, such as a plain-text description, fails in LoadXml and
                // returns an empty string.
                return "";
            }
            // Reached when the XML parses but no Language element has the requested id.
            return "";
        }
        #endregion
        #endregion
        #endregion

        //2.2.14.1 Caso 2045
        public bool ShowNewProfile(string NombrePool)
        {
            // Adds a profile for the given pool through the profiles control and returns that
            // control's answer unchanged.
            ShowWindow("1E737EB3-C197-4449-AC14-E6A5CBB62C0E", false);
            EnvDTE.DTE pDTE = (DTE)Package.GetGlobalService(typeof(DTE));
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
            BPMNDesignerPackages.TabProfiles.WinProfiles wnEans =
                (BPMNDesignerPackages.TabProfiles.WinProfiles)
                (pDTE.Windows.Item(Properties.Resources.zProfiles).Object);
            pDTE = null;
            bool bValidación=wnEans.BraveniaDesignerProfiles.AddNewProfile(NombrePool);
            wnEans = null;
            return bValidación;
        }
    }
}
