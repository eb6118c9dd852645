/*
 * Builds the diagram layer of a Visual Studio DSL designer. It decides which shape or connector
 * class shows each kind of model element, binds shape decorators to domain properties, and
 * attaches connectors to the node shapes of the elements they link. When an element is added,
 * ShouldAddShapeForElement lets it through and CreateChildShape picks its shape. For connectors,
 * OnChildConfiguring then resolves both ends through GetSourceAndTargetForConnector and
 * GetEndShapesForConnector. InitializeShapeFields subscribes the nested map classes to static
 * DecoratorsInitialized events, and those maps do the decorator binding. The style set and shape
 * field list sit in static caches shared by all instances, while the Transitions connect action
 * belongs to each diagram and is released in Dispose.
 */
#pragma warning disable 1591

namespace Jalrevik.TeldeRa
{
	#region TeldeRaDiagram

	/// <summary>
		/// DomainClass TeldeRaDiagram
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("0077beb8-6632-497f-a91b-f819e18c8181")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Jalrevik.TeldeRa.TeldeRaDiagram.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Jalrevik.TeldeRa.TeldeRaDiagram.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[global::System.CLSCompliant(true)]
		public abstract class TeldeRaDiagramBase : global::Microsoft.VisualStudio.Modeling.Diagrams.Diagram
		{
			/// <summary>
			/// Matches the identifier in the DomainObjectId attribute on the class, written here as
			/// Guid constructor parts, so code can look up this domain class by Guid without
			/// reading the attribute.
			/// </summary>
			public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x77beb8, 0x6632, 0x497f, 0xa9, 0x1b, 0xf8, 0x19, 0xe1, 0x8c, 0x81, 0x81);
		#region Constructor, domain-specific

