namespace Jalrevik.TeldeRa
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Resources;
  using System.Windows.Forms;
  using Microsoft.VisualStudio.Modeling;
  using Microsoft.VisualStudio.Modeling.Design;
  using Microsoft.VisualStudio.Modeling.Diagrams;
  using DslModeling = global::Microsoft.VisualStudio.Modeling;
  using DslDiagrams = global::Microsoft.VisualStudio.Modeling.Diagrams;
  /// <summary>
  /// Link shape for 'cnnConditionToOutputEntity'.
  /// </summary>
  [DescriptionResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
  [DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
  [DomainObjectId("0b85432e-e50a-4607-9647-fe06c38eb0e5")]
  [CLSCompliant(true)]
  public partial class cnnConditionToOutputEntity : BinaryLinkShape
  {
    #region Static fields

    /// <summary>
    /// The style set, shape fields and decorators are static, so every connector of this class
    /// shares one instance of each, built on first use.
    /// </summary>
    private static DslDiagrams::StyleSet classStyleSet;
    private static IList<ShapeField> shapeFields;
    private static IList<Decorator> decorators;

    #endregion

    #region Constructor, domain class Id

    /// <summary>
    /// cnnConditionToOutputEntity domain class Id.
    /// </summary>
    public static readonly System.Guid DomainClassId = new System.Guid(0x0b85432e, 0xe50a, 0x4607, 0x96, 0x47, 0xfe, 0x06, 0xc3, 0x8e, 0xb0, 0xe5);

    /// <summary>
    /// Initializes a new instance of <see cref="cnnConditionToOutputEntity"/>.
    /// </summary>
    public cnnConditionToOutputEntity(Store store, params PropertyAssignment[] propertyAssignments)
      : this(store != null ? store.DefaultPartition : null, propertyAssignments)
    {
    }

    /// <summary>
    /// Initializes a new instance of <see cref="cnnConditionToOutputEntity"/>.
    /// </summary>
    public cnnConditionToOutputEntity(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
      : base(partition, propertyAssignments)
    {
    }

    #endregion
    #region Style set overrides



    /// <summary>
    /// Specifies the <see cref="StyleSet"/> for the <see cref="cnnConditionToOutputEntity"/> class.
    /// <see cref="ClassStyleSetAttribute"/>
    /// </summary>
    protected override DslDiagrams::StyleSet ClassStyleSet
    {
      get
      {
        // Lazy creation is not locked; two threads reaching this at once could each build a style
        // set, and the last one stored wins.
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
    /// Called to initialize the shape fields that are defined on the <see cref="cnnConditionToOutputEntity"/> class.
    /// </summary>
    /// <param name="shapeFields">List of <see cref="ShapeField"/>s.</param>
    protected override void InitializeShapeFields(IList<ShapeField> shapeFields) {
      base.InitializeShapeFields(shapeFields);
    }

    /// <summary>
    /// See <see cref="ShapeElement.ShapeFields"/>.
    /// </summary>
    /// <value>List of <see cref="ShapeField"/>s defined on the <see cref="cnnConditionToOutputEntity"/> class.</value>
    public override IList<ShapeField> ShapeFields
    {
      get
      {
        // Built once for the whole class; later changes to InitializeShapeFields only take effect
        // in a new process.
        if (shapeFields == null)
        {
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
    /// Called to initialize the decorators that are defined on <see cref="cnnConditionToOutputEntity"/> class.
    /// </summary>
    /// <param name="shapeFields">List of <see cref="ShapeField"/>s defined on <see cref="cnnConditionToOutputEntity"/> class.</param>
    /// <param name="decorators">List of <see cref="Decorator"/> instances. New decorators should be added to this list.</param>
    protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
    {
      base.InitializeDecorators(shapeFields, decorators);
      // Add instances of decorators that are not defined in DSL designer explorer here.

      TextField textField = new TextField("Description");
      // The label starts empty and sizes itself to its text, with room kept for at least one line
      // and one character so it stays clickable when blank.
      textField.DefaultText = String.Empty; textField.DefaultFocusable = true; textField.DefaultAutoSize = true; textField.AnchoringBehavior.MinimumHeightInLines = 1;
      textField.AnchoringBehavior.MinimumWidthInCharacters = 1; textField.DefaultAccessibleState = AccessibleStates.Invisible;
      // The label sits at the middle of the connector with no offset.
      ConnectorDecorator connectorDecorator = new ConnectorDecorator(textField, ConnectorDecoratorPosition.Center, PointD.Empty);
      // This decorator is added after the base ones, so it follows any decorators the base class
      // supplies in the list.
      decorators.Add(connectorDecorator);
    }

    /// <summary>
    /// See <see cref="ShapeElement.Decorators"/>.
    /// </summary>
    /// <value>List of <see cref="Decorator"/>s defined on <see cref="cnnConditionToOutputEntity"/> class.</value>
    public override IList<Decorator> Decorators
    {
      get
      {
        if (decorators == null)
        {
          // CreateDecorators calls InitializeDecorators, so the Description label is in the list
          // before listeners run.
          decorators = base.CreateDecorators();
          
          // allow listeners to do additional configuration of Decorators
          if (DecoratorsInitialized != null)
          {
            // Listeners run only on the first access in the process; a handler attached after the
            // list exists is never called.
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
    public static Decorator FindcnnConditionToOutputEntityDecorator(string decoratorName)
    {
      // Returns null until some connector has read Decorators, since the shared list is created
      // lazily there.
      if(decorators != null) 
      {
        return ShapeElement.FindDecorator(decorators, decoratorName);
      }
      return null;
    } 
    #endregion

    #region Overrides



    /// <summary>
    /// Called when the <see cref="cnnConditionToOutputEntity"/> is initialized, after any <see cref="DomainProperty"/> fixups have been performed.
    /// Override this method to perform additional initialization.
    /// </summary>
    public override void OnInitialize()
    {
      base.OnInitialize();
      // Get host field shapes referenced by shape decorators that share field (are on the same place).
      foreach (Decorator decorator in Decorators)
      {
        // Only decorators that need a host shape get one, and this must run after
        // base.OnInitialize so the shape is fully set up.
        if (decorator.RequiresHost)
        {
          decorator.ConfigureHostShape(this);
        }
      }
    }

    /// <summary>
    /// Customizes setting up resources for the <see cref="cnnConditionToOutputEntity"/> class.
    /// </summary>
    protected override void InitializeResources(StyleSet classStyleSet)
    {
      base.InitializeResources(classStyleSet);
      PenSettings linePen = new PenSettings();
      // Class-wide default width for the connection line; GetThicknessValue reports the same
      // 0.00125 when no width is overridden, so the two must change together.
      linePen.Width = 0.00125f;
      classStyleSet.OverridePen(DiagramPens.ConnectionLine, linePen);
    }

    /// <summary>
    /// Customizes instance for the <see cref="cnnConditionToOutputEntity"/> class.
    /// </summary>
    protected override void InitializeInstanceResources()
    {
      base.InitializeInstanceResources();
      // No decorator at the source end and a filled arrow at the target end, so the arrow points
      // at the output entity.
      SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
    }
    #endregion

    #region Custom property accessors

    private System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
    {
      // Reads only the overridden pen settings; when DashStyle is not overridden, Solid is
      // reported even if the class pen says otherwise.
      PenSettings settings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
      if (settings != null && settings.IsOverridden(PenSettingsFlags.DashStyle))
      {
        return settings.DashStyle;
      }
      return System.Drawing.Drawing2D.DashStyle.Solid;
    }

    private void SetDashStyleValue(System.Drawing.Drawing2D.DashStyle newValue)
    {
      // Reuses the existing override when there is one, so color and width already set on the same
      // pen are kept.
      PenSettings settings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
      if (settings == null)
      {
        settings = new PenSettings();
      }
      settings.DashStyle = newValue;
      this.StyleSet.OverridePen(DiagramPens.ConnectionLine, settings);
      // Redraws the connector so the new pen shows at once.
      this.Invalidate();
    }

    private float GetThicknessValue()
    {
      PenSettings settings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
      if (settings != null && settings.IsOverridden(PenSettingsFlags.Width))
      {
        return settings.Width;
      }
      // Matches the width set in InitializeResources, e.g. a connector whose width was never
      // overridden reports 0.00125.
      return 0.00125f;
    }

    private void SetThicknessValue(float newValue)
    {
      PenSettings settings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
      if (settings == null)
      {
        settings = new PenSettings();
      }
      settings.Width = newValue;
      this.StyleSet.OverridePen(DiagramPens.ConnectionLine, settings);
      this.Invalidate();
    }

    private System.Drawing.Color GetColorValue()
    {
      PenSettings settings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
      if (settings != null && settings.IsOverridden(PenSettingsFlags.Color))
      {
        return settings.Color;
      }
      return System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Black);
    }

    private void SetColorValue(System.Drawing.Color newValue)
    {
      PenSettings settings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
      if (settings == null)
      {
        settings = new PenSettings();
      }
      settings.Color = newValue;
      this.StyleSet.OverridePen(DiagramPens.ConnectionLine, settings);

      // The arrowhead uses its own pen, so the color is copied to it as well to keep line and
      // arrow the same color; dash style and width are not copied.
      settings = this.StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLineDecorator);
      if (settings == null)
      {
        settings = new PenSettings();
      }
      settings.Color = newValue;
      this.StyleSet.OverridePen(DiagramPens.ConnectionLineDecorator, settings);
      BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(DiagramBrushes.ConnectionLineDecorator) ?? new BrushSettings();
      decoratorBrushSettings.Color = settings.Color;
      this.StyleSet.OverrideBrush(DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
      this.Invalidate();
    }
    #endregion
  }
}
