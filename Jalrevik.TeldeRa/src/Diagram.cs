namespace Jalrevik.TeldeRa
{

	#region cnnActivityToSubpro: cnnSubprocess

	/// <summary>
	/// Connector for the <see cref="cnnActivityToSubpro"/> domain class, derived from <see cref="cnnSubprocess"/>.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnActivityToSubpro.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnActivityToSubpro.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b503cee9-1676-4505-a9cc-fd708333af51")]
	public class cnnActivityToSubpro : cnnSubprocess
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain Class Id for the default business domain class cnnActivityToSubpro.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xb503cee9, 0x1676, 0x4505, 0xa9, 0xcc, 0xfd, 0x70, 0x83, 0x33, 0xaf, 0x51);

		/// <summary>
		/// <see cref="cnnActivityToSubpro"/> constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnActivityToSubpro(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		/// <summary>
		/// <see cref="cnnActivityToSubpro"/> constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnActivityToSubpro(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Diagram rule helpers
		/// <summary>
		/// Styles associated with this diagram class
		/// </summary>
		private static Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Returns the style set for this class.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			// Lazily built once per class, not per instance, and cached in the static field. Every
			// cnnActivityToSubpro then shares one style set, so InitializeResources runs for the
			// class, not for each connector.
			get
			{
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Returns the ShapeFields associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				// Same once-per-class cache as the style set. Later instances reuse the first
				// list.
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		/// <summary>
		/// Built once and shared by every cnnActivityToSubpro on every diagram. It stays null until
		/// some instance reads Decorators.
		/// </summary>
		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Static, so one invocation list serves every connector of this class. Handlers stay
		/// referenced until removed.
		/// </summary>
		private static System.EventHandler decoratorsInitialized = null;
		/// <summary>
		/// Notifies when decorators are initialized
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized
		{
#pragma warning disable 420
			// Synchronized on a static accessor locks on the type, so concurrent add and remove
			// calls cannot lose each other's handlers from the combined delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { decoratorsInitialized = (System.EventHandler)System.Delegate.Combine(decoratorsInitialized, value); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { decoratorsInitialized = (System.EventHandler)System.Delegate.Remove(decoratorsInitialized, value); }
#pragma warning restore 420
		}
		/// <summary>
		/// Returns the Decorators associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = CreateDecorators();
					// The event is raised only here, on the first read that builds the list, so it
					// fires at most once for the life of the class. Handlers added later never see
					// it and should call FindcnnActivityToSubproDecorator instead.
					if (decoratorsInitialized != null)
					{
						decoratorsInitialized(this, System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Search for a name in the decorator map and return the associated decorator.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator</param>
		/// <returns>Decorator if found</returns>
		public static Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnActivityToSubproDecorator(string decoratorName)
		{
			// A null list means no instance has read Decorators yet. The lookup then returns null
			// even for a valid name, so a null result does not prove the name is wrong.
			if (decorators == null)
			{
				return null;
			}
			// Looks only in this class's list. An unknown name here also gives null.
			return Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Initializes class resources for the connector.
		/// </summary>
		/// <param name="classStyleSet">Class style set.</param>
		protected override void InitializeResources(Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// The base runs first, so the pen override below replaces any connection line pen the
			// base set rather than being overwritten by it.
			base.InitializeResources(classStyleSet);
			Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings0 = new Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// A fixed thin width shared by all four connector classes in this file. Change each
			// copy to keep the lines matching.
			penSettings0.Width = 0.00125f;
			// Only the connection line pen is overridden. Other pens keep the base class settings.
			classStyleSet.OverridePen(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings0);
		}
		/// <summary>
		/// Initializes instance resources for the connector.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// Null for the source end means the line starts bare. The filled arrow marks the
			// target end.
			SetDecorators(null, Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
	}

	#endregion

	#region cnnConditionToSubproBase: cnnSubprocess

	/// <summary>
	/// Connector base for the <see cref="cnnConditionToSubpro"/> domain class, derived from <see cref="cnnSubprocess"/>.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnConditionToSubpro.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnConditionToSubpro.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("bde68e6e-76fd-46c0-a100-36f8b53690ef")]
	public abstract class cnnConditionToSubproBase : cnnSubprocess
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain Class Id for the default abstract domain class cnnConditionToSubproBase.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xbde68e6e, 0x76fd, 0x46c0, 0xa1, 0x00, 0x36, 0xf8, 0xb5, 0x36, 0x90, 0xef);

		/// <summary>
		/// <see cref="cnnConditionToSubproBase"/> constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected cnnConditionToSubproBase(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Diagram rule helpers
		/// <summary>
		/// Styles associated with this diagram class
		/// </summary>
		private static Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Returns the style set for this class.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// One style set for the abstract base and its concrete subclass.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Returns the ShapeFields associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		/// <summary>
		/// This static lives on the abstract base. cnnConditionToSubpro declares none of its own,
		/// so all its instances share this one list.
		/// </summary>
		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Static and declared on the abstract base, so handlers cover cnnConditionToSubpro as
		/// well.
		/// </summary>
		private static System.EventHandler decoratorsInitialized = null;
		/// <summary>
		/// Notifies when decorators are initialized
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized
		{
#pragma warning disable 420
			// Locks on the cnnConditionToSubproBase type for the same reason as in
			// cnnActivityToSubpro.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { decoratorsInitialized = (System.EventHandler)System.Delegate.Combine(decoratorsInitialized, value); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { decoratorsInitialized = (System.EventHandler)System.Delegate.Remove(decoratorsInitialized, value); }
#pragma warning restore 420
		}
		/// <summary>
		/// Returns the Decorators associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = CreateDecorators();
					// Fires once, from whichever instance first reads Decorators. It is passed as
					// the sender even though the list belongs to the whole class.
					if (decoratorsInitialized != null)
					{
						decoratorsInitialized(this, System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Search for a name in the decorator map and return the associated decorator.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator</param>
		/// <returns>Decorator if found</returns>
		public static Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnConditionToSubproDecorator(string decoratorName)
		{
			// Returns null until a cnnConditionToSubpro has read Decorators.
			if (decorators == null)
			{
				return null;
			}
			return Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Initializes class resources for the connector.
		/// </summary>
		/// <param name="classStyleSet">Class style set.</param>
		protected override void InitializeResources(Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// Base first, then override, so this pen wins.
			base.InitializeResources(classStyleSet);
			Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings0 = new Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// Same thin width as the other connectors.
			penSettings0.Width = 0.00125f;
			classStyleSet.OverridePen(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings0);
		}
		/// <summary>
		/// Initializes instance resources for the connector.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// The only connector here with a source decoration. An empty diamond at the condition
			// end and a filled arrow at the target end tell condition links apart from the rest.
			SetDecorators(Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorEmptyDiamond, Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
	}

	#endregion

	#region cnnConditionToSubpro: cnnConditionToSubproBase

	/// <summary>
	/// Connector for the <see cref="cnnConditionToSubpro"/> domain class.
	/// </summary>
	[System.CLSCompliant(true)]
	public class cnnConditionToSubpro : cnnConditionToSubproBase
	{
		#region Constructor
		/// <summary>
		/// <see cref="cnnConditionToSubpro"/> constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnConditionToSubpro(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		/// <summary>
		/// <see cref="cnnConditionToSubpro"/> constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnConditionToSubpro(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}

	#endregion

	#region cnnSubproToEndBase: cnnSubprocess

	/// <summary>
	/// Connector base for the <see cref="cnnSubproToEnd"/> domain class, derived from <see cref="cnnSubprocess"/>.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnSubproToEnd.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnSubproToEnd.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("30181945-c4aa-4154-afd5-bc01edb087ff")]
	public abstract class cnnSubproToEndBase : cnnSubprocess
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain Class Id for the default abstract domain class cnnSubproToEndBase.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x30181945, 0xc4aa, 0x4154, 0xaf, 0xd5, 0xbc, 0x01, 0xed, 0xb0, 0x87, 0xff);

		/// <summary>
		/// <see cref="cnnSubproToEndBase"/> constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected cnnSubproToEndBase(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Diagram rule helpers
		/// <summary>
		/// Styles associated with this diagram class
		/// </summary>
		private static Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Returns the style set for this class.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// One style set for the whole class, built on first use.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Returns the ShapeFields associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		/// <summary>
		/// Shared by all cnnSubproToEnd instances through the abstract base.
		/// </summary>
		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Static on the abstract base, so handlers cover every cnnSubproToEnd.
		/// </summary>
		private static System.EventHandler decoratorsInitialized = null;
		/// <summary>
		/// Notifies when decorators are initialized
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized
		{
#pragma warning disable 420
			// Locks on the cnnSubproToEndBase type so concurrent add and remove calls are
			// serialized.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { decoratorsInitialized = (System.EventHandler)System.Delegate.Combine(decoratorsInitialized, value); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { decoratorsInitialized = (System.EventHandler)System.Delegate.Remove(decoratorsInitialized, value); }
#pragma warning restore 420
		}
		/// <summary>
		/// Returns the Decorators associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = CreateDecorators();
					// Fires only on the first build of the shared list. Subscribers added after
					// that are not called back.
					if (decoratorsInitialized != null)
					{
						decoratorsInitialized(this, System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Search for a name in the decorator map and return the associated decorator.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator</param>
		/// <returns>Decorator if found</returns>
		public static Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnSubproToEndDecorator(string decoratorName)
		{
			// Null until some instance has built the list.
			if (decorators == null)
			{
				return null;
			}
			return Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Initializes class resources for the connector.
		/// </summary>
		/// <param name="classStyleSet">Class style set.</param>
		protected override void InitializeResources(Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// Base first so the pen override below takes effect.
			base.InitializeResources(classStyleSet);
			Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings0 = new Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// Same width as the other connector classes.
			penSettings0.Width = 0.00125f;
			classStyleSet.OverridePen(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings0);
		}
		/// <summary>
		/// Initializes instance resources for the connector.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// No start decoration, and a filled arrow at the end point.
			SetDecorators(null, Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
	}

	#endregion

	#region cnnSubproToEnd: cnnSubproToEndBase

	/// <summary>
	/// Connector for the <see cref="cnnSubproToEnd"/> domain class.
	/// </summary>
	[System.CLSCompliant(true)]
	public class cnnSubproToEnd : cnnSubproToEndBase
	{
		#region Constructor
		/// <summary>
		/// <see cref="cnnSubproToEnd"/> constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnSubproToEnd(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		/// <summary>
		/// <see cref="cnnSubproToEnd"/> constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnSubproToEnd(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}

	#endregion

	#region cnnSubproToSubproBase: cnnSubprocess

	/// <summary>
	/// Connector base for the <see cref="cnnSubproToSubpro"/> domain class, derived from <see cref="cnnSubprocess"/>.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Jalrevik.TeldeRa.cnnSubproToSubpro.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Jalrevik.TeldeRa.cnnSubproToSubpro.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4744e59b-8f37-422f-95dd-9d05d1fceb0e")]
	public abstract class cnnSubproToSubproBase : cnnSubprocess
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain Class Id for the default abstract domain class cnnSubproToSubproBase.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x4744e59b, 0x8f37, 0x422f, 0x95, 0xdd, 0x9d, 0x05, 0xd1, 0xfc, 0xeb, 0x0e);

		/// <summary>
		/// <see cref="cnnSubproToSubproBase"/> constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected cnnSubproToSubproBase(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Diagram rule helpers
		/// <summary>
		/// Styles associated with this diagram class
		/// </summary>
		private static Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;

		/// <summary>
		/// Returns the style set for this class.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
		{
			get
			{
				// Built once for the class and reused by every instance.
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}

		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Returns the ShapeFields associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		/// <summary>
		/// One list for every cnnSubproToSubpro, held on the abstract base.
		/// </summary>
		private static System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Static, shared by all cnnSubproToSubpro instances through the base.
		/// </summary>
		private static System.EventHandler decoratorsInitialized = null;
		/// <summary>
		/// Notifies when decorators are initialized
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized
		{
#pragma warning disable 420
			// Type-level lock for the same reason as the other connectors.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { decoratorsInitialized = (System.EventHandler)System.Delegate.Combine(decoratorsInitialized, value); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { decoratorsInitialized = (System.EventHandler)System.Delegate.Remove(decoratorsInitialized, value); }
#pragma warning restore 420
		}
		/// <summary>
		/// Returns the Decorators associated with this instance.
		/// </summary>
		public override System.Collections.Generic.IList<Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = CreateDecorators();
					// Fires only when this call built the list. Reads after that skip it.
					if (decoratorsInitialized != null)
					{
						decoratorsInitialized(this, System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		/// <summary>
		/// Search for a name in the decorator map and return the associated decorator.
		/// </summary>
		/// <param name="decoratorName">The name of the decorator</param>
		/// <returns>Decorator if found</returns>
		public static Microsoft.VisualStudio.Modeling.Diagrams.Decorator FindcnnSubproToSubproDecorator(string decoratorName)
		{
			// Null before the first Decorators read, whatever name is passed.
			if (decorators == null)
			{
				return null;
			}
			return Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(decorators, decoratorName);
		}

		/// <summary>
		/// Initializes class resources for the connector.
		/// </summary>
		/// <param name="classStyleSet">Class style set.</param>
		protected override void InitializeResources(Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet)
		{
			// Base first so this override is the one kept.
			base.InitializeResources(classStyleSet);
			Microsoft.VisualStudio.Modeling.Diagrams.PenSettings penSettings0 = new Microsoft.VisualStudio.Modeling.Diagrams.PenSettings();
			// Same width as the other connector classes.
			penSettings0.Width = 0.00125f;
			classStyleSet.OverridePen(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPens.ConnectionLine, penSettings0);
		}
		/// <summary>
		/// Initializes instance resources for the connector.
		/// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// Same plain start and filled arrow as the activity and end connectors. Only the
			// condition link differs.
			SetDecorators(null, Microsoft.VisualStudio.Modeling.Diagrams.LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
	}

	#endregion

	#region cnnSubproToSubpro: cnnSubproToSubproBase

	/// <summary>
	/// Connector for the <see cref="cnnSubproToSubpro"/> domain class.
	/// </summary>
	[System.CLSCompliant(true)]
	public class cnnSubproToSubpro : cnnSubproToSubproBase
	{
		#region Constructor
		/// <summary>
		/// <see cref="cnnSubproToSubpro"/> constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnSubproToSubpro(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}
		/// <summary>
		/// <see cref="cnnSubproToSubpro"/> constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public cnnSubproToSubpro(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}

	#endregion
}
