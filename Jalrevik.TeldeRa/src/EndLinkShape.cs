using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Modeling.Integration.Design;
using Microsoft.VisualStudio.Modeling.Integration.Shell;
using BPMNDesignerPackages;
using BPMNDesignerPackages.Service;
using Microsoft.VisualStudio.Shell;
using Jalrevik.TeldeRa.PetriParser;
using System.Xml.Serialization;
using System.Threading;
using System.Globalization;

namespace Jalrevik.TeldeRa
{
    /// <summary>
    /// A shape displaying an image.
    /// </summary>
    [CLSCompliant(true)]
    public class EndLinkShape : EndLinkShapeBase
    {
        #region Constructor, domain event handlers        

        /// <summary>
        /// Initializes a new instance of <see cref="EndLinkShape"/>.
        /// </summary>
        /// <param name="store">Store where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once element has been created. Can be empty but not null.</param>
        public EndLinkShape(Store store, params PropertyAssignment[] propertyAssignments)
            : this(store == null ? null : store.DefaultPartition, propertyAssignments)
        {
        }


        /// <summary>
        /// Initializes a new instance of <see cref="EndLinkShape"/>.
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once element has been created. Can be empty but not null.</param>
        public EndLinkShape(Partition partition, params PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
            //Agregado
            this.Click += new DiagramPointEventHandler(this.EndLinkShape_Click);
            // Click and DoubleClick are wired per instance here, so every EndLinkShape built
            // through either constructor gets both handlers; the Store overload forwards to this
            // one.
            this.DoubleClick += new DiagramPointEventHandler(this.EndLinkShape_DoubleClick);
        }

        /// <summary>
        /// LA función OnInitialize se ejecuta cuando se abre el diagrama.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();

            // Sets the whole UI thread's culture to es-ES, not just this shape, so number and date
            // formatting in later code on this thread follow Spanish rules.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);
        }

        /// <summary>
        /// Se ejecuta cuando darle Click en el shape. aqui se muestra la seccion de documentacion
        /// del elemento y se guarda la documentacion editada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndLinkShape_Click(object sender, DiagramPointEventArgs e)
        {
            ISrvDesigner oObjsrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

            EndLink clickedEndLink = e.HitDiagramItem.Shape.ModelElement as EndLink;

            if (clickedEndLink != null)
            {
                // The dialog opens only when the view cursor text equals "[Cursor: SizeAll]",
                // which the platform shows while hovering a movable shape; other cursor states
                // ignore the click.
                if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
                {
                    string[] dato = oObjsrvDesigner.ShowDocumentatioSection(this.Store, clickedEndLink.Id, clickedEndLink.Documentation, "EndLink", clickedEndLink.Identity, clickedEndLink.Name);
                    // The service returns an all-zero Guid string in dato[0] when nothing is to be
                    // saved; only other values open a transaction.
                    if (dato[0].ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        this.Store.UndoManager.UndoState = UndoState.Enabled;
                        this.Store.TransactionManager.BeginTransaction("ShowAndSaveDocumentation-endlink");

                        Guid Id = new Guid(dato[0]);

                        try
                        {
                            // The dialog returns only the inner language entries, so they are
                            // wrapped here in the same Description/Languages envelope that
                            // GetDocumentationNode in PectriCommon parses.
                            dato[1] = "<Description><Languages>" + dato[1] + "</Languages></Description>";

                            // dato[2] names the kind of element whose documentation was edited,
                            // which need not be this EndLink; an unknown kind falls to default and
                            // the empty transaction is still committed below.
                            switch (dato[2].ToLower())
                            {
                                case "activity": //tambien es el activityAuto
                                    Activities act = this.Store.ElementDirectory.FindElement(Id) as Activities;
                                    act.Documentation = dato[1];
                                    break;
                                case "pools":
                                    Pools pools = this.Store.ElementDirectory.FindElement(Id) as Pools;
                                    pools.Document = dato[1];
                                    break;
                                case "conditionand":
                                    ConditionAND AND = this.Store.ElementDirectory.FindElement(Id) as ConditionAND;
                                    AND.Documentation = dato[1];
                                    break;
                                case "conditionor":
                                    ConditionOR OR = this.Store.ElementDirectory.FindElement(Id) as ConditionOR;
                                    OR.Documentation = dato[1];
                                    break;
                                case "startnormal":
                                    StartNormal startnor = this.Store.ElementDirectory.FindElement(Id) as StartNormal;
                                    startnor.Documentation = dato[1];
                                    break;
                                case "startlink":
                                    StartLink StartLink = this.Store.ElementDirectory.FindElement(Id) as StartLink;
                                    StartLink.Documentation = dato[1];
                                    break;
                                case "endlink":
                                    EndLink endLink = this.Store.ElementDirectory.FindElement(Id) as EndLink;
                                    endLink.Documentation = dato[1];
                                    break;
                                case "endterminate":
                                    EndTerminate enterm = this.Store.ElementDirectory.FindElement(Id) as EndTerminate;
                                    enterm.Documentation = dato[1];
                                    break;
                                case "eventintermediaterule":
                                    EventIntermediateRULE rule = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateRULE;
                                    rule.Documentation = dato[1];
                                    break;
                                case "eventintermediatemsg":
                                    EventIntermediateMSG msg = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateMSG;
                                    msg.Documentation = dato[1];
                                    break;
                                case "eventintermediatemail": 
                                    EventIntermediateMAIL mail = this.Store.ElementDirectory.FindElement(Id) as EventIntermediateMAIL;
                                    mail.Documentation = dato[1];
                                    break;
                                case "telderadiagram":
                                    DesignerModel diagram = this.Store.ElementDirectory.FindElement(Id) as DesignerModel;
                                    diagram.Documentation = dato[1];
                                    break;
                                case "sub-process":
                                    Subprocess subproc = this.Store.ElementDirectory.FindElement(Id) as Subprocess;
                                    subproc.Documentation = dato[1];
                                    break;
                                default:
                                    break;
                            }                          
                        }
                        catch (Exception)
                        {
                            // Commits on failure too, so any changes made before the exception
                            // stay in the store instead of being rolled back.
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }
                        // After the catch has committed, CurrentTransaction is null again, so this
                        // block runs only on the success path.
                        if (this.Store.TransactionManager.CurrentTransaction != null)
                        {
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }
                    }
                }
            }
            oObjsrvDesigner = null;
            clickedEndLink = null;
        }


