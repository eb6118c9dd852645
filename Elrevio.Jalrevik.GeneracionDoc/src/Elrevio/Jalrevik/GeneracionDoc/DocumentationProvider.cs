/*
 * Builds one Word document describing a root business process (the entry whose parent id is empty)
 * and its tree of subprocesses, reading each from its own process file. GenerarDocumentacion
 * drives the run. It copies the main template into a per-run temp folder and fills part documents
 * from other templates: components per process, properties, attributes and participants, one file
 * per participant and one picture file per network. Each part's path goes into a SortedList under
 * an integer key, and the keys fix the part order handed to MsWordHelper.Merge. Shared fields
 * carry state between steps: the root process XML, the list of network names in visit order, the
 * temp folder and a RichTextBox that turns RTF descriptions into plain text. The steps must
 * therefore run in the order GenerarDocumentacion calls them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using System.Xml;
using Novacode;
using System.IO;
using DocxEjemploUso;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Elrevio.Jalrevik.GeneracionDoc
{
    /// <summary>
    /// GenerarDocumentacion sets the temp folder path, the RichTextBox and the root XML before it
    /// calls the other methods, and those methods read these fields rather than taking them as
    /// arguments.
    /// </summary>
    public class DocumentationProvider
    {
        #region Constantes

        /// <summary>
        /// Template file names; each is looked up inside the templates folder given to the
        /// constructor, then copied or loaded, filled and saved into the temp folder.
        /// </summary>
        private const string TEMPLATE_PROCESO = "TemplateProcesoBPMN.docx";
        private const string TEMPLATE_RED_GRAFICO = "TemplateGraficoRed.docx";
        /// <summary>
        /// Prefix for per-process graph files: the process Id is appended, so a root process with
        /// Id 7 gets TemplateGraficoRed7.docx in the temp folder.
        /// </summary>
        private const string FILENAME_RED_GRAFICO = "TemplateGraficoRed";
        private const string TEMPLATE_SUBPROCESO_GRAFICO = "TemplateGraficoSubProceso.docx";
        private const string FILENAME_SUBPROCESO_GRAFICO = "TemplateGraficoSubProceso";
        private const string TEMPLATE_PROPIEDADES_PROCESO = "TemplatePropiedadesProceso.docx";
        private const string TEMPLATE_PERFILES_CONECTORES = "TemplatePerfilesConectores.docx";
        private const string TEMPLATE_COMPONENTES_PROCESO = "TemplateComponentesProceso.docx";
        /// <summary>
        /// Same prefix scheme for components parts, e.g. TemplateComponentesProceso7.docx, so the
        /// root and every subprocess get separate files as long as their Ids differ.
        /// </summary>
        private const string FILENAME_COMPONENTES_PROCESO = "TemplateComponentesProceso";
        /// <summary>
        /// Loaded once per participant; ProcesarPerfilesConectoresProceso inserts a counter before
        /// the extension, giving TemplatePerfilIndividual0.docx, TemplatePerfilIndividual1.docx and
        /// so on.
        /// </summary>
        private const string TEMPLATE_PERFIL_INDIVIDUAL = "TemplatePerfilIndividual.docx";
        private const string TEMPLATE_ATRIBUTOS_PERFILES = "TemplatePerfilesAtributosProceso.docx";

        #endregion
        
        #region Variables
        /// <summary>
        /// Opened only when the root process has no documentation attribute; otherwise it stays
        /// null and the main file is edited by path, which is why GenerarDocumentacion saves and
        /// disposes it only when it is set.
        /// </summary>
        private DocX mo_DocXPadre;
        /// <summary>
        /// XML of the root process file, loaded in GenerarDocumentacion; the general info,
        /// properties, attributes, participants and profile steps all read attributes of its first
        /// child, so it must be loaded before any of them.
        /// </summary>
        private XmlDocument mo_XmlDocProceso;
        private LenguajeDocumentacion me_LenguajeSeleccionado;
        /// <summary>
        /// Used only as an RTF-to-text converter: a description is assigned to Rtf and read back
        /// from Text. It is created at the start of GenerarDocumentacion, and every method that
        /// touches it relies on that.
        /// </summary>
        public RichTextBox mrtf_TextoRTF;
        private string msz_NombreArchivo;
        private string msz_PathTemplates;
        /// <summary>
        /// Per-run folder under the system temp path, named with a new GUID, that holds every part
        /// file; it is deleted with its contents when generation ends.
        /// </summary>
        private string mszRutaCarpetaTemp;
        private List<Proceso> mlstProcesos;
        /// <summary>
        /// Names of the root process and its subprocesses in depth-first visit order: the parent
        /// comes before its children, and each child's whole subtree comes before the next sibling.
        /// It feeds both the network list in the properties part and the order of the picture
        /// parts.
        /// </summary>
        private List<String> mlstRedesSortedByIdPadre;
        #endregion

        #region Enumeradores

        /// <summary>
        /// Members are matched case-insensitively against the 'type' column of intermediate event
        /// rows; each member selects template table 2, 3 or 4.
        /// </summary>
        enum TipoEventoIntermedio
        { 
            EventIn,
            EventDue,
            EventEnd
        }

        enum TipoEventoStart
        {
            startNormal,
            startLink
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pProcesos">Lista de procesos para documentar</param>
        /// <param name="peLenguajeDocumentacion">Lenguaje seleccionado por el usuario para la documentación</param>
        /// <param name="pszNombreArchivo">Ruta completa del archivo generado</param>
        /// <param name="pszTemplatesPath">Ruta de los Templates para la documentación</param>
        public DocumentationProvider(List<Proceso> pProcesos, LenguajeDocumentacion peLenguajeDocumentacion, string pszNombreArchivo, string pszTemplatesPath)
        {
            // The list is searched repeatedly by parent id and by name; the root is the entry
            // whose IdProcesoPadre is null or empty.
            mlstProcesos = pProcesos;
            mo_XmlDocProceso = new XmlDocument();
            me_LenguajeSeleccionado = peLenguajeDocumentacion;
            msz_NombreArchivo = pszNombreArchivo;
            msz_PathTemplates = pszTemplatesPath;
            // Starts empty; the root step and ProcesarSubProcesos fill it, and later steps read
            // it.
            mlstRedesSortedByIdPadre = new List<string>();
        }
        #endregion

        #region Publicos

        /// <summary>
        /// Genera la documentación del proceso
        /// </summary>
        public bool GenerarDocumentacion()
        {
            string szArchivoGeneradoTemp;
            string szRutaDocx;
            // Maps an order key to a part file path. SortedList keeps entries sorted by key and
            // Add throws on a duplicate key, so every part needs a distinct key; the counter below
            // supplies them, and key 0 is kept for the properties part.
            SortedList<int, string> fileNames = new SortedList<int, string>();
            // Example for a root with two children A and B that have no children of their own:
            // root components get key 1, A 2, B 3, attributes 4, the profile header 5,
            // participants 6 onward, and network pictures the keys after that, while properties
            // use 0.
            int iCountProcesos = 0;
            Proceso procesoPadre;

            try
            {
                // A fresh converter for this run; every later description conversion goes through
                // it.
                mrtf_TextoRTF = new RichTextBox();
                // ChangeExtension replaces any existing extension, so 'out.doc' becomes 'out.docx'
                // and a name without an extension gains one.
                msz_NombreArchivo = Path.ChangeExtension(msz_NombreArchivo, "docx");

                // The finally block removes this folder even when generation fails.
                mszRutaCarpetaTemp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                szArchivoGeneradoTemp = Path.Combine(mszRutaCarpetaTemp, TEMPLATE_PROCESO);
                szRutaDocx = Path.Combine(msz_PathTemplates, TEMPLATE_PROCESO);

                //Creo directorio temporal
                Directory.CreateDirectory(mszRutaCarpetaTemp);

                //Creo un doc a partir del template del Proceso
                CrearDoc(szRutaDocx, szArchivoGeneradoTemp);

                //obtengo lol procesos padres
                IEnumerable<Proceso> lstProcesosPadres = mlstProcesos.Where(p => string.IsNullOrEmpty(p.IdProcesoPadre));
                // Only the first process with an empty parent id is documented as the root; when
                // there is none, the exception below is thrown and the outer catch wraps it.
                if (lstProcesosPadres.Count() > 0)
                {
                    procesoPadre = lstProcesosPadres.First();
                    // The root file goes into the shared XmlDocument here; ProcesarInfoGralProceso
                    // and the later properties, attributes and profile steps read it from there.
                    mo_XmlDocProceso.Load(procesoPadre.FullPathPbpx);

                    //Seteo datos del template de proceso (template global)
                    ProcesarInfoGralProceso(szArchivoGeneradoTemp);
                    // The main template copy is passed to Merge separately and never enters
                    // fileNames, so this increment only moves the counter to 1 and leaves key 0
                    // free for the properties part added later.
                    iCountProcesos += 1;

                    //==========================================================
                    //Proceso Padre: Componentes Proceso
                    ProcesarProcesos(procesoPadre).SaveAs(Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_COMPONENTES_PROCESO, procesoPadre.Id)));
                    fileNames.Add(iCountProcesos, Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_COMPONENTES_PROCESO, procesoPadre.Id)));
                    mlstRedesSortedByIdPadre.Add(procesoPadre.Nombre);
                    iCountProcesos += 1;
                }
                else
                {
                    throw new Exception("No se encontro el proceso padre");
                }

                //==========================================================
                //SubProceso
                ProcesarSubProcesos(procesoPadre, fileNames, ref iCountProcesos);

                //Propiedades del Proceso
                DocX oDocXPropiedades = ProcesarPropiedadesProceso();
                // Null when the root has no pBPScheme attribute; key 0 then stays unused.
                if (oDocXPropiedades != null)
                {
                    oDocXPropiedades.SaveAs(Path.Combine(mszRutaCarpetaTemp, TEMPLATE_PROPIEDADES_PROCESO));
                    // Key 0 sorts before every other key, so the properties part is the first
                    // entry in the list given to Merge.
                    fileNames.Add(0, Path.Combine(mszRutaCarpetaTemp, TEMPLATE_PROPIEDADES_PROCESO));
                }

                //Atributos/Perfiles del proceso
                ProcesarAtributosPerfilesProceso(procesoPadre).SaveAs(Path.Combine(mszRutaCarpetaTemp, string.Format("{0}", TEMPLATE_ATRIBUTOS_PERFILES)));
                fileNames.Add(iCountProcesos, Path.Combine(mszRutaCarpetaTemp, string.Format("{0}", TEMPLATE_ATRIBUTOS_PERFILES)));
                iCountProcesos += 1;
               
                //Perfiles Proceso
                List<string> lstArchivosPerfiles = ProcesarPerfilesConectoresProceso();
                foreach (string szArchivosPerfiles in lstArchivosPerfiles)
                {
                    fileNames.Add(iCountProcesos, szArchivosPerfiles);
                    iCountProcesos += 1;
                }
            
                //==========================================================
                //Primera pagína: por cada red del proceso, inserto la imagen 
                DocumentarGraficosRedes(fileNames, ref iCountProcesos);

                // Writes the placeholder changes made on the main template copy when it was opened
                // as a DocX.
                if (mo_DocXPadre != null)
                    mo_DocXPadre.Save();

                //obtengo los archivos generados y los mergeo en un único archivo.
                MsWordHelper.Merge(szArchivoGeneradoTemp, fileNames, msz_NombreArchivo, true);

                //Actualizo la tabla de contenido
                MsWordHelper.ActualizarIndiceTablaContenido(msz_NombreArchivo);

                if (mo_DocXPadre != null)
                    mo_DocXPadre.Dispose();
                fileNames = null;

                return true;
            }
            catch (Exception e)
            {
                // Every failure, including the missing-root case, becomes a new Exception whose
                // message joins the fixed Spanish text with the inner message.
                throw new Exception(string.Format("{0}. Detalle Error: {1}", "Se ha producido un error al generar la documentación del proceso.", e.Message));
            }
            finally
            {
                // Runs on success and failure alike; the recursive delete removes every part file
                // written during the run.
                if (Directory.Exists(mszRutaCarpetaTemp))
                    Directory.Delete(mszRutaCarpetaTemp, true);
            }
        }

        /// <summary>
        /// Adds one picture part per collected network name. Each name is looked up in the process
        /// list. The root (empty parent id) gets a copy of the network graph template, while a
        /// subprocess gets a copy of the subprocess graph template with its name filled in; the
        /// process image is then inserted into that copy. The loop stops entirely at the first name
        /// that has no matching process or no image file on disk, so names after it get no picture.
        /// </summary>
        private void DocumentarGraficosRedes(SortedList<int, string> wszFileNames, ref int wiOrdenInsercionArchivos)
        {
            Bitmap oImagenProceso;
            string szImagePath;
            Proceso procesoActual;
            IEnumerable<Proceso> lstProcesosPorNombre;
            string szRutaArchivoTempMerge;
            DocX oDocSubproceso;
            foreach (string szProceso in mlstRedesSortedByIdPadre)
            {
                // Lookup is by name, so when two processes share a name, the first one in the list
                // supplies the image and the Id.
                lstProcesosPorNombre = mlstProcesos.Where(p => p.Nombre == szProceso);
                if (lstProcesosPorNombre.Count() == 0)
                    break;

                //Obtengo el path de la imagen
                procesoActual = lstProcesosPorNombre.First();
                szImagePath = procesoActual.FullPathImage;

                if (!File.Exists(szImagePath))
                    break;

                //seteo la imagen
                oImagenProceso = new Bitmap(szImagePath);

                // Root branch: the graph template is copied over any existing file of the same
                // name, the image is inserted, and the file is registered under the next key.
                if (string.IsNullOrEmpty(procesoActual.IdProcesoPadre))
                {
                    //Inserto imagen proceso
                    File.Copy(Path.Combine(msz_PathTemplates, TEMPLATE_RED_GRAFICO), Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_RED_GRAFICO, procesoActual.Id)), true);
                    HelperFunctions.InsertarImagen(Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_RED_GRAFICO, procesoActual.Id)), oImagenProceso);
                    wszFileNames.Add(wiOrdenInsercionArchivos, Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_RED_GRAFICO, procesoActual.Id)));
                    wiOrdenInsercionArchivos += 1;
                }
                else
                {
                    // Subprocess picture files use their own prefix plus Id, e.g.
                    // TemplateGraficoSubProceso4.docx for Id 4.
                    szRutaArchivoTempMerge = Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_SUBPROCESO_GRAFICO, procesoActual.Id));

                    //Creo docX a partir del template
                    File.Copy(Path.Combine(msz_PathTemplates, TEMPLATE_SUBPROCESO_GRAFICO), szRutaArchivoTempMerge, true);
                    // The copy is loaded, filled, saved and disposed before InsertarImagen opens
                    // the same path again.
                    oDocSubproceso = DocX.Load(szRutaArchivoTempMerge);

                    //Cargo la propiedad
                    HelperFunctions.SetearPropiedad(oDocSubproceso, "[NombreSubproceso]", procesoActual.Nombre);

                    oDocSubproceso.SaveAs(szRutaArchivoTempMerge);
                    oDocSubproceso.Dispose();

                    // Pauses 800 ms between closing the filled copy and inserting the image into
                    // it by path.
                    Thread.Sleep(800);
                    HelperFunctions.InsertarImagen(szRutaArchivoTempMerge, oImagenProceso);

                    wszFileNames.Add(wiOrdenInsercionArchivos, szRutaArchivoTempMerge);
                    wiOrdenInsercionArchivos += 1;
                }

                // Every name ends with another 800 ms pause, so a root and three subprocesses
                // spend at least 0.8 + 3 × 1.6 = 5.6 s sleeping.
                Thread.Sleep(800);
            }
        }

        /// <summary>
        /// Walks the subprocess tree depth-first from the given parent. For each direct child, in
        /// list order, it saves a components part, registers it under the next key and appends the
        /// child's name to the network list. It then recurses into that child before moving to the
        /// next sibling. Example: root R with children A and B, where A has child A1, yields names
        /// R, A, A1, B with keys in that order. The ref counter carries the next free key across
        /// every level of recursion.
        /// </summary>
        private void ProcesarSubProcesos(Proceso pProcesoPadre, SortedList<int, string> pFileNames, ref int pOrdenInsercionArchivos)
        {
            IEnumerable<Proceso> lstProcesosHijos = mlstProcesos.Where(p => p.IdProcesoPadre == pProcesoPadre.Id);

            // A process without children ends this branch of the recursion.
            if (lstProcesosHijos.Count() == 0)
                return;

            //Creo el doc para el proceso actual
            foreach (Proceso procesoHijo in lstProcesosHijos)
            {
                ProcesarProcesos(procesoHijo).SaveAs(Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_COMPONENTES_PROCESO, procesoHijo.Id)));
                pFileNames.Add(pOrdenInsercionArchivos, Path.Combine(mszRutaCarpetaTemp, string.Format("{0}{1}.docx", FILENAME_COMPONENTES_PROCESO, procesoHijo.Id)));
                mlstRedesSortedByIdPadre.Add(procesoHijo.Nombre);
                pOrdenInsercionArchivos += 1;

                //Verifico si tiene subproceso hijo
                ProcesarSubProcesos(procesoHijo, pFileNames, ref pOrdenInsercionArchivos);
            }
        }



        #endregion

        #region Encapsulados

        /// <summary>
        /// Overwrites any existing file at the destination.
        /// </summary>
        private void CrearDoc(string pszArchivoOrigen, string pszNuevoArchivoDoc)
        {
            File.Copy(pszArchivoOrigen, pszNuevoArchivoDoc, true);
        }

        /// <summary>
        /// Builds a templates path from the appSettings key pathDocumentation plus a language
        /// folder: Spanish or English for those two languages, and the bare configured path for any
        /// other value, because Path.Combine ignores an empty second part. A missing key yields
        /// null, Path.Combine throws, and the catch reports the key as not configured.
        /// </summary>
        private string ObtenerPathTemplates()
        {
            string language = string.Empty;
            string pszPathDocumentation = string.Empty;

            try
            {
                pszPathDocumentation = ConfigurationSettings.AppSettings["pathDocumentation"];
                switch (me_LenguajeSeleccionado)
                {
                    case LenguajeDocumentacion.Spanish:
                        language = "Spanish";
                        break;
                    case LenguajeDocumentacion.English:
                        language = "English";
                        break;
                    default:
                        break;
                }

                pszPathDocumentation = Path.Combine(pszPathDocumentation, language);

                return pszPathDocumentation;
            }
            catch (Exception)
            {
                throw new Exception("No se encuentra configurada la key 'pathDocumentation' en el archivo de configuración.");
            }
        }

        /// <summary>
        /// Fills the cover data of the main template from the root XML. Without a 'documentation'
        /// attribute, it opens the main file as a DocX, blanks the bracketed name, date and
        /// description placeholders, and leaves the save to GenerarDocumentacion. Otherwise it
        /// parses the attribute as XML and takes the description for the selected language as RTF,
        /// converting it to text. Name, date and description are then written through path-based
        /// calls using unbracketed names, followed by '[' and ']' with empty values, for the body
        /// and again for the header.
        /// </summary>
        private void ProcesarInfoGralProceso(string pszArchivoGeneradoTemp)
        {
            string szNombreProceso;
            string szDocumentacion;
            XmlDocument oXmlDocInfoGralProceso = new XmlDocument();
            XPathNavigator oNavigator = mo_XmlDocProceso.CreateNavigator();

            //Obtengo el nodo principal
            oNavigator.MoveToFirstChild();

            //Obtengo nombre y descripción del proceso
            szDocumentacion = oNavigator.GetAttribute("documentation", "");
            if (string.IsNullOrEmpty(szDocumentacion))
            {
                mo_DocXPadre = DocX.Load(pszArchivoGeneradoTemp);
                //Seteo propiedades
                HelperFunctions.SetearPropiedad(mo_DocXPadre, "[NombreProceso]", "");
                HelperFunctions.SetearPropiedad(mo_DocXPadre, "[FechaCreacion]", "");
                HelperFunctions.SetearPropiedad(mo_DocXPadre, "[DescripcionProceso]", "");
                return;
            }

            // The attribute value is itself an XML document; LoadXml throws on malformed content,
            // and that error surfaces through GenerarDocumentacion's catch.
            oXmlDocInfoGralProceso.LoadXml(szDocumentacion);
            mrtf_TextoRTF.Rtf = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocInfoGralProceso, "Description", "/Description/Languages/Language", me_LenguajeSeleccionado);
            szNombreProceso = oNavigator.GetAttribute("name", "");

            
            //Seteo fecha actual
            CultureInfo cultureInfo;
            // English uses en-US; Spanish and any other language value use es-AR.
            if (me_LenguajeSeleccionado == LenguajeDocumentacion.English)
                cultureInfo = new CultureInfo("en-US");
            else
                cultureInfo = new CultureInfo("es-AR");

            // 'D' is the culture's long date pattern, so month and weekday names follow the
            // selected language.
            string szFecha = DateTime.Now.ToString("D", cultureInfo);
            HelperFunctions.SetearPropiedad(pszArchivoGeneradoTemp, "FechaCreacion", szFecha);

            //Seteo propiedades
            HelperFunctions.SetearPropiedad(pszArchivoGeneradoTemp, "NombreProceso", szNombreProceso);
            HelperFunctions.SetearPropiedad(pszArchivoGeneradoTemp, "DescripcionProceso", mrtf_TextoRTF.Text);
            HelperFunctions.SetearPropiedad(pszArchivoGeneradoTemp, "[", "");
            HelperFunctions.SetearPropiedad(pszArchivoGeneradoTemp, "]", "");
            HelperFunctions.SetearPropiedadHeader(pszArchivoGeneradoTemp, "FechaCreacion", szFecha);
            HelperFunctions.SetearPropiedadHeader(pszArchivoGeneradoTemp, "[", "");
            HelperFunctions.SetearPropiedadHeader(pszArchivoGeneradoTemp, "]", "");
         
        }

        /// <summary>
        /// Returns null when the root has no "pBPScheme" attribute; the caller then leaves the
        /// properties part out.
        /// </summary>
        private DocX ProcesarPropiedadesProceso()
        {
            DocX oDocXPropiedades;
            string szAutor;
            string szPathTemplatePropiedadesProceso = Path.Combine(msz_PathTemplates, TEMPLATE_PROPIEDADES_PROCESO);
            XmlDocument oXmlDocElementosProceso = new XmlDocument();
            XPathNavigator oNavigator = mo_XmlDocProceso.CreateNavigator();

            //Obtengo el nodo principal
            oNavigator.MoveToFirstChild();

            //Obtengo los atributos
            string szAtributos = oNavigator.GetAttribute("pBPScheme", "");
            if (string.IsNullOrEmpty(szAtributos))
                return null;

            // The pBPScheme attribute holds an XML document; its
            // BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Author element fills the
            // author placeholder.
            oXmlDocElementosProceso.LoadXml(szAtributos);

            //Creo docX a partir del template
            oDocXPropiedades = DocX.Load(szPathTemplatePropiedadesProceso);

            //Seteo el autor
            szAutor = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocElementosProceso, "/BPDefinition/JalrevikBPEngine/BusinessProcess/Properties/Author");
            HelperFunctions.SetearPropiedad(oDocXPropiedades, "[Autor]", szAutor);

            //Seteo fecha actual
            CultureInfo cultureInfo;
            if (me_LenguajeSeleccionado == LenguajeDocumentacion.English)
                cultureInfo = new CultureInfo("en-US");
            else
                cultureInfo = new CultureInfo("es-AR");

            string szFecha = DateTime.Now.ToString("D", cultureInfo);
            HelperFunctions.SetearPropiedad(oDocXPropiedades, "[FechaCreacion]", szFecha);

            // Lists the network names gathered so far, so this method must run after
            // ProcesarSubProcesos has completed the list.
            DocumentarRedesProceso(oDocXPropiedades);

            oXmlDocElementosProceso = null;
            oNavigator = null;

            return oDocXPropiedades;
        }

        /// <summary>
        /// Each process reads its own file here instead of the shared root XmlDocument, so a
        /// subprocess part reflects the subprocess file.
        /// </summary>
        private DocX ProcesarProcesos(Proceso pProceso)
        {
            //Obtener elementos del Xml.
            XmlDocument xDocumentoActual = new XmlDocument();
            xDocumentoActual.Load(pProceso.FullPathPbpx);
            return ProcesarComponentesProceso(xDocumentoActual, pProceso);
        }

        /// <summary>
        /// Builds one components part. The root element's inner XML is read into a DataSet whose
        /// tables and relations are inferred from element names (startNormal, activities,
        /// conditionAND, pools and so on). A table absent from the XML is simply skipped by its
        /// filler. Fillers write into template tables by position, so the template must keep this
        /// order: 0–1 start events, 2–4 intermediate events, 5–6 end events, 7 activities, 8
        /// subprocess list, 9 AND conditions, 10 OR conditions, 11 pools.
        /// </summary>
        private DocX ProcesarComponentesProceso(XmlDocument pProcesoXmlDoc, Proceso pProceso)
        {
            DocX docResultado;
            string szXmlElements;
            string szPathTemplateElementosProceso;
            XmlDocument oXmlDocElementosProceso = new XmlDocument();
            XPathNavigator oNavigator = pProcesoXmlDoc.CreateNavigator();
            DataSet oDataSetElementosProceso;
            TextReader textReader;

            //Obtengo el nodo principal
            oNavigator.MoveToFirstChild();

            //Obtengo los elementos
            szXmlElements = oNavigator.InnerXml;

            szPathTemplateElementosProceso = Path.Combine(msz_PathTemplates, TEMPLATE_COMPONENTES_PROCESO);
            docResultado = DocX.Load(szPathTemplateElementosProceso);

            // An empty root returns the untouched template, with its [Proceso/Subproceso]
            // placeholder still in place.
            if (string.IsNullOrEmpty(szXmlElements))
                return docResultado;

            textReader = new StringReader(szXmlElements);
            oDataSetElementosProceso = new DataSet();
            oDataSetElementosProceso.ReadXml(textReader);

            // The root is labelled 'Proceso'; a subprocess named Alta is labelled Subproceso:
            // "Alta".
            if (string.IsNullOrEmpty(pProceso.IdProcesoPadre))
            {
                HelperFunctions.SetearPropiedad(docResultado, "[Proceso/Subproceso]", "Proceso");            
            }
            else
            {
                HelperFunctions.SetearPropiedad(docResultado, "[Proceso/Subproceso]", string.Format("Subproceso: \"{0}\"", pProceso.Nombre));
            }

            // Each filler catches its own errors and rethrows a message naming its section, so one
            // failing section stops the whole part and, through GenerarDocumentacion, the whole
            // run.
            ProcesarEventosProceso(docResultado, oDataSetElementosProceso);
            ProcesarActividadesProceso(docResultado, oDataSetElementosProceso);
            DocumentarListaSubprocesosHijos(docResultado, pProceso);
            DocumentarPoolsProceso(docResultado, oDataSetElementosProceso);
            SetearCondicionesProceso(docResultado, oDataSetElementosProceso, "conditionAND");
            SetearCondicionesProceso(docResultado, oDataSetElementosProceso, "conditionOR");

            return docResultado;
        }

        /// <summary>
        /// Adds one row per direct child of the given process to template table 8: subprocess
        /// number centred in the first cell, name in the second. Grandchildren are not listed here;
        /// they appear in their own parent's part.
        /// </summary>
        private void DocumentarListaSubprocesosHijos(DocX poDocX, Proceso pProcesoPadre)
        {
            Novacode.Table oTableListaSubprocesos = null;
            IEnumerable<Proceso> lstProcesosHijos;
            Row newRowTableListaActividades;

            try
            {
                lstProcesosHijos = mlstProcesos.Where(p => p.IdProcesoPadre == pProcesoPadre.Id);;
                foreach (Proceso oProceso in lstProcesosHijos)
                {
                    XmlDocument oXmlDocElementosProceso = new XmlDocument();
                    oTableListaSubprocesos = poDocX.Tables[8];
                    
                    newRowTableListaActividades = oTableListaSubprocesos.InsertRow();
                    newRowTableListaActividades.Cells[0].Paragraph.Alignment = Alignment.center;
                    newRowTableListaActividades.Cells[0].Paragraph.InsertText(oProceso.IdSubProceso.ToString(), true);
                    newRowTableListaActividades.Cells[1].Paragraph.InsertText(oProceso.Nombre, true);
                }
            }
            catch (Exception)
            {
                throw new Exception("Se produjo un error al documentar los subprocesos hijos");
            }
        }

        /// <summary>
        /// Builds the attributes and participants part. The process file's root content is only
        /// checked for emptiness, and an empty root returns the blank template. Participants and
        /// attributes are then taken from the root XML held in mo_XmlDocProceso, filling template
        /// tables 0 and 1 respectively.
        /// </summary>
        private DocX ProcesarAtributosPerfilesProceso(Proceso pProceso)
        {
            DocX docResultado;
            string szXmlElements;
            string szPathTemplateAtributosPerfilesProceso = Path.Combine(msz_PathTemplates, TEMPLATE_ATRIBUTOS_PERFILES);
            XmlDocument oXmlDocElementosProceso, oXmlDocPrincipal = new XmlDocument();
            XPathNavigator oNavigator;
            DataSet oDataSetElementosProceso;
            TextReader textReader;

            //Obtenemos el FullPathPbpx del proceso actual
            oXmlDocPrincipal.Load(pProceso.FullPathPbpx);
            oXmlDocElementosProceso = new XmlDocument();
            oNavigator = oXmlDocPrincipal.CreateNavigator();

            //Seleccionar nodo principal
            oNavigator.MoveToFirstChild();

            //Obtener elementos
            szXmlElements = oNavigator.InnerXml;
            docResultado = DocX.Load(szPathTemplateAtributosPerfilesProceso);
            if (string.IsNullOrEmpty(szXmlElements))
            {
                return docResultado;
            }

            textReader = new StringReader(szXmlElements);
            oDataSetElementosProceso = new DataSet();
            oDataSetElementosProceso.ReadXml(textReader);


            //Obtenemos el XmlDocument actual
            oNavigator = mo_XmlDocProceso.CreateNavigator();
            oNavigator.MoveToFirstChild();

            // The 'participants' attribute holds an XML document with a Participants root; each
            // Participant element becomes one row.
            String participantsXml = oNavigator.GetAttribute("participants", "");
            if (!string.IsNullOrEmpty(participantsXml))
            {                
                oXmlDocElementosProceso.LoadXml(participantsXml);
                XmlElement rootXmlElement = oXmlDocElementosProceso.DocumentElement;
                XmlNodeList oXMLNodeListElementosProceso = rootXmlElement.SelectNodes(string.Format("/Participants/Participant"));
                ProcesarPerfilesProceso(docResultado, oXMLNodeListElementosProceso, participantsXml);
            }

            //Obtenemos el XmlDocument actual
            oNavigator = mo_XmlDocProceso.CreateNavigator();
            oNavigator.MoveToFirstChild();

            //Obtengo los atributos
            szXmlElements = oNavigator.GetAttribute("attributes", "");
            // A process without the "attributes" attribute has no attributes to document.
            if (string.IsNullOrEmpty(szXmlElements))
            {
                return docResultado;
            }
            // The attributes XML is read twice: as a DataSet, whose 'Attribute' table drives the
            // rows, and as text, for language lookups by id.
            textReader = new StringReader(szXmlElements);
            oDataSetElementosProceso = new DataSet();
            oDataSetElementosProceso.ReadXml(textReader);
            ProcesarAtributosProceso(docResultado, oDataSetElementosProceso, szXmlElements);

            return docResultado;
        }

        /// <summary>
        /// Produces the participant section as a list of files: the connector profile template,
        /// saved unchanged as a header, then one filled profile document per Participant in XML
        /// order. Without a participants attribute only the header file is returned, so the caller
        /// always receives at least one path.
        /// </summary>
        private List<String> ProcesarPerfilesConectoresProceso()
        {
            XmlDocument xmlDocPerfilesAtributosProceso = new XmlDocument();
            XPathNavigator oNavigator;
            string szXmlElementos;
            List<String> lstArchivos = new List<String>();

            //Obtenemos el XmlDocument actual
            string szPathTemplateElementosProceso = Path.Combine(msz_PathTemplates, TEMPLATE_PERFILES_CONECTORES);
            DocX docPerfilesConectores = DocX.Load(szPathTemplateElementosProceso);
            // The header part is written before the participants check, so it is present in both
            // outcomes.
            docPerfilesConectores.SaveAs(Path.Combine(mszRutaCarpetaTemp, TEMPLATE_PERFILES_CONECTORES));
            lstArchivos.Add(Path.Combine(mszRutaCarpetaTemp, TEMPLATE_PERFILES_CONECTORES));
                        

            oNavigator = mo_XmlDocProceso.CreateNavigator();
            oNavigator.MoveToFirstChild();
            szXmlElementos = oNavigator.GetAttribute("participants", "");

            if (string.IsNullOrEmpty(szXmlElementos))
                return lstArchivos;

            TextReader textReader = new StringReader(szXmlElementos);
            Novacode.Table oTableActividadFuncion = null;

            xmlDocPerfilesAtributosProceso.LoadXml(szXmlElementos);
            XmlElement nodePrincipalAtributosPerfiles = xmlDocPerfilesAtributosProceso.DocumentElement;
            int count = 0;
            foreach (XmlNode nodePerfil in nodePrincipalAtributosPerfiles.SelectNodes(string.Format("/Participants/Participant")))
            {
                string szPathArchivoPerfil = Path.Combine(mszRutaCarpetaTemp, TEMPLATE_PERFIL_INDIVIDUAL);
                // Replace inserts the counter before the extension: the third participant (count
                // 2) is saved as TemplatePerfilIndividual2.docx.
                szPathArchivoPerfil = szPathArchivoPerfil.Replace(".docx", string.Format("{0}.docx", count.ToString()));
                // The participant's Id text serves both as the lookup key and as the profile name
                // shown in the document.
                DocX docArchivoRetorno = this.ProcesarPerfilIndividual(oTableActividadFuncion, nodePrincipalAtributosPerfiles, nodePerfil.SelectSingleNode("Id").InnerText);
                docArchivoRetorno.SaveAs(szPathArchivoPerfil);
                lstArchivos.Add(szPathArchivoPerfil);
                count++;
            }

            return lstArchivos;
        }

        /// <summary>
        /// Loads a fresh individual-profile template, puts the participant id into [NombrePerfil]
        /// and fills the template's first table. The text in the first child of the matching
        /// Participant's Definition element is another XML document, whose MenuItems root is passed
        /// on. Rows always go to the first table of this template, whatever table argument was
        /// passed in.
        /// </summary>
        private DocX ProcesarPerfilIndividual(Novacode.Table woTable, XmlElement woXmlElement, String pszIdPerfil)
        {
            DocX docResultado;
            string szPerfilIndividual = Path.Combine(msz_PathTemplates, TEMPLATE_PERFIL_INDIVIDUAL);
            docResultado = DocX.Load(szPerfilIndividual);
            woTable = docResultado.Tables[0];
            HelperFunctions.SetearPropiedad(docResultado, "[NombrePerfil]", pszIdPerfil);
            XmlDocument xmlDocumento = new XmlDocument();
            // When no Participant with that Id has a Definition, SelectSingleNode returns null and
            // the FirstChild access throws.
            xmlDocumento.LoadXml(woXmlElement.SelectSingleNode(string.Format("/Participants/Participant[Id='{0}']/Definition", pszIdPerfil)).FirstChild.InnerText);
            XmlNodeList xmlMenuItems = xmlDocumento.SelectNodes("MenuItems");
            xmlDocumento = null;
            DocumentarActividadFuncion(xmlMenuItems, woTable);
            return docResultado;
        }

        /// <summary>
        /// Walks a menu tree recursively. For each MenuItem under each MenuItems node: an item with
        /// a non-empty Activity/ActivityName gets one row, with 'ActivityId - ActivityName' and a
        /// line break in cell 0 and its functions in cell 1. Any other item sends the method into
        /// that item's own MenuItems children. Only leaf items with an activity produce rows, at
        /// any depth, in document order; a folder item holding activities 3 and 5 yields two rows,
        /// '3 - …' and '5 - …'.
        /// </summary>
        private string DocumentarActividadFuncion(XmlNodeList pxmlNodes, Novacode.Table poTableActividadFuncion)
        {
            StringBuilder actividadFuncion = new StringBuilder();

            try
            {
                foreach (XmlNode pxmlNode in pxmlNodes)
                {
                    XmlNodeList xmlNodeListMenuItem = pxmlNode.SelectNodes("MenuItem");
                    foreach (XmlNode xmlNodeMenuItem in xmlNodeListMenuItem)
                    {
                        actividadFuncion = new StringBuilder();

                        // ActivityName decides the branch; ActivityId is read without a null
                        // check, so an item that has a name must also have an id element.
                        if (xmlNodeMenuItem.SelectSingleNode("Activity/ActivityName") != null
                            && !string.IsNullOrEmpty(xmlNodeMenuItem.SelectSingleNode("Activity/ActivityName").InnerText))
                        {
                            Row newRow = poTableActividadFuncion.InsertRow();
                            actividadFuncion.Append(xmlNodeMenuItem.SelectSingleNode("Activity/ActivityId").InnerText);
                            actividadFuncion.Append(" - ");
                            actividadFuncion.Append(xmlNodeMenuItem.SelectSingleNode("Activity/ActivityName").InnerText);
                            actividadFuncion.Append(Environment.NewLine);

                            newRow.Cells[0].Paragraph.InsertText(actividadFuncion.ToString(), true);

                            string szFunciones = ObtenerFunciones(xmlNodeMenuItem);
                            newRow.Cells[1].Paragraph.InsertText(szFunciones, true);
                        }
                        else
                        {
                            actividadFuncion.Append(DocumentarActividadFuncion(xmlNodeMenuItem.SelectNodes("MenuItems"), poTableActividadFuncion));
                        }
                    }
                }

                return actividadFuncion.ToString();
            }
            catch (Exception)
            {
                throw new Exception("Se produjo un error al documentar las Actividades y Conectores del Perfil.");
            }
        }

        /// <summary>
        /// Writes the collected names into [Redes] as one '- name' line each, e.g. '- R', '- A', '-
        /// A1', '- B' for the tree described at ProcesarSubProcesos.
        /// </summary>
        private void DocumentarRedesProceso(DocX poDocX)
        {
            try
            {
                StringBuilder sbRedes = new StringBuilder();

                foreach (string szNombreProceso in mlstRedesSortedByIdPadre)
                {
                    sbRedes.AppendFormat("- {0}", szNombreProceso);
                    sbRedes.AppendLine();
                }

                HelperFunctions.SetearPropiedad(poDocX, "[Redes]", sbRedes.ToString());
            }
            catch (Exception)
            {
                throw new Exception("Se produjo un error al documentar las Redes.");
            }
        }

        /// <summary>
        /// Fills the event tables of the components template; each call returns at once when its
        /// DataSet table is missing. Rule and message intermediate events come from separate tables
        /// and are labelled 'Event Rule' and 'Event Script' in the type cell.
        /// </summary>
        private void ProcesarEventosProceso(DocX poDocX, DataSet pdsElementosProceso)
        {
            SetearEventosStart(poDocX, pdsElementosProceso, "startNormal");
            SetearEventosStart(poDocX, pdsElementosProceso, "startLink");
            SetearEventosIntermedios(poDocX, pdsElementosProceso, "eventIntermediateRULE", "Event Rule");
            SetearEventosIntermedios(poDocX, pdsElementosProceso, "eventIntermediateMSG", "Event Script");
            SetearEventosFin(poDocX, pdsElementosProceso, "endTerminate");
            SetearEventosFin(poDocX, pdsElementosProceso, "endLink");
        }

        /// <summary>
        /// Adds one row per start event to table 0 (startNormal) or 1 (startLink). Each row holds
        /// the id centred, the name when the table has a name column, and the converted description
        /// when a documentation value exists. Any other table name leaves the target null, and
        /// InsertRow then throws into the catch.
        /// </summary>
        private void SetearEventosStart(DocX poDocX, DataSet pdsElementosProceso, string pszNombreTablaEventos)
        {
            Novacode.Table oTableEvento = null;

            try
            {
                if (!pdsElementosProceso.Tables.Contains(pszNombreTablaEventos))
                    return;

                foreach (DataRow dr in pdsElementosProceso.Tables[pszNombreTablaEventos].Rows)
                {
                    XmlDocument oXmlDocElementosProceso = new XmlDocument();

                    switch (pszNombreTablaEventos)
                    {
                        case "startNormal":
                            oTableEvento = poDocX.Tables[0];
                            break;
                        case "startLink":
                            oTableEvento = poDocX.Tables[1];
                            break;
                        default:
                            break;
                    }

                    Row newRowActivity = oTableEvento.InsertRow();
                    newRowActivity.Cells[0].Paragraph.Alignment = Alignment.center;
                    // The idActPetri column must exist; a start table without it throws and is
                    // reported as a start event error.
                    newRowActivity.Cells[0].Paragraph.InsertText(dr["idActPetri"].ToString(), true);

                    bool hasNameColumn = pdsElementosProceso.Tables[pszNombreTablaEventos].Columns.Contains("name");

                    if (hasNameColumn)
                        newRowActivity.Cells[1].Paragraph.InsertText(dr["name"].ToString(), true);
                    else
                        newRowActivity.Cells[1].Paragraph.InsertText(string.Empty, true);

                    // The documentation value is XML whose Description/Languages/Language entry
                    // for the chosen language holds RTF; the RichTextBox turns it into plain text
                    // for the cell.
                    if (dr.Table.Columns.Contains("documentation") && dr["documentation"].ToString() != "")
                    {
                        oXmlDocElementosProceso.LoadXml(dr["documentation"].ToString());
                        mrtf_TextoRTF.Rtf = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocElementosProceso, "Description", "/Description/Languages/Language", me_LenguajeSeleccionado);
                        newRowActivity.Cells[2].Paragraph.InsertText(mrtf_TextoRTF.Text, true);
                    }

                }
            }
            catch (Exception e)
            {
                throw new Exception("Se produjo un error al documentar los Eventos de Inicio");
            }
        }

        /// <summary>
        /// Documents intermediate events from one DataSet table, writing the given label into cell
        /// 3. Each row's 'type' value selects table 2, 3 or 4. Cell 4 gets the name of the row two
        /// levels up, reached through the first parent relation of the row's table and then of the
        /// parent's table, following the nesting that DataSet inference builds from nested
        /// elements.
        /// </summary>
        private void SetearEventosIntermedios(DocX poDocX, DataSet pdsElementosProceso, string pszNombreTabla, string pszTipoEvento)
        {

            try
            {
                Novacode.Table oTableEvento = null;

                // This initial value only supplies the enum type to Enum.Parse.
                TipoEventoIntermedio type = TipoEventoIntermedio.EventIn;

                if (!pdsElementosProceso.Tables.Contains(pszNombreTabla))
                    return;

                foreach (DataRow dr in pdsElementosProceso.Tables[pszNombreTabla].Rows)
                {
                    try
                    {
                        // Parsing ignores case, so 'eventdue' selects EventDue, and text that is
                        // not a member name throws so the row is skipped. Enum.Parse also accepts
                        // numbers: '1' gives EventDue, while '7' parses without error to an
                        // undefined value that the default case skips.
                        type = (TipoEventoIntermedio)Enum.Parse(type.GetType(), dr["type"].ToString(), true);
                    }
                    catch (Exception)
                    {
                        //se encontro un evento de tipo attach o algo no esperado
                        //que no se documenta
                        continue;
                    }

                    switch (type)
                    {
                        case TipoEventoIntermedio.EventIn:
                            oTableEvento = poDocX.Tables[2];
                            break;
                        case TipoEventoIntermedio.EventDue:
                            oTableEvento = poDocX.Tables[3];
                            break;
                        case TipoEventoIntermedio.EventEnd:
                            oTableEvento = poDocX.Tables[4];
                            break;
                        default:
                            continue;
                    }

                    Row newRowActivity = oTableEvento.InsertRow();
                    XmlDocument oXmlDocElementosProceso = new XmlDocument();

                    newRowActivity.Cells[0].Paragraph.Alignment = Alignment.center;
                    newRowActivity.Cells[0].Paragraph.InsertText(dr["identity"].ToString(), true);

                    bool hasNameColumn = pdsElementosProceso.Tables[pszNombreTabla].Columns.Contains("name");

                    if (hasNameColumn)
                        newRowActivity.Cells[1].Paragraph.InsertText(dr["name"].ToString(), true);
                    else
                        newRowActivity.Cells[1].Paragraph.InsertText(string.Empty, true);

                    if (dr.Table.Columns.Contains("documentation") && dr["documentation"].ToString() != "")
                    {
                        oXmlDocElementosProceso.LoadXml(dr["documentation"].ToString());
                        mrtf_TextoRTF.Rtf = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocElementosProceso, "Description", "/Description/Languages/Language", me_LenguajeSeleccionado);
                        newRowActivity.Cells[2].Paragraph.InsertText(mrtf_TextoRTF.Text, true);
                    }

                    newRowActivity.Cells[3].Paragraph.InsertText(pszTipoEvento, true);

                    // Needs a parent row with a parent row of its own; if either relation or row
                    // is missing, the access throws and the whole intermediate section fails.
                    DataRow parentRow = dr.GetParentRow(dr.Table.ParentRelations[0].RelationName);
                    newRowActivity.Cells[4].Paragraph.InsertText(parentRow.GetParentRow(parentRow.Table.ParentRelations[0])["name"].ToString(), true);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Se produjo un error al documentar los Eventos Intermedios");
            }
        }

        /// <summary>
        /// Adds end events to table 5 (endTerminate) or 6 (endLink), in the same way as start
        /// events. For link ends whose table has an actualConfig column, cell 3 gets the config
        /// text with its '..:: PngId:' and '::..' markers removed, cut at the first '|'.
        /// </summary>
        private void SetearEventosFin(DocX poDocX, DataSet pdsElementosProceso, string pszNombreTablaEventosFin)
        {
            Novacode.Table oTableEvento = null;
            try
            {
                if (!pdsElementosProceso.Tables.Contains(pszNombreTablaEventosFin))
                    return;

                foreach (DataRow dr in pdsElementosProceso.Tables[pszNombreTablaEventosFin].Rows)
                {
                    XmlDocument oXmlDocElementosProceso = new XmlDocument();

                    switch (pszNombreTablaEventosFin)
                    {
                        case "endTerminate":
                            oTableEvento = poDocX.Tables[5];
                            break;
                        case "endLink":
                            oTableEvento = poDocX.Tables[6];
                            break;
                        default:
                            break;
                    }

                    Row newRowActivity = oTableEvento.InsertRow();
                    newRowActivity.Cells[0].Paragraph.Alignment = Alignment.center;
                    newRowActivity.Cells[0].Paragraph.InsertText(dr["idActPetri"].ToString(), true);

                    bool hasNameColumn = pdsElementosProceso.Tables[pszNombreTablaEventosFin].Columns.Contains("name");

                    if (hasNameColumn)
                        newRowActivity.Cells[1].Paragraph.InsertText(dr["name"].ToString(), true);
                    else
                        newRowActivity.Cells[1].Paragraph.InsertText(string.Empty, true);

                    if (dr.Table.Columns.Contains("documentation") && dr["documentation"].ToString() != "")
                    {
                        oXmlDocElementosProceso.LoadXml(dr["documentation"].ToString());
                        mrtf_TextoRTF.Rtf = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocElementosProceso, "Description", "/Description/Languages/Language", me_LenguajeSeleccionado);
                        newRowActivity.Cells[2].Paragraph.InsertText(mrtf_TextoRTF.Text, true);
                    }

                    if (pszNombreTablaEventosFin == "endLink" && pdsElementosProceso.Tables[pszNombreTablaEventosFin].Columns.Contains("actualConfig"))
                    {
                        string szxmlActualEvento = dr["actualConfig"].ToString();
                        // Example: '..:: PngId:12|x::..' becomes '12|x', and the split keeps '12';
                        // a value without '|' is kept whole.
                        szxmlActualEvento = szxmlActualEvento.Replace("..:: PngId:", "").Replace("::..", "");
                        newRowActivity.Cells[3].Paragraph.InsertText(szxmlActualEvento.Split('|')[0], true);                        
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Se produjo un error al documentar los Eventos Intermedios");
            }
        }

        /// <summary>
        /// Writes every activity row with a non-empty idActPetri to table 7; DBNull ids convert to
        /// an empty string and are skipped as well.
        /// </summary>
        private void ProcesarActividadesProceso(DocX poDocX, DataSet pdsElementosProceso)
        {
            Novacode.Table oTableActividad = null;

            try
            {
                if (pdsElementosProceso.Tables.Contains("activities"))
                {
                    oTableActividad = poDocX.Tables[7];

                    foreach (DataRow rowActividad in pdsElementosProceso.Tables["activities"].Rows)
                    {
                        if (!string.IsNullOrEmpty(rowActividad["idActPetri"].ToString()))
                        {
                            XmlDocument oXmlDocElementosProceso = new XmlDocument();
                            Row newRowActivity = oTableActividad.InsertRow();

                            newRowActivity.Cells[0].Paragraph.Alignment = Alignment.center;
                            newRowActivity.Cells[0].Paragraph.InsertText(rowActividad["idActPetri"].ToString(), true);

                            bool hasNameColumn = pdsElementosProceso.Tables["activities"].Columns.Contains("name");

                            if (hasNameColumn)
                                newRowActivity.Cells[1].Paragraph.InsertText(rowActividad["name"].ToString(), true);
                            else
                                newRowActivity.Cells[1].Paragraph.InsertText(string.Empty, true);

                            if (rowActividad.Table.Columns.Contains("documentation") && rowActividad["documentation"].ToString() != "")
                            {
                                oXmlDocElementosProceso.LoadXml(rowActividad["documentation"].ToString());
                                mrtf_TextoRTF.Rtf = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocElementosProceso, "Description", "/Description/Languages/Language", me_LenguajeSeleccionado);
                                newRowActivity.Cells[2].Paragraph.InsertText(mrtf_TextoRTF.Text, true);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception("Se produjo un error al documentar las Actividades.");
            }
        }

        /// <summary>
        /// Writes AND or OR condition rows to table 9 or 10, skipping rows with an empty identity.
        /// Cells 3 and 4 list the previous and next elements, resolved by
        /// ObtenerIdNombreActividadPorId from '^'-separated references. Any other condition name
        /// leaves the table null, and the first InsertRow throws.
        /// </summary>
        private void SetearCondicionesProceso(DocX poDocX, DataSet pdsElementosProceso, string pszCondicion)
        {
            Novacode.Table oTableCondicion = null;
            try
            {
                if (pdsElementosProceso.Tables.Contains(pszCondicion))
                {
                    switch (pszCondicion)
                    {
                        case "conditionAND":
                            oTableCondicion = poDocX.Tables[9];
                            break;
                        case "conditionOR":
                            oTableCondicion = poDocX.Tables[10];
                            break;
                        default:
                            break;
                    }

                    // Column presence is checked once per table, so in a table without previousId
                    // or nextId those cells stay empty on every row.
                    bool bExistePreviousId = pdsElementosProceso.Tables[pszCondicion].Columns.Contains("previousId");
                    bool bExisteNextId = pdsElementosProceso.Tables[pszCondicion].Columns.Contains("nextId");

                    foreach (DataRow dr in pdsElementosProceso.Tables[pszCondicion].Rows)
                    {
                        if (!string.IsNullOrEmpty(dr["identity"].ToString()))
                        {
                            XmlDocument oXmlDocElementosProceso = new XmlDocument();
                            Row newRowActivity = oTableCondicion.InsertRow();
                            newRowActivity.Cells[0].Paragraph.Alignment = Alignment.center;
                            newRowActivity.Cells[0].Paragraph.InsertText(dr["identity"].ToString(), true);

                            bool hasNameColumn = pdsElementosProceso.Tables[pszCondicion].Columns.Contains("name");

                            if (hasNameColumn)
                                newRowActivity.Cells[1].Paragraph.InsertText(dr["name"].ToString(), true);
                            else
                                newRowActivity.Cells[1].Paragraph.InsertText(string.Empty, true);

                            if (dr.Table.Columns.Contains("documentation") && dr["documentation"].ToString() != "")
                            {
                                oXmlDocElementosProceso.LoadXml(dr["documentation"].ToString());
                                mrtf_TextoRTF.Rtf = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocElementosProceso, "Description", "/Description/Languages/Language", me_LenguajeSeleccionado);
                                newRowActivity.Cells[2].Paragraph.InsertText(mrtf_TextoRTF.Text, true);
                            }

                            if (bExistePreviousId && dr["previousId"].ToString() != "")
                            {
                                string[] szActividadID = dr["previousId"].ToString().Split('^');
                                newRowActivity.Cells[3].Paragraph.InsertText(this.ObtenerIdNombreActividadPorId(pdsElementosProceso.Tables["activities"], szActividadID, pdsElementosProceso), true);
                            }

                            if (bExisteNextId && dr["nextId"].ToString() != "")
                            {
                                string[] szActividadID = dr["nextId"].ToString().Split('^');
                                newRowActivity.Cells[4].Paragraph.InsertText(this.ObtenerIdNombreActividadPorId(pdsElementosProceso.Tables["activities"], szActividadID, pdsElementosProceso), true);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Se produjo un error al documentar las Condiciones.");
            }
        }

        /// <summary>
        /// Adds one row per Participant to table 0: its Id, plus the plain text of the description
        /// whose LanguageId equals the selected language. Formatting the enum inside the XPath
        /// yields its member name, so the XML must use names such as 'Spanish' or 'English'. A
        /// participant with no entry for that language keeps an empty description cell.
        /// </summary>
        private void ProcesarPerfilesProceso(DocX poDocX, XmlNodeList pnodesElementosProceso, String pszXml)
        {
            Novacode.Table oTable = null;
            try
            {
                XmlDocument xmlDocPerfilesAtributosProceso = new XmlDocument();
                oTable = poDocX.Tables[0];
                xmlDocPerfilesAtributosProceso.LoadXml(pszXml);
                XmlElement nodePrincipalAtributosPerfiles = xmlDocPerfilesAtributosProceso.DocumentElement;
                foreach (XmlNode node in pnodesElementosProceso)
                {
                    Row newRow = oTable.InsertRow();
                    newRow.Cells[0].Paragraph.InsertText(node.SelectSingleNode("Id").InnerText, true);
                    // The XPath is relative to the Participants root of a separately parsed copy
                    // of the same XML and finds the Participant whose Id child matches this node's
                    // Id.
                    XmlNode nodelang = nodePrincipalAtributosPerfiles.SelectSingleNode(string.Format("Participant[Id='{0}']/Documentation/Languages/Language[LanguageId='{1}']", node.SelectSingleNode("Id").InnerText, me_LenguajeSeleccionado));
                    if (nodelang != null)
                    {
                        mrtf_TextoRTF.Rtf = nodelang.SelectSingleNode("Description").InnerText;
                        newRow.Cells[1].Paragraph.InsertText(mrtf_TextoRTF.Text, true);
                    }

                }
            }
            catch (Exception e)
            {
                throw new Exception("Se produjo un error al documentar las Actividades.");
            }
        }

        /// <summary>
        /// Adds one row per Attribute to table 1 when the DataSet inferred an 'Attribute' table.
        /// Each row holds the id from the DataSet row and the description whose Language Id equals
        /// the selected language's enum name, found with an absolute XPath in the attributes XML.
        /// An attribute without that language keeps an empty second cell.
        /// </summary>
        private void ProcesarAtributosProceso(DocX poDocX, DataSet pdsElementosProceso, string pszXml)
        {
            Novacode.Table oTableAtributo = null;
            try
            {

                if (pdsElementosProceso.Tables.Contains("Attribute"))
                {
                    XmlDocument xmlDocPerfilesAtributosProceso = new XmlDocument();
                    oTableAtributo = poDocX.Tables[1];
                    xmlDocPerfilesAtributosProceso.LoadXml(pszXml);
                    XmlNode node;
                    XmlElement nodePrincipalAtributosPerfiles = xmlDocPerfilesAtributosProceso.DocumentElement;
                    foreach (DataRow dr in pdsElementosProceso.Tables["Attribute"].Rows)
                    {
                        Row newRow = oTableAtributo.InsertRow();
                        newRow.Cells[0].Paragraph.InsertText(dr["id"].ToString(), true);
                        node = nodePrincipalAtributosPerfiles.SelectSingleNode(string.Format("/Attributes/Attribute[Id='{0}']/Descriptions/Language[Id='{1}']", dr["id"].ToString(), me_LenguajeSeleccionado));
                        if (node != null)
                        {
                            newRow.Cells[1].Paragraph.InsertText(node.SelectSingleNode("Description").InnerText, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Se produjo un error al documentar los Atributos.");
            }
        }

        /// <summary>
        /// Writes pool rows to table 11: the name in cell 0 and, when a 'document' value exists,
        /// its converted description in cell 1. Pools read their description from 'document', while
        /// the other elements use 'documentation'.
        /// </summary>
        private void DocumentarPoolsProceso(DocX poDocX, DataSet pdsElementosProceso)
        {
            Novacode.Table oTablePools = null;
            try
            {
                if (!pdsElementosProceso.Tables.Contains("pools"))
                    return;

                oTablePools = poDocX.Tables[11];



                foreach (DataRow dr in pdsElementosProceso.Tables["pools"].Rows)
                {
                    XmlDocument oXmlDocElementosProceso = new XmlDocument();
                    Row newRowPool = oTablePools.InsertRow();

                    bool hasNameColumn = pdsElementosProceso.Tables["pools"].Columns.Contains("name");

                    if (hasNameColumn)
                        newRowPool.Cells[0].Paragraph.InsertText(dr["name"].ToString(), true);
                    else
                        newRowPool.Cells[1].Paragraph.InsertText(string.Empty, true);

                    if (dr.Table.Columns.Contains("document") && dr["document"].ToString() != "")
                    {
                        oXmlDocElementosProceso.LoadXml(dr["document"].ToString());
                        mrtf_TextoRTF.Rtf = HelperFunctions.ObtenerValorPropiedadXml(oXmlDocElementosProceso, "Description", "/Description/Languages/Language", me_LenguajeSeleccionado);
                        newRowPool.Cells[1].Paragraph.InsertText(mrtf_TextoRTF.Text, true);
                    }
                }

            }
            catch (Exception e)
            {
                throw new Exception("Se produjo un error al documentar los Pools.");
            }
        }

        #endregion

        /// <summary>
        /// Turns element references into lines of 'id - name'. Each reference has the form Kind|id,
        /// and the kind is recognised by substring in this order: Activities, EndTerminate,
        /// ConditionOR, Subprocess, OutputEntity. Any other kind is looked up in endLink. Example:
        /// 'Activities|5' and 'EndTerminate|9' give '5 - &lt;activity name&gt;' and '9 - &lt;end
        /// name&gt;' on separate lines. A missing table or an unmatched id leaves the name empty
        /// but keeps the id.
        /// </summary>
        private string ObtenerIdNombreActividadPorId(DataTable pdtActividades, string[] pszActividadesID, DataSet pdsElementosProceso)
        {
            StringBuilder szRetorno = new StringBuilder();

            // Indexing DataSet.Tables by an absent name returns null; the exception that Select
            // then raises is caught by each lookup's catch.
            DataTable dtEndTerminate = pdsElementosProceso.Tables["endTerminate"];
            DataTable dtEndLink = pdsElementosProceso.Tables["endLink"];
            DataTable dtConditionOR = pdsElementosProceso.Tables["conditionOR"];
            DataTable dtSubprocess = pdsElementosProceso.Tables["Subprocess"];
            DataTable dtOutputEntity = pdsElementosProceso.Tables["outputEntity"];

            foreach (string pszActividad in pszActividadesID)
            {
                // Empty pieces, such as the one produced by a trailing '^', are ignored.
                if (!string.IsNullOrEmpty(pszActividad))
                {
                    string szId;

                    if (pszActividad.Contains("Activities"))
                    {
                        // A reference without '|' makes index 1 out of range; this happens outside
                        // the try, so it propagates to SetearCondicionesProceso and is reported as
                        // a conditions error.
                        szId = pszActividad.Split('|')[1];
                        szRetorno.Append(szId);
                        szRetorno.Append(" - ");

                        try
                        {
                            szRetorno.Append(pdtActividades.Select("idActPetri ='" + szId + "'")[0]["name"].ToString());
                        }
                        catch (Exception)
                        {
                            szRetorno.Append("");
                        }

                        szRetorno.Append(Environment.NewLine);
                    }
                    else if (pszActividad.Contains("EndTerminate"))
                    {
                        szId = pszActividad.Split('|')[1];
                        szRetorno.Append(szId);
                        szRetorno.Append(" - ");

                        try
                        {
                            szRetorno.Append(dtEndTerminate.Select("idActPetri ='" + szId + "'")[0]["name"].ToString());
                        }
                        catch
                        {
                            szRetorno.Append("");
                        }

                        szRetorno.Append(Environment.NewLine);

                    }
                    else if (pszActividad.Contains("ConditionOR"))
                    {
                        szId = pszActividad.Split('|')[1];
                        szRetorno.Append(szId);
                        szRetorno.Append(" - ");

                        try
                        {
                            // OR condition rows are matched on idSttPetri, not idActPetri.
                            szRetorno.Append(dtConditionOR.Select("idSttPetri='" + szId + "'")[0]["name"]);
                        }
                        catch (Exception)
                        {
                            szRetorno.Append("");
                        }

                        szRetorno.Append(Environment.NewLine);
                    }
                    else if (pszActividad.Contains("Subprocess"))
                    {
                        szId = pszActividad.Split('|')[1];
                        szRetorno.Append(szId);
                        szRetorno.Append(" - ");

                        try
                        {
                            szRetorno.Append(dtSubprocess.Select("idActPetri ='" + szId + "'")[0]["name"].ToString());
                        }
                        catch
                        {
                            szRetorno.Append("");
                        }

                        szRetorno.Append(Environment.NewLine);
                    }
                    else if (pszActividad.Contains("OutputEntity"))
                    {
                        szId = pszActividad.Split('|')[1];
                        szRetorno.Append(szId);
                        szRetorno.Append(" - ");
                        try
                        {
                            szRetorno.Append(dtOutputEntity.Select("idActPetri ='" + szId + "'")[0]["name"].ToString());
                        }
                        catch
                        {
                            szRetorno.Append("");
                        }
                        szRetorno.Append(Environment.NewLine);
                    }
                    else
                    {
                        // This fallback covers every kind not matched above and always searches
                        // the endLink table.
                        szId = pszActividad.Split('|')[1];
                        szRetorno.Append(szId);
                        szRetorno.Append(" - ");

                        try
                        {
                            szRetorno.Append(dtEndLink.Select("idActPetri ='" + szId + "'")[0]["name"].ToString());
                        }
                        catch
                        {
                            szRetorno.Append("");
                        }

                        szRetorno.Append(Environment.NewLine);
                    }
                }
            }

            return szRetorno.ToString();
        }

        /// <summary>
        /// Lists a menu item's functions, one 'Id - Description (TypeId)' line per Function, read
        /// from each Function's first Properties child; an item without functions yields an empty
        /// string. Example: id 4, description 'Approve' and type 2 give '4 - Approve (2)'.
        /// </summary>
        private string ObtenerFunciones(XmlNode pxmlNodeMenuItem)
        {

            StringBuilder retorno = new StringBuilder();
            XmlNodeList xmlFunciones = pxmlNodeMenuItem.SelectNodes("BusinessProcessProperties/Functions/Function");
            foreach (XmlNode node in xmlFunciones)
            {
                string id = string.Empty;
                string description = string.Empty;
                string typeId = string.Empty;
                id = node.SelectNodes("Properties")[0].SelectSingleNode("Id").InnerText;
                description = node.SelectNodes("Properties")[0].SelectSingleNode("Description").InnerText;
                typeId = node.SelectNodes("Properties")[0].SelectSingleNode("TypeId").InnerText;
                retorno.Append(string.Format("{0} - {1} ({2})", id, description, typeId));
                retorno.Append(Environment.NewLine);
            }

            return retorno.ToString();
        }
    }
}
