/*
 * Draws and handles the diagram shape for EndTerminate model elements. The constructors attach
 * click handlers. A click with the move cursor opens a documentation dialog through the designer
 * service and writes the returned text back to whichever model element the dialog names. Painting
 * fills in zero-valued ids, the identity and the name of a dropped EndTerminate element. Every
 * model write is wrapped the same way: undo is enabled, a transaction is begun, the change is
 * made, then the transaction is committed and undo is disabled. The thread culture is set to es-ES
 * at initialization and again before the name is built from a resource string.
 */
using System;
using System.CodeDom.Compiler;
using Microsoft.VisualStudio.TextTemplating;
using Microsoft.Win32;
using EnvDTE;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling.Diagrams;
using BPMNDesignerPackages;
using BPMNDesignerPackages.Service;

namespace Jalrevik.TeldeRa
{
    [CLSCompliant(true)]
    public class EndTerminateShape : EndTerminateShapeBase
    {
        #region Constructor 
        /// <summary>
        /// A null store becomes a null partition, which is handed on unchanged to the partition
        /// constructor and then to the base class.
        /// </summary>
        public EndTerminateShape(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartition : null), propertyAssignments)
        {
            
        }
        /// <summary>
        /// Both constructors end here, so every instance subscribes its handlers once, whichever
        /// constructor created it.
        /// </summary>
        public EndTerminateShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
            this.Click += new DiagramPointEventHandler(EndTerminateShape_Click);
            this.DoubleClick += new DiagramPointEventHandler(EndTerminateShape_DoubleClick);

        }
        #endregion
        #region Override methods

        public override void OnInitialize()
        {
            base.OnInitialize();
            // Passing false for useUserOverride makes the es-ES culture ignore the user's regional
            // overrides. From here on it governs formatting and resource lookups on the calling
            // thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);           

        }
       
         #endregion 
        
        #region Events
        void EndTerminateShape_Click(object sender, DiagramPointEventArgs e)
        {

            ISrvDesigner _iServiceDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;
            // The as-cast yields null when the shape under the point does not belong to an
            // EndTerminate; the handler then does nothing.
            EndTerminate _objeto = (e.HitDiagramItem.Shape.ModelElement as EndTerminate);
              
            if (_objeto != null)
            {
                

                // In Windows Forms, Cursor.ToString() gives this text for the SizeAll cursor, so
                // the dialog opens only while the move cursor is showing.
                if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
                {

                    // The returned array is read positionally below: index 0 is the target element
                    // id, index 1 the documentation body, and index 2 the element type name.
                    string[] _sDocument = _iServiceDesigner.ShowDocumentatioSection(this.Store, _objeto.Id, _objeto.Documentation, "EndTerminate", _objeto.Identity, _objeto.Name);

                    if (_sDocument[0].ToString() != "00000000-0000-0000-0000-000000000000")
                    {

                        #region Transaction------------------------------------------------------
                        // Undo is enabled before the transaction begins so that the documentation
                        // change is recorded as an undoable step.
                        this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                        this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation- end");
                        // The id is parsed before the try block, so a string that is not in GUID
                        // format throws from this line rather than reaching the catch.
                        Guid _IdEle = new Guid(_sDocument[0]);

                        try
                        {
                            // Example: a body of "abc" is stored as
                            // "<Description><Languages>abc</Languages></Description>".
                            _sDocument[1] = "<Description><Languages>" + _sDocument[1] + "</Languages></Description>";
                            // The type name is lower-cased first, so "EndTerminate" matches
                            // "endterminate". Any name not listed falls through and nothing is
                            // written. Each case looks the element up by id and casts it. An id
                            // that finds no element of that type makes the assignment throw, and
                            // control goes to the catch below.
                            switch (_sDocument[2].ToLower())
                            {
                                case "activity":
                                    Activities _activities = (this.Store.ElementDirectory.FindElement(_IdEle) as Activities);
                                    _activities.Documentation = _sDocument[1];
                                    break;

                                case "conditionand":
                                    ConditionAND _conANd = (this.Store.ElementDirectory.FindElement(_IdEle) as ConditionAND);
                                    _conANd.Documentation = _sDocument[1];
                                    break;
                                case "pools":
                                    Pools _pools = (this.Store.ElementDirectory.FindElement(_IdEle) as Pools);
                                    // Pools keeps its text in Document rather than Documentation,
                                    // unlike the other cases.
                                    _pools.Document = _sDocument[1];
                                    break;
                                case "conditionor":
                                    ConditionOR _conor = (this.Store.ElementDirectory.FindElement(_IdEle) as ConditionOR);
                                    _conor.Documentation = _sDocument[1];
                                    break;
                                case "startnormal":
                                    StartNormal _startn = (this.Store.ElementDirectory.FindElement(_IdEle) as StartNormal);
                                    _startn.Documentation = _sDocument[1];
                                    break;
                                case "startlink":
                                    StartLink _startl = (this.Store.ElementDirectory.FindElement(_IdEle) as StartLink);
                                    _startl.Documentation = _sDocument[1];
                                    break;
                                case "endlink":
                                    EndLink _endl = (this.Store.ElementDirectory.FindElement(_IdEle) as EndLink);
                                    _endl.Documentation = _sDocument[1];
                                    break;
                                case "endterminate":
                                    EndTerminate _endterminate = (this.Store.ElementDirectory.FindElement(_IdEle) as EndTerminate);
                                    _endterminate.Documentation = _sDocument[1];
                                    break;
                                case "eventintermediaterule":
                                    EventIntermediateRULE _eir = (this.Store.ElementDirectory.FindElement(_IdEle) as EventIntermediateRULE);
                                    _eir.Documentation = _sDocument[1];
                                    break;
                                case "eventintermediatemsg":
                                    EventIntermediateMSG _eim = (this.Store.ElementDirectory.FindElement(_IdEle) as EventIntermediateMSG);
                                    _eim.Documentation = _sDocument[1];
                                    break;
                                case "eventintermediatemail":
                                    EventIntermediateMAIL _eime = (this.Store.ElementDirectory.FindElement(_IdEle) as EventIntermediateMAIL);
                                    _eime.Documentation = _sDocument[1];
                                    break;
                                case "telderadiagram":
                                    DesignerModel _digrama = (this.Store.ElementDirectory.FindElement(_IdEle) as DesignerModel);
                                    _digrama.Documentation = _sDocument[1];
                                    break;
                                case "sub-process":
                                    Subprocess _subproces = (this.Store.ElementDirectory.FindElement(_IdEle) as Subprocess);
                                    _subproces.Documentation = _sDocument[1];
                                    break;
                                    
                            }

                        }
                        catch (Exception)
                        {
                            // If the lookup or assignment throws, the open transaction is still
                            // committed and undo is switched off again.
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;
                        }

                        // The commit is guarded so it runs only while a transaction is still open,
                        // as on the normal path.
                        if (this.Store.TransactionManager.CurrentTransaction != null)
                        {
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;

                        }
                        #endregion
                    }

                }

            }
            _iServiceDesigner = null;
            _objeto = null;
        }

        /// <summary>
        /// Subscribed in the constructor but empty, so this class adds no double-click behavior.
        /// </summary>
        void EndTerminateShape_DoubleClick(object sender, DiagramPointEventArgs e)
        {

        }

        #endregion

        #region Method Paint---------------------------------

        /// <summary>
        /// Runs on every repaint. Any open transaction is committed first. Then, if the view's
        /// drag-drop target is an EndTerminate element, its zero-valued fields are filled in. Any
        /// exception from that work is swallowed, so the base paint at the end always runs.
        /// </summary>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {
            int _newIdentity = 0;
            

            #region Transaction
            // Closing any transaction still open when painting starts lets the transactions begun
            // below start fresh.
            if (this.Store.TransactionManager.CurrentTransaction != null)
            {

                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;

            }
            #endregion

            try
            {

                #region Create a new end terminate shape
                // The && operator evaluates left to right, so each member access is reached only
                // after the value before it has been checked for null.
                if (e.View != null && e.View.InvokeDragDropTarget != null && e.View.InvokeDragDropTarget.ModelElement != null)
                {

                    global::Jalrevik.TeldeRa.EndTerminate _endt = (e.View.InvokeDragDropTarget.ModelElement as global::Jalrevik.TeldeRa.EndTerminate);

                    if (_endt != null)
                    {
                        //Lineas para actualizar el numero de elementos 

                        #region Transaction
                        this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                        this.Store.TransactionManager.BeginTransaction("end - on paint");
                        /////setear nuemero en sttpetri
                        if (_endt.IdSttPetri == 0)
                        {
                            // Only a field that is still zero is replaced, so later repaints keep
                            // the value. For example, an IdSttPetri of 0 takes GetIdLastElement's
                            // result, while an IdSttPetri of 5 stays 5. The grandparent shape's
                            // element is cast to DesignerModel; if the cast fails, the exception
                            // goes to the outer catch.
                            _endt.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                        }
                        if (_endt.IdSubProPetri == 0)
                        {
                            _endt.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                        }
                        if (_endt.IdActPetri == 0)
                        {
                            _endt.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                        }
                        this.Store.TransactionManager.CurrentTransaction.Commit();
                        this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;

                        #endregion
                        ////Validacion para id de end ---- se pone despues de cometer la transaccion para evitar un error en la logica
                        if (_endt.Identity == 0)
                        {
                            // The identity is fetched before the transaction opens. A nonzero
                            // Identity skips this whole block, so an element is named only once.
                            _newIdentity = DesignerBPMNElement.GetNewLastIdentity("EndTerminate");
                            #region Transaction
                            this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Enabled;
                            this.Store.TransactionManager.BeginTransaction("SetEndTerminateIdentity-end");


                            _endt.Identity = _newIdentity;
                            // The UI culture is reset just before the resource read, so zFin is
                            // looked up for es-ES unless the resource class has its own culture
                            // set.
                            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                            // The name is the resource text followed by the identity digits; an
                            // identity of 3 gives the zFin text plus "3".
                            _endt.Name = global::TeldeRa.Properties.Resource.zFin + _newIdentity.ToString();

                            /////setear nuemero en sttpetri

                            if (_endt.IdActPetri == 0)
                            {
                                _endt.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }

                            // IdActAutoPetri is set only in this branch, so an element that
                            // already has an identity keeps whatever IdActAutoPetri it had.
                            if (_endt.IdActAutoPetri == 0)
                            {
                                _endt.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }
                            if (_endt.IdSttPetri == 0)
                            {
                                _endt.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }
                            if (_endt.IdSubProPetri == 0)
                            {
                                _endt.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = global::Microsoft.VisualStudio.Modeling.UndoState.Disabled;

                            #endregion


                        }
                        _endt = null;
                    }

                }
                #endregion

            }
            catch (Exception)
            {
            }
            // This call sits outside the try/catch, so the shape is drawn even when the id and
            // name assignment above failed.
            base.OnPaintShape(e);

        }


        #endregion


    }
}
