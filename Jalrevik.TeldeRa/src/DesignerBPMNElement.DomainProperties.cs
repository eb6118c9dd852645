/*
 * Declares the stored state of an abstract modeling element and its link to an owning Pools. Each
 * of the eighteen domain properties follows one pattern. A private field holds the value, and the
 * public getter reads that field directly. The setter passes the value to a nested handler reached
 * through its static Instance. That handler's SetValue compares the old and new values and, only
 * when they differ, writes the field between the base ValueChanging and ValueChanged calls, which
 * is where hooks such as the Name handler's overrides run. Attribute ids and resource keys tie
 * each property to the domain model and its display text.
 */
namespace Jalrevik.TeldeRa
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;

	[System.CLSCompliant(true)]
	[DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b16166bf-f3c7-4182-bb19-7263f4253e79")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	public abstract partial class DesignerBPMNElement : ModelElement
	{
		#region Constructors, Domain Class info
		/// <summary>
		/// DomainClass DesignerBPMNElement.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xb16166bf, 0xf3c7, 0x4182, 0xbb, 0x19, 0x72, 0x63, 0xf4, 0x25, 0x3e, 0x79);
		/// <summary>
		/// Protected because the class is abstract, so only derived element classes construct it.
		/// The partition decides which part of the store the new element belongs to. The property
		/// assignments are handed to ModelElement, which applies them while creating the element,
		/// so a creator can set values such as Name at once instead of through later setter calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		protected DesignerBPMNElement(Partition partition, params PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties
		#region Identity Domain Property Code

		/// <summary>
		/// DomainProperty Id for Identity.
		/// </summary>
		public static readonly global::System.Guid IdentityDomainPropertyId = new global::System.Guid(0x5a74decf, 0xa67a, 0x4778, 0x98, 0xd4, 0x20, 0xbe, 0xea, 0xfb, 0x1b, 0x61);

		internal sealed partial class IdentityPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
		{
			/// <summary>
			/// Private, so the static Instance below is the only handler object. Every Identity
			/// change made through the property goes through that one object, which keeps no
			/// per-element state.
			/// </summary>
			private IdentityPropertyHandler()
			{
			}

			/// <summary>
			/// Returns IdentityDomainPropertyId, whose value is the same as the DomainObjectId
			/// attribute on the Identity property. The two must stay equal, because this id is how
			/// the handler is matched to the property's metadata.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// DebuggerStepThrough makes the debugger step over this accessor rather than into
				// it, as on every property accessor in this file.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.IdentityDomainPropertyId; }
			}

			/// <summary>
			/// Gets Identity value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override int GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected with ArgumentNullException before any field is
				// touched, so the handler never reads state from a missing element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Reads the field directly. Unlike SetValue it raises no notification, so calling
				// it has no side effects.
				return element.identityPropertyStorage;
			}

			/// <summary>
			/// Sets Identity value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Identity value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, int newValue)
			{
				// Same null rule as GetValue. The check comes first, so a call that cannot succeed
				// raises no notification.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The current value is read through GetValue, so the comparison below sees exactly
				// what the getter would return.
				int oldValue = GetValue(element);
				// Writes only on a real change. Example: with Identity at 7, setting 7 returns at
				// once and raises nothing. Setting 8 runs ValueChanging with (7, 8), stores 8,
				// then runs ValueChanged with (7, 8).
				if (newValue != oldValue)
				{
					// Called while the field still holds the old value, so hooks run here see the
					// element unchanged. A hook that returns normally does not stop the write
					// below; only an exception does.
					base.ValueChanging(element, oldValue, newValue);
					// The write sits between the two notifications, so anything reacting to
					// ValueChanged finds the element already holding newValue.
					element.identityPropertyStorage = newValue;
					// Called after the write with both values, so hooks such as OnValueChanged can
					// react to the move from oldValue to newValue.
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Created once when the handler type is initialised and shared by every
			/// DesignerBPMNElement. The Identity setter reaches the handler only through this
			/// field.
			/// </summary>
			public static readonly DesignerBPMNElement.IdentityPropertyHandler Instance = new DesignerBPMNElement.IdentityPropertyHandler();
		}
		/// <summary>
		/// No initializer, so a new element starts with Identity 0 until something assigns it.
		/// CreateSubprocess and UpdateSubprocessTreeView build file names from this number.
		/// </summary>
		private int identityPropertyStorage;

		/// <summary>
		/// DomainProperty Identity.
		/// </summary>
		/// <value>System.Int32</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("5a74decf-a67a-4778-98d4-20beeafb1b61")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Identity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Identity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public int Identity
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the field rather than going through the handler, so reading Identity never
				// triggers notifications.
				return this.identityPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writing goes through the handler instead of the field. An unchanged value is
				// ignored, and a changed one passes through ValueChanging and ValueChanged.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.IdentityPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Name Domain Property Code

		/// <summary>
		/// DomainProperty Id for Name.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x4747ffe3, 0xcb6e, 0x474f, 0x89, 0xbe, 0x9, 0x2c, 0x29, 0xa6, 0x53, 0x29);

		internal sealed partial class NamePropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private like the other handlers, so Name values always pass through the static
			/// Instance. The class is partial because its OnValueChanging and OnValueChanged
			/// overrides are declared in the other partial declaration of DesignerBPMNElement.
			/// </summary>
			private NamePropertyHandler()
			{
			}

			/// <summary>
			/// NameDomainPropertyId, equal in value to the DomainObjectId attribute on Name.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.NameDomainPropertyId; }
			}

			/// <summary>
			/// Gets Name value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// Rejects a null element with ArgumentNullException.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored string, which starts as the empty string rather than null.
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets Name value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Name value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Rejects a null element. A null newValue, by contrast, is accepted here and
				// compared like any other string.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// String != compares contents, not references. Setting "Pay" over an equal "Pay"
				// does nothing, while setting null over the starting empty string counts as a
				// change and runs both notifications.
				if (newValue != oldValue)
				{
					// For Name this reaches the OnValueChanging override. That override can show
					// messages about names that are too long or contain invalid characters, but it
					// does not block the write that follows.
					base.ValueChanging(element, oldValue, newValue);
					// Stored before ValueChanged, so when the OnValueChanged override assigns
					// element.Name again, the equality check above compares against this new
					// value.
					element.namePropertyStorage = newValue;
					// Reaches the OnValueChanged override, which may assign Name again. That
					// nested SetValue stops at the equality check once the value no longer
					// changes.
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The single Name handler, used by the Name setter and called directly by
			/// OnValueChanged through SetValue.
			/// </summary>
			public static readonly DesignerBPMNElement.NamePropertyHandler Instance = new DesignerBPMNElement.NamePropertyHandler();
		}
		/// <summary>
		/// Starts empty, so reading Name on a fresh element never returns null.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Name.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4747ffe3-cb6e-474f-89be-092c29a65329")]
		[global::Microsoft.VisualStudio.Modeling.ElementName]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Name.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Name.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public string Name
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Name is the only property in this class without Browsable(false), so it is the
				// only one of them shown in a property grid. It also carries ElementName, which
				// marks it as the element's name for the modeling library. The class's
				// DebuggerDisplay shows this same field.
				return this.namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routes through the handler so validation hooks and notifications run for every
				// assignment, including the assignments the hooks themselves make.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Description Domain Property Code

		/// <summary>
		/// DomainProperty Id for Description.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x4d16372c, 0x5409, 0x425b, 0xa6, 0x5f, 0x95, 0x8c, 0x4f, 0x67, 0x72, 0x1c);

		internal sealed partial class DescriptionPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, so DescriptionPropertyHandler.Instance is the only object of this class. No
			/// code outside the class can create a second handler.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// The id this handler answers to. Its value equals the DomainObjectId attribute on
			/// Description, so changing one without the other breaks the match.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.DescriptionDomainPropertyId; }
			}

			/// <summary>
			/// Gets Description value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// ArgumentNullException for a null element, as in every GetValue here.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the empty string until a value has been assigned.
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Sets Description value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Description value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// A null element fails before GetValue is reached, so nothing is read or notified.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Two empty strings compare equal, so clearing a Description that is already empty
				// raises nothing.
				if (newValue != oldValue)
				{
					// The other partial declaration of this handler declares no members, so only
					// base class behaviour runs around this write.
					base.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Shared by all elements. The handler holds no per-element data, so one object serves
			/// every Description.
			/// </summary>
			public static readonly DesignerBPMNElement.DescriptionPropertyHandler Instance = new DesignerBPMNElement.DescriptionPropertyHandler();
		}
		/// <summary>
		/// Starts as the empty string. Description becomes null only if null is assigned.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Description.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4d16372c-5409-425b-a65f-958c4f67721c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Browsable(false) keeps Description out of property grids, though code can still
				// read it here.
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes through the handler and never straight to the field, so notifications are
				// not bypassed.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Documentation Domain Property Code

		/// <summary>
		/// DomainProperty Id for Documentation.
		/// </summary>
		public static readonly global::System.Guid DocumentationDomainPropertyId = new global::System.Guid(0x78eba2d8, 0xffcb, 0x42bb, 0x94, 0xeb, 0x52, 0xbf, 0x36, 0xa4, 0x71, 0x24);

		internal sealed partial class DocumentationPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, so the handler exists only as the Instance field below.
			/// </summary>
			private DocumentationPropertyHandler()
			{
			}

			/// <summary>
			/// DocumentationDomainPropertyId, equal in value to the DomainObjectId attribute on
			/// Documentation.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.DocumentationDomainPropertyId; }
			}

			/// <summary>
			/// Gets Documentation value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected before the field is read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Strings are immutable, so handing out the stored reference gives callers nothing
				// they can change in place.
				return element.documentationPropertyStorage;
			}

			/// <summary>
			/// Sets Documentation value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Documentation value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value comes through GetValue, the same path every handler here relies on
				// for its comparison.
				string oldValue = GetValue(element);
				// Example: old "" and new "Step notes" differ, so the text is stored between the
				// two notifications. Assigning "Step notes" again afterwards is ignored.
				if (newValue != oldValue)
				{
					// This handler declares no overrides, so ValueChanging and ValueChanged do
					// only the base work.
					base.ValueChanging(element, oldValue, newValue);
					element.documentationPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The one Documentation handler, created when the type is first used.
			/// </summary>
			public static readonly DesignerBPMNElement.DocumentationPropertyHandler Instance = new DesignerBPMNElement.DocumentationPropertyHandler();
		}
		/// <summary>
		/// Empty by default, like most string properties here. Only InsideCondition, AndGuid and
		/// Ciclo start with other values.
		/// </summary>
		private string documentationPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Documentation.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("78eba2d8-ffcb-42bb-94eb-52bf36a47124")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Documentation.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Documentation.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string Documentation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Hidden from property grids by Browsable(false). Reading it in code raises no
				// notification.
				return this.documentationPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assignment goes through the shared handler instance.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.DocumentationPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Rules Domain Property Code

		/// <summary>
		/// DomainProperty Id for Rules.
		/// </summary>
		public static readonly global::System.Guid RulesDomainPropertyId = new global::System.Guid(0x5caf9e26, 0x5201, 0x495e, 0x83, 0xaa, 0x8a, 0x7, 0xdc, 0xd6, 0x89, 0x93);

		internal sealed partial class RulesPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private constructor, so every Rules change goes through Instance.
			/// </summary>
			private RulesPropertyHandler()
			{
			}

			/// <summary>
			/// RulesDomainPropertyId, the same value as the DomainObjectId attribute on Rules.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.RulesDomainPropertyId; }
			}

			/// <summary>
			/// Gets Rules value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// For a Subprocess, CreateSubprocess stores two paths here joined by '|': the
				// model file first, then its .diagram file.
				return element.rulesPropertyStorage;
			}

			/// <summary>
			/// Sets Rules value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Rules value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// A null element is checked before any read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is used both for the equality test and for the two notifications.
				string oldValue = GetValue(element);
				// Example: assigning a pair such as "3-Billing.pbpx|3-Billing.pbpx.diagram" over
				// the empty default is a change and is written. Assigning the same pair again is
				// skipped.
				if (newValue != oldValue)
				{
					// Runs before the field write, while the old text is still in place. This
					// handler adds no overrides of its own.
					base.ValueChanging(element, oldValue, newValue);
					element.rulesPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The single shared handler for Rules.
			/// </summary>
			public static readonly DesignerBPMNElement.RulesPropertyHandler Instance = new DesignerBPMNElement.RulesPropertyHandler();
		}
		/// <summary>
		/// Empty until CreateSubprocess fills it. When that method cannot find the new file, it
		/// stores just "|".
		/// </summary>
		private string rulesPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Rules.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("5caf9e26-5201-495e-83aa-8a07dcd68993")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Rules.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Rules.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string Rules
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Read directly. Code that splits this on '|' should expect empty parts when
				// CreateSubprocess did not find the file.
				return this.rulesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through RulesPropertyHandler, so unchanged values are skipped.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.RulesPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Connectors Domain Property Code

		/// <summary>
		/// DomainProperty Id for Connectors.
		/// </summary>
		public static readonly global::System.Guid ConnectorsDomainPropertyId = new global::System.Guid(0x193c957c, 0xe566, 0x4538, 0xbd, 0x61, 0x4b, 0xa9, 0xdb, 0x53, 0x72, 0xf1);

		internal sealed partial class ConnectorsPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private constructor: one handler serves all elements.
			/// </summary>
			private ConnectorsPropertyHandler()
			{
			}

			/// <summary>
			/// ConnectorsDomainPropertyId, whose value is the same as the DomainObjectId attribute
			/// on the Connectors property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.ConnectorsDomainPropertyId; }
			}

			/// <summary>
			/// Gets Connectors value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// A null element throws ArgumentNullException naming the element parameter.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Plain field read with no notification.
				return element.connectorsPropertyStorage;
			}

			/// <summary>
			/// Sets Connectors value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Connectors value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Guards against a null element. A null newValue is allowed.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Ordinal content comparison: "a" and "A" differ, so a change of case alone is
				// written and notified.
				if (newValue != oldValue)
				{
					// Old and new values are passed in the same order as to ValueChanged below.
					base.ValueChanging(element, oldValue, newValue);
					element.connectorsPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared handler. The Connectors setter reaches it only through this field.
			/// </summary>
			public static readonly DesignerBPMNElement.ConnectorsPropertyHandler Instance = new DesignerBPMNElement.ConnectorsPropertyHandler();
		}
		/// <summary>
		/// New elements start with an empty string here, never null.
		/// </summary>
		private string connectorsPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Connectors.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("193c957c-e566-4538-bd61-4ba9db5372f1")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Connectors.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Connectors.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string Connectors
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read. Browsable(false) hides the property from property grids.
				return this.connectorsPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changes pass through the handler and its notifications.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.ConnectorsPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Extended Domain Property Code

		/// <summary>
		/// DomainProperty Id for Extended.
		/// </summary>
		public static readonly global::System.Guid ExtendedDomainPropertyId = new global::System.Guid(0x563177a9, 0x7c32, 0x4d79, 0xb4, 0xfd, 0x25, 0x69, 0xf7, 0x2b, 0x73, 0x2f);

		internal sealed partial class ExtendedPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, so the static Instance is the only Extended handler.
			/// </summary>
			private ExtendedPropertyHandler()
			{
			}

			/// <summary>
			/// ExtendedDomainPropertyId, which must stay equal to the DomainObjectId attribute on
			/// Extended.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.ExtendedDomainPropertyId; }
			}

			/// <summary>
			/// Gets Extended value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected with ArgumentNullException.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored text, which is empty for a new element.
				return element.extendedPropertyStorage;
			}

			/// <summary>
			/// Sets Extended value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Extended value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Rejects a null element before reading anything.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Only different content is written. An equal string held in a different object
				// counts as no change.
				if (newValue != oldValue)
				{
					// Base notification made while the old value is still stored.
					base.ValueChanging(element, oldValue, newValue);
					element.extendedPropertyStorage = newValue;
					// Base notification made after the write. The Extended handler has no
					// overrides of its own.
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The one shared Extended handler.
			/// </summary>
			public static readonly DesignerBPMNElement.ExtendedPropertyHandler Instance = new DesignerBPMNElement.ExtendedPropertyHandler();
		}
		/// <summary>
		/// Empty-string default.
		/// </summary>
		private string extendedPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Extended.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("563177a9-7c32-4d79-b4fd-2569f72b732f")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Extended.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Extended.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string Extended
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read with no handler involved.
				return this.extendedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter delegates to the Extended handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.ExtendedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region PreviousId Domain Property Code

		/// <summary>
		/// DomainProperty Id for PreviousId.
		/// </summary>
		public static readonly global::System.Guid PreviousIdDomainPropertyId = new global::System.Guid(0xa056b3e8, 0x2e8a, 0x49a9, 0x92, 0x37, 0x43, 0xbb, 0x42, 0x2a, 0x15, 0x33);

		internal sealed partial class PreviousIdPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, like every handler constructor here.
			/// </summary>
			private PreviousIdPropertyHandler()
			{
			}

			/// <summary>
			/// PreviousIdDomainPropertyId. Its value matches the DomainObjectId attribute on
			/// PreviousId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.PreviousIdDomainPropertyId; }
			}

			/// <summary>
			/// Gets PreviousId value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// ArgumentNullException for a null element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored text unchanged.
				return element.previousIdPropertyStorage;
			}

			/// <summary>
			/// Sets PreviousId value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New PreviousId value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// The null check comes before GetValue, which would otherwise raise the same
				// exception.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Example: "" to "A7" is written and notified. "A7" to "A7" is not.
				if (newValue != oldValue)
				{
					// The notification order is the same for every property here: changing first,
					// then the write, then changed.
					base.ValueChanging(element, oldValue, newValue);
					element.previousIdPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared handler for PreviousId.
			/// </summary>
			public static readonly DesignerBPMNElement.PreviousIdPropertyHandler Instance = new DesignerBPMNElement.PreviousIdPropertyHandler();
		}
		/// <summary>
		/// Starts as the empty string.
		/// </summary>
		private string previousIdPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty PreviousId.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("a056b3e8-2e8a-49a9-9237-43bb422a1533")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/PreviousId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/PreviousId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string PreviousId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read. Browsable(false) keeps it out of property grids.
				return this.previousIdPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler, so an equal value leaves everything untouched.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.PreviousIdPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region NextId Domain Property Code

		/// <summary>
		/// DomainProperty Id for NextId.
		/// </summary>
		public static readonly global::System.Guid NextIdDomainPropertyId = new global::System.Guid(0x9f0e9294, 0xee1d, 0x4171, 0xbe, 0xe7, 0x35, 0x91, 0x3e, 0xc4, 0x50, 0x12);

		internal sealed partial class NextIdPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, so NextIdPropertyHandler.Instance is the only handler object.
			/// </summary>
			private NextIdPropertyHandler()
			{
			}

			/// <summary>
			/// NextIdDomainPropertyId, equal to the DomainObjectId attribute on NextId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.NextIdDomainPropertyId; }
			}

			/// <summary>
			/// Gets NextId value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected before any read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the field directly.
				return element.nextIdPropertyStorage;
			}

			/// <summary>
			/// Sets NextId value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New NextId value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Null element check. A null newValue passes through to the comparison.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Assigning null over "" counts as a change, because null and the empty string
				// differ under !=.
				if (newValue != oldValue)
				{
					// Runs with the old value still stored. No NextId-specific hook is declared.
					base.ValueChanging(element, oldValue, newValue);
					element.nextIdPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The single handler for NextId.
			/// </summary>
			public static readonly DesignerBPMNElement.NextIdPropertyHandler Instance = new DesignerBPMNElement.NextIdPropertyHandler();
		}
		/// <summary>
		/// Empty by default.
		/// </summary>
		private string nextIdPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty NextId.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("9f0e9294-ee1d-4171-bee7-35913ec45012")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/NextId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/NextId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string NextId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A plain read that raises no notification.
				return this.nextIdPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.NextIdPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region InsDescription Domain Property Code

		/// <summary>
		/// DomainProperty Id for InsDescription.
		/// </summary>
		public static readonly global::System.Guid InsDescriptionDomainPropertyId = new global::System.Guid(0xac8eb311, 0x3e59, 0x467e, 0x96, 0x5e, 0xb7, 0x96, 0x6f, 0xa, 0x92, 0x16);

		internal sealed partial class InsDescriptionPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private constructor, so Instance is the only handler.
			/// </summary>
			private InsDescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// InsDescriptionDomainPropertyId, whose value matches the DomainObjectId attribute on
			/// InsDescription.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.InsDescriptionDomainPropertyId; }
			}

			/// <summary>
			/// Gets InsDescription value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// ArgumentNullException on a null element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored text.
				return element.insDescriptionPropertyStorage;
			}

			/// <summary>
			/// Sets InsDescription value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New InsDescription value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Rejects a null element first.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Writes only when the text differs from what is stored.
				if (newValue != oldValue)
				{
					// Changing notification before the write, with both values.
					base.ValueChanging(element, oldValue, newValue);
					element.insDescriptionPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared InsDescription handler.
			/// </summary>
			public static readonly DesignerBPMNElement.InsDescriptionPropertyHandler Instance = new DesignerBPMNElement.InsDescriptionPropertyHandler();
		}
		/// <summary>
		/// Starts empty, never null.
		/// </summary>
		private string insDescriptionPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty InsDescription.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ac8eb311-3e59-467e-965e-b7966f0a9216")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InsDescription.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InsDescription.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string InsDescription
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct field read. Browsable(false) hides the property from property grids.
				return this.insDescriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the InsDescription handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.InsDescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region InsideCondition Domain Property Code

		/// <summary>
		/// DomainProperty Id for InsideCondition.
		/// </summary>
		public static readonly global::System.Guid InsideConditionDomainPropertyId = new global::System.Guid(0x4220037e, 0xbad9, 0x43c3, 0xb3, 0xc8, 0xd9, 0x7, 0xec, 0x22, 0x18, 0x57);

		internal sealed partial class InsideConditionPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, so only Instance exists.
			/// </summary>
			private InsideConditionPropertyHandler()
			{
			}

			/// <summary>
			/// InsideConditionDomainPropertyId, equal to the DomainObjectId attribute on
			/// InsideCondition.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.InsideConditionDomainPropertyId; }
			}

			/// <summary>
			/// Gets InsideCondition value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored text, which is a single space until first changed.
				return element.insideConditionPropertyStorage;
			}

			/// <summary>
			/// Sets InsideCondition value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New InsideCondition value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Null element check before reading.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Example: the default " " and "" differ, so clearing the value to empty is a real
				// change and is notified.
				if (newValue != oldValue)
				{
					// Runs before the write. This handler declares no overrides.
					base.ValueChanging(element, oldValue, newValue);
					element.insideConditionPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared InsideCondition handler.
			/// </summary>
			public static readonly DesignerBPMNElement.InsideConditionPropertyHandler Instance = new DesignerBPMNElement.InsideConditionPropertyHandler();
		}
		/// <summary>
		/// Starts as a single space, the same value as its DefaultValue attribute, so tools that
		/// compare against the attribute treat a new element's value as the default. The space is
		/// not empty: string.IsNullOrEmpty(" ") is false.
		/// </summary>
		private string insideConditionPropertyStorage = " ";

		/// <summary>
		/// DomainProperty InsideCondition.
		/// </summary>
		/// <value>System.String</value>
		[global::System.ComponentModel.DefaultValue(" ")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4220037e-bad9-43c3-b3c8-d907ec221857")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InsideCondition.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InsideCondition.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string InsideCondition
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read of the field.
				return this.insideConditionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.InsideConditionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region AndGuid Domain Property Code

		/// <summary>
		/// DomainProperty Id for AndGuid.
		/// </summary>
		public static readonly global::System.Guid AndGuidDomainPropertyId = new global::System.Guid(0x6d5dd3c2, 0x76ed, 0x42b4, 0x9d, 0x5a, 0x44, 0x55, 0x13, 0x2a, 0x3a, 0xf3);

		internal sealed partial class AndGuidPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, so the handler exists only as Instance.
			/// </summary>
			private AndGuidPropertyHandler()
			{
			}

			/// <summary>
			/// AndGuidDomainPropertyId, whose value matches the DomainObjectId attribute on
			/// AndGuid.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.AndGuidDomainPropertyId; }
			}

			/// <summary>
			/// Gets AndGuid value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// ArgumentNullException for a null element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored string, which is "0" until changed.
				return element.andGuidPropertyStorage;
			}

			/// <summary>
			/// Sets AndGuid value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New AndGuid value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Rejects a null element before any read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Compared as text, so "0" and "00" are different values and the second would be
				// written.
				if (newValue != oldValue)
				{
					// Changing notification with the old value still in place.
					base.ValueChanging(element, oldValue, newValue);
					element.andGuidPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared AndGuid handler.
			/// </summary>
			public static readonly DesignerBPMNElement.AndGuidPropertyHandler Instance = new DesignerBPMNElement.AndGuidPropertyHandler();
		}
		/// <summary>
		/// Starts as the text "0", matching DefaultValue("0") on the property, so a fresh element's
		/// value equals the declared default.
		/// </summary>
		private string andGuidPropertyStorage = "0";

		/// <summary>
		/// DomainProperty AndGuid.
		/// </summary>
		/// <value>System.String</value>
		[global::System.ComponentModel.DefaultValue("0")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6d5dd3c2-76ed-42b4-9d5a-4455132a3af3")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/AndGuid.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/AndGuid.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string AndGuid
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read.
				return this.andGuidPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.AndGuidPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region InOutProperty Domain Property Code

		/// <summary>
		/// DomainProperty Id for InOutProperty.
		/// </summary>
		public static readonly global::System.Guid InOutPropertyDomainPropertyId = new global::System.Guid(0x04e431e2, 0x8345, 0x4986, 0x87, 0xb4, 0x5a, 0x37, 0xd8, 0x6a, 0x8d, 0x79);

		internal sealed partial class InOutPropertyPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private constructor, so Instance is the only handler.
			/// </summary>
			private InOutPropertyPropertyHandler()
			{
			}

			/// <summary>
			/// InOutPropertyDomainPropertyId, equal to the DomainObjectId attribute on
			/// InOutProperty.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.InOutPropertyDomainPropertyId; }
			}

			/// <summary>
			/// Gets InOutProperty value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the field directly.
				return element.inOutPropertyPropertyStorage;
			}

			/// <summary>
			/// Sets InOutProperty value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New InOutProperty value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Null element check first.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Only a changed value is written and notified.
				if (newValue != oldValue)
				{
					// Notification before the field write.
					base.ValueChanging(element, oldValue, newValue);
					element.inOutPropertyPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared handler for InOutProperty.
			/// </summary>
			public static readonly DesignerBPMNElement.InOutPropertyPropertyHandler Instance = new DesignerBPMNElement.InOutPropertyPropertyHandler();
		}
		/// <summary>
		/// Empty by default.
		/// </summary>
		private string inOutPropertyPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty InOutProperty.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("04e431e2-8345-4986-87b4-5a37d86a8d79")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InOutProperty.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InOutProperty.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string InOutProperty
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A plain read with no notification.
				return this.inOutPropertyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.InOutPropertyPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Ciclo Domain Property Code

		/// <summary>
		/// DomainProperty Id for Ciclo.
		/// </summary>
		public static readonly global::System.Guid CicloDomainPropertyId = new global::System.Guid(0xce75bdaa, 0xd68f, 0x4dba, 0x9d, 0xf0, 0x13, 0x0, 0xc5, 0xb8, 0xdd, 0x6f);

		internal sealed partial class CicloPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private, so Instance is the sole handler.
			/// </summary>
			private CicloPropertyHandler()
			{
			}

			/// <summary>
			/// CicloDomainPropertyId, matching the DomainObjectId attribute on Ciclo.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.CicloDomainPropertyId; }
			}

			/// <summary>
			/// Gets Ciclo value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// ArgumentNullException for a null element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored string, "0" for a new element.
				return element.cicloPropertyStorage;
			}

			/// <summary>
			/// Sets Ciclo value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New Ciclo value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Rejects a null element before reading.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Example: "0" to "1" is written. "0" to "0" raises nothing.
				if (newValue != oldValue)
				{
					// Changing notification. Ciclo has no hooks of its own.
					base.ValueChanging(element, oldValue, newValue);
					element.cicloPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared Ciclo handler.
			/// </summary>
			public static readonly DesignerBPMNElement.CicloPropertyHandler Instance = new DesignerBPMNElement.CicloPropertyHandler();
		}
		/// <summary>
		/// Starts as "0", the same value as the DefaultValue attribute on the property. The
		/// attribute is listed after Browsable, but attribute order has no effect.
		/// </summary>
		private string cicloPropertyStorage = "0";

		/// <summary>
		/// DomainProperty Ciclo.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ce75bdaa-d68f-4dba-9df0-1300c5b8dd6f")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Ciclo.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/Ciclo.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DefaultValue("0")]
		public string Ciclo
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read. The property is hidden from property grids.
				return this.cicloPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the Ciclo handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.CicloPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IdActPetri Domain Property Code

		/// <summary>
		/// DomainProperty Id for IdActPetri.
		/// </summary>
		public static readonly global::System.Guid IdActPetriDomainPropertyId = new global::System.Guid(0x64b663ff, 0x4cff, 0x4854, 0xa1, 0x3b, 0x9b, 0x6e, 0x2, 0x88, 0x5b, 0xb7);

		internal sealed partial class IdActPetriPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
		{
			/// <summary>
			/// Private, so only Instance exists.
			/// </summary>
			private IdActPetriPropertyHandler()
			{
			}

			/// <summary>
			/// IdActPetriDomainPropertyId, equal to the DomainObjectId attribute on IdActPetri.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.IdActPetriDomainPropertyId; }
			}

			/// <summary>
			/// Gets IdActPetri value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.Int32 GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected before the field is read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored number, 0 if never assigned.
				return element.idActPetriPropertyStorage;
			}

			/// <summary>
			/// Sets IdActPetri value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New IdActPetri value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.Int32 newValue)
			{
				// Null element check.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Integer comparison: setting 12 over 12 does nothing. ExistNewId compares this
				// value with candidate ids.
				if (newValue != oldValue)
				{
					// Changing notification with both numbers.
					base.ValueChanging(element, oldValue, newValue);
					element.idActPetriPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared IdActPetri handler.
			/// </summary>
			public static readonly DesignerBPMNElement.IdActPetriPropertyHandler Instance = new DesignerBPMNElement.IdActPetriPropertyHandler();
		}
		/// <summary>
		/// 0 until assigned. CreateSubprocess treats 0 as unassigned and fills it from
		/// GetIdLastElement. The Name handler informs the designer service only for Activities
		/// whose value is still 0.
		/// </summary>
		private int idActPetriPropertyStorage;

		/// <summary>
		/// DomainProperty IdActPetri.
		/// </summary>
		/// <value>System.Int32</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("64b663ff-4cff-4854-a13b-9b6e02885bb7")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/IdActPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/IdActPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdActPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read.
				return this.idActPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler, so assigning an equal number has no effect.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.IdActPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IdSttPetri Domain Property Code

		/// <summary>
		/// DomainProperty Id for IdSttPetri.
		/// </summary>
		public static readonly global::System.Guid IdSttPetriDomainPropertyId = new global::System.Guid(0x80d9f080, 0x7af3, 0x4909, 0x91, 0xea, 0x5b, 0x9f, 0x43, 0xe3, 0xbe, 0x46);

		internal sealed partial class IdSttPetriPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
		{
			/// <summary>
			/// Private constructor, so Instance is the only handler.
			/// </summary>
			private IdSttPetriPropertyHandler()
			{
			}

			/// <summary>
			/// IdSttPetriDomainPropertyId, whose value matches the DomainObjectId attribute on
			/// IdSttPetri.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.IdSttPetriDomainPropertyId; }
			}

			/// <summary>
			/// Gets IdSttPetri value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.Int32 GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored number.
				return element.idSttPetriPropertyStorage;
			}

			/// <summary>
			/// Sets IdSttPetri value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New IdSttPetri value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.Int32 newValue)
			{
				// Null element check before reading.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// Only a different number is written.
				if (newValue != oldValue)
				{
					// Notification before the write.
					base.ValueChanging(element, oldValue, newValue);
					element.idSttPetriPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared IdSttPetri handler.
			/// </summary>
			public static readonly DesignerBPMNElement.IdSttPetriPropertyHandler Instance = new DesignerBPMNElement.IdSttPetriPropertyHandler();
		}
		/// <summary>
		/// 0 until assigned. ExistNewId checks this field on element classes.
		/// </summary>
		private int idSttPetriPropertyStorage;

		/// <summary>
		/// DomainProperty IdSttPetri.
		/// </summary>
		/// <value>System.Int32</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("80d9f080-7af3-4909-91ea-5b9f43e3be46")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/IdSttPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/IdSttPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdSttPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read.
				return this.idSttPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.IdSttPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IdSubProPetri Domain Property Code

		/// <summary>
		/// DomainProperty Id for IdSubProPetri.
		/// </summary>
		public static readonly global::System.Guid IdSubProPetriDomainPropertyId = new global::System.Guid(0x6e4d14b1, 0x39ed, 0x40b0, 0xb9, 0xff, 0xa0, 0xcc, 0xf2, 0xe9, 0x5a, 0xb4);

		internal sealed partial class IdSubProPetriPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, int>
		{
			/// <summary>
			/// Private, so Instance is the only handler object.
			/// </summary>
			private IdSubProPetriPropertyHandler()
			{
			}

			/// <summary>
			/// IdSubProPetriDomainPropertyId, equal to the DomainObjectId attribute on
			/// IdSubProPetri.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.IdSubProPetriDomainPropertyId; }
			}

			/// <summary>
			/// Gets IdSubProPetri value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.Int32 GetValue(DesignerBPMNElement element)
			{
				// ArgumentNullException for a null element.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored number.
				return element.idSubProPetriPropertyStorage;
			}

			/// <summary>
			/// Sets IdSubProPetri value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New IdSubProPetri value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.Int32 newValue)
			{
				// Rejects a null element first.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// An unchanged number skips both notifications.
				if (newValue != oldValue)
				{
					// Changing notification with old and new numbers.
					base.ValueChanging(element, oldValue, newValue);
					element.idSubProPetriPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared IdSubProPetri handler.
			/// </summary>
			public static readonly DesignerBPMNElement.IdSubProPetriPropertyHandler Instance = new DesignerBPMNElement.IdSubProPetriPropertyHandler();
		}
		/// <summary>
		/// 0 until assigned. ExistNewId checks this field on every element class it scans.
		/// </summary>
		private int idSubProPetriPropertyStorage;

		/// <summary>
		/// DomainProperty IdSubProPetri.
		/// </summary>
		/// <value>System.Int32</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6e4d14b1-39ed-40b0-b9ff-a0ccf2e95ab4")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/IdSubProPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/IdSubProPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public int IdSubProPetri
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read.
				return this.idSubProPetriPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routed through the handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.IdSubProPetriPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region InputOutputIdSubprocess Domain Property Code

		/// <summary>
		/// DomainProperty Id for InputOutputIdSubprocess.
		/// </summary>
		public static readonly global::System.Guid InputOutputIdSubprocessDomainPropertyId = new global::System.Guid(0x46442c9f, 0x7ed8, 0x4e6f, 0x80, 0x4a, 0xfd, 0x2b, 0x43, 0x9d, 0xee, 0x33);

		internal sealed partial class InputOutputIdSubprocessPropertyHandler : DomainPropertyValueHandler<DesignerBPMNElement, string>
		{
			/// <summary>
			/// Private constructor, so Instance is the only handler.
			/// </summary>
			private InputOutputIdSubprocessPropertyHandler()
			{
			}

			/// <summary>
			/// InputOutputIdSubprocessDomainPropertyId, matching the DomainObjectId attribute on
			/// InputOutputIdSubprocess.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return DesignerBPMNElement.InputOutputIdSubprocessDomainPropertyId; }
			}

			/// <summary>
			/// Gets InputOutputIdSubprocess value.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			public sealed override global::System.String GetValue(DesignerBPMNElement element)
			{
				// A null element is rejected.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Returns the stored text.
				return element.inputOutputIdSubprocessPropertyStorage;
			}

			/// <summary>
			/// Sets InputOutputIdSubprocess value.<br/>
			/// This method does not verify Read-Only flag.
			/// </summary>
			/// <param name="element">DesignerBPMNElement instance.</param>
			/// <param name="newValue">New InputOutputIdSubprocess value.</param>
			public sealed override void SetValue(DesignerBPMNElement element, global::System.String newValue)
			{
				// Null element check before any read.
				if (element == null)
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Written only when the text changes.
				if (newValue != oldValue)
				{
					// Notification while the old text is still stored.
					base.ValueChanging(element, oldValue, newValue);
					element.inputOutputIdSubprocessPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// The shared handler for InputOutputIdSubprocess.
			/// </summary>
			public static readonly DesignerBPMNElement.InputOutputIdSubprocessPropertyHandler Instance = new DesignerBPMNElement.InputOutputIdSubprocessPropertyHandler();
		}
		/// <summary>
		/// Empty by default.
		/// </summary>
		private string inputOutputIdSubprocessPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty InputOutputIdSubprocess.
		/// </summary>
		/// <value>System.String</value>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("46442c9f-7ed8-4e6f-804a-fd2b439dee33")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InputOutputIdSubprocess.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerBPMNElement/InputOutputIdSubprocess.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public string InputOutputIdSubprocess
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Direct read. Browsable(false) hides the property from property grids.
				return this.inputOutputIdSubprocessPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler.
				global::Jalrevik.TeldeRa.DesignerBPMNElement.InputOutputIdSubprocessPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region Model relationship: PoolsHasDesignerBPMNElements
		/// <summary>
		/// The domain role played by a Pools in a PoolsHasDesignerBPMNElements relationship.
		/// </summary>
		public virtual global::Jalrevik.TeldeRa.Pools Pools
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Follows the PoolsHasDesignerBPMNElements link in which this element plays the
				// DesignerBPMNElement role. The as cast yields null when there is no link or the
				// linked element is not a Pools. CreateSubprocess reads the owning model's
				// SubprocessId through this property.
				return DomainRoleInfo.GetLinkedElement(this, global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId) as global::Jalrevik.TeldeRa.Pools;
			}
			// DebuggerStepThrough, as on the getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the link for this role with one to value, so an element is tied to at
				// most one Pools through this role.
				DomainRoleInfo.SetLinkedElement(this, global::Jalrevik.TeldeRa.PoolsHasDesignerBPMNElements.DesignerBPMNElementDomainRoleId, value);
			}
		}
		#endregion
	}
}
