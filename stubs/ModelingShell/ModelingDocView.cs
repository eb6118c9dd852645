// Stand-in for the DSL Tools document views (ModelingDocView, DiagramDocView, SingleDiagramDocView): a plain diagram surface passing mouse, drag and toolbox drops to the shapes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using Microsoft.VisualStudio.Modeling.Design;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    public abstract class ModelingDocView : WindowPane
    {
        protected ModelingDocView(ModelingDocData docData, IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            DocData = docData;
            docData.DocViews.Add(this);
        }

        public ModelingDocData DocData { get; }

        public virtual ICollection SelectedElements
        {
            get { return new object[0]; }
        }

        protected internal virtual bool LoadView()
        {
            return true;
        }

        internal static ModelingDocView Current(IServiceProvider serviceProvider)
        {
            IVsMonitorSelection monitor = serviceProvider.GetService(typeof(SVsShellMonitorSelection)) as IVsMonitorSelection;
            object frame, view = null;
            if (monitor != null && monitor.GetCurrentElementValue((uint)VSConstants.VSSELELEMID.SEID_DocumentFrame, out frame) == VSConstants.S_OK && frame != null)
                ((IVsWindowFrame)frame).GetProperty((int)__VSFPROPID.VSFPROPID_DocView, out view);
            return view as ModelingDocView;
        }
    }

    public abstract class DiagramDocView : ModelingDocView
    {
        private readonly DiagramSurface surface;

        protected DiagramDocView(ModelingDocData docData, IServiceProvider serviceProvider)
            : base(docData, serviceProvider)
        {
            surface = new DiagramSurface(this);
        }

        public Diagram Diagram
        {
            get { return surface.View.Diagram; }
            set { surface.Attach(value); }
        }

        public override IWin32Window Window
        {
            get { return surface; }
        }

        public override ICollection SelectedElements
        {
            get { return surface.View.Selection.Select(i => i.Shape).ToList(); }
        }

        protected internal override bool LoadView()
        {
            if (Diagram == null || Diagram.IsDeleted)
                Diagram = DocData.Store.ElementDirectory.FindElements<Diagram>(true).FirstOrDefault();
            return Diagram != null;
        }

        internal object Service(Type serviceType)
        {
            return GetService(serviceType);
        }
    }

    public abstract class SingleDiagramDocView : DiagramDocView
    {
        protected SingleDiagramDocView(ModelingDocData docData, IServiceProvider serviceProvider)
            : base(docData, serviceProvider)
        {
        }
    }

    /// <summary>
    /// The DSL Tools diagram view draws and hit-tests shapes itself through its DiagramClientView;
    /// this stub instead draws the whole diagram as one bitmap from Diagram.CreateBitmap and marks
    /// each selected shape with only a dashed rectangle, with no resize handles.
    /// </summary>
    internal class DiagramSurface : ScrollableControl
    {
        private const float Dpi = 96f;
        private readonly DiagramDocView docView;
        private Bitmap picture;
        private PointD origin;
        private PointD dragStart;
        private ShapeElement dragged;
        private bool painting;
        private bool cancelled;
        private bool enabling;
        private bool released = true;

        public DiagramSurface(DiagramDocView docView)
        {
            this.docView = docView;
            DoubleBuffered = true;
            AllowDrop = true;
            BackColor = Color.White;
            AutoScroll = true;
            View = new DiagramView { Control = this };
        }

        public DiagramView View { get; }

        private DiagramClientView Client
        {
            get { return View.DiagramClientView; }
        }

        public void Attach(Diagram diagram)
        {
            View.Toolbox = docView.Service(typeof(IToolboxService)) as IToolboxService;
            View.Selection.Clear();
            diagram.Associate(View);
            diagram.ShapeInvalidated += (s, e) => Repaint();
            diagram.Store.TransactionManager.TransactionCommitted += (s, e) =>
            {
                View.Selection.RemoveAll(i => i.Shape != null && i.Shape.IsDeleted);   // a deleted shape leaves the selection
                Repaint();
            };
            diagram.Store.TransactionManager.TransactionRolledBack += (s, e) =>
            {
                cancelled |= painting;
                Repaint();
            };
            Invalidate();
        }

        private void Repaint()
        {
            if (!painting && !View.Diagram.Store.TransactionManager.InTransaction)
            {
                cancelled = false;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Diagram diagram = View.Diagram;
            if (diagram == null || diagram.IsDeleted || painting || picture == null && (diagram.Store.TransactionManager.InTransaction || enabling))
                return;
            painting = true;
            try
            {
                // As a DSL view, the diagram is not painted while its store has a transaction open: the last picture stays until the commit repaints.
                // After a paint that cancelled a change (a delete refused in a shape's paint) it stays too until the diagram changes, so that the view uncovered by the question does not ask again.
                // So does it while a modal dialog disables or enables the window (below).
                if (!diagram.Store.TransactionManager.InTransaction && !cancelled && !enabling)
                {
                    origin = new PointD(Math.Min(0, diagram.AllShapes.Select(s => s.AbsoluteBounds.X).DefaultIfEmpty(0).Min()), Math.Min(0, diagram.AllShapes.Select(s => s.AbsoluteBounds.Y).DefaultIfEmpty(0).Min()));
                    picture?.Dispose();
                    picture = diagram.CreateBitmap(new object[] { diagram }, Diagram.CreateBitmapPreference.FavorClarityOverSmallSize);
                    // Nor does a paint leave a transaction open: what it left open (a change it cancelled, SaveStore's walk past a sub-process whose file is not in the solution) is rolled back.
                    while (diagram.Store.TransactionManager.InTransaction)
                        diagram.Store.TransactionManager.CurrentTransaction.Rollback();
                }
                if (AutoScrollMinSize != picture.Size)
                    AutoScrollMinSize = picture.Size;
                e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
                e.Graphics.DrawImage(picture, 0, 0, picture.Width, picture.Height);
                using (Pen pen = new Pen(Color.RoyalBlue, 2) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    foreach (DiagramItem item in View.Selection.Where(i => i.Shape != null && !(i.Shape is Diagram)))
                        e.Graphics.DrawRectangle(pen, Pixels(item.Shape.AbsoluteBounds));
            }
            finally
            {
                painting = false;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Mono repaints at once when a modal dialog disables or enables the window, Windows does not: that paint shows the last picture without painting the diagram (whose paint runs SaveStore).
            enabling = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabling = false;
            }
        }

        /// <summary>
        /// Diagram bounds are in inches and this stub maps them at a fixed 96 pixels per inch with
        /// no zoom, unlike the zoomable DSL Tools view; for example, X 1.5 with origin.X -0.5 gives
        /// (1.5 + 0.5) * 96 = pixel 192.
        /// </summary>
        private Rectangle Pixels(RectangleD bounds)
        {
            return new Rectangle((int)((bounds.X - origin.X) * Dpi), (int)((bounds.Y - origin.Y) * Dpi), (int)(bounds.Width * Dpi), (int)(bounds.Height * Dpi));
        }

        private PointD ToDiagram(Point point)
        {
            return new PointD((point.X - AutoScrollPosition.X) / Dpi + origin.X, (point.Y - AutoScrollPosition.Y) / Dpi + origin.Y);
        }

        private DiagramItem HitTest(PointD point)
        {
            DiagramHitTestInfo hit = new DiagramHitTestInfo(Client);
            View.Diagram.DoHitTest(point, hit);
            return hit.HitDiagramItem;
        }

        private ModelingToolboxItem SelectedTool
        {
            get { return View.Toolbox?.GetSelectedToolboxItem() as ModelingToolboxItem; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (View.Diagram != null)
                View.Diagram.OnViewMouseEnter(new DiagramPointEventArgs(Client, new DiagramItem(View.Diagram), ToDiagram(PointToClient(MousePosition))));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (View.Diagram == null)
                return;
            // Mono counts a press as the second click of a double-click when the last one's button-up went to the dialog it opened.
            bool twice = e.Clicks == 2 && released;
            released = false;
            PointD point = ToDiagram(e.Location);
            DiagramItem item = HitTest(point);
            bool selected = View.Selection.Any(i => i.Shape == item.Shape);
            if (item.Shape is Diagram || View.Selection.PrimaryItem?.Shape is Diagram || ModifierKeys == Keys.None && !(selected && e.Button == MouseButtons.Right))
                View.Selection.Set(item);
            else if (!selected)
                View.Selection.Add(item);
            else if (ModifierKeys == Keys.Control)
                View.Selection.RemoveAll(i => i.Shape == item.Shape);
            item.Shape.OnMouseDown(new DiagramMouseEventArgs(Client, item, point, e.Button, e.Clicks));
            if (e.Button == MouseButtons.Right)
            {
                IVsUIShell uiShell = (IVsUIShell)docView.Service(typeof(SVsUIShell));
                Guid menu = Guid.Empty;
                Point screen = PointToScreen(e.Location);
                uiShell.ShowContextMenu(0, ref menu, 0, new[] { new POINTS { x = (short)screen.X, y = (short)screen.Y } }, null);
            }
            else if (Client.ActiveMouseAction is ConnectAction)
                ((ConnectAction)Client.ActiveMouseAction).MouseDown(item.Shape);
            else if (SelectedTool?.Prototype != null)
            {
                item.Shape.OnDragOver(new DiagramDragEventArgs(Client, item, point, new DataObject(SelectedTool)));
                Drop(SelectedTool, item, point);
            }
            else if (twice)
                item.Shape.OnDoubleClick(new DiagramPointEventArgs(Client, item, point));
            else
            {
                item.Shape.OnClick(new DiagramPointEventArgs(Client, item, point));
                dragged = item.Shape is Diagram || !item.Shape.CanMove ? null : item.Shape;
                dragStart = point;
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (View.Diagram == null)
                return;
            PointD point = ToDiagram(e.Location);
            ShapeElement over = HitTest(point).Shape;
            Client.Cursor = over is Diagram || over is SwimlaneShape || !over.CanMove ? Cursors.Arrow : Cursors.SizeAll;
            if (Client.ActiveMouseAction != null)
                Cursor = Client.ActiveMouseAction.GetCursor(Cursor, Client, point);
            if (dragged != null && e.Button == MouseButtons.Left && !dragged.IsDeleted)
            {
                // Each mouse move while dragging commits its own "Move" transaction and shifts the
                // shape at once, where the DSL Tools move action shows an outline during the drag
                // and moves the shape only when the button is released.
                using (Transaction transaction = View.Diagram.Store.TransactionManager.BeginTransaction("Move"))
                {
                    RectangleD bounds = dragged.AbsoluteBounds;
                    dragged.AbsoluteBounds = new RectangleD(bounds.X + point.X - dragStart.X, bounds.Y + point.Y - dragStart.Y, bounds.Width, bounds.Height);
                    transaction.Commit();
                }
                dragStart = point;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            released = true;
            dragged = null;
            ConnectAction connect = Client.ActiveMouseAction as ConnectAction;
            if (View.Diagram == null || connect == null || connect.MouseDownHitShape == null)
                return;
            PointD point = ToDiagram(e.Location);
            ShapeElement source = connect.MouseDownHitShape;
            using (Transaction transaction = View.Diagram.Store.TransactionManager.BeginTransaction("Connect"))
            {
                connect.Connect(source, HitTest(point).Shape);
                transaction.Commit();
            }
            View.Toolbox?.SelectedToolboxItemUsed();
            Client.ActiveMouseAction = null;
            Cursor = Cursors.Default;
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            MenuCommand delete = e.KeyCode == Keys.Delete ? (docView.Service(typeof(IMenuCommandService)) as IMenuCommandService)?.FindCommand(StandardCommands.Delete) : null;
            if (delete != null && (delete.OleStatus & 2) != 0)   // OLECMDF_ENABLED: the status handler runs first, as in Visual Studio
                delete.Invoke();
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            ModelingToolboxItem tool = e.Data.GetData(typeof(ToolboxItem)) as ModelingToolboxItem ?? e.Data.GetData(typeof(ModelingToolboxItem)) as ModelingToolboxItem;
            if (View.Diagram == null || tool?.Prototype == null)
                return;
            PointD point = ToDiagram(PointToClient(new Point(e.X, e.Y)));
            DiagramItem item = HitTest(point);
            item.Shape.OnDragOver(new DiagramDragEventArgs(Client, item, point, e.Data));
            e.Effect = View.Diagram.ElementOperations.CanMerge(item.Shape, tool.Prototype) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            ModelingToolboxItem tool = e.Data.GetData(typeof(ToolboxItem)) as ModelingToolboxItem ?? e.Data.GetData(typeof(ModelingToolboxItem)) as ModelingToolboxItem;
            if (View.Diagram == null || tool?.Prototype == null)
                return;
            PointD point = ToDiagram(PointToClient(new Point(e.X, e.Y)));
            Drop(tool, HitTest(point), point);
        }

        private void Drop(ModelingToolboxItem tool, DiagramItem target, PointD point)
        {
            Store store = View.Diagram.Store;
            if (!View.Diagram.ElementOperations.CanMerge(target.Shape, tool.Prototype))
                return;
            target.Shape.OnDragOver(new DiagramDragEventArgs(Client, target, point, new DataObject(tool)));
            ElementGroup group;
            using (Transaction transaction = store.TransactionManager.BeginTransaction("Drop " + tool.DisplayName))
            {
                transaction.Context.ContextInfo[ShapeElement.DropPointKey] = point;
                group = View.Diagram.ElementOperations.Merge(target.Shape, tool.Prototype);
                transaction.Commit();
            }
            ShapeElement shape = group.RootElements.Select(r => View.Diagram.FindShape(r)).FirstOrDefault(s => s != null);
            if (shape != null && !shape.IsDeleted)
            {
                using (Transaction transaction = store.TransactionManager.BeginTransaction("Place " + tool.DisplayName))
                {
                    shape.AbsoluteBounds = new RectangleD(point.X, point.Y, shape.AbsoluteBounds.Width, shape.AbsoluteBounds.Height);
                    transaction.Commit();
                }
                View.Selection.Set(new DiagramItem(shape));
                Client.InvokeDragDropTarget = shape;
            }
            View.Toolbox?.SelectedToolboxItemUsed();
            Invalidate();
        }
    }
}
