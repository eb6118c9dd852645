namespace Jalrevik.TeldeRa
{
	#region cnnStartToEnd domain class

	/// <summary>
	/// This Guid must match DomainClassId below, because the store identifies the class by either
	/// one.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("35bbeaaa-ce12-4a4f-bbcf-4e2c21d04f6a")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnStartToEnd.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnStartToEnd.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class cnnStartToEnd : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainClass cnnStartToEnd was defined on DomainModel TeldeRaDomainModel.
		/// This domain class Id must be equal to the one defined in the dsl file.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x35bbeaaa, unchecked((short)0xce12), unchecked((short)0x4a4f), 0xbb, 0xcf, 0x4e, 0x2c, 0x21, 0xd0, 0x4f, 0x6a);

		#region Domain relationships

		#endregion
		#region Domain Properties

		/// <summary>
		/// Constructor for cnnStartToEnd.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and their corresponding values.</param>
		public cnnStartToEnd(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartition), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor for cnnStartToEnd.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and their corresponding values.</param>
		public cnnStartToEnd(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : base(partition, propertyAssignments)
		{
		}
		#endregion

		#region cnnStartToEnd domain properties

		#endregion
		#endregion

		#region Color domain property code
		/// <summary>
		/// Color domain property's Id. This domain property belongs to the cnnStartToEnd domain class.
		/// This property id must be equal to the one defined in the dsl file.
		/// </summary>
		public static readonly global::System.Guid ColorDomainPropertyId = new global::System.Guid(0xe3d4fb11, 0xc1f1, 0x4c64, 0x8d, 0x1a, 0x85, 0xdc, 0x54, 0x73, 0x3d, 0x84);

		/// <summary>
		/// Gets or sets the value of Color domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnStartToEnd/Color.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnStartToEnd/Color.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainProperty(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e3d4fb11-c1f1-4c64-8d1a-85dc54733d84")]
		public global::System.Drawing.Color Color
		{
			// DebuggerStepThrough lets the debugger skip these accessors and go straight into the
			// handler logic.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// All reads go through the singleton handler, which rejects null and then reads
				// the value from the style set.
				return ColorPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// All writes go through the handler, so change events are raised only when the
				// value actually differs.
				ColorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Property helper class for cnnStartToEnd.Color domain property. Implements a strongly-typed
		/// <see cref="Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler{TDomainElement, TValueType}"/>.
		/// </summary>
		internal sealed class ColorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnStartToEnd, global::System.Drawing.Color>
		{
			#region Constructor, domain property Id

			/// <summary>
			/// The constructor is private so that Instance is the only handler. The property
			/// accessors always route through it.
			/// </summary>
			private ColorPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// ColorDomainPropertyId: ({E3D4FB11-C1F1-4C64-8D1A-85DC54733D84})
			/// This property id must be equal to the one defined in the dsl file.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ColorDomainPropertyId;
				}
			}
			#endregion

			#region PropertyHandlerBase overrides
			/// <summary>
			/// This method is called every time Color property is accessed.
			/// </summary>
			/// <param name="element">cnnStartToEnd instance whose Color property is being accessed.</param>
			/// <returns>The value of Color property for element</returns>
			public sealed override global::System.Drawing.Color GetValue(cnnStartToEnd element)
			{
				// A null element is rejected before any style set is read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetColorValue();
			}

			/// <summary>
			/// This method is called every time Color property is modified.
			/// </summary>
			/// <param name="element">cnnStartToEnd instance whose Color property is being modified.</param>
			/// <param name="newValue">New value to be set.</param>
			public sealed override void SetValue(cnnStartToEnd element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.Drawing.Color oldValue = GetValue(element);
				// When the value is equal, nothing is raised and the style set is not touched, so
				// setting the same color again causes no store change.
				if (newValue != oldValue)
				{
					// ValueChanging must come before the pen is written, and ValueChanged after
					// it, so that listeners see the old and new states in that order.
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					// The new value is read back from the pen rather than passing newValue, so
					// listeners receive what the style set actually holds.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
		} // End of cnnStartToEndColorPropertyHandler
		/// <summary>
		/// Called by Color to get the current value of the property.
		/// </summary>
		private global::System.Drawing.Color GetColorValue()
		{
			// A null result means this instance has no override for the connection line pen.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// A non-null override does not mean the color is overridden. The Color flag must be
			// checked, because the override may hold only the width or the dash style.
			if (penSettings != null && penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Color))
			{
				return penSettings.Color;
			}
			// Black is reported whenever this instance has no color override of its own.
			return global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Black);
		}

		/// <summary>
		/// Called by Color to set the value of the property.
		/// </summary>
		/// <param name="newValue">The value to be set.</param>
		/// <remarks>
		/// The value parameter will be of the type of the property descriptor or the domain property.
		/// For example, for a property descriptor, because the Type field is set to a valid enum name such as "Int",
		/// CLR type of value will be int. For a domain property, if the type is of an enumeration, the CLR type of value
		/// will be the generated enum corresponding to that domain enumeration; otherwise see the table here
		/// http://msdn.microsoft.com/en-us/library/cc138542.aspx to know which CLR type the value will have
		/// for a given DomainDataType.
		/// </remarks>
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// With no instance override yet, a fresh PenSettings is created. Only the field
			// assigned below is marked as overridden, so the other pen settings keep coming from
			// the style set.
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			// The same color goes to both the connection line pen and the decorator pen so the
			// arrowhead matches the line. GetColorValue reads only the line pen, so an arrowhead
			// color set elsewhere is not reported back.
			penSettings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			// Each pen gets its own lookup, because the decorator pen may have no override even
			// when the line pen already has one.
			penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator);
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.Color = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLineDecorator, penSettings);
			global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings decoratorBrushSettings = this.StyleSet.GetOverriddenBrushSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator) ?? new global::Microsoft.VisualStudio.Modeling.Diagrams.BrushSettings();
			decoratorBrushSettings.Color = penSettings.Color;
			this.StyleSet.OverrideBrush(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			// Invalidate forces a repaint so the new color shows at once.
			this.Invalidate();
		}


		#endregion

		#region DashStyle domain property code

		/// <summary>
		/// DashStyle domain property's Id. This domain property belongs to the cnnStartToEnd domain class.
		/// This property id must be equal to the one defined in the dsl file.
		/// </summary>
		public static readonly global::System.Guid DashStyleDomainPropertyId = new global::System.Guid(0xe63ffba2, 0x8d23, 0x44e7, 0xa0, 0xb1, 0x2b, 0x72, 0x5c, 0xfd, 0x24, 0x14);

		/// <summary>
		/// Gets or sets the value of DashStyle domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnStartToEnd/DashStyle.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnStartToEnd/DashStyle.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainProperty(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e63ffba2-8d23-44e7-a0b1-2b725cfd2414")]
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

		/// <summary>
		/// Property helper class for cnnStartToEnd.DashStyle domain property. Implements a strongly-typed
		/// <see cref="Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler{TDomainElement, TValueType}"/>.
		/// </summary>
		internal sealed class DashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnStartToEnd, global::System.Drawing.Drawing2D.DashStyle>
		{
			#region Constructor, domain property Id

			private DashStylePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DashStyleDomainPropertyId: ({E63FFBA2-8D23-44E7-A0B1-2B725CFD2414})
			/// This property id must be equal to the one defined in the dsl file.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DashStyleDomainPropertyId;
				}
			}
			#endregion

			#region PropertyHandlerBase overrides
			/// <summary>
			/// This method is called every time DashStyle property is accessed.
			/// </summary>
			/// <param name="element">cnnStartToEnd instance whose DashStyle property is being accessed.</param>
			/// <returns>The value of DashStyle property for element</returns>
			public sealed override global::System.Drawing.Drawing2D.DashStyle GetValue(cnnStartToEnd element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetDashStyleValue();
			}

			/// <summary>
			/// This method is called every time DashStyle property is modified.
			/// </summary>
			/// <param name="element">cnnStartToEnd instance whose DashStyle property is being modified.</param>
			/// <param name="newValue">New value to be set.</param>
			public sealed override void SetValue(cnnStartToEnd element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly DashStylePropertyHandler Instance = new DashStylePropertyHandler();
		} // End of cnnStartToEndDashStylePropertyHandler
		/// <summary>
		/// Called by DashStyle to get the current value of the property.
		/// </summary>
		private global::System.Drawing.Drawing2D.DashStyle GetDashStyleValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// As with Color, the override must carry the DashStyle flag. Otherwise the reported
			// value is Solid, not whatever a partial override happens to hold.
			if (penSettings != null && penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.DashStyle))
			{
				return penSettings.DashStyle;
			}
			return global::System.Drawing.Drawing2D.DashStyle.Solid;
		}

		/// <summary>
		/// Called by DashStyle to set the value of the property.
		/// </summary>
		/// <param name="newValue">The value to be set.</param>
		/// <remarks>
		/// The value parameter will be of the type of the property descriptor or the domain property.
		/// For example, for a property descriptor, because the Type field is set to a valid enum name such as "Int",
		/// CLR type of value will be int. For a domain property, if the type is of an enumeration, the CLR type of value
		/// will be the generated enum corresponding to that domain enumeration; otherwise see the table here
		/// http://msdn.microsoft.com/en-us/library/cc138542.aspx to know which CLR type the value will have
		/// for a given DomainDataType.
		/// </remarks>
		private void SetDashStyleValue(global::System.Drawing.Drawing2D.DashStyle newValue)
		{
			// The dash style is written to the instance's connection line pen, so it overrides
			// only this link, not the class default.
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			// Only the line pen receives the dash style. The decorator pen is left unchanged.
			penSettings.DashStyle = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			// A repaint is needed for the new dash pattern to appear.
			this.Invalidate();
		}


		#endregion

		#region Thickness domain property code

		/// <summary>
		/// Thickness domain property's Id. This domain property belongs to the cnnStartToEnd domain class.
		/// This property id must be equal to the one defined in the dsl file.
		/// </summary>
		public static readonly global::System.Guid ThicknessDomainPropertyId = new global::System.Guid(0x8e331098, 0x37f2, 0x45ea, 0x95, 0x98, 0x3b, 0x43, 0x70, 0x89, 0x7b, 0xac);

		/// <summary>
		/// Gets or sets the value of Thickness domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.cnnStartToEnd/Thickness.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.cnnStartToEnd/Thickness.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainProperty(Kind = global::Microsoft.VisualStudio.Modeling.DomainPropertyKind.CustomStorage)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("8e331098-37f2-45ea-9598-3b4370897bac")]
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

		/// <summary>
		/// Property helper class for cnnStartToEnd.Thickness domain property. Implements a strongly-typed
		/// <see cref="Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler{TDomainElement, TValueType}"/>.
		/// </summary>
		internal sealed class ThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<cnnStartToEnd, float>
		{
			#region Constructor, domain property Id

			private ThicknessPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// ThicknessDomainPropertyId: ({8E331098-37F2-45EA-9598-3B4370897BAC})
			/// This property id must be equal to the one defined in the dsl file.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ThicknessDomainPropertyId;
				}
			}
			#endregion

			#region PropertyHandlerBase overrides
			/// <summary>
			/// This method is called every time Thickness property is accessed.
			/// </summary>
			/// <param name="element">cnnStartToEnd instance whose Thickness property is being accessed.</param>
			/// <returns>The value of Thickness property for element</returns>
			public sealed override float GetValue(cnnStartToEnd element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.GetThicknessValue();
			}

			/// <summary>
			/// This method is called every time Thickness property is modified.
			/// </summary>
			/// <param name="element">cnnStartToEnd instance whose Thickness property is being modified.</param>
			/// <param name="newValue">New value to be set.</param>
			public sealed override void SetValue(cnnStartToEnd element, float newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				float oldValue = GetValue(element);
				// The tolerance comparison replaces exact equality for the float width, so a
				// change smaller than 0.0000001 is treated as no change: no ValueChanging or
				// ValueChanged fires and the pen is left as it is. For example, moving from
				// 0.00125 to 0.00125005 (a difference of 0.00000005) is ignored, while 0.00125 to
				// 0.0013 is applied.
				if (global::System.Math.Abs(newValue - oldValue) > 0.0000001)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					// As with Color, the reported new value is the re-read pen width, not the raw
					// argument.
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
			#endregion

			/// <summary>
			/// Singleton property handler instance.
			/// </summary>
			public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
		} // End of cnnStartToEndThicknessPropertyHandler
		/// <summary>
		/// Called by Thickness to get the current value of the property.
		/// </summary>
		private float GetThicknessValue()
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			// Width is read only when the Width flag is overridden. This lets Color or DashStyle
			// overrides exist without affecting the reported thickness.
			if (penSettings != null && penSettings.IsOverridden(global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettingsFlags.Width))
			{
				return penSettings.Width;
			}
			// This fallback must stay equal to the width given to the class style set in
			// InitializeResources (0.00125). Otherwise a link with no width override would report
			// one thickness in the property grid and be drawn with another.
			return 0.00125F;
		}

		/// <summary>
		/// Called by Thickness to set the value of the property.
		/// </summary>
		/// <param name="newValue">The value to be set.</param>
		/// <remarks>
		/// The value parameter will be of the type of the property descriptor or the domain property.
		/// For example, for a property descriptor, because the Type field is set to a valid enum name such as "Int",
		/// CLR type of value will be int. For a domain property, if the type is of an enumeration, the CLR type of value
		/// will be the generated enum corresponding to that domain enumeration; otherwise see the table here
		/// http://msdn.microsoft.com/en-us/library/cc138542.aspx to know which CLR type the value will have
		/// for a given DomainDataType.
		/// </remarks>
		private void SetThicknessValue(float newValue)
		{
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings = this.StyleSet.GetOverriddenPenSettings(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			}
			penSettings.Width = newValue;
			this.StyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
			// A repaint is needed for the new width to appear.
			this.Invalidate();
		}


		#endregion

		#region ShapeField handling
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// DomainClass ClassStyleSet DomainProperty.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// The style set is cached in a static field. It is built once for the class and
				// then shared by every cnnStartToEnd link.
				if (null == classStyleSet)
				{
					classStyleSet = this.CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// GetShapeFields method.
		/// This method registers the ShapeField with DomainClassXShape class and its parent DomainClassXShapeBase class.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				// Shape fields are likewise built once per class and shared. Per-instance
				// differences must therefore live in the instance style set, not in this list.
				if (null == shapeFields)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}

		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Occurs when decorators object initialized.
		/// </summary>
		public static event global::System.EventHandler DecoratorsInitialized;

		/// <summary>
		/// GetDecorators method.
		/// This method registers all the Decorators with this DomainClassXShape class and its parent DomainClassXShapeBase class.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				// The decorator list is created lazily on first access and shared by all instances
				// of this link class.
				if (null == decorators)
				{
					decorators = CreateDecorators();
					// DecoratorsInitialized is raised only on the first access, from whichever
					// instance triggers creation. A handler added after that never sees it.
					if (DecoratorsInitialized != null)
					{
						DecoratorsInitialized(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Returns the Decorator by the decorator name.
		/// </summary>
		/// <param name="decoratorName">Name of the decorator.</param>
		/// <returns>Decorator</returns>
		public static global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnStartToEndDecorator(string decoratorName)
		{
			// This returns null until some instance has read Decorators, because the static list
			// is filled only there.
			if (decorators == null)
			{
				return null;
			}
			// Decorators are matched by name, so for the description label the name to pass is
			// "Description".
			return global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}


		/// <summary>
		/// Default OnInitialize.
		/// </summary>
		public override void OnInitialize()
		{
			// Base initialization runs before the hosts are configured, so the link shape is ready
			// when its decorators attach.
			base.OnInitialize();
			// Reading this.Decorators here guarantees the shared list exists before any host
			// shapes are configured.
			foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator decorator in this.Decorators)
			{
				// Only decorators that need a host shape get one built on this link, such as the
				// text shape carrying the description.
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}
		}

		/// <summary>
		/// InitializeResources method.
		/// </summary>
		/// <param name="classStyleSet">StyleSet corresponding to the class.</param>
		protected override void InitializeResources(global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// The base resources must be set up first, so that this override of the connection
			// line pen is applied on top of them.
			base.InitializeResources(classStyleSet);
			global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings;
			penSettings = new global::Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// Only the width is set on the class-level connection line pen. This is the value
			// GetThicknessValue reports when an instance has no width override, so the two numbers
			// have to change together.
			penSettings.Width = 0.00125F;
			classStyleSet.OverridePen(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings);
		}

		/// <summary>
		/// This method initializes the instance StyleSet properties and resources owned by this object with the default values.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// The first argument is null, so nothing is drawn at the source end. The filled arrow
			// goes on the target end, pointing at the process end.
			SetDecorators(null, global::Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}

		/// <summary>
		/// InitializeShapeFields method.
		/// </summary>
		/// <param name="shapeFields">List of all ShapeFields defined by this shape.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			// This shape adds no fields of its own. The description label is created as a
			// decorator instead.
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// InitializeDecorators method.
		/// </summary>
		/// <param name="shapeFields">List of all ShapeFields defined by this shape.</param>
		/// <param name="decorators">List of all decorators defined by this shape.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			// Base decorators are added first, and this link's description label is appended after
			// them.
			base.InitializeDecorators(shapeFields, decorators);
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator decorator; // BinaryLinkConnectorTextShape shape connecting the halves of the link, text field owned by cnnStartToEnd
				global::Microsoft.VisualStudio.Modeling.Diagrams.TextField shapeField; // Description field owned by cnnStartToEnd
				// The field name "Description" is the key used to find this decorator and to bind
				// its text.
				shapeField = new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("Description");
				// A new link starts with an empty label.
				shapeField.DefaultText = string.Empty;
				// The label can take focus, so the user can select it and edit it in place.
				shapeField.DefaultFocusable = true;
				// Auto-size makes the label grow with its text. The minimums below keep it at
				// least one line high and one character wide even when it is empty.
				shapeField.DefaultAutoSize = true;
				shapeField.AnchoringBehavior.MinimumHeightInLines = 1;
				shapeField.AnchoringBehavior.MinimumWidthInCharacters = 1;
				// The label is marked invisible to accessibility clients.
				shapeField.DefaultAccessibleState = global::System.Windows.Forms.AccessibleStates.Invisible;
				// The label sits at the midpoint of the link with no offset.
				decorator = new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(shapeField, global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecoratorPosition.Mid, global::Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
				decorators.Add(decorator);
			}
		}
		#endregion
	}
	#endregion
}
