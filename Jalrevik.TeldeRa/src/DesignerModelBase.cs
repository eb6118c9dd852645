/*
 * Holds the root element's scalar settings and its Pools in a Visual Studio modeling store, and
 * checks during Open and Save validation that no two store elements share a moniker. Each domain
 * property keeps its value in a private field. The getter reads that field directly, while the
 * setter passes the value to a nested singleton handler. The handler compares the old and new
 * values and, only when they differ, brackets the field write with ValueChanging and ValueChanged
 * so the store sees the change. The merge overrides let a Pools prototype be dropped onto the
 * model: CanMerge accepts it, MergeRelate links it through DesignerModelHasPools, and
 * MergeDisconnect deletes those links. The moniker check gets resolvers from
 * TeldeRaSerializationHelper, feeds every store element through the simple ones, logs each clash,
 * then disposes the resolvers and clears their dictionary.
 */
namespace Jalrevik.TeldeRa {
	using System;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	
	/// <summary>
	/// DomainClass DesignerModel.
	/// Root element of the designer model; owns the Pools.
	/// </summary>
	[global::System.CLSCompliantAttribute(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("03b45412-db9c-49f5-96e0-9769c8527f69")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Validation.ValidationStateAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationState.Enabled)]
	public abstract class DesignerModelBase : global::Microsoft.VisualStudio.Modeling.ModelElement {
		
		/// <summary>
		/// Validation method for monikers that are resolved using the built-in <see cref="T:Microsoft.VisualStudio.Modeling.SimpleMonikerResolver"/>, which includes 
		/// to any domain elements that have a declared property for a unique identifier with the <see cref="T:System.ComponentModel.DefaultPropertyAttribute"/> attribute.
		/// </summary>
		/// <param name="context">The context for emitting validation results.</param>
		[global::Microsoft.VisualStudio.Modeling.Validation.ValidationMethodAttribute(global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Save | global::Microsoft.VisualStudio.Modeling.Validation.ValidationCategories.Open)]
		protected virtual void ValidateMonikerAmbiguity(global::Microsoft.VisualStudio.Modeling.Validation.ValidationContext context) {
			// TransactionActive is tested first, so CurrentTransaction is only read when a
			// transaction exists. The serializing test is made on the top-level transaction, so a
			// nested transaction opened inside a serializing one still causes the early return.
			if (this.Store.TransactionActive && this.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.IsSerializing)
			{
				// We only validate ambiguous monikers on open, when all relationships are fully and
				// properly loaded.  We don't validate if there is a serializing transaction active
				// because the file may be loaded partially.  We also don't validate on save.
				// If we did validate, we'd flag errors for types that aren't fully loaded yet.
				return;
			}
			// The resolvers are keyed by domain model Id, not by domain class Id. Every class of
			// one domain model therefore shares a single resolver, and elements whose model has no
			// entry are passed over in the loop below.
			System.Collections.Generic.IDictionary<System.Guid, global::Microsoft.VisualStudio.Modeling.IMonikerResolver> monikerResolvers = TeldeRaSerializationHelper.Instance.GetMonikerResolvers(this.Store);
			// AllElements covers every element in the store, not only those reachable from this
			// root. The check therefore spans everything loaded, whichever DesignerModel instance
			// runs it.
			foreach (global::Microsoft.VisualStudio.Modeling.ModelElement element in this.Store.ElementDirectory.AllElements)
			{
				// Despite its name, classId holds the Id of the domain model that declares the
				// element's class, because the dictionary is keyed that way. For an element of
				// class X declared in model M, the lookup key is M's Id.
				global::System.Guid classId = element.GetDomainClass().DomainModel.Id;
				global::Microsoft.VisualStudio.Modeling.IMonikerResolver monikerResolver = null;
				// When the key is missing, TryGetValue leaves monikerResolver null and returns
				// false. An element from a model without a registered resolver is then skipped
				// without any error being logged.
				if (monikerResolvers.TryGetValue(classId, out monikerResolver))
				{
					// A key can map to a null resolver. Such an entry is skipped here rather than
					// dereferenced.
					if (monikerResolver != null)
					{
						// Only SimpleMonikerResolver instances take part in the ambiguity check.
						// Any other IMonikerResolver found in the dictionary is ignored by this
						// loop and by the disposal loop below.
						global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver simpleMonikerResolver = monikerResolver as global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver;
						if (simpleMonikerResolver != null)
						{
							// The try block sits inside the loop, so a clash on one element is
							// logged and the loop carries on with the next. Several clashes in one
							// document can therefore each produce their own error in a single
							// validation pass.
							try
							{
								// ProcessAddedElement registers the element's moniker with the
								// resolver. It raises AmbiguousMonikerException when the moniker
								// is already taken, and the exception carries that moniker and the
								// clashing element. Only that exception type is caught; any other
								// exception propagates out of the method.
								simpleMonikerResolver.ProcessAddedElement(element);
							}
							catch (global::Microsoft.VisualStudio.Modeling.AmbiguousMonikerException exc)
							{
								// The message comes from the AmbiguousMoniker resource string,
								// formatted with the current culture. Its three arguments are the
								// clashing moniker, the name of the element being processed and
								// the name of the element it clashed with. The error carries the
								// code AmbiguousMoniker and is attached to this root and to the
								// clashing element.
								context.LogError(
									string.Format(global::System.Globalization.CultureInfo.CurrentCulture, global::Jalrevik.TeldeRa.TeldeRaDomainModel.SingletonResourceManager.GetString("AmbiguousMoniker"), exc.Moniker, global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetElementName(element), global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetElementName(exc.Element)),
									"AmbiguousMoniker",
									this,
									exc.Element);
							}
						}
					}
				}
			}
			// Once every element has been processed, each simple resolver filled by the loop is
			// disposed. Resolvers of other types, and null entries, are left as they are.
			foreach (global::Microsoft.VisualStudio.Modeling.IMonikerResolver monikerResolver in monikerResolvers.Values)
			{
				global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver simpleMonikerResolver = monikerResolver as global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver;
				if (simpleMonikerResolver != null)
				{
					simpleMonikerResolver.Dispose();
				}
			}
			// Clearing the dictionary drops its references to the resolvers that were just
			// disposed, so no entry left in it points to a disposed object.
			monikerResolvers.Clear();
		}
		
