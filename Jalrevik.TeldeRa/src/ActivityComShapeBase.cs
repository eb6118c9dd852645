/*
 * Provides the diagram shape for an ActivityComShape element: a rounded rectangle with no
 * gradient, a transparent outline, a light fill and a default size of 1.22 by 0.55. The style set,
 * shape fields and decorators are static, so they are built once on first access and then shared
 * by every instance. The first creation of the decorators also raises the static
 * DecoratorsInitialized event. The decorators are a centred Name text, an Icon at the inner top
 * right, and a further image at the outer top right. Decorators that need a host shape get it
 * configured in OnInitialize and repositioned during bounds fixup. FillColor and OutlineColor are
 * custom-storage domain properties: their singleton handlers read and write the brush and pen
 * overrides in each shape's own style set, and raise change notifications only when the colour
 * actually differs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using global::TeldeRa.Properties;

namespace Jalrevik.TeldeRa
{
    /// <summary>
    /// A shape to represent a model element of type ActivityComShape.
    /// </summary>
    [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("936d91a1-d0c5-41d2-8ec2-24744da1bff3")]
    [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivityComShape.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivityComShape.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [global::System.CLSCompliant(true)]
    public abstract class ActivityComShapeBase : NodeShape
    {
        #region Constructor, domain class Id
        
        /// <summary>
        /// ActivityComShape domain class id.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x936d91a1, 0xd0c5, 0x41d2, 0x8e, 0xc2, 0x24, 0x74, 0x4d, 0xa1, 0xbf, 0xf3);

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ActivityComShapeBase(Partition partition, PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
        }
        
        #endregion
        #region Static field variables
        
        /// <summary>
        /// Because these fields are static, they are shared by every instance of this class and its
        /// subclasses; each is built on first access by the matching property below and then
        /// reused.
        /// </summary>
        private static StyleSet classStyleSet;
        private static IList<ShapeField> shapeFields;
        private static IList<Decorator> decorators;
        /// <summary>
        /// Backing delegate for the static DecoratorsInitialized event; the custom add and remove
        /// accessors combine subscribers into it.
        /// </summary>
        private static EventHandler decoratorsInitialized;
        
        #endregion
        #region Static properties: ClassStyleSet, ShapeFields, Decorators
        
        /// <summary>
        /// Called when ActivityComShape gets initialized on a diagram
        /// </summary>
        protected override StyleSet ClassStyleSet
        {
            get
            {
                // Built once per type: CreateClassStyleSet runs InitializeResources below to apply
                // the outline pen and background brush, so later instances reuse that same style
                // set.
                if (ActivityComShapeBase.classStyleSet == null)
                {
                    ActivityComShapeBase.classStyleSet = CreateClassStyleSet();
                }
                return ActivityComShapeBase.classStyleSet;
            }
        }
        
        /// <summary>
        /// Called on inserting ActivityComShape to diagram, returning shape fields specific for ActivityComShape.
        /// </summary>
        public override IList<ShapeField> ShapeFields
        {
            get
            {
                if (ActivityComShapeBase.shapeFields == null)
                {
                    // CreateShapeFields fills the new list through InitializeShapeFields, which
                    // adds the Name text field and the Icon image field.
                    ActivityComShapeBase.shapeFields = CreateShapeFields();
                }
                return ActivityComShapeBase.shapeFields;
            }
        }
        /// <summary>
        /// Raised once, after the decorators shared by all ActivityComShape instances have been created.
        /// Note that this event is defined as static, i.e. not per instance.
        /// </summary>
        public static event EventHandler DecoratorsInitialized
        {
            add
            {
                ActivityComShapeBase.decoratorsInitialized += value;
            }
            remove
            {
                ActivityComShapeBase.decoratorsInitialized -= value;
            }
        }

        /// <summary>
        /// Called when ActivityComShape gets initialized on a diagram, returning decorators specific for ActivityComShape.
        /// </summary>
        public override IList<Decorator> Decorators
        {
            get
            {
                // Decorators are created only once, and the subscribers are called right after
                // that first creation, so a handler added later is never called.
                if (ActivityComShapeBase.decorators == null)
                {
                    ActivityComShapeBase.decorators = CreateDecorators();
                    if (ActivityComShapeBase.decoratorsInitialized != null)
                    {
                        // The sender is whichever instance happened to read Decorators first, not
                        // any particular shape.
                        ActivityComShapeBase.decoratorsInitialized(this, EventArgs.Empty);
                    }
                }
                return ActivityComShapeBase.decorators;
            }
        }

        /// <summary>
        /// Searches the decorators of this shape for a decorator with the specified name
        /// </summary>
        /// <param name="decoratorName">Name of the decorator to search for</param>
        /// <returns>Decorator instance matching the name that is being searched for.</returns>
        public static Decorator FindActivityComShapeDecorator(string decoratorName)
        {
            // This does not force creation: until some instance has read Decorators, the method
            // returns null even for a name that would exist.
            if (ActivityComShapeBase.decorators == null)
            {
                return null;
            }
            return ShapeElement.FindDecorator(ActivityComShapeBase.decorators, decoratorName);
        }

        #endregion
        #region Methods to create and initialize shapes
        
        /// <summary>
        /// ActivityComShape overrides this method to do additional initialization on creation of this shape.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Reading this.Decorators here also triggers the lazy creation if this is the first
            // shape of the type.
            foreach (Decorator decorator in this.Decorators)
            {
                // Only decorators that need a separate host shape have one configured and attached
                // to this shape.
                if (decorator.RequiresHost)
                {
                    decorator.ConfigureHostShape(this);
                }
            }
        }
        
        /// <summary>
        /// ActivityComShape overrides this property to change its default size.
        /// </summary>
        public override SizeD DefaultSize
        {
            get
            {
                // Width 1.22 and height 0.55; InputEntityShape places new ActivityComShapes with
                // these same numbers.
                return new SizeD(1.22, 0.55);
            }
        }
        /// <summary>
        /// ActivityComShape overrides this method to initialize the outline pen and background brush of this shape.
        /// </summary>
        protected override void InitializeResources(StyleSet classStyleSet)
        {
            base.InitializeResources(classStyleSet);
            PenSettings edgesPenSettings = new PenSettings();
            // A transparent outline gives no visible border by default; GetOutlineColorValue falls
            // back to the same transparent colour.
            edgesPenSettings.Color = Color.FromKnownColor(KnownColor.Transparent);
            edgesPenSettings.Width = 0.00125f;
            classStyleSet.OverridePen(DiagramPens.ShapeOutline, edgesPenSettings);
            BrushSettings backgroundBrushSettings = new BrushSettings();
            // Opaque light colour. GetFillColorValue returns this exact value when no per-instance
            // override exists, so the two literals must stay equal.
            backgroundBrushSettings.Color = Color.FromArgb(255, 240, 240, 232);
            classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, backgroundBrushSettings);
        }
        /// <summary>
        /// ActivityComShape overrides this property to draw its background without a gradient.
        /// </summary>
        public override bool HasBackgroundGradient
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ActivityComShape overrides this property to return a rounded rectangle geometry,
        /// which is also used for hit testing this shape.
        /// </summary>
        public override ShapeGeometry ShapeGeometry
        {
            get
            {
                return ShapeGeometries.RoundedRectangle;
            }
        }

        #endregion

        /// <summary>
        /// Reads the colour from this shape's own style set overrides. If no override sets the
        /// colour, it returns transparent, which matches the class default set in
        /// InitializeResources.
        /// </summary>
        private Color GetOutlineColorValue()
        {
            PenSettings ps = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
            if ((ps != null) && ps.IsOverridden(PenSettingsFlags.Color))
            {
                return ps.Color;
            }
            return Color.FromKnownColor(KnownColor.Transparent);
        }

        /// <summary>
        /// Reuses an existing per-instance pen override when there is one, so its other settings
        /// stay intact, and changes only the colour. Invalidate then repaints the shape.
        /// </summary>
        private void SetOutlineColorValue(Color newValue)
        {
            PenSettings ps = StyleSet.GetOverriddenPenSettings(DiagramPens.ShapeOutline);
            if (ps == null)
            {
                ps = new PenSettings();
            }
            ps.Color = newValue;
            StyleSet.OverridePen(DiagramPens.ShapeOutline, ps);
            Invalidate();
        }

        /// <summary>
        /// Same pattern as the outline getter, but for the background brush; the fallback equals
        /// the class fill colour from InitializeResources.
        /// </summary>
        private Color GetFillColorValue()
        {
            BrushSettings bs = StyleSet.GetOverriddenBrushSettings(DiagramBrushes.ShapeBackground);
            if ((bs != null) && bs.IsOverridden(BrushSettingsFlags.Color))
            {
                return bs.Color;
            }
            return Color.FromArgb(255, 240, 240, 232);
        }

        /// <summary>
        /// Reuses or creates the per-instance brush override, sets only its colour, stores it and
        /// repaints.
        /// </summary>
        private void SetFillColorValue(Color newValue)
        {
            BrushSettings bs = StyleSet.GetOverriddenBrushSettings(DiagramBrushes.ShapeBackground);
            if (bs == null)
            {
                bs = new BrushSettings();
            }
            bs.Color = newValue;
            StyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, bs);
            Invalidate();
        }

        
        
        #region CustomInitialize
        
        /// <summary>
        /// Called by ActivityComShape whenever a new shape is created
        /// </summary>
        protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
        {
            base.InitializeShapeFields(shapeFields);
            
            // The names Name and Icon are the keys that InitializeDecorators later looks up with
            // FindShapeField, so they must match exactly.
            TextField nameField = new TextField("Name");
            nameField.DefaultText = TeldeRaDomainModel.SingletonResourceManager.GetString("ActivityComShapeNameDefaultText");
            // Focusable and auto-sizing, with a minimum of one line by one character, so the text
            // area never collapses to nothing.
            nameField.DefaultFocusable = true;
            nameField.DefaultAutoSize = true;
            nameField.AnchoringBehavior.MinimumHeightInLines = 1;
            nameField.AnchoringBehavior.MinimumWidthInCharacters = 1;
            nameField.DefaultAccessibleState = System.Windows.Forms.AccessibleStates.Invisible;
            shapeFields.Add(nameField);
            
            ImageField iconField = new ImageField("Icon");
            // The image object comes from the domain model's resource manager and is converted by
            // ImageHelper.GetImage.
            iconField.DefaultImage = ImageHelper.GetImage(TeldeRaDomainModel.SingletonResourceManager.GetObject("ActivityComShapeIconDefaultImage"));
            shapeFields.Add(iconField);
        }

        /// <summary>
        /// Called by ActivityComShape whenever a new shape is created.
        /// </summary>
        protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
        {
            // Receives the list that InitializeShapeFields filled; the base decorators are added
            // first.
            base.InitializeDecorators(shapeFields, decorators);
            
            // Name sits in the centre with no offset; Icon goes to the inner top-right corner.
            ShapeField nameField = ShapeElement.FindShapeField(shapeFields, "Name");
            Decorator nameDecorator = new ShapeDecorator(
                nameField,
                ShapeDecoratorPosition.Center,
                PointD.Empty);
            decorators.Add(nameDecorator);
            
            ShapeField iconField = ShapeElement.FindShapeField(shapeFields, "Icon");
            Decorator iconDecorator = new ShapeDecorator(
                iconField,
                ShapeDecoratorPosition.InnerTopRight,
                PointD.Empty);
            decorators.Add(iconDecorator);
            
            // This image field is created here and never added to the shape field list, so it
            // exists only through its decorator, which sits outside the top-right corner.
            ImageField designIconField = new ImageField("IconDiseño");
            designIconField.DefaultImage = ImageHelper.GetImage(TeldeRaDomainModel.SingletonResourceManager.GetObject("ActivityComShapeIconDiseñoDefaultImage"));
            Decorator designIconDecorator = new ShapeDecorator(
                designIconField,
                ShapeDecoratorPosition.OuterTopRight,
                PointD.Empty);
            decorators.Add(designIconDecorator);
        }
        
        /// <summary>
        /// ActivityComShape overrides this method to fixup overall bounds,
        /// i.e. fixup the bounds of the decorator host shapes.
        /// </summary>
        public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
        {
            base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);

            // Host shapes are repositioned only on iteration 0, so later iterations of the same
            // fixup pass leave them where the first one put them.
            if (iteration == 0)
            {
                foreach (Decorator decorator in this.Decorators)
                {
                    if (decorator.RequiresHost)
                    {
                        decorator.RepositionHostShape(decorator.GetHostShape(this));
                    }
                }
            }
        }
        
        #endregion
        
        /// <summary>
        /// Custom storage: FillColor has no backing field. It is read and written through the
        /// handler below, which maps it to the ShapeBackground brush override in the instance style
        /// set.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivityComShape/FillColor.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivityComShape/FillColor.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("749aad73-1841-4751-b96b-76a532ecc8c6")]
        public System.Drawing.Color FillColor
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return FillColorPropertyHandler.Instance.GetValue(this);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                FillColorPropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// Must equal the DomainObjectIdAttribute value on FillColor; the handler reports it as its
        /// DomainPropertyId.
        /// </summary>
        public static readonly System.Guid FillColorDomainPropertyId = new System.Guid(0x749aad73, 0x1841, 0x4751, 0xb9, 0x6b, 0x76, 0xa5, 0x32, 0xec, 0xc8, 0xc6);
        internal sealed class FillColorPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivityComShapeBase, global::System.Drawing.Color>
        {
            
            /// <summary>
            /// The private constructor and the static Instance field make this handler one shared
            /// object used for all shapes.
            /// </summary>
            private FillColorPropertyHandler()
            {
            }
            
            public sealed override global::System.Guid DomainPropertyId
            {
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    return ActivityComShapeBase.FillColorDomainPropertyId;
                }
            }
            
            public sealed override global::System.Drawing.Color GetValue(ActivityComShapeBase element)
            {
                // A null element throws ArgumentNullException instead of reading a style set.
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.GetFillColorValue();
            }
            
            public sealed override void SetValue(ActivityComShapeBase element, global::System.Drawing.Color newValue)
            {
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }
                // Compares with the current effective colour, including the fallback default. For
                // example, with no brush override GetValue yields ARGB 255,240,240,232, so setting
                // FillColor to that value skips the block, raises no events and creates no
                // override.
                global::System.Drawing.Color oldValue = this.GetValue(element);
                if ((newValue != oldValue))
                {
                    // ValueChanging is raised before the style set is touched, and ValueChanged
                    // only after the write.
                    this.ValueChanging(element, oldValue, newValue);
                    element.SetFillColorValue(newValue);
                    // ValueChanged receives the value re-read after the write, which is what the
                    // style set now holds, not just the requested value.
                    this.ValueChanged(element, oldValue, this.GetValue(element));
                }
            }
            
            public static readonly FillColorPropertyHandler Instance = new FillColorPropertyHandler();
        }
        
        /// <summary>
        /// Same custom-storage pattern as FillColor, but mapped to the ShapeOutline pen override.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.ActivityComShape/OutlineColor.Description", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.ActivityComShape/OutlineColor.DisplayName", typeof(Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ec643b52-ff7b-4c69-90e8-628c13d493aa")]
        public System.Drawing.Color OutlineColor
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                return OutlineColorPropertyHandler.Instance.GetValue(this);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                OutlineColorPropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// Must equal the DomainObjectIdAttribute value on OutlineColor.
        /// </summary>
        public static readonly System.Guid OutlineColorDomainPropertyId = new System.Guid(0xec643b52, 0xff7b, 0x4c69, 0x90, 0xe8, 0x62, 0x8c, 0x13, 0xd4, 0x93, 0xaa);
        internal sealed class OutlineColorPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ActivityComShapeBase, global::System.Drawing.Color>
        {
            
            private OutlineColorPropertyHandler()
            {
            }
            
            public sealed override global::System.Guid DomainPropertyId
            {
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    return ActivityComShapeBase.OutlineColorDomainPropertyId;
                }
            }
            
            public sealed override global::System.Drawing.Color GetValue(ActivityComShapeBase element)
            {
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.GetOutlineColorValue();
            }
            
            public sealed override void SetValue(ActivityComShapeBase element, global::System.Drawing.Color newValue)
            {
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }
                // Same sequence as the fill handler: skip if the colour is unchanged, notify
                // changing, write the pen colour, then notify changed with the re-read value.
                global::System.Drawing.Color oldValue = this.GetValue(element);
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    element.SetOutlineColorValue(newValue);
                    this.ValueChanged(element, oldValue, this.GetValue(element));
                }
            }
            
            public static readonly OutlineColorPropertyHandler Instance = new OutlineColorPropertyHandler();
        }
    }
}
