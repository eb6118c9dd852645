/*
 * Fills Word document templates: it reads language-specific values from an XML document, replaces
 * placeholder text in the body or headers of a .docx, and adds RTF content or an image at the end
 * of the file. There are two routes. One drives an installed Word through COM and the clipboard
 * and pastes at the last sentence. The other edits the package directly with the Open XML SDK.
 * InsertarTextoRTF always takes the Word route, while InsertarImagen picks a route from the static
 * usaWord flag. Except for the DocX overload, each method opens the file by its path, edits it and
 * saves it within the one call.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using Novacode;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Drawing;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Drawing;
using Drawing = DocumentFormat.OpenXml.Wordprocessing.Drawing;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Image = System.Drawing.Image;

namespace Elrevio.Jalrevik.GeneracionDoc
{
    /// <summary>
    /// The enum member's name is the text matched against the LanguageId child when a
    /// language-specific value is looked up.
    /// </summary>
    public enum LenguajeDocumentacion { Spanish, English }
    public class HelperFunctions
    {
        /// <summary>
        /// Chooses the image route: true pastes through Word and the clipboard, false writes the
        /// picture with the Open XML SDK. As set here, images take the Open XML route.
        /// </summary>
        private static bool usaWord = false;
        /// <summary>
        /// Returns the text of the pszNombrePropiedad child under the first node at
        /// pszXPathLenguaje whose LanguageId child equals the language name. Returns an empty
        /// string when no node for that language exists.
        /// </summary>
        public static string ObtenerValorPropiedadXml(XmlDocument poXMLDoc, string pszNombrePropiedad, string pszXPathLenguaje, LenguajeDocumentacion peLenguajeSeleccionado)
        {
            string lsPropertyValue = string.Empty;

            XmlElement root = poXMLDoc.DocumentElement;
            XmlNode stringPropertyNode;
            switch (peLenguajeSeleccionado)
            {
                case LenguajeDocumentacion.Spanish:
                    // Builds a path such as "Texts[LanguageId='Spanish']" from the caller's path
                    // and the enum name. The English branch below does the same with "English".
                    stringPropertyNode = root.SelectSingleNode(string.Format(string.Format("{0}[LanguageId='{1}']", pszXPathLenguaje, peLenguajeSeleccionado.ToString())));
                    if (stringPropertyNode != null)
                    {
                        // A language node was found, so it must contain the property child;
                        // InnerText is read from it directly.
                        lsPropertyValue = stringPropertyNode.SelectSingleNode(pszNombrePropiedad).InnerText;
                    }
                    break;
                case LenguajeDocumentacion.English:
                    stringPropertyNode = root.SelectSingleNode(string.Format(string.Format("{0}[LanguageId='{1}']", pszXPathLenguaje, peLenguajeSeleccionado.ToString())));
                    if (stringPropertyNode != null)
                    {
                        lsPropertyValue = stringPropertyNode.SelectSingleNode(pszNombrePropiedad).InnerText;
                    }
                    break;
            }
            return lsPropertyValue;
        }

        /// <summary>
        /// Reads the text of the first node that the given XPath selects from the document root.
        /// The path must match a node.
        /// </summary>
        public static string ObtenerValorPropiedadXml(XmlDocument poXMLDoc, string pszNombrePropiedad)
        {
            return poXMLDoc.SelectSingleNode(pszNombrePropiedad).InnerText;
        }

        /// <summary>
        /// Always takes the Word/clipboard route; the Open XML variant InsertarTextoRTF_nuevo is
        /// not called from here.
        /// </summary>
        public static void InsertarTextoRTF(string pszNombreArchivoTemplate, string pszRTFtext)
        {
            InsertarTextoRTF_viejo(pszNombreArchivoTemplate, pszRTFtext);
        }

        public static void InsertarImagen(string pszNombreArchivoTemplate, Image poImage)
        {
            if (usaWord)
            {
                InsertarImagen_Viejo(pszNombreArchivoTemplate, poImage);
            }
            else
            {
                InsertarImagen_Nuevo(pszNombreArchivoTemplate, poImage);
            }
        }
        #region VIEJO

        /// <summary>
        /// Pastes RTF at the end of the file through a running Word. The text travels through the
        /// system clipboard, so the calling thread must be STA and any clipboard content is lost.
        /// </summary>
        public static void InsertarTextoRTF_viejo(string pszNombreArchivoTemplate, string pszRTFtext)
        {
            Microsoft.Office.Interop.Word._Application oWord;
            Microsoft.Office.Interop.Word._Document oDoc;
            object oMissing = System.Reflection.Missing.Value;

            // Word starts before the try block, so the finally block can quit it whether the open,
            // paste or save fails.
            oWord = new Microsoft.Office.Interop.Word.ApplicationClass();

            try
            {
                object fileName = pszNombreArchivoTemplate;

                //Get the Clipboard ready and clear anything already there
                Clipboard.Clear();
                
                //Load the RTF string into the System.Windows.Forms.Clipboard
                Clipboard.SetText(pszRTFtext, TextDataFormat.Rtf);

                //Open it in word
                oDoc = oWord.Documents.Open(ref fileName, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing);

                //Paste the RTF text
                oDoc.Sentences.Last.Paste();

                //Save the document
                oDoc.Save();
                                
                //Close the Document
                oDoc = null;
            }
            catch (Exception Ex)
            {
                // Rethrows the original exception unchanged; the finally block still closes Word.
                throw;
            }
            finally
            {
                //Close Word
                oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
            }
        }

        /// <summary>
        /// Replaces every occurrence of the placeholder in a DocX that the caller has already
        /// loaded; saving is left to the caller.
        /// </summary>
        public static void SetearPropiedad(DocX poDocX, string pszNombrePropiedad, string pszValorPropiedad)
        {
            poDocX.ReplaceText(pszNombrePropiedad, pszValorPropiedad, true);
        }

        /// <summary>
        /// Replaces a placeholder in every header part of the file; SetearPropiedad covers only the
        /// body. The changes are written when the package is disposed at the end of the using
        /// block.
        /// </summary>
        public static void SetearPropiedadHeader(string RutaArchivo, string pszNombrePropiedad, string pszValorPropiedad)
        {
            // Open a WordprocessingDocument for editing using the filepath.
            using (WordprocessingDocument wordprocessingDocument = WordprocessingDocument.Open(RutaArchivo, true))
            {
                foreach (HeaderPart headerPart in wordprocessingDocument.MainDocumentPart.HeaderParts)
                {
                    foreach (var para in headerPart.RootElement.Descendants<Paragraph>())
                    {
                        foreach (var run in para.Descendants<Run>())
                        {
                            foreach (var text in run.Descendants<Text>())
                            {
                                // A match is only found when the whole placeholder sits inside one
                                // Text element. If Word has split the placeholder across runs, no
                                // element contains it and nothing is replaced.
                                if (text.Text.Contains(pszNombrePropiedad))
                                {
                                    text.Text = text.Text.Replace(pszNombrePropiedad, pszValorPropiedad);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Body-only counterpart of SetearPropiedadHeader; placeholders in headers and footers are
        /// left as they are.
        /// </summary>
        public static void SetearPropiedad(string RutaArchivo, string pszNombrePropiedad, string pszValorPropiedad)
        {
            // Open a WordprocessingDocument for editing using the filepath.
            using (WordprocessingDocument wordprocessingDocument = WordprocessingDocument.Open(RutaArchivo, true))
            {
                // Assign a reference to the existing document body.
                Body body = wordprocessingDocument.MainDocumentPart.Document.Body;

                // Each Text element is checked on its own, so a placeholder split across runs is
                // not found. A matching element has all of its occurrences replaced.
                foreach (var text in body.Descendants<Text>())
                {
                    if (text.Text.Contains(pszNombrePropiedad))
                    {
                        text.Text = text.Text.Replace(pszNombrePropiedad, pszValorPropiedad);
                    }
                }
            }
        }

        #endregion

        #region NUEVO

        /// <summary>
        /// Embeds RTF as an altChunk in place of the body's last paragraph; Word converts the chunk
        /// into native content when it opens the file. The body must hold at least one paragraph,
        /// or Last() throws.
        /// </summary>
        public static  void InsertarTextoRTF_nuevo(string pszNombreArchivoTemplate, string pszRTFtext)
        {
            try
            {
                // Open the document for editing.
                using (WordprocessingDocument package = WordprocessingDocument.Open(pszNombreArchivoTemplate, true))
                {
                    Random lRandom = new Random();

                    // The id is the prefix plus the first four digits of a random number from 1000
                    // to 99998; for example, 52817 gives "AltChunkIdInsertRTF5281".
                    String altChunkId = "AltChunkIdInsertRTF" + lRandom.Next(1000, 99999).ToString().Substring(0, 4);

                    MainDocumentPart mainPart = package.MainDocumentPart;

                    // Adds a new part that holds the raw RTF under the chosen relationship id. The
                    // AltChunk element below points to the part through that id.
                    AlternativeFormatImportPart chunk = mainPart.AddAlternativeFormatImportPart(
                                                    AlternativeFormatImportPartType.Rtf, altChunkId);
                    //for text you use: AlternativeFormatImportPartType.Rtf

                    //for html you should use: AlternativeFormatImportPartType.Html

                    using (MemoryStream lMs = new MemoryStream(System.Text.Encoding.ASCII.GetBytes(pszRTFtext)))
                    {
                        // The RTF is encoded as ASCII, so any character above 127 becomes '?'.
                        // Non-ASCII text has to be escaped inside the RTF beforehand.
                        chunk.FeedData(lMs);
                    }

                    AltChunk ac = new AltChunk();
                    ac.Id = altChunkId;

                    // The chunk takes the place of the final paragraph, which holds the spot where
                    // the content goes, rather than being added after it.
                    mainPart.Document.Body.ReplaceChild(ac, mainPart.Document.Body.Elements<Paragraph>().Last());

                    // Saves the main part explicitly before closing the package.
                    mainPart.Document.Save();
                    package.Close();
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Image counterpart of InsertarTextoRTF_viejo: it places the bitmap on the clipboard,
        /// pastes it at the document's last sentence in Word, saves and quits Word.
        /// </summary>
        public static void InsertarImagen_Viejo(string pszNombreArchivoTemplate, Image poImage)
        {
            Microsoft.Office.Interop.Word._Application oWord;
            Microsoft.Office.Interop.Word._Document oDoc;
            object oMissing = System.Reflection.Missing.Value;

            oWord = new Microsoft.Office.Interop.Word.ApplicationClass();

            try
            {
                object fileName = pszNombreArchivoTemplate;

                //Get the Clipboard ready and clear anything already there
                Clipboard.Clear();

                //Load the Image string into the System.Windows.Forms.Clipboard
                Clipboard.SetImage(poImage);

                //Open it in word
                oDoc = oWord.Documents.Open(ref fileName, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing);

                //Paste the Image text
                oDoc.Sentences.Last.Paste();

                //Save the document
                oDoc.Save();

                //Close the Document
                oDoc = null;
            }
            catch (Exception Ex)
            {
                throw;
            }
            finally
            {
                //Close Word
                oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
            }
        }

        /// <summary>
        /// Copies the image into a new Bitmap, because InsertAPicture needs a Bitmap for its
        /// resolution data and its BMP encoding.
        /// </summary>
        public static void InsertarImagen_Nuevo(string pszNombreArchivoTemplate, Image poImage)
        {
            try
            {
                // The copy gives InsertAPicture a Bitmap even when poImage is another Image type.
                Bitmap lBmp = new Bitmap(poImage);
                InsertAPicture(pszNombreArchivoTemplate, lBmp);
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the bitmap as an inline picture in a new final paragraph. Its size is the
        /// bitmap's physical size, scaled down to at most 16.51 cm wide.
        /// </summary>
        public static void InsertAPicture(string document, Bitmap bmp)
        {
            // Open a WordprocessingDocument for editing using the filepath.
            using (WordprocessingDocument wordprocessingDocument = WordprocessingDocument.Open(document, true))
            {
                MainDocumentPart mainPart = wordprocessingDocument.MainDocumentPart;
                // The stream fed to the part below is written in BMP format.
                ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Bmp);

                //Setear dimensiones
                int lWidth = 0;
                int lHeight = 0;
                int lHRes = 0;
                int lVRes = 0;

                // Resolution
                lWidth = bmp.Width;
                lHeight = bmp.Height;
                // Resolution in dots per inch, truncated to a whole number; a zero resolution
                // makes the size division below meaningless.
                lHRes = (int)bmp.HorizontalResolution;
                lVRes = (int)bmp.VerticalResolution;

                long width = lWidth;
                long height = lHeight;
                double cmMaxWidth = 16.51;

                // One inch is 914400 EMU, so pixels / dpi * 914400 gives the size in EMU. For
                // example, 1200 px at 96 dpi is 12.5 in, or 11430000 EMU.
                long emuWidth = (long)((width * 1.0 / lHRes) * 914400);
                long emuHeight = (long)((height * 1.0 / lVRes) * 914400);
                // The limit is in centimetres, at 360000 EMU per cm: 16.51 * 360000 = 5943600
                // EMU, which is 6.5 inches.
                long emuMaxWidth = (long)((cmMaxWidth) * 360000);

                // Makes the sizes positive, because the extent values written to the document must
                // not be negative.
                if (emuWidth < 0) emuWidth = -1 * emuWidth;
                if (emuHeight < 0) emuHeight = -1 * emuHeight;

                // Only oversized images are scaled, and the aspect ratio is kept. For example,
                // 11430000 > 5943600 gives a scale of 0.52, so a height of 7620000 (800 px at 96
                // dpi) becomes 3962400.
                if (emuWidth > emuMaxWidth)
                {
                    // Computing the ratio in decimal keeps the fraction; integer division would
                    // give zero.
                    decimal scaleRate = ((decimal)emuMaxWidth * 1.0m) / emuWidth;
                    emuWidth = emuMaxWidth;
                    emuHeight = (long)(emuHeight * scaleRate);
                }

                MemoryStream lMs = new MemoryStream();
                // The bytes are written in BMP format to match the part type declared above. The
                // position is then rewound so that FeedData reads from the start.
                bmp.Save(lMs, System.Drawing.Imaging.ImageFormat.Bmp);
                lMs.Position = 0;
                imagePart.FeedData(lMs);

                // The relationship id links the drawing's blip to the image part just filled. The
                // EMU values are cast to int to fit the extent parameters.
                AddImageToBody(wordprocessingDocument, mainPart.GetIdOfPart(imagePart), (int)emuWidth, (int)emuHeight);
                wordprocessingDocument.Close();
            }
        }

        /// <summary>
        /// Wraps the image relationship in an inline DrawingML picture and appends it to the end of
        /// the body inside a new paragraph and run.
        /// </summary>
        private static void AddImageToBody(WordprocessingDocument wordDoc, string relationshipId, int iWidth, int iHeight)
        {
            // Define the reference of the image.
            var element =
                 new Drawing(
                     new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline(
                         new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent() { Cx = iWidth, Cy = iHeight },
                         new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent()
                         {
                             LeftEdge = 0L,
                             TopEdge = 0L,
                             RightEdge = 0L,
                             BottomEdge = 0L
                         },
                         new DocProperties()
                         {
                             Id = (UInt32Value)1U,
                             Name = "Picture 1"
                         },
                         new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties(
                             new GraphicFrameLocks() { NoChangeAspect = true }),
                         new Graphic(
                             new GraphicData(
                                 new DocumentFormat.OpenXml.Drawing.Pictures.Picture(
                                     new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties(
                                         new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties()
                                         {
                                             Id = (UInt32Value)0U,
                                             Name = "New Bitmap Image.jpg"
                                         },
                                         new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties()),
                                     new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill(
                                         new DocumentFormat.OpenXml.Drawing.Blip(
                                             new DocumentFormat.OpenXml.Drawing.BlipExtensionList(
                                                 new BlipExtension()
                                                 {
                                                     Uri =
                                                         "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                                 })
                                         )
                                         {
                                             // Embed must be the relationship id of the image
                                             // part; it is how the picture finds its bytes inside
                                             // the package.
                                             Embed = relationshipId,
                                             CompressionState =
                                             DocumentFormat.OpenXml.Drawing.BlipCompressionValues.Print
                                         },
                                         new DocumentFormat.OpenXml.Drawing.Stretch(
                                             new DocumentFormat.OpenXml.Drawing.FillRectangle())),
                                     new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties(
                                         new DocumentFormat.OpenXml.Drawing.Transform2D(
                                             new DocumentFormat.OpenXml.Drawing.Offset() { X = 0L, Y = 0L },
                                             new DocumentFormat.OpenXml.Drawing.Extents() { Cx = iWidth, Cy = iHeight }),
                                         new DocumentFormat.OpenXml.Drawing.PresetGeometry(
                                             new DocumentFormat.OpenXml.Drawing.AdjustValueList()
                                         )
                                         { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle }))
                             )
                             { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
                     )
                     {
                         // The picture is inline, with no spacing around it. Its size appears
                         // twice, in the wp extent and in the shape transform, and both use the
                         // same EMU values.
                         DistanceFromTop = (UInt32Value)0U,
                         DistanceFromBottom = (UInt32Value)0U,
                         DistanceFromLeft = (UInt32Value)0U,
                         DistanceFromRight = (UInt32Value)0U,
                         EditId = "50D07946"
                     });

            // Append the reference to body, the element should be in a Run.
            wordDoc.MainDocumentPart.Document.Body.AppendChild(new Paragraph(new Run(element)));
        }
        #endregion
    }

}
