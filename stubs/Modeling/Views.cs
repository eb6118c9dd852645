// Stand-in for the DSL Modeling SDK diagram views, event args, mouse and connect actions (the host's view drives them).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
    public delegate void DiagramPointEventHandler(object sender, DiagramPointEventArgs e);
    public delegate void DiagramMouseEventHandler(object sender, DiagramMouseEventArgs e);

    public class DiagramEventArgs : EventArgs
    {
        public DiagramEventArgs() { }
        public DiagramEventArgs(DiagramClientView view) { DiagramClientView = view; }
        public DiagramClientView DiagramClientView { get; }
        public Diagram Diagram => DiagramClientView?.Diagram;
        public bool Handled { get; set; }
    }

    public class DiagramItemEventArgs : DiagramEventArgs
    {
        public DiagramItemEventArgs(DiagramClientView view, DiagramItem item) : base(view) { DiagramItem = item; }
        public DiagramItem DiagramItem { get; }
        public DiagramItem HitDiagramItem => DiagramItem;
    }

    public class DiagramPointEventArgs : DiagramItemEventArgs
    {
        public DiagramPointEventArgs(DiagramClientView view, DiagramItem item, PointD mousePosition) : base(view, item) { MousePosition = mousePosition; }
        public PointD MousePosition { get; }
    }

    public class DiagramMouseEventArgs : DiagramPointEventArgs
    {
        public DiagramMouseEventArgs(DiagramClientView view, DiagramItem item, PointD mousePosition, MouseButtons button, int clicks)
            : base(view, item, mousePosition) { Button = button; Clicks = clicks; }
        public MouseButtons Button { get; }
        public int Clicks { get; }
    }

    public class DiagramDragEventArgs : DiagramPointEventArgs
    {
        public DiagramDragEventArgs(DiagramClientView view, DiagramItem item, PointD mousePosition, IDataObject data) : base(view, item, mousePosition) { Data = data; }
        public IDataObject Data { get; }
        public DragDropEffects Effect { get; set; }
    }

    public class DiagramPaintEventArgs : DiagramEventArgs
    {
        public DiagramPaintEventArgs(Graphics graphics, RectangleD clipRectangle, DiagramClientView view) : base(view) { Graphics = graphics; ClipRectangle = clipRectangle; }
        public Graphics Graphics { get; }
        public RectangleD ClipRectangle { get; }
        public DiagramClientView View => DiagramClientView;
        public DiagramPaintEventArgs Paint => this;
    }

    public class ShapeElementEventArgs : EventArgs
    {
        public ShapeElementEventArgs(ShapeElement shape) { Shape = shape; }
        public ShapeElement Shape { get; }
    }

    public class AbsoluteBoundsChangedEventArgs : EventArgs
    {
        public AbsoluteBoundsChangedEventArgs(ShapeElement shape, RectangleD oldBounds, RectangleD newBounds) { Shape = shape; OldAbsoluteBounds = oldBounds; NewAbsoluteBounds = newBounds; }
        public ShapeElement Shape { get; }
        public RectangleD OldAbsoluteBounds { get; }
        public RectangleD NewAbsoluteBounds { get; }
    }

    public class PaintFeedbackArgs
    {
        public PaintFeedbackArgs(Graphics graphics, RectangleD bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public RectangleD Bounds { get; }
    }

    public class DiagramItem
    {
        public DiagramItem(ShapeElement shape) { Shape = shape; }
        public DiagramItem(ShapeElement shape, ShapeField field) : this(shape) { Field = field; }
        public ShapeElement Shape { get; }
        public ShapeField Field { get; }
        public DiagramItem Parent => Field != null ? new DiagramItem(Shape) : Shape?.ParentShape == null ? null : new DiagramItem(Shape.ParentShape);
    }

    public class DiagramHitTestInfo
    {
        public DiagramHitTestInfo(DiagramClientView view) { DiagramClientView = view; }
        public DiagramClientView DiagramClientView { get; }
        public DiagramItem HitDiagramItem { get; set; }
    }

    public class SelectedShapesCollection : List<DiagramItem>
    {
        public DiagramItem PrimaryItem => Count > 0 ? this[0] : null;
        public void Set(DiagramItem item) { Clear(); Add(item); }
    }

    public class DiagramClientView
    {
        private MouseAction activeMouseAction;
        public DiagramClientView(DiagramView view) { DiagramView = view; }
        public DiagramView DiagramView { get; }
        public Diagram Diagram => DiagramView.Diagram;
        public ViewCursor Cursor { get; set; } = Cursors.Arrow;
        public ShapeElement InvokeDragDropTarget { get; set; }
        public float DpiX { get; set; } = 96f;
        public float DpiY { get; set; } = 96f;
        public SelectedShapesCollection Selection => DiagramView.Selection;
        public MouseAction ActiveMouseAction
        {
            get => activeMouseAction;
            set
            {
                if (activeMouseAction == value) return;
                MouseAction old = activeMouseAction;
                activeMouseAction = value;
                old?.Deactivate(this);
            }
        }
        public void Invalidate() => DiagramView.Control?.Invalidate();
    }

    public class DiagramView
    {
        public DiagramView() { DiagramClientView = new DiagramClientView(this); }
        public Diagram Diagram { get; set; }
        public DiagramClientView DiagramClientView { get; }
        public SelectedShapesCollection Selection { get; } = new SelectedShapesCollection();
        public IToolboxService Toolbox { get; set; }
        public Control Control { get; set; }
        public bool SelectedToolboxItemSupportsFilterString(string filterString)
        {
            ToolboxItem item = Toolbox?.GetSelectedToolboxItem();
            if (item == null) return false;
            foreach (object o in item.Filter)
                if (o is System.ComponentModel.ToolboxItemFilterAttribute f && f.FilterString == filterString) return true;
            return false;
        }
    }

    /// <summary>The view's cursor; its text is the one .NET gives a Cursor ("[Cursor: SizeAll]"), which the shapes compare.</summary>
    public sealed class ViewCursor
    {
        private readonly Cursor cursor;
        private ViewCursor(Cursor cursor) { this.cursor = cursor; }
        public static implicit operator ViewCursor(Cursor cursor) => cursor == null ? null : new ViewCursor(cursor);
        public static implicit operator Cursor(ViewCursor cursor) => cursor?.cursor;
        public override string ToString() => cursor.ToString().Replace("[Cursor:", "[Cursor: ").Replace(":  ", ": ");
    }

    public abstract class MouseAction : IDisposable
    {
        public delegate void MouseActionDeactivatedEventHandler(object sender, DiagramEventArgs e);
        protected MouseAction(Diagram diagram) { Diagram = diagram; }
        public Diagram Diagram { get; }
        public event MouseActionDeactivatedEventHandler MouseActionDeactivated;
        internal void Deactivate(DiagramClientView view) => MouseActionDeactivated?.Invoke(this, new DiagramEventArgs(view));
        public virtual Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition) => currentCursor;
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { MouseActionDeactivated = null; }
    }

    public abstract class ConnectionType
    {
        protected ConnectionType() { }
        public virtual bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning) => IsValidSourceAndTarget(sourceShapeElement, targetShapeElement);
        public virtual bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement) => sourceShapeElement != null && targetShapeElement != null;
        public virtual void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs) { }
    }

    public class ConnectAction : MouseAction
    {
        public ConnectAction(Diagram diagram) : base(diagram) { }
        /// <summary>
        /// createAfterMouseUp is ignored here, though in the SDK it controls when during the
        /// gesture the connection is created.
        /// </summary>
        public ConnectAction(Diagram diagram, bool createAfterMouseUp) : base(diagram) { }
        public ShapeElement MouseDownHitShape { get; private set; }
        protected virtual ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement) => new ConnectionType[0];
        /// <summary>
        /// Always gives the cross cursor. The SDK's ConnectAction changes the cursor depending on
        /// whether a connection is allowed at the mouse position.
        /// </summary>
        public override Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition) => Cursors.Cross;

        public void MouseDown(ShapeElement source) => MouseDownHitShape = source;

        public bool Connect(ShapeElement source, ShapeElement target)
        {
            MouseDownHitShape = source;
            try
            {
                foreach (ConnectionType type in GetConnectionTypes(source, target))
                {
                    string warning = string.Empty;
                    if (!type.CanCreateConnection(source, target, ref warning)) continue;
                    type.CreateConnection(source, target, null);
                    return true;
                }
                return false;
            }
            finally { MouseDownHitShape = null; }
        }
    }
}
