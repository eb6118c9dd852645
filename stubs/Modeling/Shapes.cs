// Stand-in for the DSL Modeling SDK diagrams: presentation elements, shapes, links, the diagram with fix-up and bitmap drawing, fields and decorators.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
    /// <summary>
    /// Links presentation elements to model elements and to each other through element-link
    /// relationships, and draws them: a shape keeps its own absolute bounds, setting them moves its
    /// child shapes by the same offset and grows an enclosing swimlane to fit, and each bounds
    /// change is recorded with the open transaction so a rollback restores the old rectangle. Child
    /// shapes come from FixUpChild, which reuses or creates a shape for a model element, attaches
    /// it under its parent, places it, then runs the parent's configuring hook, Initialize and the
    /// bounds-fixup hook in that order. Painting starts at a diagram or a selection in CreateBitmap
    /// and walks the tree through PaintTree and PaintChildren, painting non-link children, then
    /// relative children, then links. Text decorators are sized from the font and placed by their
    /// position before drawing.
    /// </summary>
    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0001")]
    public abstract class PresentationElement : ModelElement
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0001");
        protected PresentationElement(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
        public ModelElement Subject
        {
            get => DomainRoleInfo.GetLinkedElement(this, PresentationViewsSubject.PresentationDomainRoleId);
            set => DomainRoleInfo.SetLinkedElement(this, PresentationViewsSubject.PresentationDomainRoleId, value);
        }
        public ModelElement ModelElement { get => Subject; set => Subject = value; }
        public void Associate(ModelElement element) => Subject = element;
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0010")]
    [DomainRelationship]
    public sealed class PresentationViewsSubject : ElementLink
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0010");
        public static readonly Guid SubjectDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0011");
        public static readonly Guid PresentationDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0012");
        public PresentationViewsSubject(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) : base(partition, roleAssignments, propertyAssignments) { }
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0011"), DomainRole(DomainRoleOrder.Source, PropertyName = "PresentationElements")]
        public ModelElement Subject => DomainRoleInfo.GetRolePlayer(this, SubjectDomainRoleId);
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0012"), DomainRole(DomainRoleOrder.Target, PropertyName = "Subject", PropagatesDelete = true, Multiplicity = Multiplicity.ZeroOne)]
        public PresentationElement Presentation => (PresentationElement)DomainRoleInfo.GetRolePlayer(this, PresentationDomainRoleId);
        public static LinkedElementCollection<PresentationElement> GetPresentation(ModelElement element) => new LinkedElementCollection<PresentationElement>(element, SubjectDomainRoleId);
        public static ReadOnlyCollection<PresentationViewsSubject> GetLinksToPresentation(ModelElement subject) => DomainRoleInfo.GetElementLinks<PresentationViewsSubject>(subject, SubjectDomainRoleId);
        public static ModelElement GetSubject(PresentationElement element) => DomainRoleInfo.GetLinkedElement(element, PresentationDomainRoleId);
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0020")]
    [DomainRelationship(IsEmbedding = true)]
    public sealed class ParentShapeContainsNestedChildShapes : ElementLink
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0020");
        public static readonly Guid ParentShapeDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0021");
        public static readonly Guid NestedChildShapesDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0022");
        public ParentShapeContainsNestedChildShapes(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) : base(partition, roleAssignments, propertyAssignments) { NestedChildShapes?.GrowPool(); }
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0021"), DomainRole(DomainRoleOrder.Source, PropertyName = "NestedChildShapes")]
        public ShapeElement ParentShape => (ShapeElement)DomainRoleInfo.GetRolePlayer(this, ParentShapeDomainRoleId);
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0022"), DomainRole(DomainRoleOrder.Target, PropertyName = "ParentShape", PropagatesDelete = true, Multiplicity = Multiplicity.ZeroOne)]
        public ShapeElement NestedChildShapes => (ShapeElement)DomainRoleInfo.GetRolePlayer(this, NestedChildShapesDomainRoleId);
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0030")]
    [DomainRelationship(IsEmbedding = true)]
    public sealed class ParentShapeHasRelativeChildShapes : ElementLink
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0030");
        public static readonly Guid ParentShapeDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0031");
        public static readonly Guid RelativeChildShapesDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0032");
        public ParentShapeHasRelativeChildShapes(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) : base(partition, roleAssignments, propertyAssignments) { }
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0031"), DomainRole(DomainRoleOrder.Source, PropertyName = "RelativeChildShapes")]
        public ShapeElement ParentShape => (ShapeElement)DomainRoleInfo.GetRolePlayer(this, ParentShapeDomainRoleId);
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0032"), DomainRole(DomainRoleOrder.Target, PropertyName = "ParentShape", PropagatesDelete = true, Multiplicity = Multiplicity.ZeroOne)]
        public ShapeElement RelativeChildShapes => (ShapeElement)DomainRoleInfo.GetRolePlayer(this, RelativeChildShapesDomainRoleId);
    }

    [RuleOn(typeof(ParentShapeContainsNestedChildShapes)), RuleOn(typeof(ParentShapeHasRelativeChildShapes))]
    internal sealed class ShapeAddedRule : AddRule
    {
        public override void ElementAdded(ElementAddedEventArgs e)
        {
            ShapeElement child = e.ModelElement is ParentShapeContainsNestedChildShapes nested ? nested.NestedChildShapes : ((ParentShapeHasRelativeChildShapes)e.ModelElement).RelativeChildShapes;
            ShapeElement parent = child?.ParentShape;
            if (parent == null || child.IsDeleted || child.initialized || e.ModelElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.IsSerializing)
                return;
            parent.CallChildConfiguring(child);
            if (child is LinkShape && !(parent is Diagram)) parent.Diagram?.CallChildConfiguring(child);
            child.Initialize();
        }
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0040")]
    [DomainRelationship(AllowsDuplicates = true)]
    public sealed class LinkConnectsToNode : ElementLink
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0040");
        public static readonly Guid LinkDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0041");
        public static readonly Guid NodesDomainRoleId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0042");
        public LinkConnectsToNode(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments) : base(partition, roleAssignments, propertyAssignments) { }
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0041"), DomainRole(DomainRoleOrder.Source, PropertyName = "Nodes", PropagatesDelete = true)]
        public LinkShape Link => (LinkShape)DomainRoleInfo.GetRolePlayer(this, LinkDomainRoleId);
        [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0042"), DomainRole(DomainRoleOrder.Target, PropertyName = "Link")]
        public NodeShape Nodes => (NodeShape)DomainRoleInfo.GetRolePlayer(this, NodesDomainRoleId);
    }

    public interface IShapeIterator { void OnShape(ShapeElement shape); }

    public enum BoundsFixupState { ViewFixup, NestedShapeFixup, Invalid }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0002")]
    public abstract class ShapeElement : PresentationElement
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0002");
        private RectangleD absoluteBounds;
        // Until its bounds are set (placed, or read from a file), a shape has the default size at the origin, which no pool grows for.
        private bool placed;
        private StyleSet styleSet;

        protected ShapeElement(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
        {
            SizeD size = DefaultSize;
            absoluteBounds = new RectangleD(0, 0, size.Width, size.Height);
        }

        public ShapeElement ParentShape
        {
            get => (ShapeElement)(DomainRoleInfo.GetLinkedElement(this, ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId)
                ?? DomainRoleInfo.GetLinkedElement(this, ParentShapeHasRelativeChildShapes.RelativeChildShapesDomainRoleId));
            set => DomainRoleInfo.SetLinkedElement(this, ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId, value);
        }
        public LinkedElementCollection<ShapeElement> NestedChildShapes => new LinkedElementCollection<ShapeElement>(this, ParentShapeContainsNestedChildShapes.ParentShapeDomainRoleId);
        public LinkedElementCollection<ShapeElement> RelativeChildShapes => new LinkedElementCollection<ShapeElement>(this, ParentShapeHasRelativeChildShapes.ParentShapeDomainRoleId);

        public virtual Diagram Diagram
        {
            get
            {
                for (ShapeElement s = this; s != null; s = s.ParentShape) if (s is Diagram d) return d;
                return null;
            }
        }

        public virtual RectangleD AbsoluteBounds
        {
            get => absoluteBounds;
            set
            {
                if (absoluteBounds == value) return;
                RectangleD old = absoluteBounds;
                double dx = value.X - old.X, dy = value.Y - old.Y;
                absoluteBounds = value;
                placed = true;
                if (Store.TransactionActive) Store.TransactionManager.Record(() => absoluteBounds = old);
                if (dx != 0 || dy != 0)
                    foreach (ShapeElement child in NestedChildShapes.Concat(RelativeChildShapes))
                    {
                        RectangleD b = child.AbsoluteBounds;
                        b.Offset(dx, dy);
                        child.AbsoluteBounds = b;
                    }
                GrowPool();
            }
        }

        // A swimlane nested in the diagram (a pool) grows to hold each placed nested child, with 0.2 to its right and below it,
        // when the child is added or its bounds are set; it grows left or up without moving the children already inside.
        internal void GrowPool()
        {
            ShapeElement pool = (ShapeElement)DomainRoleInfo.GetLinkedElement(this, ParentShapeContainsNestedChildShapes.NestedChildShapesDomainRoleId);
            RectangleD p = pool?.absoluteBounds ?? default(RectangleD), b = absoluteBounds;
            if (!placed || !(pool is SwimlaneShape) || pool is Diagram || this is LinkShape
                || (b.X >= p.X && b.Y >= p.Y && b.Right + 0.2 <= p.Right && b.Bottom + 0.2 <= p.Bottom))
                return;
            double x = Math.Min(p.X, b.X), y = Math.Min(p.Y, b.Y);
            pool.absoluteBounds = new RectangleD(x, y, Math.Max(p.Width + p.X - x, b.Right + 0.2 - x), Math.Max(p.Height + p.Y - y, b.Bottom + 0.2 - y));
            if (Store.TransactionActive) Store.TransactionManager.Record(() => pool.absoluteBounds = p);
        }

        public RectangleD AbsoluteBoundingBox => AbsoluteBounds;
        public virtual RectangleD BoundingBox => Bounds;
        public virtual RectangleD Bounds
        {
            get
            {
                RectangleD b = AbsoluteBounds;
                ShapeElement parent = ParentShape;
                if (parent != null) b.Offset(-parent.AbsoluteBounds.X, -parent.AbsoluteBounds.Y);
                return b;
            }
            set
            {
                ShapeElement parent = ParentShape;
                if (parent != null) value.Offset(parent.AbsoluteBounds.X, parent.AbsoluteBounds.Y);
                AbsoluteBounds = value;
            }
        }
        public virtual PointD Location { get => Bounds.Location; set => Bounds = new RectangleD(value, Bounds.Size); }
        public virtual SizeD Size { get => AbsoluteBounds.Size; set => AbsoluteBounds = new RectangleD(AbsoluteBounds.Location, value); }
        public PointD AbsoluteCenter => AbsoluteBounds.Center;
        public virtual SizeD DefaultSize => new SizeD(1, 0.5);
        public virtual SizeD MinimumSize => new SizeD(0.1, 0.1);
        public virtual ShapeGeometry ShapeGeometry => ShapeGeometries.Rectangle;
        public virtual bool HasConnectionPoints => false;
        public virtual void EnsureConnectionPoints(LinkShape link) { }
        public virtual bool HasBackgroundGradient => false;
        public virtual StyleSetResourceId BackgroundBrushId => DiagramBrushes.ShapeBackground;
        public bool HasChildren => NestedChildShapes.Count > 0;
        public virtual LinearGradientMode BackgroundGradientMode => LinearGradientMode.Horizontal;
        public virtual bool ShouldAutoPlaceChildShapes => false;
        public virtual bool ForwardDragDropToParent => false;
        public virtual bool CanMove => true;
        public virtual bool IsVisible => true;

        protected virtual StyleSet ClassStyleSet => classStyle ?? (classStyle = CreateClassStyleSet());
        private StyleSet classStyle;
        protected StyleSet CreateClassStyleSet()
        {
            StyleSet set = new StyleSet();
            InitializeResources(set);
            return set;
        }
        protected virtual void InitializeResources(StyleSet classStyleSet)
        {
            classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, new BrushSettings { Color = Color.White });
            classStyleSet.OverridePen(DiagramPens.ShapeOutline, new PenSettings { Color = Color.Black });
        }
        protected virtual void InitializeInstanceResources() { }
        public StyleSet StyleSet
        {
            get
            {
                if (styleSet == null) { styleSet = new StyleSet(ClassStyleSet); InitializeInstanceResources(); }
                return styleSet;
            }
        }

        /// <summary>
        /// This stub builds a new field list on every read, so InitializeShapeFields runs each time
        /// and no list is shared between reads, unlike the DSL SDK, which initializes the shape
        /// fields once per shape class and reuses them.
        /// </summary>
        public virtual IList<ShapeField> ShapeFields => CreateShapeFields();
        public virtual IList<Decorator> Decorators => CreateDecorators();
        protected IList<ShapeField> CreateShapeFields()
        {
            List<ShapeField> fields = new List<ShapeField>();
            InitializeShapeFields(fields);
            return fields;
        }
        protected IList<Decorator> CreateDecorators()
        {
            if (!(this is Diagram)) Diagram?.EnsureShapeFields();
            List<Decorator> decorators = new List<Decorator>();
            InitializeDecorators(ShapeFields, decorators);
            return decorators;
        }
        protected virtual void InitializeShapeFields(IList<ShapeField> shapeFields) { }
        protected virtual void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators) { }

        public static Decorator FindDecorator(IList<Decorator> decorators, string decoratorName)
            => decorators?.FirstOrDefault(d => d.Field != null && d.Field.Name == decoratorName);
        public static ShapeField FindShapeField(IList<ShapeField> shapeFields, string shapeFieldName)
            => shapeFields?.FirstOrDefault(f => f.Name == shapeFieldName);
        public ShapeField FindShapeField(string shapeFieldName)
            => FindShapeField(ShapeFields, shapeFieldName) ?? Decorators.Select(d => d.Field).FirstOrDefault(f => f != null && f.Name == shapeFieldName);
        public Decorator FindDecorator(string decoratorName) => FindDecorator(Decorators, decoratorName);

        public virtual void OnInitialize() { }
        internal bool initialized;
        internal void Initialize() { if (initialized) return; initialized = true; OnInitialize(); }
        public virtual void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup) { }
        protected virtual void OnBeforePaint() { }
        public virtual void OnPaintShape(DiagramPaintEventArgs e)
        {
            OnBeforePaint();
            if (!IsDeleted) PaintSelf(e.Graphics);
        }
        public virtual void OnPaintFeedback(DiagramPaintEventArgs e) { }
        public virtual void OnDoubleClick(DiagramPointEventArgs e) => DoubleClick?.Invoke(this, e);
        public virtual void OnClick(DiagramPointEventArgs e) => Click?.Invoke(this, e);
        public virtual void OnMouseDown(DiagramMouseEventArgs e) => MouseDown?.Invoke(this, e);
        public virtual void OnMouseUp(DiagramMouseEventArgs e) => MouseUp?.Invoke(this, e);
        public virtual void OnMouseMove(DiagramMouseEventArgs e) => MouseMove?.Invoke(this, e);
        public virtual void OnViewMouseEnter(DiagramPointEventArgs pointArgs) { }
        public virtual void OnDragOver(DiagramDragEventArgs e) { }
        public virtual void OnDragDrop(DiagramDragEventArgs e) { }
        public virtual void OnEndEdit(DiagramItemEventArgs e) { }
        public virtual void OnOrphaned(SerializationResult serializationResult) { Delete(); }
        public virtual void OnAbsoluteBoundsChanged(AbsoluteBoundsChangedEventArgs e) { }

        public event DiagramPointEventHandler Click;
        public event DiagramPointEventHandler DoubleClick;
        public event DiagramMouseEventHandler MouseDown;
        public event DiagramMouseEventHandler MouseUp;
        public event DiagramMouseEventHandler MouseMove;

        public void Invalidate() => Diagram?.RaiseInvalidated(this);
        /// <summary>
        /// This stub ignores refreshBitmap and does exactly what the overload without it does,
        /// unlike the DSL SDK, where the flag also controls whether the diagram's cached bitmap is
        /// refreshed.
        /// </summary>
        public void Invalidate(bool refreshBitmap) => Invalidate();

        protected virtual ShapeElement CreateChildShape(ModelElement element)
        {
            Diagram d = Diagram;
            return d != null && d != this ? d.CreateChildShapeFor(element) : null;
        }
        internal ShapeElement CreateChildShapeFor(ModelElement element) => CreateChildShape(element);
        protected virtual bool ShouldAddShapeForElement(ModelElement element) => true;
        protected virtual void OnChildConfiguring(ShapeElement child, bool createdDuringViewFixup) { }
        protected virtual void OnChildConfigured(ShapeElement child, bool childWasPlaced, bool createdDuringViewFixup) { }
        internal void CallChildConfiguring(ShapeElement child) => OnChildConfiguring(child, false);

        internal ShapeElement FixUpChild(ModelElement element)
        {
            if (!ShouldAddShapeForElement(element)) return null;
            Diagram diagram = Diagram;
            ShapeElement existing = PresentationViewsSubject.GetPresentation(element).OfType<ShapeElement>().FirstOrDefault(x => x.Diagram == diagram);
            if (existing != null) return existing;
            ShapeElement child = PresentationViewsSubject.GetPresentation(element).OfType<LinkShape>().FirstOrDefault(x => x.ParentShape == null) ?? CreateChildShape(element);
            if (child == null) return null;
            child.Subject = element;
            if (child is Port) RelativeChildShapes.Add(child); else NestedChildShapes.Add(child);
            if (!(child is LinkShape)) child.PlaceInside(this);
            OnChildConfiguring(child, false);
            if (child is LinkShape && !(this is Diagram)) Diagram?.CallChildConfiguring(child);
            child.Initialize();
            child.OnBoundsFixup(BoundsFixupState.ViewFixup, 0, false);
            OnChildConfigured(child, true, false);
            return child;
        }

        public static readonly object DropPointKey = new object();

        private void PlaceInside(ShapeElement parent)
        {
            RectangleD p = parent.AbsoluteBounds;
            SizeD size = Size.IsEmpty ? DefaultSize : Size;
            if (this is Port)
            {
                AbsoluteBounds = new RectangleD(p.Right - size.Width / 2, p.Bottom - size.Height / 2, size.Width, size.Height);
                return;
            }
            RectangleD bounds;
            if (this is SwimlaneShape && parent is Diagram)
            {
                double bottom = parent.NestedChildShapes.OfType<SwimlaneShape>().Where(l => l != this).Select(l => l.AbsoluteBounds.Bottom).DefaultIfEmpty(p.Y).Max();
                bounds = new RectangleD(p.X, bottom, Math.Max(size.Width, p.Width), size.Height > 0 ? size.Height : 1.5);
            }
            else
            {
                double x = p.X + 0.2, y = p.Y + 0.3;
                foreach (ShapeElement sibling in parent.NestedChildShapes.Where(s => s != this && !(s is LinkShape)))
                    x = Math.Max(x, sibling.AbsoluteBounds.Right + 0.3);
                bounds = new RectangleD(x, y, size.Width, size.Height);
            }
            // The first shape placed in a toolbox drop's transaction goes to the drop point, which the view puts in its context.
            IDictionary<object, object> context = Store.TransactionManager.CurrentTransaction?.Context.ContextInfo;
            if (context != null && context.TryGetValue(DropPointKey, out object drop) && context.Remove(DropPointKey))
                bounds = new RectangleD((PointD)drop, bounds.Size);
            AbsoluteBounds = bounds;
        }

        internal virtual void PaintSelf(Graphics g)
        {
            RectangleF r = AbsoluteBounds.ToRectangleF();
            using (GraphicsPath path = ShapeGeometry.GetPath(r))
            {
                BrushSettings fill = StyleSet.GetBrushSettings(BackgroundBrushId);
                if (fill != null) using (Brush b = new SolidBrush(fill.Color)) g.FillPath(b, path);
                using (Pen pen = StyleSet.GetPen(DiagramPens.ShapeOutline)) g.DrawPath(pen, path);
            }
            PaintFields(g, r);
        }

        internal void PaintTree(Graphics g, DiagramClientView view)
        {
            Transaction open = Store.TransactionManager.CurrentTransaction;
            try
            {
                OnPaintShape(new DiagramPaintEventArgs(g, AbsoluteBounds, view));
            }
            catch (Exception)
            {
                // A change that the shape's paint began and cancelled (a delete refused in OnDeleting) is rolled back, and the diagram is drawn on.
                if (Store.TransactionManager.CurrentTransaction == open) throw;
                while (Store.TransactionManager.InTransaction && Store.TransactionManager.CurrentTransaction != open) Store.TransactionManager.CurrentTransaction.Rollback();
                if (!IsDeleted) PaintSelf(g);
            }
            if (!IsDeleted && !(this is Diagram)) PaintChildren(g, view);
        }

        internal void PaintChildren(Graphics g, DiagramClientView view)
        {
            List<ShapeElement> children = NestedChildShapes.Where(c => !(c is LinkShape)).Concat(RelativeChildShapes).Concat(NestedChildShapes.Where(c => c is LinkShape)).ToList();
            foreach (ShapeElement child in children) if (!child.IsDeleted) child.PaintTree(g, view);
        }

        internal void PaintFields(Graphics g, RectangleF r)
        {
            using (Font font = StyleSet.GetFont(DiagramFonts.ShapeText, GraphicsUnit.World))
            using (Matrix transform = g.Transform)
            {
                float scale = transform.Elements[0];
                foreach (Decorator d in Decorators)
                {
                    if (!(d.Field is TextField tf) || !d.IsVisible(this)) continue;
                    string text = tf.GetDisplayText(this);
                    if (string.IsNullOrEmpty(text)) continue;
                    RectangleF box = d.Place(r, new SizeF(text.Length * font.Size * 0.6f, font.Size * 1.3f));
                    PointF[] at = { box.Location };
                    transform.TransformPoints(at);
                    GraphicsState state = g.Save();
                    g.ResetTransform();
                    using (Font pixels = new Font(font.FontFamily, Math.Max(1f, font.Size * scale), font.Style, GraphicsUnit.Pixel))
                        g.DrawString(text, pixels, Brushes.Black, at[0]);
                    g.Restore(state);
                }
            }
        }


        public IList<ShapeElement> GetShapesInside() => NestedChildShapes.ToList();
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0003")]
    public abstract class NodeShape : ShapeElement
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0003");
        protected NodeShape(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
        public ReadOnlyCollection<LinkShape> FromRoleLinkShapes => Connected().Where(l => l is BinaryLinkShape b && b.FromShape == this).ToList().AsReadOnly();
        public ReadOnlyCollection<LinkShape> ToRoleLinkShapes => Connected().Where(l => l is BinaryLinkShape b && b.ToShape == this).ToList().AsReadOnly();
        private IEnumerable<LinkShape> Connected() => DomainRoleInfo.GetElementLinks<LinkConnectsToNode>(this, LinkConnectsToNode.NodesDomainRoleId).Select(l => l.Link).Distinct();
        public virtual bool IsExpanded { get; set; } = true;
        private readonly List<PointD> connectionPoints = new List<PointD>();
        public IList<PointD> ConnectionPoints => connectionPoints;
        public void CreateConnectionPoint(PointD point) => connectionPoints.Add(point);
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a000a")]
    public class DecoratorHostShape : NodeShape
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a000a");
        public DecoratorHostShape(Partition partition, params PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
        internal Decorator Decorator { get; set; }
        public override bool CanMove => false;
        internal override void PaintSelf(Graphics g)
        {
            Image image = (Decorator?.Field as ImageField)?.GetDisplayImage(ParentShape);
            if (image != null) g.DrawImage(image, AbsoluteBounds.ToRectangleF());
        }
        public override void OnClick(DiagramPointEventArgs e) => ParentShape?.OnClick(e);
        public override void OnDoubleClick(DiagramPointEventArgs e) => ParentShape?.OnDoubleClick(e);
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a000b")]
    public abstract class Compartment : NodeShape
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a000b");
        protected Compartment(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0004")]
    public abstract class ImageShape : NodeShape
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0004");
        protected ImageShape(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
        protected virtual Image Image => null;
        internal override void PaintSelf(Graphics g)
        {
            Image image = Image;
            if (image == null) { base.PaintSelf(g); return; }
            RectangleF r = AbsoluteBounds.ToRectangleF();
            g.DrawImage(image, r);
            using (GraphicsPath path = ShapeGeometry.GetPath(r))
            using (Pen pen = StyleSet.GetPen(DiagramPens.ShapeOutline)) g.DrawPath(pen, path);
            PaintFields(g, r);
        }
    }

    public enum SwimlaneAlignment { Horizontal, Vertical }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0005")]
    public abstract class SwimlaneShape : NodeShape
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0005");
        protected SwimlaneShape(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
        public virtual SwimlaneAlignment Alignment => SwimlaneAlignment.Horizontal;
        public override SizeD DefaultSize => new SizeD(8, 2);
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0006")]
    public abstract class Port : NodeShape
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0006");
        protected Port(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
        public override SizeD DefaultSize => new SizeD(0.25, 0.25);
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0007")]
    public abstract class LinkShape : ShapeElement
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0007");
        protected LinkShape(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }
        public override SizeD DefaultSize => SizeD.Empty;
        protected override void InitializeResources(StyleSet classStyleSet)
        {
            classStyleSet.OverridePen(DiagramPens.ConnectionLine, new PenSettings { Color = Color.Black });
            classStyleSet.OverridePen(DiagramPens.ConnectionLineDecorator, new PenSettings { Color = Color.Black });
            classStyleSet.OverrideBrush(DiagramBrushes.ConnectionLineDecorator, new BrushSettings { Color = Color.Black });
        }
    }

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0008")]
    public abstract class BinaryLinkShape : LinkShape
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0008");
        private LinkDecorator fromDecorator, toDecorator;
        protected BinaryLinkShape(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }

        private ReadOnlyCollection<LinkConnectsToNode> Ends => DomainRoleInfo.GetElementLinks<LinkConnectsToNode>(this, LinkConnectsToNode.LinkDomainRoleId);
        public NodeShape FromShape { get => Ends.Count > 0 ? Ends[0].Nodes : null; set => SetEnd(0, value); }
        public NodeShape ToShape { get => Ends.Count > 1 ? Ends[1].Nodes : null; set => SetEnd(1, value); }

        private void SetEnd(int index, NodeShape node)
        {
            NodeShape from = index == 0 ? node : FromShape, to = index == 1 ? node : ToShape;
            Connect(from, to);
        }

        public void Connect(NodeShape fromShape, NodeShape toShape)
        {
            foreach (LinkConnectsToNode l in Ends.ToList()) l.Delete();
            if (fromShape != null) new LinkConnectsToNode(Partition, new[] { new RoleAssignment(LinkConnectsToNode.LinkDomainRoleId, this), new RoleAssignment(LinkConnectsToNode.NodesDomainRoleId, fromShape) }, null);
            if (toShape != null)
            {
                if (fromShape == null) throw new ArgumentNullException("fromShape");
                new LinkConnectsToNode(Partition, new[] { new RoleAssignment(LinkConnectsToNode.LinkDomainRoleId, this), new RoleAssignment(LinkConnectsToNode.NodesDomainRoleId, toShape) }, null);
            }
            if (fromShape != null && toShape != null) RecalculateBounds();
        }

        private void RecalculateBounds()
        {
            RectangleD a = FromShape.AbsoluteBounds, b = ToShape.AbsoluteBounds;
            double x = Math.Min(a.Center.X, b.Center.X), y = Math.Min(a.Center.Y, b.Center.Y);
            AbsoluteBounds = new RectangleD(x, y, Math.Abs(a.Center.X - b.Center.X), Math.Abs(a.Center.Y - b.Center.Y));
        }

        public void SetDecorators(LinkDecorator fromDecorator, LinkDecorator toDecorator, bool notifyChanges)
        { this.fromDecorator = fromDecorator; this.toDecorator = toDecorator; }
        public LinkDecorator DecoratorFrom { get => fromDecorator; set => fromDecorator = value; }
        public LinkDecorator DecoratorTo { get => toDecorator; set => toDecorator = value; }

        internal override void PaintSelf(Graphics g)
        {
            if (FromShape == null || ToShape == null) return;
            PointF p1 = Edge(FromShape.AbsoluteBounds, ToShape.AbsoluteBounds.Center);
            PointF p2 = Edge(ToShape.AbsoluteBounds, FromShape.AbsoluteBounds.Center);
            using (Pen pen = StyleSet.GetPen(DiagramPens.ConnectionLine))
            {
                g.DrawLine(pen, p1, p2);
                if (toDecorator != null) DrawArrow(g, pen, p1, p2);
                if (fromDecorator != null) DrawArrow(g, pen, p2, p1);
            }
            float minX = Math.Min(p1.X, p2.X), minY = Math.Min(p1.Y, p2.Y);
            PaintFields(g, new RectangleF(minX, minY, Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y)));
        }

        private static PointF Edge(RectangleD r, PointD toward)
        {
            PointD c = r.Center;
            double dx = toward.X - c.X, dy = toward.Y - c.Y;
            double sx = dx == 0 ? double.MaxValue : (r.Width / 2) / Math.Abs(dx), sy = dy == 0 ? double.MaxValue : (r.Height / 2) / Math.Abs(dy);
            double s = Math.Min(Math.Min(sx, sy), 1);
            return new PointF((float)(c.X + dx * s), (float)(c.Y + dy * s));
        }

        private static void DrawArrow(Graphics g, Pen pen, PointF from, PointF to)
        {
            double angle = Math.Atan2(to.Y - from.Y, to.X - from.X);
            const double len = 0.1, spread = 0.4;
            PointF a = new PointF((float)(to.X - len * Math.Cos(angle - spread)), (float)(to.Y - len * Math.Sin(angle - spread)));
            PointF b = new PointF((float)(to.X - len * Math.Cos(angle + spread)), (float)(to.Y - len * Math.Sin(angle + spread)));
            g.FillPolygon(Brushes.Black, new[] { to, a, b });
        }
    }

    public delegate void DiagramEventHandler(object sender, DiagramEventArgs e);

    [DomainObjectId("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0009")]
    public abstract class Diagram : NodeShape, IDisposable
    {
        public static new readonly Guid DomainClassId = new Guid("5f4c1c0d-7a2b-4e11-9c3a-2d0e6f1a0009");
        private readonly List<DiagramView> views = new List<DiagramView>();
        private DesignSurfaceElementOperations operations;

        protected Diagram(Partition partition, PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments) { }

        internal void EnsureShapeFields()
        {
            if (fieldsInitialized) return;
            fieldsInitialized = true;
            try { fieldsInitialized = ShapeFields != null; }
            catch (Exception) { fieldsInitialized = false; }
        }
        private bool fieldsInitialized;

        public enum CreateBitmapPreference { FavorClarityOverSmallSize, FavorSmallSizeOverClarity }

        public override SizeD DefaultSize => new SizeD(11, 8.5);
        public string Name { get; set; } = string.Empty;
        private bool showGrid = true;
        public bool ShowGrid { get => showGrid; set { showGrid = value; Invalidate(); } }
        public bool SnapToGrid { get; set; } = true;
        public double GridSize { get; set; } = 0.125;
        public virtual bool HasSwimlanes => false;
        public virtual bool SupportsPorts => false;
        public virtual IEnumerable<DomainClassInfo> CreatableSwimLaneSubjects { get { yield break; } }
        public virtual ICollection TargetToolboxItemFilterAttributes => new object[0];
        public DesignSurfaceElementOperations ElementOperations => operations ?? (operations = new DesignSurfaceElementOperations(Store, this));

        public DiagramView ActiveDiagramView => views.FirstOrDefault();
        public ReadOnlyCollection<DiagramView> ClientViews => views.AsReadOnly();
        public void Associate(DiagramView view)
        {
            if (!views.Contains(view)) { views.Add(view); view.Diagram = this; }
            EnsureShapeFields();
        }
        public void Disassociate(DiagramView view) => views.Remove(view);

        public event EventHandler<ShapeElementEventArgs> ShapeInvalidated;
        internal void RaiseInvalidated(ShapeElement shape) => ShapeInvalidated?.Invoke(this, new ShapeElementEventArgs(shape));

        public virtual bool IsConnectorMappedToLink(BinaryLinkShape connector) => true;

        public static void FixUpDiagram(ModelElement existingParentElement, ModelElement newChildElement)
        {
            if (existingParentElement == null || newChildElement == null || newChildElement.IsDeleted) return;
            List<ShapeElement> parents = new List<ShapeElement>();
            if (existingParentElement is ShapeElement shape) parents.Add(shape);
            else
            {
                parents.AddRange(PresentationViewsSubject.GetPresentation(existingParentElement).OfType<ShapeElement>());
                parents.AddRange(existingParentElement.Store.ElementDirectory.FindElements<Diagram>().Where(d => d.Subject == existingParentElement && !parents.Contains(d)));
            }
            foreach (ShapeElement parent in parents) parent.FixUpChild(newChildElement);
        }

        public void InitializeSwimlanes()
        {
            DomainClassInfo[] lanes = CreatableSwimLaneSubjects.Where(c => c != null).ToArray();
            foreach (ModelElement e in Store.ElementDirectory.AllElements.Where(e => lanes.Any(c => e.GetDomainClass()?.IsDerivedFrom(c) == true)))
                if (!NestedChildShapes.Any(s => s.Subject == e)) FixUpChild(e);
        }

        public void PostDeserialization(bool loadSucceeded)
        {
            if (!loadSucceeded) return;
            IterateShapes(new InitIterator());
        }
        private sealed class InitIterator : IShapeIterator { public void OnShape(ShapeElement shape) => shape.Initialize(); }

        public void IterateShapes(IShapeIterator iterator)
        {
            foreach (ShapeElement s in All(this).ToList()) iterator.OnShape(s);
        }
        private static IEnumerable<ShapeElement> All(ShapeElement root)
        {
            foreach (ShapeElement c in root.NestedChildShapes.Concat(root.RelativeChildShapes))
            {
                yield return c;
                foreach (ShapeElement d in All(c)) yield return d;
            }
        }

        public bool IsOrphaned(ShapeElement shape)
            => !(shape is BinaryLinkShape link && !IsConnectorMappedToLink(link)) && !(shape is DecoratorHostShape) && (shape.Subject == null || shape.Subject.IsDeleted);

        public ShapeElement FindShape(ModelElement element)
            => All(this).FirstOrDefault(s => s.Subject == element);

        public void DoHitTest(PointD point, DiagramHitTestInfo hitTestInfo)
        {
            // This stub never returns a link shape from a hit test, because links are filtered out
            // before bounds are checked, unlike the DSL SDK, which can also hit connectors.
            ShapeElement hit = All(this).Where(s => !(s is LinkShape) && s.AbsoluteBounds.Contains(point)).LastOrDefault();
            hitTestInfo.HitDiagramItem = hit is DecoratorHostShape host ? new DiagramItem(host, host.Decorator?.Field) : new DiagramItem(hit ?? this);
        }

        public Bitmap CreateBitmap(ICollection selectedShapes, CreateBitmapPreference preference)
        {
            List<ShapeElement> shapes = selectedShapes.OfType<ShapeElement>().ToList();
            RectangleD area;
            if (shapes.Count == 0 || shapes.Contains(this))
            {
                shapes = new List<ShapeElement> { this };
                area = new RectangleD(0, 0, Math.Max(AbsoluteBounds.Right, 1), Math.Max(AbsoluteBounds.Bottom, 1));
                foreach (ShapeElement s in All(this)) area = RectangleD.Union(area, s.AbsoluteBounds);
            }
            else
            {
                area = shapes[0].AbsoluteBounds;
                foreach (ShapeElement s in shapes.Skip(1)) area = RectangleD.Union(area, s.AbsoluteBounds);
                area.Inflate(0.1, 0.1);
            }
            float dpi = preference == CreateBitmapPreference.FavorClarityOverSmallSize ? 96f : 48f;
            int w = Math.Max(1, (int)Math.Ceiling(area.Width * dpi)), h = Math.Max(1, (int)Math.Ceiling(area.Height * dpi));
            Bitmap bitmap = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                g.ScaleTransform(dpi, dpi);
                g.TranslateTransform((float)-area.X, (float)-area.Y);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DiagramClientView view = ActiveDiagramView?.DiagramClientView;
                foreach (ShapeElement s in shapes) if (!s.IsDeleted) s.PaintTree(g, view);
            }
            return bitmap;
        }

        public override void OnPaintShape(DiagramPaintEventArgs e)
        {
            base.OnPaintShape(e);
            PaintChildren(e.Graphics, e.View);
        }

        internal override void PaintSelf(Graphics g)
        {
            if (!ShowGrid) return;
            using (Pen pen = new Pen(Color.Gainsboro, 0f))
            {
                for (double x = 0; x < AbsoluteBounds.Right; x += 1) g.DrawLine(pen, (float)x, 0f, (float)x, (float)AbsoluteBounds.Bottom);
                for (double y = 0; y < AbsoluteBounds.Bottom; y += 1) g.DrawLine(pen, 0f, (float)y, (float)AbsoluteBounds.Right, (float)y);
            }
        }

        public IList<ShapeElement> AllShapes => All(this).ToList();

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { if (disposing) views.Clear(); }
    }

    public class DesignSurfaceElementOperations
    {
        private readonly Store store;
        private readonly Diagram diagram;
        public DesignSurfaceElementOperations(IServiceProvider serviceProvider, Diagram diagram) { store = diagram.Store; this.diagram = diagram; }
        public Diagram Diagram => diagram;

        public bool CanMergeElementGroupPrototype(ModelElement targetElement, ElementGroupPrototype elementGroupPrototype)
        {
            ModelElement target = Target(targetElement, elementGroupPrototype);
            return target != null && elementGroupPrototype.RootProtoElements.All(r => target.CallCanMerge(r, elementGroupPrototype));
        }
        public bool CanMerge(ModelElement targetElement, ElementGroupPrototype elementGroupPrototype) => CanMergeElementGroupPrototype(targetElement, elementGroupPrototype);

        public void MergeElementGroup(ModelElement targetElement, ElementGroup elementGroup)
        {
            ModelElement target = Target(targetElement, null);
            foreach (ModelElement root in elementGroup.RootElements) target.CallMergeRelate(root, elementGroup);
        }

        public ElementGroup MergeElementGroupPrototype(ModelElement targetElement, ElementGroupPrototype elementGroupPrototype)
        {
            ModelElement target = Target(targetElement, elementGroupPrototype);
            ElementGroup group = elementGroupPrototype.Instantiate(target.Partition);
            foreach (ModelElement root in group.RootElements) target.CallMergeRelate(root, group);
            return group;
        }
        public ElementGroup Merge(ModelElement targetElement, ElementGroupPrototype elementGroupPrototype) => MergeElementGroupPrototype(targetElement, elementGroupPrototype);

        private ModelElement Target(ModelElement element, ElementGroupPrototype prototype)
        {
            if (element is PresentationElement pel && pel.Subject != null) element = pel.Subject;
            return prototype == null ? element : element?.CallChooseMergeTarget(prototype);
        }
    }

    public abstract class ShapeField
    {
        protected ShapeField(string fieldName) { Name = fieldName; }
        public string Name { get; }
        public bool DefaultVisibility { get; set; } = true;
        public bool DefaultFocusable { get; set; }
        public bool DefaultSelectable { get; set; }
        public System.Windows.Forms.AccessibleStates DefaultAccessibleState { get; set; }
        public AnchoringBehavior AnchoringBehavior { get; } = new AnchoringBehavior();
        internal Guid AssociatedPropertyId;
        public void AssociateValueWith(Store store, Guid domainPropertyId) => AssociatedPropertyId = domainPropertyId;
        public virtual object GetValue(ShapeElement parentShape)
        {
            if (AssociatedPropertyId == Guid.Empty) return null;
            DomainPropertyInfo p = parentShape.Store.DomainDataDirectory.FindDomainProperty(AssociatedPropertyId);
            if (p == null) return null;
            ModelElement owner = p.DomainClass.ImplementationClass.IsInstanceOfType(parentShape) ? parentShape : parentShape.Subject;
            return owner != null && p.DomainClass.ImplementationClass.IsInstanceOfType(owner) ? p.GetValue(owner) : null;
        }
    }

    public class AnchoringBehavior
    {
        public double MinimumHeightInLines { get; set; }
        public double MinimumWidthInCharacters { get; set; }
        /// <summary>
        /// These four anchor setters and the two centering methods have empty bodies, so field
        /// layout is never changed by them in this stub, unlike the DSL SDK, where they set how a
        /// shape field is anchored and sized within its parent shape.
        /// </summary>
        public void SetTopAnchor(AnchoringBehavior.Edge edge, double offset) { }
        public void SetLeftAnchor(AnchoringBehavior.Edge edge, double offset) { }
        public void SetRightAnchor(AnchoringBehavior.Edge edge, double offset) { }
        public void SetBottomAnchor(AnchoringBehavior.Edge edge, double offset) { }
        public void CenterHorizontally() { }
        public void CenterVertically() { }
        public enum Edge { Top, Bottom, Left, Right }
    }

    public class TextField : ShapeField
    {
        public TextField(string fieldName) : base(fieldName) { }
        public string DefaultText { get; set; }
        public bool DefaultAutoSize { get; set; }
        public bool DefaultMultipleLine { get; set; }
        public StyleSetResourceId DefaultFontId { get; set; }
        public virtual string GetDisplayText(ShapeElement parentShape) => GetValue(parentShape)?.ToString() ?? DefaultText;
    }

    public class ImageField : ShapeField
    {
        public ImageField(string fieldName) : base(fieldName) { }
        public ImageField(string fieldName, Image defaultImage) : base(fieldName) { DefaultImage = defaultImage; }
        public Image DefaultImage { get; set; }
        public virtual Image GetDisplayImage(ShapeElement parentShape) => GetValue(parentShape) as Image ?? DefaultImage;
    }

    public enum ShapeDecoratorPosition
    {
        Center, InnerTopLeft, InnerTopCenter, InnerTopRight, InnerMiddleLeft, InnerMiddleRight, InnerBottomLeft, InnerBottomCenter, InnerBottomRight,
        OuterTopLeft, OuterTopCenter, OuterTopRight, OuterMiddleLeft, OuterMiddleRight, OuterBottomLeft, OuterBottomCenter, OuterBottomRight
    }
    public enum ConnectorDecoratorPosition { SourceTop, SourceBottom, Center, CenterTop, CenterBottom, TargetTop, TargetBottom, Mid = Center }

    public abstract class Decorator
    {
        protected Decorator(ShapeField field, PointD offset) { Field = field; Offset = offset; }
        public ShapeField Field { get; }
        public PointD Offset { get; }
        public virtual bool RequiresHost => false;
        public virtual void ConfigureHostShape(ShapeElement parentShape) { }
        public virtual ShapeElement GetHostShape(ShapeElement parentShape) => parentShape;
        public virtual void RepositionHostShape(ShapeElement hostShape) { }
        public void AssociateValueWith(Store store, Guid domainPropertyId) => Field.AssociateValueWith(store, domainPropertyId);
        public void AssociateValueWith(Store store, AssociatedPropertyInfo info) => Field.AssociateValueWith(store, info.PropertyId);
        private AssociatedPropertyInfo visibility;
        public void AssociateVisibilityWith(Store store, AssociatedPropertyInfo info) => visibility = info;
        internal bool IsVisible(ShapeElement shape)
        {
            if (visibility == null) return Field == null || Field.DefaultVisibility;
            DomainPropertyInfo p = shape.Store.DomainDataDirectory.FindDomainProperty(visibility.PropertyId);
            ModelElement owner = p == null ? null : p.DomainClass.ImplementationClass.IsInstanceOfType(shape) ? shape : shape.Subject;
            object value = owner != null && p.DomainClass.ImplementationClass.IsInstanceOfType(owner) ? p.GetValue(owner) : null;
            return value != null && visibility.FilteringValues.Any(v => string.Equals(v?.ToString(), value.ToString(), StringComparison.Ordinal));
        }
        public void UpdateDecoratorHostShapes(ModelElement element, Guid domainClassId)
        {
            foreach (ShapeElement shape in PresentationViewsSubject.GetPresentation(element).OfType<ShapeElement>())
                if (shape.GetDomainClass()?.IsDerivedFrom(domainClassId) == true || element.GetDomainClass()?.IsDerivedFrom(domainClassId) == true)
                    shape.Invalidate();
        }
        internal virtual RectangleF Place(RectangleF host, SizeF text) => new RectangleF(host.X + (host.Width - text.Width) / 2, host.Y + (host.Height - text.Height) / 2, text.Width, text.Height);
    }

    public class ShapeDecorator : Decorator
    {
        public ShapeDecorator(ShapeField field, ShapeDecoratorPosition position, PointD offset) : base(field, offset) { Position = position; }
        public ShapeDecoratorPosition Position { get; }
        public override bool RequiresHost => Field is ImageField && Position.ToString().StartsWith("Outer");
        public override ShapeElement GetHostShape(ShapeElement parentShape) => parentShape.RelativeChildShapes.OfType<DecoratorHostShape>().FirstOrDefault(h => h.Decorator == this) ?? parentShape;
        public override void ConfigureHostShape(ShapeElement parentShape)
        {
            if (GetHostShape(parentShape) != parentShape) return;
            Image image = ((ImageField)Field).GetDisplayImage(parentShape);
            SizeF size = image == null ? new SizeF(0.16f, 0.16f) : new SizeF(image.Width / 96f, image.Height / 96f);
            DecoratorHostShape host = new DecoratorHostShape(parentShape.Partition) { Decorator = this };
            parentShape.RelativeChildShapes.Add(host);
            RectangleF bounds = Place(parentShape.AbsoluteBounds.ToRectangleF(), size);
            host.AbsoluteBounds = new RectangleD(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }
        internal override RectangleF Place(RectangleF h, SizeF t)
        {
            string p = Position.ToString();
            bool outer = p.StartsWith("Outer");
            float x = p.EndsWith("Left") ? (outer ? h.X - t.Width : h.X) : p.EndsWith("Right") ? (outer ? h.Right : h.Right - t.Width) : h.X + (h.Width - t.Width) / 2;
            float y = p.Contains("Top") ? (outer ? h.Y - t.Height : h.Y) : p.Contains("Bottom") ? (outer ? h.Bottom : h.Bottom - t.Height) : h.Y + (h.Height - t.Height) / 2;
            return new RectangleF(x + (float)Offset.X, y + (float)Offset.Y, t.Width, t.Height);
        }
    }

    public class ConnectorDecorator : Decorator
    {
        public ConnectorDecorator(ShapeField field, ConnectorDecoratorPosition position, PointD offset) : base(field, offset) { Position = position; }
        public ConnectorDecoratorPosition Position { get; }
    }

    public sealed class AssociatedPropertyInfo
    {
        public AssociatedPropertyInfo(Guid propertyId) { PropertyId = propertyId; }
        public AssociatedPropertyInfo(Guid propertyId, Guid domainClassId) { PropertyId = propertyId; }
        public Guid PropertyId { get; }
        public Func<object, object> PropertyDisplayed { get; set; }
        public IList<object> FilteringValues { get; } = new List<object>();
    }
}