        private void EndLinkShape_DoubleClick(object sender, DiagramPointEventArgs e)
        {
            // The same SizeAll cursor check as in Click gates the configuration dialog.
            if (e.DiagramClientView.Cursor.ToString() == "[Cursor: SizeAll]")
            {
                //se instancia a la clase q controlara el Tool window
                ISrvDesigner oObjsrvDesigner = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

                //cargo los valores de configuracion a las variables locales
                EndLink Elem = (EndLink)this.ModelElement;

                //se muestra la configuracion del endlink para poder editarla.
                string[] Data = oObjsrvDesigner.ShowEndLinkConfig(Elem.IdActPetri.ToString(), Elem.Name, Elem.Description, Elem.ActualConfig, Elem.Id.ToString());

                // Undo is enabled only for the span of this transaction and disabled again after
                // commit, so only the edits below are recorded as one undo step.
                this.Store.UndoManager.UndoState = UndoState.Enabled;
                this.Store.TransactionManager.BeginTransaction("endlink - double click");

                //Guardo los datos de seteos del shape en el diagrama
                if (Data[0] != "" && Data[0] != null)
                {
                    // Description is stored as Spanish text wrapped in the Description/Languages
                    // envelope that PectriCommon.GetDescriptionNode reads back.
                    Elem.Description = "<Description><Languages>" + oObjsrvDesigner.SetMultiLanguageDescription("Spanish", Data[0]) + "</Languages></Description>";
                } //gurado los datos de la configuracion principal (obligatorios)

                if (Data[1] != "" && Data[1] != null)
                {
                    Elem.LinkProcessData = Data[1];
                } //gurado los datos de la configuracion avanzada (opcionales)
            
                if (Data[2] != "" && Data[2] != null)
                {
                    Elem.ActualConfig = Data[2];
                }

                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;

                oObjsrvDesigner = null;
                Elem = null;
            }
        }

        #endregion