			/// <summary>
			/// ICP constructor.
			/// <param name="partition">Context partition, not null.</param>
			/// <param name="propertyAssignments">ICP property assignments. Can only be one per property instance.</param>
			/// </summary>
			protected TeldeRaDiagramBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) 
				: base(partition, propertyAssignments)
			{
				
			}

		#endregion
		#region Style set overrides

			/// <summary>
			/// Static, so one style set serves every diagram of this class and its subclasses; it
			/// stays null until the ClassStyleSet getter first runs.
			/// </summary>
			private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet = null;
			/// <summary>
			/// Class style set
			/// </summary>
			protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
			{
				get
				{
					// Only the first read calls CreateClassStyleSet; later reads return the stored
					// object, so a change made to it is seen by every diagram sharing the cache.
					if (classStyleSet == null)
					{
						classStyleSet = CreateClassStyleSet();
					}
					return classStyleSet;
				}
			}

		#endregion
		#region Shape field creation override

			/// <summary>
			/// Shared cache for the shape field list; it is null until ShapeFields is first read
			/// and is reused by every instance after that.
			/// </summary>
			private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

			/// <summary>
			/// Shape field
			/// </summary>
			public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
			{
				get 
				{
					// Only the first read builds the list through CreateShapeFields; later reads
					// return that same list object to every diagram of this type.
					if (shapeFields == null)
					{
						shapeFields = CreateShapeFields();
					}
					return shapeFields;
				}
			}

			/// <summary>
			/// Initializes the shape field.
			/// </summary>
			protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
			{
				// The base call comes first and contributes the base class's fields; the rest of
				// this method adds no fields and only subscribes event handlers.
				base.InitializeShapeFields(shapeFields);

				// Subscribe any decorator map initialization methods.
				global::Jalrevik.TeldeRa.ActivityComShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.ActivityComShapeDecoratorMap.OnDecoratorsInitialized;
				// Each shape or connector class raises a static DecoratorsInitialized event with
				// the shape as sender, and the matching map then binds that shape's decorators.
				// Because += adds one more handler on every call, running this method a second
				// time would make every map run twice for each shape.
				global::Jalrevik.TeldeRa.PoolSwin.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.PoolSwinDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.ANDShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.ANDShapeDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.ORShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.ORShapeDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.StartLinkShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.StartLinkShapeDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.EndLinkShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.EndLinkShapeDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.StartNormalShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.StartNormalShapeDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.EndTerminateShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.EndTerminateShapeDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.ActivityFlowShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.ActivityFlowShapeDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.SubprocessShape.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.SubprocessShapeDecoratorMap.OnDecoratorsInitialized;
				// Connector classes are wired the same way as node shapes, but their maps bind a
				// decorator named "Description" instead of "Name".
				global::Jalrevik.TeldeRa.cnnStartToEnd.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnStartToEndDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnStartToAct.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnStartToActDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnStartToConditions.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnStartToConditionsDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnActToConditions.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnActToConditionsDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnActToAct.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnActToActDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnActToEnd.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnActToEndDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnConditionToAct.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnConditionToActDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnConditionToEnd.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnConditionToEndDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.CnnConditionToCondition.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.CnnConditionToConditionDecoratorMap.OnDecoratorsInitialized;
				// The cnnSubprocess map is also called directly by the six subprocess connector
				// maps below, before they do their own binding.
				global::Jalrevik.TeldeRa.cnnSubprocess.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubprocessDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnSubproToCondition.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubproToConditionDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnSubproToActivity.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubproToActivityDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnActivityToSubpro.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnActivityToSubproDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnConditionToSubpro.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnConditionToSubproDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnSubproToEnd.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubproToEndDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnSubproToSubpro.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubproToSubproDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnActivityToOutputEntity.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnActivityToOutputEntityDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnInputEntityToActivity.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnInputEntityToActivityDecoratorMap.OnDecoratorsInitialized;
				global::Jalrevik.TeldeRa.cnnConditionToOutputEntity.DecoratorsInitialized += global::Jalrevik.TeldeRa.TeldeRaDiagram.cnnConditionToOutputEntityDecoratorMap.OnDecoratorsInitialized;
			}

			/// <summary>
			/// Used for ActivityComShape, which CreateShapeForActivities returns for any task type
			/// other than script task. Its Name decorator shows the element's name, and its Icon
			/// decorator's visibility follows Activities.Type.
			/// </summary>
			internal static class ActivityComShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					// The sender is the shape whose decorators were just initialized; if a handler
					// were attached to an event whose sender is not a ShapeElement, this cast
					// would throw InvalidCastException.
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					// AssociatedPropertyInfo names a domain property by id. AssociateValueWith
					// then makes the decorator called "Name" display that property's value from
					// the shape's model element in shape.Store. The string must match a decorator
					// name declared on the shape.
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.Activities.TypeDomainPropertyId);
					// FilteringValues lists the property values for which the decorator is shown.
					// The Icon therefore appears only while Type equals "Automatic"; a value such
					// as "Manual" hides it.
					associatedProperty.FilteringValues.Add("Automatic");
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Icon").AssociateVisibilityWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for PoolSwin, the shape CreateChildShape builds for Pools elements, which are
			/// also the only swimlane subject. It binds only the element name.
			/// </summary>
			internal static class PoolSwinDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for ANDShape, built for ConditionAND elements; it shows DesignerBPMNElement's
			/// Name.
			/// </summary>
			internal static class ANDShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			internal static class ORShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for StartLinkShape, built for StartLink elements; it binds Name to
			/// DesignerBPMNElement's Name property id.
			/// </summary>
			internal static class StartLinkShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Unlike the start shapes, EndLinkShape takes its Name value through EndEvent's Name
			/// property id rather than DesignerBPMNElement's.
			/// </summary>
			internal static class EndLinkShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.EndEvent.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for StartNormalShape, built for StartNormal elements; its Name decorator shows
			/// DesignerBPMNElement's Name.
			/// </summary>
			internal static class StartNormalShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for EndTerminateShape, built for EndTerminate elements; like EndLinkShape, it
			/// reads EndEvent's Name property id.
			/// </summary>
			internal static class EndTerminateShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.EndEvent.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.EndEvent.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for ActivityFlowShape, the shape chosen for activities when the documentation
			/// window reports a script task. It has a Name binding and, unlike ActivityComShape's
			/// map, no Icon visibility rule.
			/// </summary>
			internal static class ActivityFlowShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for SubprocessShape, built for Subprocess elements; it binds only the Name
			/// decorator.
			/// </summary>
			internal static class SubprocessShapeDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.DesignerBPMNElement.NameDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Name").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Each connector map binds the "Description" decorator to the Description property of
			/// the relationship the connector shows. Here that relationship is
			/// StartEventReferencesEndEvent, which CreateChildShape turns into cnnStartToEnd.
			/// </summary>
			internal static class cnnStartToEndDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.StartEventReferencesEndEvent.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnStartToAct, the connector for StartEventReferencesActivities links; it
			/// shows that link's Description.
			/// </summary>
			internal static class cnnStartToActDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.StartEventReferencesActivities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnStartToConditions, which shows the Description of
			/// StartEventReferencesConditions links.
			/// </summary>
			internal static class cnnStartToConditionsDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.StartEventReferencesConditions.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnActToConditions, the connector for ActivitiesReferencesConditions links.
			/// </summary>
			internal static class cnnActToConditionsDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ActivitiesReferencesConditions.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnActToAct, the connector for ActivitiesReferencesTargetActivities links
			/// between two activities.
			/// </summary>
			internal static class cnnActToActDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnActToEnd, which shows the Description of ActivitiesReferencesEndEvent
			/// links.
			/// </summary>
			internal static class cnnActToEndDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnConditionToAct, the connector for ConditionsReferencesActivities links.
			/// </summary>
			internal static class cnnConditionToActDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesActivities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnConditionToEnd, the connector for ConditionsReferencesEndEvents links.
			/// </summary>
			internal static class cnnConditionToEndDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for CnnConditionToCondition; it binds Description through
			/// ConditionsReferencesConditionBase's property id.
			/// </summary>
			internal static class CnnConditionToConditionDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesConditionBase.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// This handler is subscribed for cnnSubprocess connectors and is also called first by
			/// six other maps. Code added to its body would therefore run for all seven connector
			/// kinds, before the six others do their own bindings.
			/// </summary>
			internal static class cnnSubprocessDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
				}
			}

			internal static class cnnSubproToConditionDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					// Runs the shared cnnSubprocess map with the same sender and arguments, then
					// binds this connector's own Description decorator.
					Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubprocessDecoratorMap.OnDecoratorsInitialized(sender, e);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.SubprocessReferencesConditions.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			internal static class cnnSubproToActivityDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					// Same pattern as the other subprocess maps: the shared map runs first, then
					// the binding to SubprocessReferencesActivities.Description.
					Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubprocessDecoratorMap.OnDecoratorsInitialized(sender, e);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.SubprocessReferencesActivities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			internal static class cnnActivityToSubproDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					// Shared map first, then the binding to ActivitiesReferencesSubproActivity,
					// the link from an activity into a subprocess.
					Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubprocessDecoratorMap.OnDecoratorsInitialized(sender, e);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			internal static class cnnConditionToSubproDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					// Shared map first, then the Description binding for
					// ConditionsReferencesSubproConditions links.
					Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubprocessDecoratorMap.OnDecoratorsInitialized(sender, e);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			internal static class cnnSubproToEndDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					// Shared map first, then the binding to
					// SubprocessReferencesEndEvent.Description.
					Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubprocessDecoratorMap.OnDecoratorsInitialized(sender, e);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			internal static class cnnSubproToSubproDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					// Shared map first, then the binding to SubprocessReferencesTargetSubprocess,
					// the link between two subprocesses.
					Jalrevik.TeldeRa.TeldeRaDiagram.cnnSubprocessDecoratorMap.OnDecoratorsInitialized(sender, e);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnActivityToOutputEntity, which CreateChildShape builds for
			/// ActivitiesReferencesOutputEntity links; it shows that link's Description.
			/// </summary>
			internal static class cnnActivityToOutputEntityDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnInputEntityToActivity, the connector for InputEntityReferencesActivities
			/// links.
			/// </summary>
			internal static class cnnInputEntityToActivityDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.InputEntityReferencesActivities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.InputEntityReferencesActivities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

			/// <summary>
			/// Map for cnnConditionToOutputEntity, the connector for
			/// ConditionsReferencesOutputEntities links.
			/// </summary>
			internal static class cnnConditionToOutputEntityDecoratorMap
			{
				public static void OnDecoratorsInitialized(object sender, global::System.EventArgs e)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
					global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo associatedProperty;

					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
					associatedProperty = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities.DescriptionDomainPropertyId);
					global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Description").AssociateValueWith(shape.Store, associatedProperty);
				}
			}

		#endregion
		#region Create shape methods
			/// <summary>
			/// Picks the shape class for an Activities element from the state of a tool window, not
			/// from newElement. It fetches the DTE automation object, finds the window keyed by the
			/// zDocumentation resource string and reads that window's selected task type. The
			/// chosen shape is created in this diagram's partition, so the same element can get a
			/// different shape depending on what the window shows when the shape is made.
			/// </summary>
			private global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape CreateShapeForActivities(global::Jalrevik.TeldeRa.Activities newElement)
			{
				// GetGlobalService returns the shell service as object. The cast to EnvDTE.DTE,
				// and the cast of the window's Object to WinDocumentation, throw
				// InvalidCastException if either is of another type.
				EnvDTE.DTE DTE = (EnvDTE.DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
				BPMNDesignerPackages.TabDocumentation.WinDocumentation contenedorDoc = (BPMNDesignerPackages.TabDocumentation.WinDocumentation)DTE.Windows.Item(global::TeldeRa.Properties.Resource.zDocumentation).Object;

				// ToLower makes the comparison ignore case: "Script Task" and "SCRIPT TASK" both
				// pick ActivityFlowShape, while any other text, such as "User Task", falls through
				// to ActivityComShape. A null TaskTypeSelected throws NullReferenceException here.
				if (contenedorDoc.TaskTypeSelected.ToLower() == "script task")
				{
					ActivityFlowShape sh = new ActivityFlowShape(this.Partition);
					if (sh != null)
					{
						// DefaultSize comes from the shape class; CreateChildShape sets Size to
						// DefaultSize again after this method returns.
						sh.Size = sh.DefaultSize;
					}
					// Clearing the local drops only this method's reference; the window object
					// itself is unchanged.
					contenedorDoc = null;
					return sh;
				}

				// Used for every task type other than script task; its decorator map adds the Icon
				// bound to the Type property.
				ActivityComShape shape = new ActivityComShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				contenedorDoc = null;
				return shape;
			}

		#endregion
		#region ConnectAction Overrides



		/// <summary>
		/// Per-diagram connect action, created on first use in OnViewMouseEnter and kept so the
		/// deactivation handler is attached only once. Dispose releases it and sets it back to
		/// null.
		/// </summary>
		private TransitionsConnectAction transitionsConnectAction;

		/// <summary>
		/// The toolbox shows only items that carry the "TeldeRa.1.0" filter string on this
		/// diagram.
		/// </summary>
		private static global::System.ComponentModel.ToolboxItemFilterAttribute[] toolboxFilters = new global::System.ComponentModel.ToolboxItemFilterAttribute[] 
		{
			new global::System.ComponentModel.ToolboxItemFilterAttribute("TeldeRa.1.0", global::System.ComponentModel.ToolboxItemFilterType.Require), 			
		};

		/// <summary>
		/// The supplied toolbox filters that this diagram accepts.
		/// </summary>
		public override global::System.Collections.ICollection TargetToolboxItemFilterAttributes { get { return toolboxFilters; } }

		/// <summary>
		/// Activates the connect action when a connection tool is selected in the toolbox.
		/// </summary>
		/// <param name="pointArgs">The point and event arguments for the event causing this method to be called.</param>
		public override void OnViewMouseEnter(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramPointEventArgs pointArgs)
		{
			// The argument is checked before ActiveDiagramView is read, so a null argument throws
			// even when the diagram has no active view.
			if (pointArgs == null)
			{
				throw new global::System.ArgumentNullException("pointArgs");
			}

			// With no active view nothing changes, and the client view's current mouse action is
			// left alone.
			Microsoft.VisualStudio.Modeling.Diagrams.DiagramView view = this.ActiveDiagramView;
			if (view != null)
			{
				Microsoft.VisualStudio.Modeling.Diagrams.MouseAction mouseActionToActivate = null;
				
				// Transitions..1.0
				if (view.SelectedToolboxItemSupportsFilterString("Transitions.1.0"))
				{
					// The action is built only once per diagram; reusing it avoids adding
					// OnConnectActionDeactivated to MouseActionDeactivated again on every mouse
					// entry.
					if (transitionsConnectAction == null)
					{
						transitionsConnectAction = new TransitionsConnectAction(this);
						transitionsConnectAction.MouseActionDeactivated += new global::Microsoft.VisualStudio.Modeling.Diagrams.MouseAction.MouseActionDeactivatedEventHandler(this.OnConnectActionDeactivated);
					}
					mouseActionToActivate = transitionsConnectAction;
				}
				else mouseActionToActivate = null;

				// Assigning only on change keeps an action already under way from being reset.
				// When the selected tool lacks the "Transitions.1.0" filter, mouseActionToActivate
				// is null. Moving to such a tool therefore clears a connect action that was
				// active.
				if (pointArgs.DiagramClientView.ActiveMouseAction != mouseActionToActivate)
				{
					pointArgs.DiagramClientView.ActiveMouseAction = mouseActionToActivate;
				}
			}
		}

		/// <summary>
		/// Raised when the Transitions connect action ends. Both view and its Toolbox are checked,
		/// so the call is skipped when the diagram has no active view or that view has no toolbox.
		/// </summary>
		private void OnConnectActionDeactivated(object sender, Microsoft.VisualStudio.Modeling.Diagrams.DiagramEventArgs e)
		{
			Microsoft.VisualStudio.Modeling.Diagrams.DiagramView view = this.ActiveDiagramView;
			if (view != null && view.Toolbox != null)
			{
				view.Toolbox.SelectedToolboxItemUsed();
			}
		}


		/// <summary>
		/// Performs resource cleanup for the connect action field.
		/// </summary>
		/// <param name="disposing">Indicates disposing or finalizing.</param>
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even if disposing the connect action
			// throws.
			try 
			{
				if (disposing)
				{
					// The managed action is released only on explicit disposal, not when disposing
					// is false. After the field is set to null, a later mouse entry with the
					// transition tool would build a new action.
					if (transitionsConnectAction != null)
					{
						transitionsConnectAction.Dispose();
						transitionsConnectAction = null;
					}
				}
			}
			finally 
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Initialize swimlanes based on existing data.
		/// </summary>
		internal virtual void InitializeSwimlanes()
		{
		}

		#endregion
		#region Swimlane overrides

		/// <summary>
		/// Returns true if this Diagram should form Swimlanes.
		/// </summary>
		public override bool HasSwimlanes
		{
			get
			{
				// Fixed true, so the diagram always lays out swimlanes; CreatableSwimLaneSubjects
				// sets which element kind may become a lane.
				return true;
			}
		}

		/// <summary>
		/// Returns an enumeration of the swimlane subjects that can be created in the diagram.
		/// </summary>
		public sealed override global::System.Collections.Generic.IEnumerable<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> CreatableSwimLaneSubjects
		{
			get
			{
				// Yields exactly one domain class, Pools, found in the store's
				// DomainDataDirectory. The property is sealed, so subclasses cannot add lane
				// kinds; CreateChildShape maps Pools elements to PoolSwin.
				yield return this.Store.DomainDataDirectory.GetDomainClass(typeof(Jalrevik.TeldeRa.Pools));
			}
		}

		#endregion
		#region Element adding, child shape adding & swimlane updates


		/// <summary>
		/// Returns true if this diagram supports ports.
		/// </summary>
		public override bool SupportsPorts
		{
			get
			{
				// Fixed true, which lets connectors attach to ports on shapes in this diagram.
				return true;
			}
		}

		/// <summary>
		/// Called when a ModelElement is added to this diagram's model partition, and PopulateDiagramOnModelExtensionLoaded is false.
		/// A return value of true signifies that Diagram fixup rules are to create shape for the added ModelElement.
		/// </summary>
		protected override bool ShouldAddShapeForElement(global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Returns true for every element, so fixup asks CreateChildShape for a shape for each
			// added element; elements it does not recognize go to base.CreateChildShape.
			return true;
		}

		/// <summary>
		/// Called when a shape is being configured because its parent or its anchoring node is
		/// being connected. This method finishes the configuration process by ensuring that all
		/// link connectors are connected to node shapes.
		/// <param name="child">The child shape being configured.</param>
		/// <param name="createdDuringViewFixup">True if the child was created during view fixup.</param>
		/// </summary>
		protected override void OnChildConfiguring(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement child, bool createdDuringViewFixup)
		{
			// Handle connector shapes by connecting them to the shapes of the linked model elements.
			global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector = child as global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape;
			// Anything that is not a binary link shape, which includes every node shape, gets the
			// base configuration and returns here.
			if (connector == null)
			{
				// Handle other types of nodes with a default configuration.
				base.OnChildConfiguring(child, createdDuringViewFixup);
				return;
			}
			global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape sourceShape;
			global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape targetShape;
			// Ends are resolved from the model link rather than from where the connector was
			// drawn: the first linked element gives the source shape and the second gives the
			// target.
			GetSourceAndTargetForConnector(connector, out sourceShape, out targetShape);

			// Connect receives whatever was found; either end can be null when the linked element
			// has no node shape on this diagram.
			connector.Connect(sourceShape, targetShape);
		}

		/// <summary>
		/// Obtain source and target shapes for a connector based on
		/// model element information.
		/// </summary>
		/// <param name="connector">Connector to inspect</param>
		/// <param name="sourceShape">Resolved source shape</param>
		/// <param name="targetShape">Resolved target shape</param>
		internal void GetSourceAndTargetForConnector(global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector, out global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape sourceShape, out global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape targetShape)
		{
			// Both outputs start null, so the condition below always holds and both ends always
			// come from GetEndShapesForConnector.
			sourceShape = null;
			targetShape = null;

			if (sourceShape == null || targetShape == null)
			{
				// fall back on model if something can't be connected.
				global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape[] connectorEndShapes = GetEndShapesForConnector(connector);

				if (sourceShape == null)
				{
					// Position 0 of the returned array becomes the source and position 1 the
					// target. The array always has two entries, so neither read can go out of
					// range.
					sourceShape = connectorEndShapes[0];
				}
				if (targetShape == null)
				{
					targetShape = connectorEndShapes[1];
				}
			}
		}

		/// <summary>
		/// Retrieve the shapes at both ends of this link.
		/// </summary>
		/// <param name="connector">Connector for which we need to return the ends.</param>
		/// <returns>NodeShapes at the from and to ends of the connector.</returns>
		private global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape[] GetEndShapesForConnector(global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector)
		{
			// The as cast gives null for a connector whose model element is not an ElementLink; in
			// that case both ends stay null.
			global::Microsoft.VisualStudio.Modeling.ElementLink connectorData = connector.ModelElement as global::Microsoft.VisualStudio.Modeling.ElementLink;

			global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape sourceShape = null;
			global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape targetShape = null;

			if (connectorData != null)
			{
				global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.ModelElement> endElements = connectorData.LinkedElements;
				// Only a link with exactly two linked elements is resolved; any other count
				// returns an array of two nulls.
				if (endElements.Count == 2)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.Diagram diagram = this.Diagram;
					// GetPresentation lists the element's presentations across all diagrams, and
					// the loop keeps the first NodeShape whose Diagram is this diagram. For
					// example, an activity drawn on two diagrams has two shapes, and only the one
					// on this diagram is taken.
					foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement shape in global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationViewsSubject.GetPresentation(endElements[0]))
					{
						if (shape is global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape && ((global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape)shape).Diagram == diagram)
						{
							sourceShape = shape as global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape;
							break;
						}
					}
					// Same search for the second linked element: presentations that are not
					// NodeShapes, and shapes on other diagrams, are skipped.
					foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement shape in global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationViewsSubject.GetPresentation(endElements[1]))
					{
						if (shape is global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape && ((global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape)shape).Diagram == diagram)
						{
							targetShape = shape as global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape;
							break;
						}
					}
				}
			}
			// The array always has two entries, and either may be null.
			return new global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape[] { sourceShape, targetShape };
		}

		/// <summary>
		/// Verifies that a connector has an associated link, not just a matching
		/// domain relationship.
		/// </summary>
		/// <param name="connector">Connector to check.</param>
		/// <returns>true if connector is mapped to a link.</returns>
		public override bool IsConnectorMappedToLink(global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector)
		{
			if (connector == null)
			{
				throw new global::System.ArgumentNullException("connector");
			}

			// GetType is compared for an exact match, so only cnnSubprocess itself matches, not a
			// class derived from it. The two classes checked here report false whatever their
			// model element is, and every other connector defers to the base rule.
			if (connector.GetType() == typeof(Jalrevik.TeldeRa.cnnSubprocess))
			{
				return false;
			}

			if (connector.GetType() == typeof(Jalrevik.TeldeRa.cnnActEventToActEvent))
			{
				return false;
			}

			return base.IsConnectorMappedToLink(connector);
		}

		/// <summary>
		/// Creates the shape or connector for the given model element.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement CreateChildShape(global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// The type tests run in order and the first match returns. If one element class
			// derives from another, the derived class must be tested first to get its own shape.
			// Node shapes are set to their DefaultSize, while connector branches further down set
			// no size.
			if (element is global::Jalrevik.TeldeRa.StartLink)
			{
				StartLinkShape shape = new StartLinkShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.StartNormal)
			{
				StartNormalShape shape = new StartNormalShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.ConditionOR)
			{
				ORShape shape = new ORShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.ConditionAND)
			{
				ANDShape shape = new ANDShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			// Activities elements go through CreateShapeForActivities, which reads the
			// documentation window, so the shape class depends on that window's selection at
			// creation time.
			if (element is global::Jalrevik.TeldeRa.Activities)
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape shape = CreateShapeForActivities((global::Jalrevik.TeldeRa.Activities)element);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			// RULE and MSG intermediate events map to EventInterRULE and EventInterMSG;
			// InitializeShapeFields subscribes no decorator map for either class.
			if (element is global::Jalrevik.TeldeRa.EventIntermediateRULE)
			{
				EventInterRULE shape = new EventInterRULE(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.EventIntermediateMSG)
			{
				EventInterMSG shape = new EventInterMSG(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			// Pools become PoolSwin shapes, matching the single lane subject given by
			// CreatableSwimLaneSubjects.
			if (element is global::Jalrevik.TeldeRa.Pools)
			{
				PoolSwin shape = new PoolSwin(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.EndLink)
			{
				EndLinkShape shape = new EndLinkShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			// InputEntityShape and OutputEntityShape, like the intermediate event shapes, have no
			// decorator map subscribed in InitializeShapeFields.
			if (element is global::Jalrevik.TeldeRa.InputEntity)
			{
				InputEntityShape shape = new InputEntityShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.OutputEntity)
			{
				OutputEntityShape shape = new OutputEntityShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.EndTerminate)
			{
				EndTerminateShape shape = new EndTerminateShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			if (element is global::Jalrevik.TeldeRa.Subprocess)
			{
				SubprocessShape shape = new SubprocessShape(this.Partition);
				if (shape != null)
				{
					shape.Size = shape.DefaultSize;
				}
				return shape;	
			}

			// From here on the element is a relationship link. The connector is returned unsized
			// and unconnected, and OnChildConfiguring later attaches it to the node shapes of the
			// two linked elements.
			if (element is global::Jalrevik.TeldeRa.StartEventReferencesEndEvent)
			{
				cnnStartToEnd connector = new cnnStartToEnd(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.StartEventReferencesActivities)
			{
				cnnStartToAct connector = new cnnStartToAct(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.StartEventReferencesConditions)
			{
				cnnStartToConditions connector = new cnnStartToConditions(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ActivitiesReferencesConditions)
			{
				cnnActToConditions connector = new cnnActToConditions(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ActivitiesReferencesTargetActivities)
			{
				cnnActToAct connector = new cnnActToAct(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ActivitiesReferencesEndEvent)
			{
				cnnActToEnd connector = new cnnActToEnd(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ConditionsReferencesActivities)
			{
				cnnConditionToAct connector = new cnnConditionToAct(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ConditionsReferencesEndEvents)
			{
				cnnConditionToEnd connector = new cnnConditionToEnd(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ConditionsReferencesCondition)
			{
				global::Jalrevik.TeldeRa.CnnConditionToCondition connector = new global::Jalrevik.TeldeRa.CnnConditionToCondition(this.Partition);
				return connector;	
			}

			// The six subprocess link kinds starting here map to connector classes whose decorator
			// maps all call the shared cnnSubprocess map first.
			if (element is global::Jalrevik.TeldeRa.SubprocessReferencesConditions)
			{
				cnnSubproToCondition connector = new cnnSubproToCondition(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.SubprocessReferencesActivities)
			{
				cnnSubproToActivity connector = new cnnSubproToActivity(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ActivitiesReferencesSubproActivity)
			{
				cnnActivityToSubpro connector = new cnnActivityToSubpro(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ConditionsReferencesSubproConditions)
			{
				cnnConditionToSubpro connector = new cnnConditionToSubpro(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.SubprocessReferencesEndEvent)
			{
				cnnSubproToEnd connector = new cnnSubproToEnd(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.SubprocessReferencesTargetSubprocess)
			{
				cnnSubproToSubpro connector = new cnnSubproToSubpro(this.Partition);
				return connector;	
			}

			// Entity links come last: input entities point at activities, while activities and
			// conditions point at output entities, each with its own connector class.
			if (element is global::Jalrevik.TeldeRa.InputEntityReferencesActivities)
			{
				cnnInputEntityToActivity connector = new cnnInputEntityToActivity(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ActivitiesReferencesOutputEntity)
			{
				cnnActivityToOutputEntity connector = new cnnActivityToOutputEntity(this.Partition);
				return connector;	
			}

			if (element is global::Jalrevik.TeldeRa.ConditionsReferencesOutputEntities)
			{
				cnnConditionToOutputEntity connector = new cnnConditionToOutputEntity(this.Partition);
				return connector;	
			}

			// Any element not matched above falls to the base implementation.
			return base.CreateChildShape(element);
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
