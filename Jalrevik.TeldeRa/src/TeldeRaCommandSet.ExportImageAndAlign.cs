/*
 * Handles the context-menu commands of the diagram editor: exporting the diagram as a bitmap,
 * deciding when the layout menu is shown, giving selected activity shapes the same size, and
 * aligning selected shapes on a shared edge or centre line. Resizing and aligning each make two
 * passes over CurrentSelection. The first pass derives one reference value from the shapes'
 * absolute bounding boxes, and the second applies it through a helper for each shape type. Every
 * store change is committed in its own transaction while undo recording is switched off, and undo
 * recording is switched back on afterwards. For alignment, a coordinate of 0 also serves as "not
 * set".
 */
using System.ComponentModel.Design;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;


using System.Drawing.Printing;


using System.Resources;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using TeldeRa;
using TeldeRa;

namespace Jalrevik.TeldeRa
{
	partial class TeldeRaCommandSet
	{
		/// <summary>
		/// Exports the diagram to a BMP file when the selection holds the diagram itself or a pool.
		/// In the pool case the image is still the whole parent diagram.
		/// </summary>
		internal void OnPopUpMenuClickExportImage(object sender, System.EventArgs e)
		{

			// The loop stops after the first successful save. If the dialog is cancelled, the loop
			// goes on, so a later diagram or pool in the selection opens its own dialog.
			foreach (object oSelectedObject in CurrentSelection)
			{

				if (oSelectedObject is TeldeRaDiagram)
				{
					

					SaveFileDialog spfdlg = new SaveFileDialog();
					spfdlg.FileName = "Business Process";
					spfdlg.Title = "Business Process Designer BPMN";
					spfdlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory.ToString();
					spfdlg.Filter = "BMP File (*.BMP)|";

					// Nothing is written to disk or changed in the store unless the user confirms
					// the dialog.
					if (spfdlg.ShowDialog() == DialogResult.OK)
					{
						// The extension is added to whatever name the dialog returns, so a name
						// typed as "x" becomes "x.bmp".
						string sPath = spfdlg.FileName + (".bmp");
					

						(oSelectedObject as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
						// HasExport is raised to 1 only while the bitmap is rendered and is
						// lowered again after the save. Both changes run with undo recording off
						// and without flushing the existing undo history, so the toggle leaves no
						// undo steps.
						using (Transaction tx = (oSelectedObject as TeldeRaDiagram).Store.TransactionManager.BeginTransaction())
						{
							(oSelectedObject as TeldeRaDiagram).HasExport = 1;
							tx.Commit();
						}
						(oSelectedObject as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.Enabled;

						// Renders all top-level shapes of the diagram into one bitmap, choosing
						// clarity over small file size.
						System.Drawing.Bitmap oImage = (oSelectedObject as TeldeRaDiagram).Diagram.CreateBitmap((oSelectedObject as TeldeRaDiagram).Diagram.NestedChildShapes, Microsoft.VisualStudio.Modeling.Diagrams.Diagram.CreateBitmapPreference.FavorClarityOverSmallSize);
						oImage.Save(sPath, System.Drawing.Imaging.ImageFormat.Bmp);
						oImage = null;
						
						(oSelectedObject as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
						// Puts HasExport back to 0 so that later on-screen drawing no longer sees
						// the export state.
						using (Transaction tx = (oSelectedObject as TeldeRaDiagram).Store.TransactionManager.BeginTransaction())
						{
							(oSelectedObject as TeldeRaDiagram).HasExport = 0;
							tx.Commit();
						}
						(oSelectedObject as TeldeRaDiagram).Store.UndoManager.UndoState = UndoState.Enabled;
						MessageBox.Show(global::TeldeRa.ResourceDSL.zExportOk, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Leaves the selection loop so that only one file is written per command.
						break;											
					}   
				    
				   spfdlg=null;
				    

				 }

                // A selected pool exports its parent diagram, reached through ParentShape. The
                // transactions still use the pool's own store, which is the store the diagram
                // belongs to.
                if (oSelectedObject is PoolSwin)
                {
                    SaveFileDialog spfdlg = new SaveFileDialog();
                    PoolSwin oPool = oSelectedObject as PoolSwin;

                    spfdlg.FileName = "Business Process";
                    spfdlg.Title = "Business Process Designer BPMN";
                    spfdlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory.ToString();
                    spfdlg.Filter = "BMP File (*.BMP)|";

                    if (spfdlg.ShowDialog() == DialogResult.OK)
                    {
                        string sPath = spfdlg.FileName + (".bmp");

                        oPool.ModelElement.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
                        // Sets the parent diagram's HasExport flag for the duration of the render,
                        // the same as in the diagram branch.
                        using (Transaction tx = oPool.ModelElement.Store.TransactionManager.BeginTransaction())
                        {
                            (oPool.ParentShape as TeldeRaDiagram).HasExport = 1;
                            tx.Commit();
                        }
                        oPool.ModelElement.Store.UndoManager.UndoState = UndoState.Enabled;

                        // Renders the parent diagram's nested child shapes, not only the pool, so
                        // the file matches a direct diagram export.
                        System.Drawing.Bitmap oImage = (oPool.ParentShape as TeldeRaDiagram).Diagram.CreateBitmap((oPool.ParentShape as TeldeRaDiagram).Diagram.NestedChildShapes, Microsoft.VisualStudio.Modeling.Diagrams.Diagram.CreateBitmapPreference.FavorClarityOverSmallSize);
                        oImage.Save(sPath, System.Drawing.Imaging.ImageFormat.Bmp);
                        oImage = null;

                        oPool.ModelElement.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
                        using (Transaction tx = oPool.ModelElement.Store.TransactionManager.BeginTransaction())
                        {
                            (oPool.ParentShape as TeldeRaDiagram).HasExport = 0;
                            tx.Commit();
                        }
                        oPool.ModelElement.Store.UndoManager.UndoState = UndoState.Enabled;
                        MessageBox.Show(global::TeldeRa.ResourceDSL.zExportOk, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Ends the selection loop after the first pool export.
                        break;
                    }

                    spfdlg = null;

                }


			}
			
			
		}

        /// <summary>
        /// Decides the visibility of the align and size menu. The menu is shown and enabled only
        /// when more than one selected item is neither the diagram nor a pool. For example,
        /// selecting the diagram and two activities gives a count of 2, so the menu appears.
        /// Selecting the diagram and one activity gives 1, so the menu stays hidden.
        /// </summary>
        internal void OnPopUpMenuDisplayActionAlign(object sender, System.EventArgs e)
        {
            // The command starts hidden and disabled, so any selection that never reaches the
            // count leaves it that way.
            System.ComponentModel.Design.MenuCommand oMenu = sender as System.ComponentModel.Design.MenuCommand;
            oMenu.Visible = false;
            oMenu.Enabled = false;
            int nCount = 0;
            foreach (object oSelectedObject in CurrentSelection)
            {
                if((!(oSelectedObject is TeldeRaDiagram)) && (!(oSelectedObject is PoolSwin)))
                    nCount++;
                


                if (nCount > 1)
                {
                    oMenu.Visible = true;
                    oMenu.Enabled = true;
                    break;
                }
            }
        }
        #region CallBacks Igualar tamaño
        /// <summary>
        /// Width only: a height of 0 passed to HacerIgualTamanio means each shape keeps its current
        /// height.
        /// </summary>
        internal void OnPopUpMenuClickSameWidth(object sender, System.EventArgs e)
        {
            HacerIgualTamanio(true, false);

        }

        /// <summary>
        /// Height only: the width stays 0, so each shape keeps its own width.
        /// </summary>
        internal void OnPopUpMenuClickSameHeight(object sender, System.EventArgs e)
        {
            HacerIgualTamanio(false, true);
        }

        /// <summary>
        /// Copies both dimensions of the reference shape.
        /// </summary>
        internal void OnPopUpMenuClickSameSize(object sender, System.EventArgs e)
        {            
            HacerIgualTamanio(true, true);
        }
        #endregion

        #region CallBacks Alinear
        internal void OnPopUpMenuClickAlignTop(object sender, System.EventArgs e)
        {
            AlinearControles(TipoAlineacion.Top);
        }

        internal void OnPopUpMenuClickAlignBottom(object sender, System.EventArgs e)
        {
            AlinearControles(TipoAlineacion.Bottom);
        }

        internal void OnPopUpMenuClickAlignLeft(object sender, System.EventArgs e)
        {
            AlinearControles(TipoAlineacion.Left);
        }

        internal void OnPopUpMenuClickAlignRight(object sender, System.EventArgs e)
        {
            AlinearControles(TipoAlineacion.Right);
        }

        internal void OnPopUpMenuClickAlignMiddle(object sender, System.EventArgs e)
        {
            AlinearControles(TipoAlineacion.Middle);
        }

        internal void OnPopUpMenuClickAlignCenter(object sender, System.EventArgs e)
        {
            AlinearControles(TipoAlineacion.Center);
        }

        /// <summary>
        /// Folds one bounding box into the running target coordinate oPoint, which starts at 0.
        /// Top, Left, Middle and Center keep the smallest value and treat 0 as "nothing yet", so
        /// the first box always replaces it. Bottom and Right keep the largest far edge. With boxes
        /// (Y=10,H=20) and (Y=40,H=10): Top gives 10, Bottom gives max(30,50)=50, and Middle gives
        /// min(20,45)=20.
        /// </summary>
        private double ObtenerPoint(double oPoint, TipoAlineacion tipoAlineacion, RectangleD AbsoluteBoundingBox)
        {            
            switch (tipoAlineacion)
            {
                case TipoAlineacion.Top:
                    // The 0 check is needed because a minimum search that starts from 0 would
                    // otherwise never take a positive Y.
                    if (oPoint == 0 || AbsoluteBoundingBox.Y < oPoint)                    
                        oPoint = AbsoluteBoundingBox.Y;
                    break;
                case TipoAlineacion.Bottom:
                    // No 0 check is needed here: a maximum search that starts at 0 accepts the
                    // first positive bottom edge on its own.
                    if (AbsoluteBoundingBox.Y + AbsoluteBoundingBox.Height > oPoint)
                        oPoint = AbsoluteBoundingBox.Y + AbsoluteBoundingBox.Height;
                    break;
                case TipoAlineacion.Left:
                    if (oPoint == 0 || AbsoluteBoundingBox.X < oPoint)
                        oPoint = AbsoluteBoundingBox.X;
                    break;
                case TipoAlineacion.Right:
                    if (AbsoluteBoundingBox.X + AbsoluteBoundingBox.Width > oPoint)
                        oPoint = AbsoluteBoundingBox.X + AbsoluteBoundingBox.Width;
                    break;
                case TipoAlineacion.Middle:
                    // Middle aligns on the vertical centre Y+H/2 and keeps the topmost centre
                    // found.
                    if (oPoint == 0 || (AbsoluteBoundingBox.Y + (AbsoluteBoundingBox.Height / 2)) < oPoint)
                        oPoint = AbsoluteBoundingBox.Y + (AbsoluteBoundingBox.Height / 2);
                    break;
                case TipoAlineacion.Center:
                    // Center aligns on the horizontal centre X+W/2 and keeps the leftmost centre
                    // found.
                    if (oPoint == 0 || (AbsoluteBoundingBox.X + (AbsoluteBoundingBox.Width / 2)) < oPoint)
                        oPoint = AbsoluteBoundingBox.X + (AbsoluteBoundingBox.Width / 2);
                    break;                
            }
            return oPoint;
        }

        /// <summary>
        /// Resizes every selected ActivityComShape and ActivityFlowShape to the size of the first
        /// such shape in the selection. The first shape's own bounds are written back unchanged. A
        /// flag that is false leaves that dimension at 0, and 0 tells the helpers to keep the
        /// shape's own value.
        /// </summary>
        private void HacerIgualTamanio(bool hacerAncho, bool hacerAlto)
        {
            double nAncho = 0;
            double nAlto = 0;
            RectangleD relRectIgual = new RectangleD();
            bool bHasFirstRect = false;
            // Finds the reference rectangle: the loop stops at the first activity shape of either
            // kind in selection order.
            foreach (object oSelectedObject in CurrentSelection)
            {
                if (oSelectedObject is ActivityComShape)
                {
                    relRectIgual = (oSelectedObject as ActivityComShape).AbsoluteBoundingBox;
                    bHasFirstRect = true;
                    break;
                }

                if (oSelectedObject is ActivityFlowShape)
                {                  
                    relRectIgual = (oSelectedObject as ActivityFlowShape).AbsoluteBoundingBox;
                    bHasFirstRect = true;
                    break;
                }  
            }
            // si todavia no se ha encontrado el RectangleD referencia salimos
            if (!bHasFirstRect) return;
            // Only the requested dimensions are copied from the reference. For example, a
            // reference of 120x60 with width only gives nAncho=120 and nAlto=0.
            if (hacerAncho) nAncho = relRectIgual.Width;
            if (hacerAlto) nAlto = relRectIgual.Height;
             
            // Other shape types in the selection are skipped and keep their size.
            foreach (object oSelectedObject in CurrentSelection)
            {
                if (oSelectedObject is ActivityComShape)
                {
                    IgualarTamano_ActivityComShape(oSelectedObject, nAncho, nAlto);
                }
                else if (oSelectedObject is ActivityFlowShape)
                {
                    IgualarTamano_ActivityFlowShape(oSelectedObject, nAncho, nAlto);

                }
            }
        }

        /// <summary>
        /// Builds a rectangle at the shape's current X and Y, using the given width and height. A
        /// value of 0 keeps the current dimension. The new rectangle is applied as AbsoluteBounds
        /// in one transaction with undo recording off, and the shape is marked expanded in the same
        /// transaction.
        /// </summary>
        private void IgualarTamano_ActivityComShape(object selectedObject, double ancho, double alto)
        {
            ActivityComShape oShape = selectedObject as ActivityComShape;
            Activities oModel = ((selectedObject as ActivityComShape).ModelElement as Activities);

            RectangleD relRectHistorico;
            RectangleD relRectNuevo;
            relRectHistorico = (oShape as ActivityComShape).AbsoluteBoundingBox;
            // corregimos el tamaño
            relRectNuevo = new RectangleD(relRectHistorico.X, (oShape as ActivityComShape).AbsoluteBoundingBox.Y, ancho == 0 ? (oShape as ActivityComShape).AbsoluteBoundingBox.Width : ancho, alto == 0 ? (oShape as ActivityComShape).AbsoluteBoundingBox.Height : alto);

            // Undo is disabled without flushing, so earlier undo history survives while this
            // resize leaves no undo step.
            oModel.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
            using (Transaction tx = oModel.Store.TransactionManager.BeginTransaction())
            {
                (oShape as ActivityComShape).IsExpanded = true;
                (oShape as ActivityComShape).AbsoluteBounds = relRectNuevo;

                tx.Commit();
            }
            oModel.Store.UndoManager.UndoState = UndoState.Enabled;
            oShape = null;
        }

        /// <summary>
        /// Same resize steps as for ActivityComShape, but for ActivityFlowShape: position kept, a 0
        /// size means keep, and the shape is expanded and given its new bounds in one transaction.
        /// </summary>
        private void IgualarTamano_ActivityFlowShape(object selectedObject, double ancho, double alto)
        {
            ActivityFlowShape oShape = selectedObject as ActivityFlowShape;
            Activities oModel = ((selectedObject as ActivityFlowShape).ModelElement as Activities);

            RectangleD relRectHistorico;
            RectangleD relRectNuevo;
            relRectHistorico = (oShape as ActivityFlowShape).AbsoluteBoundingBox;
            // corregimos el tamaño
            relRectNuevo = new RectangleD(relRectHistorico.X, (oShape as ActivityFlowShape).AbsoluteBoundingBox.Y, ancho == 0 ? (oShape as ActivityFlowShape).AbsoluteBoundingBox.Width : ancho, alto == 0 ? (oShape as ActivityFlowShape).AbsoluteBoundingBox.Height : alto);

            oModel.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
            using (Transaction tx = oModel.Store.TransactionManager.BeginTransaction())
            {
                (oShape as ActivityFlowShape).IsExpanded = true;
                (oShape as ActivityFlowShape).AbsoluteBounds = relRectNuevo;

                tx.Commit();
            }
            oModel.Store.UndoManager.UndoState = UndoState.Enabled;
            oShape = null;
        }

        /// <summary>
        /// Same resize steps for a StartNormalShape, whose model element is read as StartNormal to
        /// reach the store.
        /// </summary>
        private void IgualarTamano_StartNormalShape(object selectedObject, double ancho, double alto)
        {
            StartNormalShape oShape = selectedObject as StartNormalShape;
            StartNormal oModel = ((selectedObject as StartNormalShape).ModelElement as StartNormal);

            RectangleD relRectHistorico;
            RectangleD relRectNuevo;
            relRectHistorico = (oShape as StartNormalShape).AbsoluteBoundingBox;
            // corregimos el tamaño
            relRectNuevo = new RectangleD(relRectHistorico.X, (oShape as StartNormalShape).AbsoluteBoundingBox.Y, ancho == 0 ? (oShape as StartNormalShape).AbsoluteBoundingBox.Width : ancho, alto == 0 ? (oShape as StartNormalShape).AbsoluteBoundingBox.Height : alto);

            oModel.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
            using (Transaction tx = oModel.Store.TransactionManager.BeginTransaction())
            {
                (oShape as StartNormalShape).IsExpanded = true;
                (oShape as StartNormalShape).AbsoluteBounds = relRectNuevo;

                tx.Commit();
            }
            oModel.Store.UndoManager.UndoState = UndoState.Enabled;
            oShape = null;
        }

        #endregion

        #region Metodos Auxiliares

        /// <summary>
        /// Aligns the selected shapes. The first pass collects the target coordinate from the
        /// bounding boxes of every supported shape type. The second pass moves every selected
        /// object toward it. Selected objects of other types, such as the diagram or pools, add
        /// nothing to the target and are passed over by AlinearControl.
        /// </summary>
        private void AlinearControles(TipoAlineacion tipoAlineacion)
        {
            // Starts at 0, which ObtenerPoint reads as "no target found yet".
            double oPoint = 0;

            foreach (object oSelectedObject in CurrentSelection)
            {

                if (oSelectedObject is ActivityComShape)
                {                    
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as ActivityComShape).AbsoluteBoundingBox);
                }
                else if (oSelectedObject is ActivityFlowShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as ActivityFlowShape).AbsoluteBoundingBox);                                        
                }
                else if (oSelectedObject is StartNormalShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as StartNormalShape).AbsoluteBoundingBox);
                }
                else if (oSelectedObject is ORShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as ORShape).AbsoluteBoundingBox);
                }
                else if (oSelectedObject is ANDShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as ANDShape).AbsoluteBoundingBox);
                }
                else if (oSelectedObject is EndTerminateShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as EndTerminateShape).AbsoluteBoundingBox);
                }
                else if (oSelectedObject is StartLinkShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as StartLinkShape).AbsoluteBoundingBox);
                }
                else if (oSelectedObject is EndLinkShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as EndLinkShape).AbsoluteBoundingBox);
                }
                else if (oSelectedObject is SubprocessShape)
                {
                    oPoint = ObtenerPoint(oPoint, tipoAlineacion, (oSelectedObject as SubprocessShape).AbsoluteBoundingBox);
                }
                
            }

            // Vertical alignments pass the target as Y and 0 as X. Horizontal ones do the reverse,
            // and the 0 makes ObtenerNuevoRectanguloD keep the shape's coordinate on the other
            // axis.
            foreach (object oSelectedObject in CurrentSelection)
            {
                if (tipoAlineacion == TipoAlineacion.Top || tipoAlineacion == TipoAlineacion.Bottom || tipoAlineacion == TipoAlineacion.Middle)
                    AlinearControl(oSelectedObject, 0, oPoint, tipoAlineacion);
                else
                    AlinearControl(oSelectedObject, oPoint, 0, tipoAlineacion);
            }
        }


        /// <summary>
        /// Sends the object to the move helper for its concrete shape type. An object matching none
        /// of the listed types is left untouched.
        /// </summary>
        private void AlinearControl(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {

            if (selectedObject is ActivityComShape)
            {                
                Alinear_ActivityComShape(selectedObject, oPointX, oPointY, tipoAlineacion);
            }
            else if (selectedObject is ActivityFlowShape)
            {
                Alinear_ActivityFlowShape(selectedObject, oPointX, oPointY, tipoAlineacion);                
            }
            else if (selectedObject is StartNormalShape)
            {
                Alinear_StartNormalShape(selectedObject, oPointX, oPointY, tipoAlineacion);
            }
            else if (selectedObject is ORShape)
            {
                Alinear_ORShape(selectedObject, oPointX, oPointY, tipoAlineacion);
            }
            else if (selectedObject is ANDShape)
            {
                Alinear_ANDShape(selectedObject, oPointX, oPointY, tipoAlineacion);
            }
            else if (selectedObject is EndTerminateShape)
            {
                Alinear_EndTerminateShape(selectedObject, oPointX, oPointY, tipoAlineacion);                
            }
            else if (selectedObject is StartLinkShape)
            {
                Alinear_StartLinkShape(selectedObject, oPointX, oPointY, tipoAlineacion);
            }
            else if (selectedObject is EndLinkShape)
            {
                Alinear_EndLinkShape(selectedObject, oPointX, oPointY, tipoAlineacion);
            }
            else if (selectedObject is SubprocessShape)
            {
                Alinear_SubprocessShape(selectedObject, oPointX, oPointY, tipoAlineacion);                
            }
            
            
        }                      

        /// <summary>
        /// Computes the new bounds from the target coordinate without changing the size. A 0
        /// coordinate is replaced by the shape's current one, so the unused axis stays put. A
        /// target of exactly 0 is likewise treated as "keep".
        /// </summary>
        private RectangleD ObtenerNuevoRectanguloD(RectangleD AbsoluteBoundingBox, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            #region Valores por Default 
            oPointX = oPointX == 0 ? AbsoluteBoundingBox.X : oPointX;
            oPointY = oPointY == 0 ? AbsoluteBoundingBox.Y : oPointY;
            double oWidth = AbsoluteBoundingBox.Width;
            double oHeight = AbsoluteBoundingBox.Height;
            #endregion

            // Top and Left use the target as the top-left corner directly. The other cases shift
            // it back by the full or half size. With a Bottom target of 50: a shape with H=20
            // moves to Y=30 and one with H=10 to Y=40. With a Middle target of 20: H=20 gives Y=10
            // and H=10 gives Y=15.
            switch (tipoAlineacion)
            {
                case TipoAlineacion.Bottom:
                    oPointY = oPointY - oHeight;
                    break;
                case TipoAlineacion.Right:
                    oPointX = oPointX - oWidth;
                    break;
                case TipoAlineacion.Middle:
                    oPointY = oPointY - (oHeight / 2);
                    break;
                case TipoAlineacion.Center:
                    oPointX = oPointX - (oWidth / 2);
                    break;
            }            

            return new RectangleD(oPointX, oPointY, oWidth, oHeight);
        }
        #endregion
        #region Alinear
        /// <summary>
        /// Moves an ActivityComShape to the rectangle computed for the chosen alignment. The move
        /// is committed in one transaction with undo recording off, and the shape is expanded in
        /// the same transaction.
        /// </summary>
        private void Alinear_ActivityComShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            ActivityComShape oShape = selectedObject as ActivityComShape;
            Activities oModel = ((selectedObject as ActivityComShape).ModelElement as Activities);

            RectangleD relRectNuevo = ObtenerNuevoRectanguloD((oShape as ActivityComShape).AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            oModel.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
            using (Transaction tx = oModel.Store.TransactionManager.BeginTransaction())
            {
                (oShape as ActivityComShape).IsExpanded = true;
                (oShape as ActivityComShape).AbsoluteBounds = relRectNuevo;

                tx.Commit();
            }
            oModel.Store.UndoManager.UndoState = UndoState.Enabled;
            oShape = null;
        }

        /// <summary>
        /// Same move as for activities, for a StartNormalShape, using the store of its StartNormal
        /// model element.
        /// </summary>
        private void Alinear_StartNormalShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            StartNormalShape oShape = selectedObject as StartNormalShape;
            StartNormal oModel = ((selectedObject as StartNormalShape).ModelElement as StartNormal);

            RectangleD relRectNuevo = ObtenerNuevoRectanguloD((oShape as StartNormalShape).AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            oModel.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
            using (Transaction tx = oModel.Store.TransactionManager.BeginTransaction())
            {
                (oShape as StartNormalShape).IsExpanded = true;
                (oShape as StartNormalShape).AbsoluteBounds = relRectNuevo;

                tx.Commit();
            }
            oModel.Store.UndoManager.UndoState = UndoState.Enabled;
            oShape = null;
        }

        /// <summary>
        /// Moves an ActivityFlowShape to its aligned rectangle, using the same undo-off transaction
        /// steps as the other alignment helpers.
        /// </summary>
        private void Alinear_ActivityFlowShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            ActivityFlowShape oShape = selectedObject as ActivityFlowShape;
            Activities oModel = ((selectedObject as ActivityFlowShape).ModelElement as Activities);

            RectangleD relRectNuevo = ObtenerNuevoRectanguloD((oShape as ActivityFlowShape).AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            oModel.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
            using (Transaction tx = oModel.Store.TransactionManager.BeginTransaction())
            {
                (oShape as ActivityFlowShape).IsExpanded = true;
                (oShape as ActivityFlowShape).AbsoluteBounds = relRectNuevo;

                tx.Commit();
            }
            oModel.Store.UndoManager.UndoState = UndoState.Enabled;
            oShape = null;
        }

        /// <summary>
        /// Moves an ORShape to its aligned rectangle. Its model element is read as ConditionOR to
        /// reach the store for the transaction.
        /// </summary>
        private void Alinear_ORShape(object selectedObject, double oPointX, double oPointY, TipoAlineacion tipoAlineacion)
        {
            ORShape oShape = selectedObject as ORShape;
            ConditionOR oModel = ((selectedObject as ORShape).ModelElement as ConditionOR);

            RectangleD relRectNuevo = ObtenerNuevoRectanguloD((oShape as ORShape).AbsoluteBoundingBox, oPointX, oPointY, tipoAlineacion);

            oModel.Store.UndoManager.UndoState = UndoState.DisabledNoFlush;
            using (Transaction tx = oModel.Store.TransactionManager.BeginTransaction())
            {
                (oShape as ORShape).IsExpanded = true;
                (oShape as ORShape).AbsoluteBounds = relRectNuevo;

                tx.Commit();
            }
            oModel.Store.UndoManager.UndoState = UndoState.Enabled;
            oShape = null;
        }

        #endregion
    }
}