        /// <summary>
        /// Se ejecuta cuando se repinta el shape. Cuando se lo crea y obtiene el identificador automatico
        /// del modelo. Se aumenta uno a la cantidad de endlink q hay en total en el diagrama.
        /// </summary>
        /// <param name="e"></param>
        public override void OnPaintShape(DiagramPaintEventArgs e)
        {
            int newIdentity = 0;

            // Commits any transaction still open when painting starts, so the paint-time
            // transactions below are not nested inside it.
            if (this.Store.TransactionManager.CurrentTransaction != null)
            {                
                this.Store.TransactionManager.CurrentTransaction.Commit();
                this.Store.UndoManager.UndoState = UndoState.Disabled;
            }

            try
            {
                // ModelElement is read before InvokeDragDropTarget is null-checked, so a null
                // target throws here and the empty catch swallows it; painting still goes on.
                if (e.View.InvokeDragDropTarget.ModelElement != null)
                {
                    //Se obtiene el modelElemnet asociado al shape.
                    if (e.View.InvokeDragDropTarget != null)
                    {
                        EndLink endLink = e.View.InvokeDragDropTarget.ModelElement as EndLink;

                        if (endLink != null)
                        {
                            //procede a abrir una transaccion.
                            this.Store.UndoManager.UndoState = UndoState.Enabled;
                            this.Store.TransactionManager.BeginTransaction("endlink - onpaint");
                            {
                                //se debe porque al pasar de un diagrama a otro...como se usa la misma instancia los seteos internso del nodo y al hacer drag & drop
                                //deja de tener el seteo correspondiente el shape.
                                if (endLink.IdSttPetri == 0)
                                {
                                    endLink.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                                    //ayuda a poder tener un mejor seteo del id de disenio petri de subproceso, para que pueda ser graficado.
                                }
                                if (endLink.IdSubProPetri == 0)
                                {
                                    endLink.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                                    //ayuda a poder tener un mejor seteo del id de disenio petri de subproceso, para que pueda ser graficado.
                                }
                                if (endLink.IdActPetri == 0)
                                {
                                    endLink.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                                    //ayuda a poder tener un mejor seteo del id de disenio petri de subproceso, para que pueda ser graficado.
                                }
                            }
                            this.Store.TransactionManager.CurrentTransaction.Commit();
                            this.Store.UndoManager.UndoState = UndoState.Disabled;
                        }

                        //Si el identity es 0 quiere decir q acaba de pasarse desde la paleta y al estar la identity en 0 
                        //no se pueden insertar al diccionario multiples elementos. Esto solo ocurre al crearlos.
                        if (endLink.Identity.ToString() == "0")
                        {
                            //Solo a los nuevos se le asigna la identidad en el dicionario
                            newIdentity = DesignerBPMNElement.GetNewLastIdentity("EndLink"); //se obtiene la identidad de auto q le corresponde al ultimo ingresado
                            this.Store.UndoManager.UndoState = UndoState.Enabled; //se habilita al deshago
                            this.Store.TransactionManager.BeginTransaction("SetEndLinkIdentity - endlink");

                            // se setea en el modelo la identidad que obtuvo..
                            endLink.Identity = newIdentity;

                            //linea agregada por culture's conflict entre .net, windows y la db
                            //linea agregada por culture's conflict entre .net, windows y la db
                            //linea agregada por culture's conflict entre .net, windows y la db
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

                            // tambien se agrega el nombre automaticamente. Esto no se preocupa por cambiarlo si ya estaba.
                            endLink.Name = global::TeldeRa.Properties.Resource.zFinLink + newIdentity.ToString();

                            //ayuda a poder tener un mejor seteo del id de disenio petri de subproceso, para que pueda ser graficado.
                            if (endLink.IdActPetri == 0)
                            {
                                endLink.IdActPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }
                            if (endLink.IdActAutoPetri == 0)
                            {
                                endLink.IdActAutoPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }
                            //ayuda a poder tener un mejor seteo del id de disenio petri de subproceso, para que pueda ser graficado.
                            if (endLink.IdSttPetri == 0)
                            {
                                endLink.IdSttPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }
                            //ayuda a poder tener un mejor seteo del id de disenio petri de subproceso, para que pueda ser graficado.
                            if (endLink.IdSubProPetri == 0)
                            {
                                endLink.IdSubProPetri = DesignerBPMNElement.GetIdLastElement((DesignerModel)this.ParentShape.ParentShape.ModelElement);
                            }
                            this.Store.TransactionManager.CurrentTransaction.Commit(); //se hace commit a la transaccion
                            this.Store.UndoManager.UndoState = UndoState.Disabled; //se deshabilita al deshago
                        }
                        endLink = null;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Runs after the catch, so the shape is drawn even when identity or id assignment
            // failed.
            base.OnPaintShape(e);
        }
    }
}
