namespace Jalrevik.TeldeRa
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization.Formatters;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    
    [DisplayNameResourceAttribute("Jalrevik.TeldeRa.PoolSwin.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DescriptionResourceAttribute("Jalrevik.TeldeRa.PoolSwin.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [CLSCompliant(true)]
    [DomainObjectIdAttribute("b3db500d-292d-4b97-9c43-a64ae299df61")]
    public abstract class PoolSwinBase : global::Microsoft.VisualStudio.Modeling.Diagrams.SwimlaneShape
    {
        // Type reference for this DomainClass
        public static readonly Guid DomainClassId = new Guid(0xb3db500d, 0x292d, 0x4b97, 0x9c, 0x43, 0xa6, 0x4a, 0xe2, 0x99, 0xdf, 0x61);
        
        /// <summary>
        /// ClassStyleSet override.
        /// </summary>
        protected override StyleSet ClassStyleSet
        {
            get
            {
                // One StyleSet is cached in a static field and built from whichever instance reads
                // it first. Every PoolSwin shape then shares it, so its settings must not depend
                // on any one shape.
                if ((global::Jalrevik.TeldeRa.PoolSwinBase.classStyleSet == null))
                {
                    global::Jalrevik.TeldeRa.PoolSwinBase.classStyleSet = this.CreateClassStyleSet();
                }
                return global::Jalrevik.TeldeRa.PoolSwinBase.classStyleSet;
            }
        }
        
        private static StyleSet classStyleSet;
        
        /// <summary>
        /// Gets the list of ShapeField behaviors for this shape type.
        /// </summary>
        public override IList<ShapeField> ShapeFields
        {
            get
            {
                if ((global::Jalrevik.TeldeRa.PoolSwinBase.shapeFields == null))
                {
                    // Like the style set, the field list is built once and shared by all shapes of
                    // this type.
                    global::Jalrevik.TeldeRa.PoolSwinBase.shapeFields = base.CreateShapeFields();
                }
                return global::Jalrevik.TeldeRa.PoolSwinBase.shapeFields;
            }
        }
        
        private static IList<ShapeField> shapeFields;
        
        /// <summary>
        /// This event is raised the first time the Decorators collection
        /// is accessed. Subscribe to this event in the class constructor
        /// to automatically initialize decorator behavior properties.
        /// </summary>
        public static event EventHandler DecoratorsInitialized;
        
        /// <summary>
        /// Gets the list of Decorator behaviors for this shape type.
        /// </summary>
        public override IList<Decorator> Decorators
        {
            get
            {
                if ((global::Jalrevik.TeldeRa.PoolSwinBase.decorators == null))
                {
                    global::Jalrevik.TeldeRa.PoolSwinBase.decorators = base.CreateDecorators();
                    // The event is raised only once, right after the shared list is first built,
                    // with the first shape as sender. Handlers added after that point never run.
                    if ((global::Jalrevik.TeldeRa.PoolSwinBase.DecoratorsInitialized != null))
                    {
                        global::Jalrevik.TeldeRa.PoolSwinBase.DecoratorsInitialized(this, EventArgs.Empty);
                    }
                }
                return global::Jalrevik.TeldeRa.PoolSwinBase.decorators;
            }
        }
        
        private static IList<Decorator> decorators;
        
        /// <summary>
        /// Returns the Decorator identified by the specified name.
        /// </summary>
        public static Decorator FindPoolSwinDecorator(string decoratorName)
        {
            // Returns null until some shape has read Decorators, for example in OnInitialize.
            if ((decorators == null))
            {
                return null;
            }
            return ShapeElement.FindDecorator(global::Jalrevik.TeldeRa.PoolSwinBase.decorators, decoratorName);
        }
        
        /// <summary>
        /// Setup all decorators in this shape, and assign the DecoratorResourceIds.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Reading this.Decorators builds the shared list on first use, which also raises
            // DecoratorsInitialized.
            foreach (Decorator localDecorator in this.Decorators)
            {
                // Only decorators that need a host shape are bound to this instance.
                if (localDecorator.RequiresHost)
                {
                    localDecorator.ConfigureHostShape(this);
                }
            }
        }
        
        /// <summary>
        /// Default size for this shape.
        /// </summary>
        public override SizeD DefaultSize
        {
            get
            {
                // A zero default size leaves the pool with no built-in extent.
                return new SizeD(0, 0);
            }
        }
        
        /// <summary>
        /// Gets the SwimlaneAlignment for the Swimlane Shape.
        /// </summary>
        public override SwimlaneAlignment Alignment
        {
            get
            {
                // Lanes are stacked horizontally.
                return SwimlaneAlignment.Horizontal;
            }
        }
        
        /// <summary>
        /// Indicates that NodeShapes targeted at this container shape will be forwarded to the parent if they are dragged onto this shape.
        /// </summary>
        public override bool ForwardDragDropToParent
        {
            get
            {
                // Shapes dropped onto the pool stay in it instead of passing to the parent.
                return false;
            }
        }
        
        /// <summary>
        /// Initializes pen/brush resources specific to this ShapeElement type.
        /// </summary>
        protected override void InitializeResources(StyleSet classStyleSet)
        {
            // The base settings are applied first, so the overrides below replace them for this
            // class.
            base.InitializeResources(classStyleSet);
            // Specific changes to look and feel
            PenSettings defaultPenSettings = new PenSettings();
            defaultPenSettings.Width = 0.01325f;
            classStyleSet.OverridePen(DiagramPens.SwimlaneSeparator, defaultPenSettings);
            BrushSettings backgroundBrushSettings = new BrushSettings();
            // Opaque light grey header: alpha 255, with red, green and blue each 224.
            backgroundBrushSettings.Color = Color.FromArgb(((int)((byte)(255))), ((int)((byte)(224))), ((int)((byte)(224))), ((int)((byte)(224))));
            classStyleSet.OverrideBrush(DiagramBrushes.SwimlaneHeaderBackground, backgroundBrushSettings);
            BrushSettings shapeBrushSettings = new BrushSettings();
            // A transparent body lets the diagram behind show through the lanes.
            shapeBrushSettings.Color = Color.FromKnownColor(KnownColor.Transparent);
            classStyleSet.OverrideBrush(DiagramBrushes.ShapeBackground, shapeBrushSettings);
        }
        
        /// <summary>
        /// Creates ShapeField instances for this ShapeElement type.
        /// </summary>
        protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
        {
            base.InitializeShapeFields(shapeFields);
            // 'Name' field is an instance of global::Microsoft.VisualStudio.Modeling.Diagrams.TextField
            global::Microsoft.VisualStudio.Modeling.Diagrams.TextField nameShapeField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Name");
            // The text comes from the domain model resources. GetString returns null if the key is
            // absent.
            nameShapeField.DefaultText = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("PoolSwinNameDefaultText");
            nameShapeField.DefaultFocusable = true;
            nameShapeField.DefaultAutoSize = true;
            // A minimum of one line by one character keeps the label from collapsing when it
            // auto-sizes.
            nameShapeField.AnchoringBehavior.MinimumHeightInLines = ((double)(1F));
            nameShapeField.AnchoringBehavior.MinimumWidthInCharacters = ((double)(1F));
            nameShapeField.DefaultAccessibleState = AccessibleStates.Invisible;
            shapeFields.Add(nameShapeField);
        }
        
        /// <summary>
        /// Called by InitializeDecorators to initialize the Decorators collection.
        /// Add predefined Decorators to this method.
        /// </summary>
        protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
        {
            base.InitializeDecorators(shapeFields, decorators);
            // This lookup depends on the field name "Name" used in InitializeShapeFields. Renaming
            // one without the other leaves this null.
            global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField nameShapeField = ShapeElement.FindShapeField(shapeFields, "Name");
            // The label is centred with no offset.
            global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator nameShapeFieldShapeField = new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(nameShapeField, ShapeDecoratorPosition.Center, PointD.Empty);
            decorators.Add(nameShapeFieldShapeField);
        }
        
        /// <summary>
        /// Automatically place child shapes if they do not have page coordinate information.
        /// </summary>
        public override bool ShouldAutoPlaceChildShapes
        {
            get
            {
                // Children that arrive without page coordinates are placed automatically.
                return true;
            }
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        protected PoolSwinBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
        
            base(partition, propertyAssignments)
        {
        }
    }
}
