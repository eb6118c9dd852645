namespace Jalrevik.TeldeRa
{
  using System;
  using System.Windows.Forms;
  using Microsoft.VisualStudio.Modeling;
  using Microsoft.VisualStudio.Modeling.Design;
  using Microsoft.VisualStudio.Modeling.Diagrams;
  /// <summary>
  /// Domain properties of 'cnnConditionToOutputEntity'.
  /// </summary>
  public partial class cnnConditionToOutputEntity
  {
    #region Domain properties

    /// <summary>
    /// Color domain property Id.
    /// </summary>
    public static readonly System.Guid ColorDomainPropertyId = new System.Guid(0x56759241, 0x62ae, 0x476e, 0x9a, 0x07, 0xda, 0xb9, 0xbd, 0x19, 0xb5, 0xa9);

    /// <summary>
    /// Gets or sets the value of Color domain property.
    /// </summary>
    [DescriptionResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DomainProperty(Kind = DomainPropertyKind.CustomStorage)]
    [DomainObjectId("56759241-62ae-476e-9a07-dab9bd19b5a9")]
    public System.Drawing.Color Color
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        // Color has custom storage: it lives in the connector's pen override, not in a stored
        // field.
        return ColorPropertyHandler.Instance.GetValue(this);
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        ColorPropertyHandler.Instance.SetValue(this, value);
      }
    }

    /// <summary>
    /// Property handler for 'Color' domain property.
    /// </summary>
    internal sealed class ColorPropertyHandler : DomainPropertyValueHandler<cnnConditionToOutputEntity, System.Drawing.Color>
    {
      private ColorPropertyHandler()
        : base()
      {
      }

      /// <summary>
      /// DomainProperty Id for this property handler.
      /// </summary>
      public sealed override System.Guid DomainPropertyId
      {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
          return ColorDomainPropertyId;
        }
      }


      /// <summary>
      /// Gets the value for the Color domain property.
      /// </summary>
      /// <param name="element">Element on which to get the property.</param>
      /// <returns>Property value.</returns>
      public sealed override System.Drawing.Color GetValue(cnnConditionToOutputEntity element)
      {
        if (element == null)
        {
          throw new ArgumentNullException("element");
        }

        return element.GetColorValue();
      }

      /// <summary>
      /// Sets the value for the Color domain property.
      /// </summary>
      /// <param name="element">Element on which to set the property.</param>
      /// <param name="newValue">New property value.</param>
      public sealed override void SetValue(cnnConditionToOutputEntity element, System.Drawing.Color newValue)
      {
        if (element == null)
        {
          throw new ArgumentNullException("element");
        }

        // The old value is read back from the pen so an unchanged color raises no change
        // notifications.
        System.Drawing.Color oldValue = GetValue(element);
        if (newValue != oldValue)
        {
          // ValueChanging fires before the pen changes and ValueChanged after it, reporting the
          // value read back from the pen.
          this.ValueChanging(element, oldValue, newValue);
          element.SetColorValue(newValue);
          // The value read back is reported rather than newValue, so listeners see what the pen
          // actually holds.
          this.ValueChanged(element, oldValue, GetValue(element));
        }
      }

      /// <summary>
      /// Singleton property handler for 'Color' domain property.
      /// </summary>
      public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
    }
    /// <summary>
    /// DashStyle domain property Id.
    /// </summary>
    public static readonly System.Guid DashStyleDomainPropertyId = new System.Guid(0xf83b3694, 0x479d, 0x4a29, 0xbf, 0xf6, 0x7a, 0x02, 0xb8, 0x78, 0x24, 0xbe);

    /// <summary>
    /// Gets or sets the value of DashStyle domain property.
    /// </summary>
    [DescriptionResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DomainProperty(Kind = DomainPropertyKind.CustomStorage)]
    [DomainObjectId("f83b3694-479d-4a29-bff6-7a02b87824be")]
    public System.Drawing.Drawing2D.DashStyle DashStyle
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        // DashStyle is read from the connector's pen override and is Solid when none is set.
        return DashStylePropertyHandler.Instance.GetValue(this);
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        DashStylePropertyHandler.Instance.SetValue(this, value);
      }
    }

    /// <summary>
    /// Property handler for 'DashStyle' domain property.
    /// </summary>
    internal sealed class DashStylePropertyHandler : DomainPropertyValueHandler<cnnConditionToOutputEntity, System.Drawing.Drawing2D.DashStyle>
    {
      private DashStylePropertyHandler()
        : base()
      {
      }

      /// <summary>
      /// DomainProperty Id for this property handler.
      /// </summary>
      public sealed override System.Guid DomainPropertyId
      {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
          return DashStyleDomainPropertyId;
        }
      }


      /// <summary>
      /// Gets the value for the DashStyle domain property.
      /// </summary>
      /// <param name="element">Element on which to get the property.</param>
      /// <returns>Property value.</returns>
      public sealed override System.Drawing.Drawing2D.DashStyle GetValue(cnnConditionToOutputEntity element)
      {
        if (element == null)
        {
          throw new ArgumentNullException("element");
        }

        return element.GetDashStyleValue();
      }

      /// <summary>
      /// Sets the value for the DashStyle domain property.
      /// </summary>
      /// <param name="element">Element on which to set the property.</param>
      /// <param name="newValue">New property value.</param>
      public sealed override void SetValue(cnnConditionToOutputEntity element, System.Drawing.Drawing2D.DashStyle newValue)
      {
        if (element == null)
        {
          throw new ArgumentNullException("element");
        }

        System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
        // Enum values are compared exactly; setting the current style does nothing.
        if (newValue != oldValue)
        {
          this.ValueChanging(element, oldValue, newValue);
          element.SetDashStyleValue(newValue);
          this.ValueChanged(element, oldValue, GetValue(element));
        }
      }

      /// <summary>
      /// Singleton property handler for 'DashStyle' domain property.
      /// </summary>
      public static readonly DashStylePropertyHandler Instance = new DashStylePropertyHandler();
    }
    /// <summary>
    /// Thickness domain property Id.
    /// </summary>
    public static readonly System.Guid ThicknessDomainPropertyId = new System.Guid(0x079675ad, 0xb7bd, 0x4867, 0x88, 0x90, 0xf2, 0x13, 0x30, 0x84, 0x22, 0x69);

    /// <summary>
    /// Gets or sets the value of Thickness domain property.
    /// </summary>
    [DescriptionResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DisplayNameResource("Jalrevik.TeldeRa.cnnConditionToOutputEntity/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DomainObjectId("079675ad-b7bd-4867-8890-f21330842269")]
    [DomainProperty(Kind = DomainPropertyKind.CustomStorage)]
    public float Thickness
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        // Thickness is read from the pen width override, defaulting to 0.00125.
        return ThicknessPropertyHandler.Instance.GetValue(this);
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        ThicknessPropertyHandler.Instance.SetValue(this, value);
      }
    }

    /// <summary>
    /// Property handler for 'Thickness' domain property.
    /// </summary>
    internal sealed class ThicknessPropertyHandler : DomainPropertyValueHandler<cnnConditionToOutputEntity, float>
    {
      private ThicknessPropertyHandler()
        : base()
      {
      }

      /// <summary>
      /// DomainProperty Id for this property handler.
      /// </summary>
      public sealed override System.Guid DomainPropertyId
      {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
          return ThicknessDomainPropertyId;
        }
      }


      /// <summary>
      /// Gets the value for the Thickness domain property.
      /// </summary>
      /// <param name="element">Element on which to get the property.</param>
      /// <returns>Property value.</returns>
      public sealed override float GetValue(cnnConditionToOutputEntity element)
      {
        if (element == null)
        {
          throw new ArgumentNullException("element");
        }

        return element.GetThicknessValue();
      }

      /// <summary>
      /// Sets the value for the Thickness domain property.
      /// </summary>
      /// <param name="element">Element on which to set the property.</param>
      /// <param name="newValue">New property value.</param>
      public sealed override void SetValue(cnnConditionToOutputEntity element, float newValue)
      {
        if (element == null)
        {
          throw new ArgumentNullException("element");
        }

        float oldValue = GetValue(element);
        // Floats are compared with a tolerance of 1e-07, so a change smaller than that, e.g. from
        // 0.00125 to 0.00125005, is dropped and the width stays.
        if (Math.Abs(newValue - oldValue) > 1e-07)
        {
          this.ValueChanging(element, oldValue, newValue);
          // A zero or negative width is passed to the pen unchecked.
          element.SetThicknessValue(newValue);
          this.ValueChanged(element, oldValue, GetValue(element));
        }
      }

      /// <summary>
      /// Singleton property handler for 'Thickness' domain property.
      /// </summary>
      public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
    }
    #endregion
  }
}
