#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Connector cnnActEventToActEvent.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnActEventToActEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("e4849311-cd6d-4dab-9b11-e0ba85bc915c")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnActEventToActEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public class cnnActEventToActEvent : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor, domain class Id, domain property Ids

		/// <summary>
		/// cnnActEventToActEvent domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xe4849311, 0xcd6d, 0x4dab, 0x9b, 0x11, 0xe0, 0xba, 0x85, 0xbc, 0x91, 0x5c);

		/// <summary>
		/// Color domain property Id.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0xddd08b91, 0x2089, 0x46ae, 0xac, 0xd3, 0x93, 0x83, 0xf1, 0x99, 0x0a, 0xe0);

		/// <summary>
		/// DashStyle domain property Id.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0xc790cc47, 0xd606, 0x461b, 0x92, 0x0a, 0x8b, 0x4f, 0x5a, 0x38, 0xdb, 0x77);

		/// <summary>
		/// Thickness domain property Id.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0xc65ffea2, 0x72e7, 0x418c, 0x98, 0x3f, 0x19, 0x05, 0xbe, 0x00, 0x1b, 0x5e);

		/// <summary>
		/// Initializes a new instance of the <see cref="cnnActEventToActEvent"/> class.
		/// </summary>
		/// <param name="store">Store in which element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at creation time.</param>
		public cnnActEventToActEvent(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartition : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="cnnActEventToActEvent"/> class.
		/// </summary>
		/// <param name="partition">Partition where element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at creation time.</param>
		public cnnActEventToActEvent(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Shape styling

		/// <summary>
		/// Gets the style set associated with this class.
		/// </summary>
		/// <value>The style set.</value>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The style set is static and built once for all connectors of this class;
				// instance changes go to base.StyleSet through OverridePen, not here. The null
				// check is not locked, so two threads could each build one.
				if ((classStyleSet == null))
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		/// <summary>
		/// Initializes the style set resources for this shape.
		/// </summary>
		/// <param name="classStyleSet">Style set to populate.</param>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSetting;
			penSetting = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			penSetting.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Silver);
			// The decorator pen is overridden before Width and DashStyle are assigned, so the
			// arrowhead gets only the silver colour while the line below gets colour, width and
			// dash. The same PenSettings object is passed to both overrides; the order of these
			// assignments is what keeps the arrow solid.
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, penSetting);
			// This width and the DashDotDot below must match the fallbacks in GetThicknessValue
			// and GetDashStyleValue, or the property grid would show a value different from what
			// is drawn.
			penSetting.Width = 0.00125F;
			penSetting.DashStyle = global::System.Drawing.Drawing2D.DashStyle.DashDotDot;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSetting);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings brushSetting;
			brushSetting = new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			brushSetting.Color = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Silver);
			classStyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator, brushSetting);
		}
		#endregion

		#region Shape instance members
		/// <summary>
		/// List of shape fields for this shape type.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if ((shapeFields == null))
				{
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// List of decorators for this shape type.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if ((decorators == null))
				{
					// The decorator list is shared by every instance and built on first access
					// from any instance. DecoratorsInitialized is raised only then, so handlers
					// attached after the first access never run.
					decorators = base.CreateDecorators();
					if ((dc != null))
					{
						dc(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Static event, so handlers stay attached for the life of the app domain. Add and remove
		/// are synchronized so concurrent subscriptions do not lose a handler.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				dc += value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				dc -= value;
			}
		}

		/// <summary>
		/// Returns null until some instance has read Decorators, since the shared list is built
		/// lazily.
		/// </summary>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnActEventToActEventDecorator(string decoratorName)
		{
			if ((decorators == null))
			{
				return null;
			}
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Called when this shape is initialized; configures host shapes for decorators that require them.
		/// </summary>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Reading Decorators here may build the shared list and raise DecoratorsInitialized
			// before any host shapes are configured.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// Initializes the shape field descriptors for this shape type.
		/// </summary>
		/// <param name="shapeFields">Field descriptors helps to add fields to the shape.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// Initializes the decorator descriptors for this shape type.
		/// </summary>
		/// <param name="shapeFields">Mapping to shape field descriptors for this shape.</param>
		/// <param name="decorators">Decorator descriptors helps add decorators to the shape.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator;
			global::Microsoft.VisualStudio.Modeling.Diagrams.TextField labelShapeField;
			// The field name is what FindcnnActEventToActEventDecorator and decorator maps look
			// up, so renaming it breaks those lookups. An empty default text keeps the label blank
			// until a value is mapped to it.
			labelShapeField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Description");
			labelShapeField.DefaultText = string.Empty;
			labelShapeField.DefaultFocusable = true;
			labelShapeField.DefaultAutoSize = true;
			// With autosize on, these minimums keep an empty label one line high and one character
			// wide, so it can still be clicked and edited.
			labelShapeField.AnchoringBehavior.MinimumHeightInLines = 1;
			labelShapeField.AnchoringBehavior.MinimumWidthInCharacters = 1;
			labelShapeField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
			// The label sits at the top of the target end of the line with no offset.
			decorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(labelShapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecoratorPosition.TargetTop, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(decorator);
		}
		#endregion

		#region Accessor definitions
		/// <summary>
		/// Gets or sets the value of the Color domain property.
		/// </summary>
		/// <value>No description available</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnActEventToActEvent/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnActEventToActEvent/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("ddd08b91-2089-46ae-acd3-9383f1990ae0")]
		public global::System.Drawing.Color Color
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Colour is stored in the pen overrides of the style set instead of a plain field, so the
		/// handler reads and writes through GetColorValue and SetColorValue. A single static
		/// Instance is used by the property; the constructor is private so no other is made.
		/// </summary>
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnActEventToActEvent, global::System.Drawing.Color>
		{
			private ColorPropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ColorDomainPropertyId; }
			}

			public sealed override global::System.Drawing.Color GetValue(cnnActEventToActEvent element)
			{
				// Null elements are rejected before any read from the style set.
				if (element == null)
					throw new global::System.ArgumentNullException("element");

				return element.GetColorValue();
			}

			public sealed override void SetValue(cnnActEventToActEvent element, global::System.Drawing.Color newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");

				global::System.Drawing.Color oldValue = this.GetValue(element);

				// Setting the same colour again is a no-op: no ValueChanging, no write to the
				// style set, no Invalidate.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);

					element.SetColorValue(newValue);

					// The new value is read back through GetValue rather than passing newValue, so
					// ValueChanged reports what the style set actually holds after the write.
					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}

			public readonly static ColorPropertyHandler Instance = new ColorPropertyHandler();
		}
		/// <summary>
		/// Gets or sets the value of the DashStyle domain property.
		/// </summary>
		/// <value>No description available</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnActEventToActEvent/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c790cc47-d606-461b-920a-8b4f5a38db77")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnActEventToActEvent/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		public global::System.Drawing.Drawing2D.DashStyle DashStyle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DashStylePropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}

		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnActEventToActEvent, global::System.Drawing.Drawing2D.DashStyle>
		{
			private DashStylePropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DashStyleDomainPropertyId; }
			}

			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(cnnActEventToActEvent element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");

				return element.GetDashStyleValue();
			}

			public sealed override void SetValue(cnnActEventToActEvent element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");

				// Enum values compare exactly, so only a real change raises ValueChanging and
				// ValueChanged.
				global::System.Drawing.Drawing2D.DashStyle oldValue = this.GetValue(element);

				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);

					element.SetDashStyleValue(newValue);

					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}

			public readonly static DashStylePropertyHandler Instance = new DashStylePropertyHandler();
		}
		/// <summary>
		/// Gets or sets the value of the Thickness domain property.
		/// </summary>
		/// <value>No description available</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c65ffea2-72e7-418c-983f-1905be001b5e")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnActEventToActEvent/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainPropertyAttribute(Kind=global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnActEventToActEvent/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public float Thickness
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return ThicknessPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}

		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnActEventToActEvent, float>
		{
			private ThicknessPropertyHandler()
			{
			}

			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ThicknessDomainPropertyId; }
			}

			public sealed override float GetValue(cnnActEventToActEvent element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");

				return element.GetThicknessValue();
			}

			public sealed override void SetValue(cnnActEventToActEvent element, float newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");

				float oldValue = this.GetValue(element);

				// A plain != on floats would treat rounding noise as a change and raise change
				// events for no visible difference; only a difference above 1e-7 counts. With the
				// default width 0.00125, setting 0.00125000001 does nothing.
				if (System.Math.Abs((double) (newValue - oldValue)) > 0.0000001)
				{
					this.ValueChanging(element, oldValue, newValue);

					element.SetThicknessValue(newValue);

					this.ValueChanged(element, oldValue, this.GetValue(element));
				}
			}

			public readonly static ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
		}
		#endregion
		/// <summary>
		/// Returns the dash style of the connection line, or the default when it is not overridden.
		/// </summary>
		/// <returns>The current dash style.</returns>
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overridenDashStyle = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// An instance may have a pen override that sets only some flags, for example just
			// Color after the Color property is set. The flag check keeps such a partial override
			// from returning an unset DashStyle.
			if (overridenDashStyle != null && overridenDashStyle.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.DashStyle))
			{
				return overridenDashStyle.DashStyle;
			}

			// Must stay equal to the dash style set on the class style set in InitializeResources;
			// this is what the DashStyle property reports until an instance override sets the
			// DashStyle flag.
			return global::System.Drawing.Drawing2D.DashStyle.DashDotDot;
		}
		/// <summary>
		/// Sets a new value for the "DashStyle" property.
		/// </summary>
		/// <param name="newValue">A new value for the property</param>
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overridenDashStyle = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// No instance override yet, so one is started from an empty PenSettings. Only the
			// DashStyle is assigned, so the colour and width still fall back to the class style
			// set.
			if (overridenDashStyle == null)
			{
				overridenDashStyle = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			overridenDashStyle.DashStyle = newValue;
			base.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, overridenDashStyle);
			// The style set change alone does not repaint the shape.
			this.Invalidate();
		}

		/// <summary>
		/// Returns the width of the connection line, or the default when it is not overridden.
		/// </summary>
		/// <returns>The current thickness.</returns>
		private float GetThicknessValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overridenWidth = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overridenWidth != null && overridenWidth.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Width))
			{
				return overridenWidth.Width;
			}

			// Must stay equal to the class-level width in InitializeResources, for the same reason
			// as the dash style fallback.
			return 0.00125F;
		}
		/// <summary>
		/// Sets a new value for the "Thickness" property.
		/// </summary>
		/// <param name="newValue">A new value for the property</param>
		private void SetThicknessValue(float newValue)
		{
			// Reusing the existing override keeps any colour or dash style already set on this
			// instance; replacing it would drop them.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overridenWidth = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overridenWidth == null)
			{
				overridenWidth = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			overridenWidth.Width = newValue;
			base.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, overridenWidth);
			this.Invalidate();
		}

		/// <summary>
		/// Returns the color of the connection line, or the default when it is not overridden.
		/// </summary>
		/// <returns>The current color.</returns>
		private global::System.Drawing.Color GetColorValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overridenColor = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overridenColor != null && overridenColor.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color))
			{
				return overridenColor.Color;
			}

			// Must stay equal to the class-level pen colour in InitializeResources.
			return global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Silver);
		}
		/// <summary>
		/// Sets a new value for the "Color" property.
		/// </summary>
		/// <param name="newValue">A new value for the property</param>
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings overridenStrokeColor = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (overridenStrokeColor == null)
			{
				overridenStrokeColor = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			overridenStrokeColor.Color = newValue;
			base.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, overridenStrokeColor);
			// The colour goes to two pens: the line and the arrowhead outline. Without this second
			// override the hollow arrow would stay silver while the line takes the new colour. The
			// decorator brush set in InitializeResources is not touched here, so its fill keeps
			// the class colour.
			overridenStrokeColor = base.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator);
			if (overridenStrokeColor == null)
			{
				overridenStrokeColor = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			overridenStrokeColor.Color = newValue;
			base.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, overridenStrokeColor);
			this.Invalidate();
		}
		#region Initialize instance resources
		/// <summary>
		/// Initializes the instance resources associated with this shape (e.g. decorators and brushes).
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// No decorator at the source end; a hollow arrow at the target end marks the
			// direction. The last argument is passed as false.
			base.SetDecorators(null, global::Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorHollowArrow, false);
		}
		#endregion
		#region Static vars
		/// <summary>
		/// Drawing surface style storage. This member is reserved for internal use and is not intended to be used directly from your code.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Drawing surface fields storage. This member is reserved for internal use and is not intended to be used directly from your code.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields = null;

		/// <summary>
		/// Drawing surface decorators storage. This member is reserved for internal use and is not intended to be used directly from your code.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		private static global::System.EventHandler dc;
		#endregion
	}
}

#pragma warning restore 1591
