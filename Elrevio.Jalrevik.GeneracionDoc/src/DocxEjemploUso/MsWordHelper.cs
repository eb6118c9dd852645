using System;
using System.Collections.Generic;
using System.Reflection;
using WordApp = Microsoft.Office.Interop.Word.Application;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;

namespace DocxEjemploUso
{
    /// <summary>
    /// Clase Ayudante de instanciamiento y utilización del Wrapper de Microsoft Office Word
    /// Permite usar las funciones de Microsoft Office Word como utilerías de edición y 
    /// conversión de documentos y plantillas.
    /// 
    /// Microsoft Office Word abierto en cada operación
    /// </summary>
    public class MsWordHelper
    {
        #region Constantes
        /// <summary>
        /// Nombre de plantilla
        /// </summary>
        private const String defaultWordDocumentTemplate = @"Normal.dot";
        #endregion

        #region Métodos
        ///<summary>
        /// Une documentos Word en un documento contenedor usando la plantilla por defecto
        ///</summary>
        ///<param name="pszNombreArchivoContenedor">Nombre del Archivo DOCUMENTO WORD que contendrá todos los otros DOCX</param>
        ///<param name="filesToMerge">Listado ordenado de strings de PATHS de archivos candidatos a ser unidos</param>
        ///<param name="outputFilename">Nombre del archivo DOCUMENTO WORD donde será depositado el contenido fusionado</param>
        ///<param name="insertPageBreaks">Bandera si insertar Saltos de Página entre cada archivo añadido</param>
        public static void Merge(
            String pszNombreArchivoContenedor,
            SortedList<int, String> filesToMerge,
            String outputFilename,
            bool insertPageBreaks
        )
        {
            // Delegates to the full overload with Normal.dot. That overload never reads the
            // template argument.
            Merge(pszNombreArchivoContenedor, filesToMerge, outputFilename, insertPageBreaks, defaultWordDocumentTemplate);
        }