		/// <summary>
		/// Domain Class Id for DesignerModel. 
		///</summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x03b45412,0xdb9c,0x49f5,0x96,0xe0,0x97,0x69,0xc8,0x52,0x7f,0x69);
		
		/// <summary>
		/// Storage for Documentation
		/// </summary>
		private global::System.String documentationPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of Documentation domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Documentation.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Documentation.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("16bf7128-3ada-41ba-806f-a45a4556de23")]
		public global::System.String Documentation
		{
			// The getter returns the backing field as it is and makes no handler or store call, so
			// reading Documentation raises no notification.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return documentationPropertyStorage;
			}
			// The setter never writes the field itself. It goes through
			// DocumentationPropertyHandler so that an equal value is ignored and a real change is
			// announced to the store with its old and new values.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DocumentationPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Documentation'. 
		///</summary>
		public static readonly global::System.Guid DocumentationDomainPropertyId = new global::System.Guid(0x16bf7128,0x3ada,0x41ba,0x80,0x6f,0xa4,0x5a,0x45,0x56,0xde,0x23);internal sealed class DocumentationPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			/// <summary>
			/// The private constructor leaves the static Instance field, declared at the end of
			/// this nested class, as the only handler object. Every Documentation assignment
			/// therefore goes through that one object.
			/// </summary>
			private DocumentationPropertyHandler()
		{
			}
			
			
			/// <summary>
			/// DomainPropertyId ties this handler to DocumentationDomainPropertyId, the Guid by
			/// which the store identifies the Documentation property. ValueChanging and
			/// ValueChanged use it to know which property changed.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.DocumentationDomainPropertyId;
				}
			}
			
			/// <summary>
			/// GetValue reads the element's private field directly. The nested class may do this
			/// because it is declared inside DesignerModelBase.
			/// </summary>
			public sealed override string GetValue(DesignerModelBase element)
			{
				// A null element is rejected with ArgumentNullException naming the parameter,
				// instead of failing later with a NullReferenceException on the field access.
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.documentationPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is read before anything changes. The same value is then passed to
				// both notifications, so they agree on what the property held before.
				string oldValue = GetValue(element);
				// String inequality compares contents ordinally, not references. Setting "abc"
				// over an equal "abc" changes nothing, while "abc" to "ABC", or a non-null string
				// to null, counts as a change.
				if ((newValue != oldValue))
				{
					// ValueChanging runs while the field still holds the old value. The write
					// follows, and ValueChanged runs only after the field holds the new one, so
					// each call sees the field state that matches its moment.
					this.ValueChanging(element, oldValue, newValue);
					element.documentationPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// Instance is created when the nested type is initialized. It is the single object the
			/// Documentation setter calls on every assignment.
			/// </summary>
			public static readonly DocumentationPropertyHandler Instance = new DocumentationPropertyHandler();
		}
		
		/// <summary>
		/// Storage for Properties
		/// </summary>
		private global::System.String propertiesPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of Properties domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Properties.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Properties.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("7ee84fcd-962a-4312-9aeb-be59f6ac0882")]
		public global::System.String Properties
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A new element reports an empty string here, because the field starts as
				// string.Empty. It reports another value only once the setter has stored one.
				return propertiesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assignment is routed through the single PropertiesPropertyHandler instance.
				// Skipping it and writing propertiesPropertyStorage directly would change the
				// value without the store seeing the change.
				PropertiesPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Properties'. 
		///</summary>
		public static readonly global::System.Guid PropertiesDomainPropertyId = new global::System.Guid(0x7ee84fcd,0x962a,0x4312,0x9a,0xeb,0xbe,0x59,0xf6,0xac,0x08,0x82);internal sealed class PropertiesPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private PropertiesPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// The handler reports PropertiesDomainPropertyId, declared on the same line as
					// the nested class. That Guid keys the value in every change notification this
					// handler raises.
					return DesignerModelBase.PropertiesDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Only this handler and the Properties getter touch propertiesPropertyStorage, so
				// the two always read the same value.
				return element.propertiesPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// SetValue follows the order read, compare, announce, write, announce. With old
				// "a" and new "b", ValueChanging(a, b) runs, the field becomes "b", then
				// ValueChanged(a, b) runs. With "a" to "a", none of these steps happen.
				string oldValue = GetValue(element);
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					element.propertiesPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly PropertiesPropertyHandler Instance = new PropertiesPropertyHandler();
		}
		
		/// <summary>
		/// Storage for Participants
		/// </summary>
		private global::System.String participantsPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of Participants domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Participants.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Participants.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0a73e268-9750-4d10-b024-d0abf0b0d0fe")]
		public global::System.String Participants
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return participantsPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Going through the handler keeps Participants on the same change path as the
				// other domain properties of this class: compare first, then notify around the
				// write.
				ParticipantsPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Participants'. 
		///</summary>
		public static readonly global::System.Guid ParticipantsDomainPropertyId = new global::System.Guid(0x0a73e268,0x9750,0x4d10,0xb0,0x24,0xd0,0xab,0xf0,0xb0,0xd0,0xfe);internal sealed class ParticipantsPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private ParticipantsPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.ParticipantsDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The stored string is returned unchanged. No parsing or splitting happens here,
				// whatever structure the caller keeps in it.
				return element.participantsPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Nothing is trimmed or normalised before the comparison, so " x" and "x" are
				// different values and the second replaces the first.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is written only between the two notifications, never before
					// ValueChanging, so that call can still read the old value from the element.
					element.participantsPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly ParticipantsPropertyHandler Instance = new ParticipantsPropertyHandler();
		}
		
		/// <summary>
		/// Storage for Extended
		/// </summary>
		private global::System.String extendedPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of Extended domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Extended.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Extended.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("9701a56f-062d-466e-b777-c1f24dbb9ebf")]
		public global::System.String Extended
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return extendedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter accepts null. It is compared, announced and stored like any string,
				// so a later read can return null even though the field starts empty.
				ExtendedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Extended'. 
		///</summary>
		public static readonly global::System.Guid ExtendedDomainPropertyId = new global::System.Guid(0x9701a56f,0x062d,0x466e,0xb7,0x77,0xc1,0xf2,0x4d,0xbb,0x9e,0xbf);internal sealed class ExtendedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private ExtendedPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.ExtendedDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Because the setter accepts null, callers of GetValue for Extended can receive
				// null as well as strings.
				return element.extendedPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Setting null over a non-null value, or a non-null value over null, counts as a
				// change and raises both notifications.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					element.extendedPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// This handler object is shared by every DesignerModelBase instance. It keeps no
			/// per-element state and always works on the element passed in.
			/// </summary>
			public static readonly ExtendedPropertyHandler Instance = new ExtendedPropertyHandler();
		}
		
		/// <summary>
		/// Storage for Version
		/// </summary>
		private global::System.String versionPropertyStorage = "JalrevikDesigner60";
		
		/// <summary>
		/// Gets or sets the value of Version domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Version.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Version.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DefaultValue("JalrevikDesigner60")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("a31afbea-9786-4d5f-9d46-2d5bca6e6332")]
		public global::System.String Version
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A new element reports "JalrevikDesigner60" here, the same value as the field
				// initializer and the DefaultValue attribute on the property.
				return versionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning the default string to an element that still holds it reaches the
				// handler but stops at the comparison, so no change is recorded.
				VersionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Version'. 
		///</summary>
		public static readonly global::System.Guid VersionDomainPropertyId = new global::System.Guid(0xa31afbea,0x9786,0x4d5f,0x9d,0x46,0x2d,0x5b,0xca,0x6e,0x63,0x32);internal sealed class VersionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private VersionPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.VersionDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The value returned is whatever was last stored, not necessarily the default.
				// Nothing here checks it against the default or any other expected form.
				return element.versionPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Comparing against the stored value means that writing "JalrevikDesigner60" to a
				// new element skips both notifications and the write. A different string goes
				// through the full sequence.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// Version is stored as plain text, and any string, including an empty one, is
					// accepted.
					element.versionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly VersionPropertyHandler Instance = new VersionPropertyHandler();
		}
		
		/// <summary>
		/// Storage for Type
		/// </summary>
		private global::System.String typePropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of Type domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Type.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Type.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("884b1aef-a490-4db4-9b1a-1708c24880e3")]
		public global::System.String Type
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return typePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Type is a string property. The handler stores any text it receives, without
				// checking it against a list of known types.
				TypePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Type'. 
		///</summary>
		public static readonly global::System.Guid TypeDomainPropertyId = new global::System.Guid(0x884b1aef,0xa490,0x4db4,0x9b,0x1a,0x17,0x08,0xc2,0x48,0x80,0xe3);internal sealed class TypePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private TypePropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.TypeDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The returned string is the raw stored value, with no mapping to a CLR type or to
				// a domain class.
				return element.typePropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// A value equal to the stored one, compared by content, leaves the element
				// untouched and raises nothing.
				string oldValue = GetValue(element);
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The new value becomes visible to the getter only after ValueChanging has
					// returned.
					element.typePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly TypePropertyHandler Instance = new TypePropertyHandler();
		}
		
		/// <summary>
		/// Storage for Name
		/// </summary>
		private global::System.String namePropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of Name domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Name.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Name.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0706a0a8-a130-4d5d-aa96-33add5f9fae0")]
		public global::System.String Name
		{
			// Unlike most properties of this class, Name has no Browsable(false) attribute, so
			// property grids that honour that attribute do not hide it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Name goes through NamePropertyHandler like the other properties. The handler
				// does not check the value against other elements, so two models can hold the same
				// name.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Name'. 
		///</summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x0706a0a8,0xa130,0x4d5d,0xaa,0x96,0x33,0xad,0xd5,0xf9,0xfa,0xe0);internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private NamePropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.NameDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The stored name is returned as is, without trimming or case changes.
				return element.namePropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// The name comparison is case-sensitive, so changing "Main" to "main" is treated
				// as a real change and both notifications run.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The write happens between the notifications, so ValueChanged observes the
					// new name already stored on the element.
					element.namePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();
		}
		
		/// <summary>
		/// Storage for Attributes
		/// </summary>
		private global::System.String attributesPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of Attributes domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Attributes.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/Attributes.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("9d9d839c-fa2d-4ec7-9360-9a67ad4bd7e8")]
		public global::System.String Attributes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return attributesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting Attributes routes through its handler so that the old and new strings
				// reach the store notifications.
				AttributesPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'Attributes'. 
		///</summary>
		public static readonly global::System.Guid AttributesDomainPropertyId = new global::System.Guid(0x9d9d839c,0xfa2d,0x4ec7,0x93,0x60,0x9a,0x67,0xad,0x4b,0xd7,0xe8);internal sealed class AttributesPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private AttributesPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.AttributesDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The string is returned exactly as stored, with no parsing into separate
				// attributes here.
				return element.attributesPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The old value is taken from GetValue rather than from the field. This repeats
				// the null check, but it keeps the read in one place for this property.
				string oldValue = GetValue(element);
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// Only when the strings differ is attributesPropertyStorage overwritten, so an
					// equal assignment leaves both the field and the store untouched.
					element.attributesPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// The static Instance is initialized with the nested type, before the first Attributes
			/// assignment uses it.
			/// </summary>
			public static readonly AttributesPropertyHandler Instance = new AttributesPropertyHandler();
		}
		
		/// <summary>
		/// Storage for HasStartLink
		/// </summary>
		private global::System.Boolean hasStartLinkPropertyStorage;
		
		/// <summary>
		/// Gets or sets the value of HasStartLink domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/HasStartLink.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/HasStartLink.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("ade7ed0e-dd18-42e9-bd37-00da78c9995b")]
		public global::System.Boolean HasStartLink
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The Boolean field has no initializer, so HasStartLink reads false on a new
				// element until it is set.
				return hasStartLinkPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assignments go through the bool handler, so the same true/false value given
				// twice raises change notifications only the first time.
				HasStartLinkPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'HasStartLink'. 
		///</summary>
		public static readonly global::System.Guid HasStartLinkDomainPropertyId = new global::System.Guid(0xade7ed0e,0xdd18,0x42e9,0xbd,0x37,0x00,0xda,0x78,0xc9,0x99,0x5b);internal sealed class HasStartLinkPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, bool>
		{
			
			private HasStartLinkPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.HasStartLinkDomainPropertyId;
				}
			}
			
			/// <summary>
			/// GetValue returns bool, matching the handler's type argument. The store sees this
			/// property as Boolean, not as a string.
			/// </summary>
			public sealed override bool GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.hasStartLinkPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, bool newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = GetValue(element);
				// For Booleans the test is true versus false. Setting true on an element that
				// already holds true does nothing, while false to true notifies and writes.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The write sits between the change calls, so handlers of ValueChanged read
					// the new flag from the element.
					element.hasStartLinkPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly HasStartLinkPropertyHandler Instance = new HasStartLinkPropertyHandler();
		}
		
		/// <summary>
		/// Storage for StyleDocument
		/// </summary>
		private global::System.String styleDocumentPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of StyleDocument domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/StyleDocument.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/StyleDocument.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d4dcce25-8cf0-428f-89e0-d4d3b0d2d0f7")]
		public global::System.String StyleDocument
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return styleDocumentPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// StyleDocument is stored as a single string. Any length or content is kept as
				// given, including null.
				StyleDocumentPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'StyleDocument'. 
		///</summary>
		public static readonly global::System.Guid StyleDocumentDomainPropertyId = new global::System.Guid(0xd4dcce25,0x8cf0,0x428f,0x89,0xe0,0xd4,0xd3,0xb0,0xd2,0xd0,0xf7);internal sealed class StyleDocumentPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private StyleDocumentPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.StyleDocumentDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The handler returns the stored text directly and does not load or resolve
				// anything from it.
				return element.styleDocumentPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// A replacement that differs in any character, for example in whitespace only,
				// counts as a change.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The new string replaces the old reference, so the old value remains only in
					// the arguments already passed to ValueChanging.
					element.styleDocumentPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// One shared StyleDocumentPropertyHandler serves all elements. It works only on the
			/// element argument and holds no state of its own.
			/// </summary>
			public static readonly StyleDocumentPropertyHandler Instance = new StyleDocumentPropertyHandler();
		}
		
		/// <summary>
		/// Storage for PBPScheme
		/// </summary>
		private global::System.String pBPSchemePropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of PBPScheme domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/PBPScheme.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/PBPScheme.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("5a485c3f-dc5d-41bd-8e41-c4ee0382c6c7")]
		public global::System.String PBPScheme
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return pBPSchemePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// PBPScheme follows the same handler path as the other string properties, so it
				// raises notifications only on an actual change.
				PBPSchemePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'PBPScheme'. 
		///</summary>
		public static readonly global::System.Guid PBPSchemeDomainPropertyId = new global::System.Guid(0x5a485c3f,0xdc5d,0x41bd,0x8e,0x41,0xc4,0xee,0x03,0x82,0xc6,0xc7);internal sealed class PBPSchemePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private PBPSchemePropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.PBPSchemeDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The raw stored string is returned. Nothing here checks it against any schema.
				return element.pBPSchemePropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Comparing by content means that reassigning text which is equal but freshly
				// built does not record a change.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field changes only inside the block, after ValueChanging and before
					// ValueChanged.
					element.pBPSchemePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			/// <summary>
			/// Instance is created once, when the nested type is initialized, and serves every
			/// element.
			/// </summary>
			public static readonly PBPSchemePropertyHandler Instance = new PBPSchemePropertyHandler();
		}
		
		/// <summary>
		/// Storage for XPDLSheme
		/// </summary>
		private global::System.String xPDLShemePropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of XPDLSheme domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/XPDLSheme.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/XPDLSheme.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("cb607f86-9bf4-4960-98a2-9c3975ca9ff2")]
		public global::System.String XPDLSheme
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return xPDLShemePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// XPDLSheme is set only through its handler, so a direct field write would be the
				// only way to skip notification, and none appears in this class.
				XPDLShemePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'XPDLSheme'. 
		///</summary>
		public static readonly global::System.Guid XPDLShemeDomainPropertyId = new global::System.Guid(0xcb607f86,0x9bf4,0x4960,0x98,0xa2,0x9c,0x39,0x75,0xca,0x9f,0xf2);internal sealed class XPDLShemePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private XPDLShemePropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.XPDLShemeDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The stored value is returned unchanged. Null is possible if a caller stored
				// null.
				return element.xPDLShemePropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Equal text, compared ordinally, is ignored. Any other value goes through the
				// full notify-write-notify sequence.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The assignment stores the caller's string reference as it is.
					element.xPDLShemePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly XPDLShemePropertyHandler Instance = new XPDLShemePropertyHandler();
		}
		
		/// <summary>
		/// Storage for ServersInfo
		/// </summary>
		private global::System.String serversInfoPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of ServersInfo domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/ServersInfo.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/ServersInfo.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c925a6ab-f46d-4058-bb76-238cbc89152a")]
		public global::System.String ServersInfo
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return serversInfoPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// ServersInfo is a plain string property. The handler neither parses nor checks
				// its content.
				ServersInfoPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'ServersInfo'. 
		///</summary>
		public static readonly global::System.Guid ServersInfoDomainPropertyId = new global::System.Guid(0xc925a6ab,0xf46d,0x4058,0xbb,0x76,0x23,0x8c,0xbc,0x89,0x15,0x2a);internal sealed class ServersInfoPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private ServersInfoPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.ServersInfoDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// Whatever text was last stored, or the empty initial value, is returned.
				return element.serversInfoPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Only a change in content triggers notifications, so setting the same server text
				// again has no effect.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The new text becomes visible to the getter only after the ValueChanging call
					// has completed.
					element.serversInfoPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly ServersInfoPropertyHandler Instance = new ServersInfoPropertyHandler();
		}
		
		/// <summary>
		/// Storage for BRulesStates
		/// </summary>
		private global::System.String bRulesStatesPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of BRulesStates domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/BRulesStates.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/BRulesStates.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("97f66326-b36d-4da0-8a16-483ca2ea42fa")]
		public global::System.String BRulesStates
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return bRulesStatesPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// BRulesStates is assigned through its handler, so old and new values reach the
				// store notifications.
				BRulesStatesPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'BRulesStates'. 
		///</summary>
		public static readonly global::System.Guid BRulesStatesDomainPropertyId = new global::System.Guid(0x97f66326,0xb36d,0x4da0,0x8a,0x16,0x48,0x3c,0xa2,0xea,0x42,0xfa);internal sealed class BRulesStatesPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private BRulesStatesPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.BRulesStatesDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The raw string is returned, with no splitting into individual states.
				return element.bRulesStatesPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// Content comparison means that rebuilding an equal string and assigning it
				// records nothing.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field is overwritten only after ValueChanging has been told both the old
					// and the new value.
					element.bRulesStatesPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly BRulesStatesPropertyHandler Instance = new BRulesStatesPropertyHandler();
		}
		
		/// <summary>
		/// Storage for StartLinksSubPro
		/// </summary>
		private global::System.String startLinksSubProPropertyStorage = string.Empty;
		
		/// <summary>
		/// Gets or sets the value of StartLinksSubPro domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/StartLinksSubPro.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/StartLinksSubPro.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("273b6957-8644-49fb-ad0e-89eb68606022")]
		public global::System.String StartLinksSubPro
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return startLinksSubProPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// StartLinksSubPro uses the same guarded setter path as the other domain
				// properties of this class.
				StartLinksSubProPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'StartLinksSubPro'. 
		///</summary>
		public static readonly global::System.Guid StartLinksSubProDomainPropertyId = new global::System.Guid(0x273b6957,0x8644,0x49fb,0xad,0x0e,0x89,0xeb,0x68,0x60,0x60,0x22);internal sealed class StartLinksSubProPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, string>
		{
			
			private StartLinksSubProPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.StartLinksSubProDomainPropertyId;
				}
			}
			
			public sealed override string GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The stored string is returned as it is, without being interpreted as links.
				return element.startLinksSubProPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, string newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				string oldValue = GetValue(element);
				// If the new string equals the stored one, the handler returns without notifying.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The write is bracketed by the two change calls, so each sees the field state
					// that matches its moment.
					element.startLinksSubProPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly StartLinksSubProPropertyHandler Instance = new StartLinksSubProPropertyHandler();
		}
		
		/// <summary>
		/// Storage for IdLastElement
		/// </summary>
		private global::System.Int32 idLastElementPropertyStorage = 1;
		
		/// <summary>
		/// Gets or sets the value of IdLastElement domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/IdLastElement.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/IdLastElement.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DefaultValue(1)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("8c724128-68f7-45ba-aecb-32e92de3938d")]
		public global::System.Int32 IdLastElement
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A new element reports 1 here, the value given by both the field initializer and
				// the DefaultValue attribute.
				return idLastElementPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Any Int32, including zero and negatives, is accepted. The handler performs no
				// range check before storing it.
				IdLastElementPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'IdLastElement'. 
		///</summary>
		public static readonly global::System.Guid IdLastElementDomainPropertyId = new global::System.Guid(0x8c724128,0x68f7,0x45ba,0xae,0xcb,0x32,0xe9,0x2d,0xe3,0x93,0x8d);internal sealed class IdLastElementPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, int>
		{
			
			private IdLastElementPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.IdLastElementDomainPropertyId;
				}
			}
			
			public sealed override int GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.idLastElementPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, int newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				int oldValue = GetValue(element);
				// The comparison is plain integer equality: 1 to 1 is skipped, while 1 to 2 is
				// announced and stored.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The handler stores whatever integer it is given and never increments the
					// value itself.
					element.idLastElementPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly IdLastElementPropertyHandler Instance = new IdLastElementPropertyHandler();
		}
		
		/// <summary>
		/// Storage for SaveImage
		/// </summary>
		private global::System.Boolean saveImagePropertyStorage;
		
		/// <summary>
		/// Gets or sets the value of SaveImage domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SaveImage.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SaveImage.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2591aa74-531d-441a-8941-8f2ecc7298eb")]
		public global::System.Boolean SaveImage
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The Boolean field has no initializer, so SaveImage reads false until it is set.
				return saveImagePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting the flag through the handler means a repeated assignment of the same
				// value produces no change event.
				SaveImagePropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'SaveImage'. 
		///</summary>
		public static readonly global::System.Guid SaveImageDomainPropertyId = new global::System.Guid(0x2591aa74,0x531d,0x441a,0x89,0x41,0x8f,0x2e,0xcc,0x72,0x98,0xeb);internal sealed class SaveImagePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, bool>
		{
			
			private SaveImagePropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.SaveImageDomainPropertyId;
				}
			}
			
			public sealed override bool GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.saveImagePropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, bool newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = GetValue(element);
				// Only a flip between true and false reaches the notification and write steps.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The flag is written between ValueChanging and ValueChanged, so observers of
					// the second call read the new state.
					element.saveImagePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly SaveImagePropertyHandler Instance = new SaveImagePropertyHandler();
		}
		
		/// <summary>
		/// Storage for SaveWithOutParser
		/// </summary>
		private global::System.Boolean saveWithOutParserPropertyStorage;
		
		/// <summary>
		/// Gets or sets the value of SaveWithOutParser domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SaveWithOutParser.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SaveWithOutParser.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("6379d65b-1693-4e84-8698-12ac3f018c3c")]
		public global::System.Boolean SaveWithOutParser
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return saveWithOutParserPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// SaveWithOutParser starts false and is changed only through this handler path.
				SaveWithOutParserPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'SaveWithOutParser'. 
		///</summary>
		public static readonly global::System.Guid SaveWithOutParserDomainPropertyId = new global::System.Guid(0x6379d65b,0x1693,0x4e84,0x86,0x98,0x12,0xac,0x3f,0x01,0x8c,0x3c);internal sealed class SaveWithOutParserPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, bool>
		{
			
			private SaveWithOutParserPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.SaveWithOutParserDomainPropertyId;
				}
			}
			
			public sealed override bool GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The current flag is returned directly from the element's field.
				return element.saveWithOutParserPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, bool newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				bool oldValue = GetValue(element);
				// Setting false on an element already holding false is a no-op, with no events and
				// no write.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The new flag is stored only after ValueChanging has been given the old and
					// the new value.
					element.saveWithOutParserPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly SaveWithOutParserPropertyHandler Instance = new SaveWithOutParserPropertyHandler();
		}
		
		/// <summary>
		/// Storage for SubprocessId
		/// </summary>
		private global::System.Guid subprocessIdPropertyStorage;
		
		/// <summary>
		/// Gets or sets the value of SubprocessId domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SubprocessId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SubprocessId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("4ed99597-65fb-40fa-9b2b-15e6905299d4")]
		public global::System.Guid SubprocessId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The Guid field has no initializer and holds the default value of its type until
				// something is assigned.
				return subprocessIdPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning SubprocessId goes through its handler, so the store is told about the
				// old and the new Guid.
				SubprocessIdPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'SubprocessId'. 
		///</summary>
		public static readonly global::System.Guid SubprocessIdDomainPropertyId = new global::System.Guid(0x4ed99597,0x65fb,0x40fa,0x9b,0x2b,0x15,0xe6,0x90,0x52,0x99,0xd4);internal sealed class SubprocessIdPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, global::System.Guid>
		{
			
			private SubprocessIdPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.SubprocessIdDomainPropertyId;
				}
			}
			
			public sealed override global::System.Guid GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				return element.subprocessIdPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, global::System.Guid newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.Guid oldValue = GetValue(element);
				// Guid inequality compares all sixteen bytes, so two Guids parsed from the same
				// text are equal and cause no change.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// Guid is a value type, so the field receives its own copy of the new value.
					element.subprocessIdPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly SubprocessIdPropertyHandler Instance = new SubprocessIdPropertyHandler();
		}
		
		/// <summary>
		/// Storage for SubprocessParentId
		/// </summary>
		private global::System.Guid subprocessParentIdPropertyStorage;
		
		/// <summary>
		/// Gets or sets the value of SubprocessParentId domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SubprocessParentId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/SubprocessParentId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d15a8fd8-bb31-4147-8920-a5c72eb46a5f")]
		public global::System.Guid SubprocessParentId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return subprocessParentIdPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// SubprocessParentId is set through its handler, and the handler applies the same
				// equality guard as SubprocessId.
				SubprocessParentIdPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'SubprocessParentId'. 
		///</summary>
		public static readonly global::System.Guid SubprocessParentIdDomainPropertyId = new global::System.Guid(0xd15a8fd8,0xbb31,0x4147,0x89,0x20,0xa5,0xc7,0x2e,0xb4,0x6a,0x5f);internal sealed class SubprocessParentIdPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, global::System.Guid>
		{
			
			private SubprocessParentIdPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.SubprocessParentIdDomainPropertyId;
				}
			}
			
			public sealed override global::System.Guid GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The stored Guid is returned by value. Changing the returned copy does not affect
				// the element.
				return element.subprocessParentIdPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, global::System.Guid newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				global::System.Guid oldValue = GetValue(element);
				// Only a different Guid passes the test. Reassigning the current one leaves the
				// element and the store untouched.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The write sits between the change calls, in the same order as every other
					// property of this class.
					element.subprocessParentIdPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly SubprocessParentIdPropertyHandler Instance = new SubprocessParentIdPropertyHandler();
		}
		
		/// <summary>
		/// Storage for ParentLevel
		/// </summary>
		private global::System.Int64 parentLevelPropertyStorage;
		
		/// <summary>
		/// Gets or sets the value of ParentLevel domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.DesignerModel/ParentLevel.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.DesignerModel/ParentLevel.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e7fafe66-96b8-4587-a1d8-e6e806d0182d")]
		public global::System.Int64 ParentLevel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return parentLevelPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The Int64 setter enforces no bounds, so negative or very large levels are stored
				// as given.
				ParentLevelPropertyHandler.Instance.SetValue(this, value);
			}
		}
		
		/// <summary>
		/// Domain Property Id for 'ParentLevel'. 
		///</summary>
		public static readonly global::System.Guid ParentLevelDomainPropertyId = new global::System.Guid(0xe7fafe66,0x96b8,0x4587,0xa1,0xd8,0xe6,0xe8,0x06,0xd0,0x18,0x2d);internal sealed class ParentLevelPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DesignerModelBase, long>
		{
			
			private ParentLevelPropertyHandler()
		{
			}
			
			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DesignerModelBase.ParentLevelDomainPropertyId;
				}
			}
			
			public sealed override long GetValue(DesignerModelBase element)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				// The field has no initializer, so a new element reads the default value of long
				// until it is set.
				return element.parentLevelPropertyStorage;
			}
			
			public sealed override void SetValue(DesignerModelBase element, long newValue)
			{
				if ((element == null))
				{
					throw new global::System.ArgumentNullException("element");
				}
				long oldValue = GetValue(element);
				// The comparison is plain 64-bit equality: setting 2 over 2 is skipped, while
				// setting 3 over 2 notifies and writes.
				if ((newValue != oldValue))
				{
					this.ValueChanging(element, oldValue, newValue);
					// The level is overwritten only between the two notifications.
					element.parentLevelPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
			
			public static readonly ParentLevelPropertyHandler Instance = new ParentLevelPropertyHandler();
		}
		
		
		#region Initialize
		/// <summary>
		/// DesignerModel domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where DesignerModel is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction is complete. These assignments are set before rule processing begins.</param>
		protected DesignerModelBase(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments) {
		}
		#endregion
		#region Model Navigation properties
		
		/// <summary>
		/// Collection containing the Pools instances related to this
		/// <see cref="DesignerModel"/> instance
		/// through the <see cref="DesignerModelHasPools"/> relationships.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Pools> Pools
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A new LinkedElementCollection is built on each read. It is a view over this
				// element's DesignerModelHasPools links from the DesignerModel role, so Add and
				// Remove on it create or delete links in the store rather than change a copy.
				return new global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Jalrevik.TeldeRa.Pools>(this, DesignerModelHasPools.DesignerModelDomainRoleId);
			}
		}
		#endregion
		#region Merge methods
		
		/// <summary>
		/// A callback that asks if two root element prototypes are capable of being merged.
		/// For example, if the source element prototype should be merged with the target element.
		/// The ModelElement.Merge method calls this method after calling CanMerge for the ProtoElementBase.
		/// You do not have to override it, but it can be useful when it is neccesary to have more information than the ProtoElementBase provides.
		/// </summary>
		protected override bool CanMerge(Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype argument is required even though the decision below only inspects
			// rootElement. A null prototype throws before any class lookup.
			if ((elementGroupPrototype == null))
			{
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			}
			// A null rootElement skips the Pools test and leaves the answer to the base
			// implementation.
			if ((rootElement != null))
			{
				// The class is looked up by its Id in the partition's domain data directory, so
				// the test works on prototype data without needing a live element.
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// IsDerivedFrom accepts PoolsBase itself and any class derived from it, so such
				// prototypes can always be merged onto this root. Any other class falls through to
				// the base CanMerge.
				if (classInfo.IsDerivedFrom(global::Jalrevik.TeldeRa.PoolsBase.DomainClassId))
				{
					return true;
				}
			}
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		
		/// <summary>
		/// Add the source model element to the merge target. For example, this might add a shape to a diagram and call ElementGroup.Add.
		/// You must override MergeRelate to merge the root of a prototype.
		/// </summary>
		protected override void MergeRelate(Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if ((sourceElement == null))
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			// Only a source that is a Pools, or derives from it, is linked here. Any other type is
			// handed to the base implementation.
			global::Jalrevik.TeldeRa.Pools source0 = sourceElement as global::Jalrevik.TeldeRa.Pools;
			if ((source0 != null))
			{
				// Adding through the Pools collection creates a DesignerModelHasPools link with
				// this element at the DesignerModel end. This is what makes the merged Pools part
				// of this model.
				this.Pools.Add(source0);
				// Returning at once keeps the base MergeRelate from handling a Pools source a
				// second time.
				return;
			}
			base.MergeRelate(sourceElement, elementGroup);
		}
		
		/// <summary>
		/// Override Merge to disconnect the source element from an element that is about to merge with the target.
		/// For example, this might disconnect a shape from diagram. The element itself will be deleted.
		/// </summary>
		protected override void MergeDisconnect(Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if ((sourceElement == null))
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			// The same type test as in MergeRelate decides which sources this override
			// disconnects. Anything else goes to the base MergeDisconnect.
			global::Jalrevik.TeldeRa.Pools source0 = sourceElement as global::Jalrevik.TeldeRa.Pools;
			if ((source0 != null))
			{
				// The cast requires this object to be a DesignerModel. GetLinks then returns every
				// DesignerModelHasPools link between this model and the given Pools, so more than
				// one link between the pair is removed in full.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink elementLink in DesignerModelHasPools.GetLinks(((DesignerModel)(this)), source0)) {
					// The two role Ids passed to Delete name both ends of the link, so deletion
					// does not spread from the link to this model or to the Pools. Only the link
					// itself is removed.
					elementLink.Delete(new global::System.Guid[] {
								DesignerModelHasPools.DesignerModelDomainRoleId,
								DesignerModelHasPools.PoolsDomainRoleId});
				}
				// After the Pools links are removed, returning keeps the base implementation from
				// also disconnecting the same source.
				return;
			}
			// Sources that are not Pools are disconnected by the base class, unchanged by this
			// override.
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}
}
