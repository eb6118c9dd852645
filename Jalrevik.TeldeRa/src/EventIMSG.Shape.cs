namespace Jalrevik.TeldeRa
{
    /// <summary>
    /// Represents the DomainClass named EventInterMSG.
    /// </summary>
    [global::Microsoft.VisualStudio.Modeling.DomainObjectId("ca17db3d-7665-45aa-a034-93c9fc2b1375")]
    [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.EventInterMSG.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.EventInterMSG.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [global::System.CLSCompliant(true)]
    public abstract class EventInterMSGBase : ActivityEventComponente
    {
        #region Constructor, domain class Id

        /// <summary>
        /// EventInterMSG domain class Id.
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xca17db3d, 0x7665, 0x45aa, 0xa0, 0x34, 0x93, 0xc9, 0xfc, 0x2b, 0x13, 0x75);

        /// <summary>
        /// Initializes a new instance of <see cref="EventInterMSGBase"/>.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        protected EventInterMSGBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
        }

        #endregion

        #region Style set and domain properties
        /// <summary>
        /// Style set, shape fields and decorators are static, so they are built once and shared by
        /// every shape of this class rather than per instance.
        /// </summary>
        private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

        /// <summary>
        /// Gets the StyleSet associated with this ShapeElement subclass.
        /// </summary>
        protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
        {
            get
            {
                // The lazy creation is unsynchronized; it relies on being reached from the
                // designer's UI thread.
                if (classStyleSet == null)
                {
                    classStyleSet = this.CreateClassStyleSet();
                }
                return classStyleSet;
            }
        }

        private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

        /// <summary>
        /// Gets the shape fields associated with this shape element.
        /// </summary>
        public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
        {
            get
            {
                if (shapeFields == null)
                {
                    shapeFields = this.CreateShapeFields();
                }
                return shapeFields;
            }
        }
        /// <summary>
        /// Event raised when decorator initialization is complete. 
        /// </summary>
        public static event global::System.EventHandler DecoratorsInitialized;

        private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

        /// <summary>
        /// Gets the decorators associated with this shape element instance.
        /// </summary>
        public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
        {
            get
            {
                // DecoratorsInitialized is raised only on the first build of the shared list, once
                // for the whole class, not for each shape.
                if (decorators == null)
                {
                    decorators = this.CreateDecorators();
                    global::System.EventHandler handler = DecoratorsInitialized;
                    if (handler != null)
                    {
                        handler(this, global::System.EventArgs.Empty);
                    }
                }
                return decorators;
            }
        }

        /// <summary>
        /// Finds a decorator by name.
        /// </summary>
        /// <param name="decoratorName">The name of the decorator to find.</param>
        /// <returns>A reference to the decorator if found, else null.</returns>
        public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindEventInterMSGDecorator(string decoratorName)
        {
            // Before any shape has built its decorators there is nothing to search, so null is
            // returned rather than forcing the build.
            if (decorators == null)
            {
                return null;
            }
            return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
        }

        /// <summary>
        /// If overridden, caller must call the base implementation. 
        /// Configures the host shape of each decorator that requires one.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Reading Decorators here triggers their one-time creation if no shape has done so
            // yet.
            foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
            {
                if (decorator.RequiresHost)
                {
                    decorator.ConfigureHostShape(this);
                }
            }
        }
        #endregion

        #region DefaultSize

        /// <summary>
        /// Default size for a shape of this shape type.
        /// </summary>
        /// <value>A SizeD object representing the default width and height.</value>
        public override global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD DefaultSize
        {
            // 0.2 by 0.2 world units gives the event a small square bound, which the Circle
            // geometry below fills.
            get { return new global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD(0.2, 0.2); }
        }

        #endregion

        #region Resource initialization
        /// <summary>
        /// Initializes shapes and connectors defined for this domain class.
        /// Called once the first time a class derived from this class is loaded.
        /// Derived classes should call the base.
        /// </summary>
        /// <param name="classStyleSet">StyleSet to update</param>
        /// <remarks>If shapes are defined for this class, they may override
        /// the appearance established in this method.
        /// </remarks>
        protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
        {

            base.InitializeResources(classStyleSet);
            global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings1 = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
            // A transparent outline pen hides the circle's border, so the image decorator alone
            // draws the event.
            penSettings1.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Transparent);
            penSettings1.Width = 0.00125F;
            classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ShapeOutline, penSettings1);
        }
        #endregion

        #region Shape Geometry

        /// <summary>
        /// Returns the predefined ShapeGeometry associated with this shape.
        /// </summary>
        /// <value>An object of type ShapeGeometry.</value>
        public override global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometry ShapeGeometry
        {
            get { return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeGeometries.Circle; }
        }
        #endregion

        #region Declaration of display fields
        /// <summary>
        /// Defines <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField"/> instances for <see cref="EventInterMSG"/>.
        /// </summary>
        /// <param name="shapeFields">A list of <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField"/> being built. Add new shape fields to this list.</param>
        /// <remarks>If your diagram add shape fields, call the base class method to inherit the base diagram fields.</remarks>
        protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
        {
            base.InitializeShapeFields(shapeFields);
            global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField imageField1 = new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("Image");
            // The image comes from the domain model's resources under the key
            // "EventInterMSGImageDefaultImage"; a missing key leaves the field without an image.
            imageField1.DefaultImage = global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("EventInterMSGImageDefaultImage"));
            shapeFields.Add(imageField1);

        }
        #endregion

        #region Decorator initialization
        /// <summary>
        /// Initializes decorators for <see cref="EventInterMSGBase"/>. 
        /// Called once the first time a class derived from this class is loaded.
        /// </summary>
        /// <param name="shapeFields">Array of shape fields previously initialized by InitializeShapeFields.</param>
        /// <param name="decorators">List of decorators for this shape. Add decorators to this list.</param>
        /// <remarks> Derived classes should call the base method first.
        /// </remarks>
        protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
        {
            base.InitializeDecorators(shapeFields, decorators);
            // The name "Image" must match the field added in InitializeShapeFields, otherwise the
            // lookup fails and the decorator has no field to show.
            global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField shapeField1 = global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "Image");
            // The image is centered with no offset inside the circle.
            global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator shapeDecorator1 = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(shapeField1, global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecoratorPosition.Center, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
            decorators.Add(shapeDecorator1);
        }
        #endregion

        #region Bounds fixup
        /// <summary>
        /// Overrides <see cref="global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.OnBoundsFixup"/>.
        /// </summary>
        public override void OnBoundsFixup(global::Microsoft.VisualStudio.Modeling.Diagrams.BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
        {
            base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
            // Host shapes are repositioned only on the first fixup pass, so later passes do not
            // move them again.
            if (iteration == 0)
            {
                foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
                {
                    if (decorator.RequiresHost)
                    {
                        decorator.RepositionHostShape(decorator.GetHostShape(this));
                    }
                }
            }
        }
        #endregion
    }
}