        ///<summary>
        /// Une documentos Word en un documento contenedor
        ///</summary>
        ///<param name="pszNombreArchivoContenedor">Nombre del Archivo DOCUMENTO WORD que contendrá todos los otros DOCX</param>
        ///<param name="filesToMerge">Listado ordenado de strings de PATHS de archivos candidatos a ser unidos</param>
        ///<param name="outputFilename">Nombre del archivo DOCUMENTO WORD donde será depositado el contenido fusionado</param>
        ///<param name="insertPageBreaks">Bandera si insertar Saltos de Página entre cada archivo añadido</param>
        ///<param name="documentTemplate">String literal de Plantilla del Documento Word que ser aplicado a cada inserción [Obsoleto]</param>
        public static void Merge(
           String pszNombreArchivoContenedor,
           SortedList<int, String> filesToMerge,
           String outputFilename,
           bool insertPageBreaks,
           String documentTemplate
        )
        {
            // we need to pass a missing object to some parameters
            Object missingObject = Missing.Value;
            // Interop calls take ref object parameters, so the output path is boxed once here and
            // passed by reference to SaveAs.
            object outputObject = outputFilename;

            //Para considerar al hacer los Breaks/Cortes de pagina entre páginas
            //Perfil de conectómica vs Gráfico Postrado y Descripcion
            Object objInsertamosCorteEnPagina = Word.WdBreakType.wdPageBreak;
            object objDocumentoWord = pszNombreArchivoContenedor;
            // wdStory makes EndKey jump to the end of the whole document rather than the current
            // line or paragraph.
            object objUnidadWdUnits = Word.WdUnits.wdStory;

            //Abrimos un documento word
            _Application objWord = new ApplicationClass();
            // A new Word instance is started on every call. The finally block quits it whether the
            // merge succeeds or throws, so no instance is left running.
            try
            {
                // Every optional Open argument is Missing.Value, so Word applies its defaults for
                // read-only state, format and passwords.
                _Document objDocument = objWord.Documents.Open(ref objDocumentoWord,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject,
                                                    ref missingObject);



                //Fuente: http://support.microsoft.com/kb/316383/es
                Selection objWordSelection = objWord.Selection;
                #region MANIPULACION DE CONTENIDO
                //Aqui realiza el ciclo de cada contenido solicitado a concatenar
                //El orden de las parejas parecen ser exactamente en el orden de inserción desde rdlc a docx
                //Por lo que en Jalrevik, la inserción en la lista del contenido de Pattern+ XFForm + vMNE
                //Sigue estando en ese orden respectivo el array del HashTable
                foreach (KeyValuePair<Int32, String> fileToMerge in filesToMerge)
                {
                    //Inserción de File Documento Word 
                    //Preparación para insertar imágenes a partir de párrafo dinámico, 
                    if ((fileToMerge.Value.Contains("TemplateGraficoRed")))
                    {
                        //Si alguna de las imagenes, o ambas,...
                        //..va/n a ser replaceadas, entonces hay que moverse al final de la sección antes de insertar la imagen.
                        objWordSelection.EndKey(ref objUnidadWdUnits, ref missingObject);
                        //De lo contrario el remplazo es sobre el mismo logar vs desde el final de documentro
                        objWordSelection.InsertBreak(ref objInsertamosCorteEnPagina);
                    }

                    // Each file is inserted at the document's last sentence, so sections end up in
                    // ascending key order of the SortedList. With an empty list nothing is
                    // inserted and the container is saved unchanged under the output name.
                    objDocument.Content.InsertParagraphAfter();
                    objDocument.Sentences.Last.InsertAfter("---[Texto a pisar]----");
                    // InsertFile targets the last sentence, which is now the marker alone in the
                    // paragraph just added, so the previous text stays. The marker gives the
                    // insertion a fixed anchor at the end of the document.
                    objDocument.Sentences.Last.InsertFile(fileToMerge.Value, ref missingObject, ref missingObject, ref missingObject, ref missingObject);

                    //Inserción de salto de Página a partir de flag en Formulario
                    if (insertPageBreaks && fileToMerge.Key != filesToMerge.Keys[filesToMerge.Count - 1] &&
                        (!fileToMerge.Value.Contains("TemplatePerfilIndividual")) &&
                        (!fileToMerge.Value.Contains("TemplatePerfilesConectores")))
                    {
                        // Moving the selection to the end of the story puts the page break after
                        // the content just inserted, not at the cursor position left by Open.
                        // Breaks are skipped for the entry with the highest key and for profile
                        // templates, so those sections run straight into the next one.
                        objWordSelection.EndKey(ref objUnidadWdUnits, ref missingObject);
                        objWordSelection.InsertBreak(ref objInsertamosCorteEnPagina);
                    }
                }
                #endregion

                // Save the document
                objDocument.SaveAs(ref outputObject,
                   ref missingObject, ref missingObject, ref missingObject, ref missingObject,
                   ref missingObject, ref missingObject, ref missingObject, ref missingObject,
                   ref missingObject, ref missingObject, ref missingObject, ref missingObject,
                   ref missingObject, ref missingObject, ref missingObject);



                //Acabamos de ocupado el Objeto, entonces lo limpiamos y liberamos
                objDocument = null;

            }//Fin de Try
            catch (Exception Err)
            {
                // "throw Err" resets the stack trace, so the caller sees the exception as raised
                // here.
                throw (Err);
            }
            finally
            {
                // Quit is called with Missing.Value for SaveChanges, so how Word handles unsaved
                // changes is left to its default. Because the document was already saved with
                // SaveAs, the output file does not depend on this.
                objWord.Quit(ref missingObject, ref missingObject, ref missingObject);
            }

        }/// <summary>
        /// Actualiza OFFLINE un archivo WORD abierto en Microsoft.Office.Interop.Word.Application
        /// /// </summary>
        /// <param name="pszFileName">Nombre del DOCUMENTO WORD que cuyo Índice Digital se desea actualizar</param>
        public static void ActualizarIndiceTablaContenido(String pszFileName)
        {
            //Para cosas del Automation Server y sus parámetros (que son siempre Missing.Value)
            object objMissingValue = System.Reflection.Missing.Value;
            // Each call starts its own Word instance, and the finally block quits it after the
            // update.
            Word._Application wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            try
            {
                Object objFilename = pszFileName;

                //Aqui abrimos el documento Word que será utilizado y cuyo objeto documentOpen manejará en todo el ciclo de delivery de documento
                //Referencia: http://msdn.microsoft.com/en-us/library/microsoft.office.interop.word.documentclass.open(v=office.11).aspx
                Microsoft.Office.Interop.Word.Document documentOpen = wordApp.Documents.Open(
                    ref objFilename,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue,
                    ref objMissingValue
                );

                // The collection index is 1-based, so this refreshes only the first table of
                // contents. A document with no table of contents makes this throw, and the file is
                // then not saved.
                documentOpen.TablesOfContents[1].Update();
                // Save writes back to the same path that was opened. No copy is made.
                documentOpen.Save();
                documentOpen = null;
            }
            catch (Exception Err)
            {
                // Rethrowing the variable replaces the original stack trace with this location.
                throw (Err);
            }
            finally
            {
                //Quitamos la instancia de Word Object Automation del Task Administrator
                wordApp.Quit(ref objMissingValue, ref objMissingValue, ref objMissingValue);
            }

        }//Fin de ActualizarIndiceTablaContenido
        #endregion
    }
}
