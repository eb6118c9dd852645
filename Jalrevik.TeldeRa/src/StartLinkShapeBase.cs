namespace Jalrevik.TeldeRa
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Resources;
  using System.Windows.Forms;
  using Microsoft.VisualStudio.Modeling;
  using Microsoft.VisualStudio.Modeling.Design;
  using Microsoft.VisualStudio.Modeling.Diagrams;
  
  /// <summary>
  /// Shape for 'StartLinkShape'.
  /// </summary>
  [DescriptionResource("Jalrevik.TeldeRa.StartLinkShape.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
  [DisplayNameResource("Jalrevik.TeldeRa.StartLinkShape.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
  [DomainObjectId("8a43ffb2-638f-4631-989d-0d4ba301197e")]
  [CLSCompliant(true)]
  public abstract class StartLinkShapeBase : ImageShape
  {
    #region Static fields

    /// <summary>
    /// Shared by every StartLinkShape instance and created on first access without locking.
    /// </summary>
    private static StyleSet classStyleSet;
    private static IList<ShapeField> shapeFields;
    private static IList<Decorator> decorators;

    #endregion

    #region Constructor, domain class Id

    /// <summary>
    /// StartLinkShape domain class Id.
    /// </summary>
    public static readonly System.Guid DomainClassId = new System.Guid(0x8a43ffb2, 0x638f, 0x4631, 0x98, 0x9d, 0x0d, 0x4b, 0xa3, 0x01, 0x19, 0x7e);

    /// <summary>
    /// Initializes a new instance of <see cref="StartLinkShapeBase"/>.
    /// </summary>
    /// <param name="partition">Partition where instance needs to be created.</param>
    /// <param name="propertyAssignments">New instance property assignments.</param>
    protected StartLinkShapeBase(Partition partition, PropertyAssignment[] propertyAssignments)
      : base(partition, propertyAssignments)
    {
    }

    #endregion
    #region Style set overrides

    /// <summary>
    /// Specifies the <see cref="StyleSet"/> for the <see cref="StartLinkShapeBase"/> class.
    /// <see cref="ClassStyleSetAttribute"/>
    /// </summary>
    protected override StyleSet ClassStyleSet
    {
      get
      {
        // Built once per process from CreateClassStyleSet and reused by every instance afterwards.
        if (classStyleSet == null)
        {
          // The first time initialzation gets called ClassStyleSet will
          // be null, so initialize it.
          classStyleSet = this.CreateClassStyleSet(); 
        }
        return classStyleSet;
      }
    }

    #endregion

    #region Shape field overrides

    /// <summary>
    /// Called to initialize the shape fields that are defined on the <see cref="StartLinkShapeBase"/> class.
    /// </summary>
    /// <param name="shapeFields">List of <see cref="ShapeField"/>s.</param>
    protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
    {
      base.InitializeShapeFields(shapeFields);
    }

    /// <summary>
    /// See <see cref="ShapeElement.ShapeFields"/>.
    /// </summary>
    /// <value>List of <see cref="ShapeField"/>s defined on the <see cref="StartLinkShapeBase"/> class.</value>
    public override IList<ShapeField> ShapeFields
    {
      get
      {
        if (shapeFields == null)
        {
          // The field list is built once and shared; later edits to InitializeShapeFields need a
          // new process.
          shapeFields = base.CreateShapeFields();
        }
        return shapeFields;
      }
    }

    #endregion

    #region Decorator overrides

    /// <summary>
    /// Raised after the decorators for the <see cref="ShapeElement"/> have been created and initialized.
    /// </summary>
    public static event EventHandler DecoratorsInitialized;

    /// <summary>
    /// Called to initialize the decorators that are defined on <see cref="StartLinkShapeBase"/> class.
    /// </summary>
    /// <param name="shapeFields">List of <see cref="ShapeField"/>s defined on <see cref="StartLinkShapeBase"/> class.</param>
    /// <param name="decorators">List of <see cref="Decorator"/> instances. New decorators should be added to this list.</param>
    protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
    {
      base.InitializeDecorators(shapeFields, decorators);
      // Add instances of decorators that are not defined in DSL designer explorer here.
        
      ImageField iconDiseñoImageField = new ImageField("IconDiseño");
      // The icon comes from the domain model's resources by name; renaming the resource without
      // updating this key changes what is shown.
      iconDiseñoImageField.DefaultImage = Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetObject("StartLinkShapeIconDiseñoDefaultImage"));
        // The icon sits outside the shape at its top right corner with no offset.
        ShapeDecorator iconDiseñoDecorator = new ShapeDecorator(iconDiseñoImageField, ShapeDecoratorPosition.OuterTopRight, PointD.Empty);
      decorators.Add(iconDiseñoDecorator);
      
      TextField nameTextField = new TextField("Name");
      // The caption's default text also comes from resources; the caption autosizes and keeps at
      // least one line and one character so it can be selected.
      nameTextField.DefaultText = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("StartLinkShapeNameDefaultText");nameTextField.DefaultFocusable = true; nameTextField.DefaultAutoSize = true; nameTextField.AnchoringBehavior.MinimumHeightInLines = 1;
      nameTextField.AnchoringBehavior.MinimumWidthInCharacters = 1; nameTextField.DefaultAccessibleState = AccessibleStates.Invisible;
      // The name caption is placed below the shape, centred, outside its bounds.
      ShapeDecorator nameDecorator = new ShapeDecorator(nameTextField, ShapeDecoratorPosition.OuterBottomCenter, PointD.Empty);
      decorators.Add(nameDecorator);
    }

    /// <summary>
    /// See <see cref="ShapeElement.Decorators"/>.
    /// </summary>
    /// <value>List of <see cref="Decorator"/>s defined on <see cref="StartLinkShapeBase"/> class.</value>
    public override IList<Decorator> Decorators
    {
      get
      {
        if (decorators == null)
        {
          decorators = base.CreateDecorators();
          
          // allow listeners to do additional configuration of Decorators
          if (DecoratorsInitialized != null)
          {
            // Listeners are raised only when the shared list is first built, so they must
            // subscribe before any StartLinkShape reads Decorators.
            DecoratorsInitialized(this, EventArgs.Empty);
          }
        }
        return decorators;
      }
    }

    /// <summary>
    /// Helper method to find a <see cref="Decorator"/> by name in the <see cref="Decorators"/> list.
    /// </summary>
    /// <param name="decoratorName">The name of the <see cref="Decorator"/> to find.</param>
    /// <returns>The <see cref="Decorator"/> or null if not found.</returns>
    public static Decorator FindStartLinkShapeDecorator(string decoratorName)
    {
      // Null is returned until some instance has created the shared decorator list.
      if(decorators != null) 
      {
        return ShapeElement.FindDecorator(decorators, decoratorName);
      }
      return null;
    } 
    #endregion

    #region Overrides

    /// <summary>
    /// Called when the <see cref="StartLinkShapeBase"/> is initialized, after any <see cref="DomainProperty"/> fixups have been performed.
    /// Override this method to perform additional initialization.
    /// </summary>
    public override void OnInitialize()
    {
      base.OnInitialize();
      // Get host field shapes referenced by shape decorators that share field (are on the same place).
      foreach (Decorator decorator in Decorators)
      {
        if (decorator.RequiresHost)
        {
          // Hooks each host-requiring decorator to this shape once the base initialization has
          // finished.
          decorator.ConfigureHostShape(this);
        }
      }
    }

    /// <summary>
    /// Invoked when diagram rule <see cref="AttachedFixupRules.OnChildBoundsChanging"/> and <see cref="AttachedFixupRules.OnParentBoundsChanging"/> 
    /// are being processed during the fix-up for the child <see cref="NodeShape"/>.
    /// <see cref="DiagramFixupConstants.SealRecompute"/>.
    /// </summary>
    public override void OnBoundsFixup(BoundsFixupState fixupState, int iteration, bool createdDuringViewFixup)
    {
      base.OnBoundsFixup(fixupState, iteration, createdDuringViewFixup);
      // Host shapes are repositioned only on the first fixup pass, so later passes do not move
      // them again.
      if(iteration == 0)
      {
        foreach(Decorator d in Decorators)
        {
          if(d.RequiresHost)
          {
            // Keeps outer decorators such as the icon and caption placed relative to this shape as
            // its bounds change.
            d.RepositionHostShape(d.GetHostShape(this));
          }
        }
      }
    }
    #endregion

    #region Image overrides

    /// <summary>
    /// Image of the shape.
    /// </summary>
    /// <value>An <see cref="System.Drawing.Image"/> instance for this shape.</value>
    /// <remarks>This is a value generated from the mappings in Image decorators.</remarks>
    protected override Image Image
    {
      get
      {
        // The image is loaded from resources on every read, not cached on the shape.
        ResourceManager resources = global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager; 
        return global::Microsoft.VisualStudio.Modeling.Diagrams.ImageHelper.GetImage(resources.GetObject("StartLinkShapeImage"));
      }
    }
    #endregion  
  }
}
