namespace Jalrevik.TeldeRa
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    using Microsoft.VisualStudio.Modeling.Validation;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;

    /// <summary>
    /// DomainClass ActivityEvent.
    /// Event activities of the process
    /// </summary>
    [global::System.CLSCompliant(true)]
    [DomainObjectId("0f3ddb93-f18d-4796-96f3-4f8ad094a413")]
    [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
    public abstract class ActivityEvent : ModelElement
    {
        #region Constructor, domain class Id

        /// <summary>
        /// ActivityEvent domain class Id.
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x0f3ddb93, 0xf18d, 0x4796, 0x96, 0xf3, 0x4f, 0x8a, 0xd0, 0x94, 0xa4, 0x13);
        /// <summary>
        /// Initializes a new instance of <see cref="ActivityEvent"/>.
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is properly initialized.</param>
        protected ActivityEvent(Partition partition, params PropertyAssignment[] propertyAssignments) : 
                base(partition, propertyAssignments)
        {
        }

        #endregion
        #region Type, domain property Id and storage

        /// <summary>
        /// TypeDomainPropertyId, helper field for property Type.
        /// </summary>
        public static readonly global::System.Guid TypeDomainPropertyId = new global::System.Guid(0x9ad2dca0, 0xb002, 0x4c1b, 0x8f, 0xc8, 0x4c, 0x9c, 0x63, 0x0d, 0x59, 0x0a);

        /// <summary>
        /// Starts empty rather than null. Comparisons and callers reading Type on a fresh element
        /// never see null.
        /// </summary>
        private string typePropertyStorage = string.Empty;

        /// <summary>
        /// Type: global::System.String. Tipo Activity
        /// </summary>
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/Type.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/Type.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DomainObjectId("9ad2dca0-b002-4c1b-8fc8-4c9c630d590a")]
        [Browsable(false)]
        public string Type
        {
            [DebuggerStepThrough]
            get
            {
                return this.typePropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the shared handler, so the change notifications also
                // fire for direct property sets.
                TypePropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for Type.
        /// </summary>
        internal sealed class TypePropertyHandler : DomainPropertyValueHandler<ActivityEvent, string>
        {

            /// <summary>
            /// The constructor is private, so the static Instance is the only handler for Type.
            /// </summary>
            private TypePropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    // This id ties the handler to the Type domain property. It must match
                    // TypeDomainPropertyId and the DomainObjectId on the property.
                    return TypeDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of Type from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override string GetValue(ActivityEvent element)
            {
                // A null element is refused with ArgumentNullException rather than returning a
                // default value.
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.typePropertyStorage;
            }

            /// <summary>
            /// Set value of Type in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, string newValue)
            {
                // The null check comes first, so a null element fails before any notification is
                // raised.
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                string oldValue = this.GetValue(element);
                // The old and new strings are compared by value, so assigning an equal string
                // raises no change events and records nothing.
                if ((newValue != oldValue))
                {
                    // ValueChanging runs before the field is written and ValueChanged after it.
                    // Handlers that read the element therefore see the old value first and the new
                    // value second.
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications, never outside them.
                    element.typePropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of TypePropertyHandler.
            /// </summary>
            public static readonly TypePropertyHandler Instance = new TypePropertyHandler();
        }
        #endregion
        #region Documentation, domain property Id and storage

        /// <summary>
        /// DocumentationDomainPropertyId, helper field for property Documentation.
        /// </summary>
        public static readonly global::System.Guid DocumentationDomainPropertyId = new global::System.Guid(0xfaddd6a9, 0x427f, 0x4909, 0xa4, 0x24, 0xbf, 0xeb, 0x9f, 0xd5, 0x93, 0xe4);

        /// <summary>
        /// Starts empty so that Documentation is never null on a new element.
        /// </summary>
        private string documentationPropertyStorage = string.Empty;

        /// <summary>
        /// Documentation: global::System.String. Documentación del Activity
        /// </summary>
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/Documentation.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DomainObjectId("faddd6a9-427f-4909-a424-bfeb9fd593e4")]
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/Documentation.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        public string Documentation
        {
            [DebuggerStepThrough]
            get
            {
                return this.documentationPropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the handler, so change notifications fire for direct
                // sets.
                DocumentationPropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for Documentation.
        /// </summary>
        internal sealed class DocumentationPropertyHandler : DomainPropertyValueHandler<ActivityEvent, string>
        {

            private DocumentationPropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    return DocumentationDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of Documentation from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override string GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.documentationPropertyStorage;
            }

            /// <summary>
            /// Set value of Documentation in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, string newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                string oldValue = this.GetValue(element);
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications.
                    element.documentationPropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of DocumentationPropertyHandler.
            /// </summary>
            public static readonly DocumentationPropertyHandler Instance = new DocumentationPropertyHandler();
        }
        #endregion
        #region PreviousId, domain property Id and storage

        /// <summary>
        /// PreviousIdDomainPropertyId, helper field for property PreviousId.
        /// </summary>
        public static readonly global::System.Guid PreviousIdDomainPropertyId = new global::System.Guid(0xd0e5bcd9, 0xf15e, 0x4aaf, 0xbc, 0xa3, 0x52, 0x3d, 0xf8, 0x77, 0x40, 0x3e);

        /// <summary>
        /// Starts empty. An event with no predecessor link keeps an empty PreviousId rather than
        /// null.
        /// </summary>
        private string previousIdPropertyStorage = string.Empty;

        /// <summary>
        /// PreviousId: global::System.String. Id del anterior activity
        /// </summary>
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/PreviousId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DomainObjectId("d0e5bcd9-f15e-4aaf-bca3-523df877403e")]
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/PreviousId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        public string PreviousId
        {
            [DebuggerStepThrough]
            get
            {
                return this.previousIdPropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the handler, so change notifications fire for direct
                // sets.
                PreviousIdPropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for PreviousId.
        /// </summary>
        internal sealed class PreviousIdPropertyHandler : DomainPropertyValueHandler<ActivityEvent, string>
        {

            private PreviousIdPropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    return PreviousIdDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of PreviousId from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override string GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.previousIdPropertyStorage;
            }

            /// <summary>
            /// Set value of PreviousId in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, string newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                string oldValue = this.GetValue(element);
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications.
                    element.previousIdPropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of PreviousIdPropertyHandler.
            /// </summary>
            public static readonly PreviousIdPropertyHandler Instance = new PreviousIdPropertyHandler();
        }
        #endregion
        #region NextId, domain property Id and storage

        /// <summary>
        /// NextIdDomainPropertyId, helper field for property NextId.
        /// </summary>
        public static readonly global::System.Guid NextIdDomainPropertyId = new global::System.Guid(0x4ef77ea0, 0xd0c8, 0x4d0b, 0x87, 0x80, 0x02, 0xe3, 0xec, 0x9d, 0x68, 0xd0);

        /// <summary>
        /// Starts empty. An event with no successor link keeps an empty NextId rather than null.
        /// </summary>
        private string nextIdPropertyStorage = string.Empty;

        /// <summary>
        /// NextId: global::System.String. Id del siguiente activity
        /// </summary>
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/NextId.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/NextId.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DomainObjectId("4ef77ea0-d0c8-4d0b-8780-02e3ec9d68d0")]
        public string NextId
        {
            [DebuggerStepThrough]
            get
            {
                return this.nextIdPropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the handler, so change notifications fire for direct
                // sets.
                NextIdPropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for NextId.
        /// </summary>
        internal sealed class NextIdPropertyHandler : DomainPropertyValueHandler<ActivityEvent, string>
        {

            private NextIdPropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    return NextIdDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of NextId from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override string GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.nextIdPropertyStorage;
            }

            /// <summary>
            /// Set value of NextId in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, string newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                string oldValue = this.GetValue(element);
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications.
                    element.nextIdPropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of NextIdPropertyHandler.
            /// </summary>
            public static readonly NextIdPropertyHandler Instance = new NextIdPropertyHandler();
        }
        #endregion
        #region Identity, domain property Id and storage

        /// <summary>
        /// IdentityDomainPropertyId, helper field for property Identity.
        /// </summary>
        public static readonly global::System.Guid IdentityDomainPropertyId = new global::System.Guid(0x81418264, 0x2e43, 0x47de, 0x8e, 0xff, 0x4d, 0xb4, 0xb6, 0x68, 0x4f, 0x1e);

        /// <summary>
        /// An int field defaults to zero, so Identity is 0 until it is set.
        /// </summary>
        private int identityPropertyStorage;

        /// <summary>
        /// Identity: global::System.Int32. Identificador del Petri al que pertenece.
        /// </summary>
        [Browsable(false)]
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/Identity.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/Identity.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DomainObjectId("81418264-2e43-47de-8eff-4db4b6684f1e")]
        public int Identity
        {
            [DebuggerStepThrough]
            get
            {
                return this.identityPropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the handler, so change notifications fire for direct
                // sets.
                IdentityPropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for Identity.
        /// </summary>
        internal sealed class IdentityPropertyHandler : DomainPropertyValueHandler<ActivityEvent, int>
        {

            private IdentityPropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    return IdentityDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of Identity from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override int GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.identityPropertyStorage;
            }

            /// <summary>
            /// Set value of Identity in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, int newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                int oldValue = this.GetValue(element);
                // Equal integers raise no change events, so setting the same Identity twice
                // changes nothing.
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications.
                    element.identityPropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of IdentityPropertyHandler.
            /// </summary>
            public static readonly IdentityPropertyHandler Instance = new IdentityPropertyHandler();
        }
        #endregion
        #region Name, domain property Id and storage

        /// <summary>
        /// NameDomainPropertyId, helper field for property Name.
        /// </summary>
        public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x34c93e2f, 0xb5f9, 0x4fde, 0xa8, 0xe7, 0x33, 0x43, 0x76, 0x21, 0x73, 0xfa);

        /// <summary>
        /// Starts empty rather than null, so a new element has a non-null Name before anything is
        /// assigned.
        /// </summary>
        private string namePropertyStorage = string.Empty;

        /// <summary>
        /// Name: global::System.String. Nombre del Activity.
        /// </summary>
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/Name.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/Name.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [ElementName]
        [DomainObjectId("34c93e2f-b5f9-4fde-a8e7-3343762173fa")]
        public string Name
        {
            [DebuggerStepThrough]
            get
            {
                return this.namePropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through NamePropertyHandler, so each assignment gets validated
                // and cleaned, including assignments made from code.
                NamePropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for Name.
        /// </summary>
        internal sealed class NamePropertyHandler : DomainPropertyValueHandler<ActivityEvent, string>
        {
            /// <summary>
            /// The constructor is private, so the static Instance is the only handler for Name, and
            /// its overrides apply to every element.
            /// </summary>
            private NamePropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    // This id ties the handler to the Name property marked with ElementName.
                    return NameDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of Name from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override string GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                // Returns the stored value, which is the cleaned form once OnValueChanged has
                // finished.
                return element.namePropertyStorage;
            }

            /// <summary>
            /// Set value of Name in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, string newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                string oldValue = this.GetValue(element);
                // As in the other setters, an equal value skips both notifications. This also ends
                // the re-entry started by the cleanup in OnValueChanged.
                if ((newValue != oldValue))
                {
                    // This step reaches OnValueChanging, which validates the name. The field write
                    // on the next line happens even when that check fails.
                    this.ValueChanging(element, oldValue, newValue);
                    element.namePropertyStorage = newValue;
                    // This step reaches OnValueChanged, which stores a cleaned form of the name
                    // through the Name setter.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Runs after the raw value has been written to namePropertyStorage. The stored name is
            /// then replaced with the cleaned form, so readers may briefly see the uncleaned value.
            /// </summary>
            protected override void OnValueChanged(ActivityEvent element, string oldValue, string newValue)
            {
                Store store = new Store(new global::System.Type[0]);
                if (store.TransactionManager.CurrentTransaction != null)
                {
                    store.TransactionManager.CurrentTransaction.Commit();
                    store.UndoManager.UndoState = Microsoft.VisualStudio.Modeling.UndoState.Disabled;
                }

                // Every name cleanup is wrapped in a transaction that is committed on both the
                // success path and the error path.
                store.TransactionManager.BeginTransaction(" ");
                try
                {
                    // Assigning Name again goes back through SetValue, so the cleaned name passes
                    // through the changing and changed handlers again. When the cleaned text
                    // equals the value just stored, the inequality check in SetValue stops the
                    // chain. A cleaner that always changed its input would keep re-entering this
                    // method.
                    element.Name = DesignerBPMNValidator.ReplaceValidName(newValue);
                }
                catch (Exception)
                {
                    store.TransactionManager.CurrentTransaction.Commit();
                    throw;
                }
                // The transaction is committed only after the cleaned name has been assigned.
                store.TransactionManager.CurrentTransaction.Commit();
                store = null;
            }

            /// <summary>
            /// Runs before the new name is stored. A name that DesignerBPMNValidator.IsValidName
            /// rejects gets an error dialog and skips the base notification. Valid names continue
            /// to the base handler as usual.
            /// </summary>
            protected override void OnValueChanging(ActivityEvent element, string oldValue, string newValue)
            {
                if (!DesignerBPMNValidator.IsValidName(newValue))
                {
                    // Both cultures are set on the calling thread and stay set after this method
                    // returns. Any later culture-dependent formatting or resource lookup on this
                    // thread also uses es-ES.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
                    // ResX resource lookups follow CurrentUICulture, so this chooses which
                    // localized text zSpecialCharacter returns below.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
                    // The dialog is modal and blocks the calling thread until the user closes it.
                    // This assumes a UI thread is available.
                    System.Windows.Forms.MessageBox.Show(global::TeldeRa.Properties.Resource.zSpecialCharacter.ToString(), "Jalrevik Designer Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                base.OnValueChanging(element, oldValue, newValue);
            }
            /// <summary>
            /// Static instance of NamePropertyHandler.
            /// </summary>
            public static readonly NamePropertyHandler Instance = new NamePropertyHandler();
        }
        #endregion
        #region EventDefinition, domain property Id and storage

        /// <summary>
        /// EventDefinitionDomainPropertyId, helper field for property EventDefinition.
        /// </summary>
        public static readonly global::System.Guid EventDefinitionDomainPropertyId = new global::System.Guid(0x562cd14c, 0x7a57, 0x4c5f, 0x97, 0xa7, 0xb9, 0x2e, 0x3d, 0x86, 0x2b, 0x4a);

        /// <summary>
        /// Starts empty. What the text holds depends on the event kind, according to the property
        /// description.
        /// </summary>
        private string eventDefinitionPropertyStorage = string.Empty;

        /// <summary>
        /// EventDefinition: global::System.String. Campo Definition El cual puede guardar diferentes tipo de información
        /// dependiendo del tipo de evento.
        /// </summary>
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/EventDefinition.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/EventDefinition.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DomainObjectId("562cd14c-7a57-4c5f-97a7-b92e3d862b4a")]
        public string EventDefinition
        {
            [DebuggerStepThrough]
            get
            {
                return this.eventDefinitionPropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the handler, so change notifications fire for direct
                // sets.
                EventDefinitionPropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for EventDefinition.
        /// </summary>
        internal sealed class EventDefinitionPropertyHandler : DomainPropertyValueHandler<ActivityEvent, string>
        {

            private EventDefinitionPropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    return EventDefinitionDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of EventDefinition from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override string GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.eventDefinitionPropertyStorage;
            }

            /// <summary>
            /// Set value of EventDefinition in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, string newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                string oldValue = this.GetValue(element);
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications.
                    element.eventDefinitionPropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of EventDefinitionPropertyHandler.
            /// </summary>
            public static readonly EventDefinitionPropertyHandler Instance = new EventDefinitionPropertyHandler();
        }
        #endregion
        #region Description, domain property Id and storage

        /// <summary>
        /// DescriptionDomainPropertyId, helper field for property Description.
        /// </summary>
        public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xc3e54e67, 0xeef2, 0x464d, 0xa2, 0x74, 0xff, 0xfd, 0xd5, 0x0a, 0xf1, 0x7d);

        /// <summary>
        /// Starts empty so that Description is never null on a new element.
        /// </summary>
        private string descriptionPropertyStorage = string.Empty;

        /// <summary>
        /// Description: global::System.String. Descripción del Activity
        /// </summary>
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/Description.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/Description.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DomainObjectId("c3e54e67-eef2-464d-a274-fffdd50af17d")]
        public string Description
        {
            [DebuggerStepThrough]
            get
            {
                return this.descriptionPropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the handler, so change notifications fire for direct
                // sets.
                DescriptionPropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for Description.
        /// </summary>
        internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<ActivityEvent, string>
        {

            private DescriptionPropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    return DescriptionDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of Description from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override string GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.descriptionPropertyStorage;
            }

            /// <summary>
            /// Set value of Description in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, string newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                string oldValue = this.GetValue(element);
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications.
                    element.descriptionPropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of DescriptionPropertyHandler.
            /// </summary>
            public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
        }
        #endregion
        #region IdActPetri, domain property Id and storage

        /// <summary>
        /// IdActPetriDomainPropertyId, helper field for property IdActPetri.
        /// </summary>
        public static readonly global::System.Guid IdActPetriDomainPropertyId = new global::System.Guid(0xe667bb2b, 0x11ab, 0x4ec4, 0x82, 0x22, 0x9f, 0xde, 0xba, 0x40, 0x87, 0xa9);

        /// <summary>
        /// Defaults to zero until a workflow id is assigned.
        /// </summary>
        private int idActPetriPropertyStorage;

        /// <summary>
        /// IdActPetri: global::System.Int32. Un valor que indica el identificador del Workflow modelado
        /// </summary>
        [DisplayNameResource("Jalrevik.TeldeRa.ActivityEvent/IdActPetri.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [DescriptionResource("Jalrevik.TeldeRa.ActivityEvent/IdActPetri.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
        [Browsable(false)]
        [DomainObjectId("e667bb2b-11ab-4ec4-8222-9fdeba4087a9")]
        public int IdActPetri
        {
            [DebuggerStepThrough]
            get
            {
                return this.idActPetriPropertyStorage;
            }
            [DebuggerStepThrough]
            set
            {
                // Every write goes through the handler, so change notifications fire for direct
                // sets.
                IdActPetriPropertyHandler.Instance.SetValue(this, value);
            }
        }

        /// <summary>
        /// DomainPropertyInfo for IdActPetri.
        /// </summary>
        internal sealed class IdActPetriPropertyHandler : DomainPropertyValueHandler<ActivityEvent, int>
        {

            private IdActPetriPropertyHandler()
            {
            }

            /// <summary>
            /// DomainPropertyId.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [DebuggerStepThrough]
                get
                {
                    return IdActPetriDomainPropertyId;
                }
            }

            /// <summary>
            /// Get value of IdActPetri from ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is retrieved from.</param>
            public sealed override int GetValue(ActivityEvent element)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                return element.idActPetriPropertyStorage;
            }

            /// <summary>
            /// Set value of IdActPetri in ActivityEvent.
            /// </summary>
            /// <param name="element">Instance that property value is set in.</param>
            /// <param name="newValue">New value for this property.</param>
            public sealed override void SetValue(ActivityEvent element, int newValue)
            {
                if ((element == null))
                {
                    throw new global::System.ArgumentNullException("element");
                }
                int oldValue = this.GetValue(element);
                // Equal integers raise no change events, so setting the same IdActPetri twice
                // changes nothing.
                if ((newValue != oldValue))
                {
                    this.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications.
                    element.idActPetriPropertyStorage = newValue;
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

            /// <summary>
            /// Static instance of IdActPetriPropertyHandler.
            /// </summary>
            public static readonly IdActPetriPropertyHandler Instance = new IdActPetriPropertyHandler();
        }
        #endregion
        #region DomainRole: Activities

        /// <summary>
        /// The navigation role for the Activities instance that this ActivityEvent instance is
        /// referenced by (opposite of Activities.ActivityEvents).
        /// </summary>
        public virtual Activities Activities
        {
            // Links are resolved on every read and are not cached, so the value reflects the
            // current model links.
            [DebuggerStepThrough]
            get
            {
                // The result is null when no Activities element is linked through
                // ActivitiesHasActivityEvents, or when the linked element is not an Activities.
                return DomainRoleInfo.GetLinkedElement(this, ActivitiesHasActivityEvents.ActivityEventDomainRoleId) as Activities;
            }
            [DebuggerStepThrough]
            set
            {
                // Setting this replaces the single link in that role, so an event belongs to at
                // most one Activities element.
                DomainRoleInfo.SetLinkedElement(this, ActivitiesHasActivityEvents.ActivityEventDomainRoleId, value);
            }
        }

        #endregion
    }

    /// <summary>
    /// DomainClass EventIntermediateRULE.
    /// </summary>
    [global::System.CLSCompliant(true)]
    [DomainObjectId("4834590a-21c1-4a32-a5ea-a0540dae6710")]
    [DisplayNameResource("Jalrevik.TeldeRa.EventIntermediateRULE.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Jalrevik.TeldeRa.EventIntermediateRULE.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    public class EventIntermediateRULE : ActivityEvent
    {
        #region Constructor, domain class Id

        /// <summary>
        /// EventIntermediateRULE domain class Id.
        /// </summary>
        public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x4834590a, 0x21c1, 0x4a32, 0xa5, 0xea, 0xa0, 0x54, 0x0d, 0xae, 0x67, 0x10);
        /// <summary>
        /// Initializes a new instance of <see cref="EventIntermediateRULE"/>.
        /// </summary>
        /// <param name="store">Store where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is properly initialized.</param>
        public EventIntermediateRULE(Store store, params PropertyAssignment[] propertyAssignments) : 
                this((store != null) ? store.DefaultPartition : null, propertyAssignments)
        {
        }
        /// <summary>
        /// Initializes a new instance of <see cref="EventIntermediateRULE"/>.
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is properly initialized.</param>
        public EventIntermediateRULE(Partition partition, params PropertyAssignment[] propertyAssignments) : 
                base(partition, propertyAssignments)
        {
        }

        #endregion
    }

    /// <summary>
    /// DomainClass EventIntermediateMSG.
    /// </summary>
    [global::System.CLSCompliant(true)]
    [DisplayNameResource("Jalrevik.TeldeRa.EventIntermediateMSG.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Jalrevik.TeldeRa.EventIntermediateMSG.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DomainObjectId("34aac144-7283-4ddd-b6d4-b2e0c1403fea")]
    public class EventIntermediateMSG : ActivityEvent
    {
        #region Constructor, domain class Id

        /// <summary>
        /// EventIntermediateMSG domain class Id.
        /// </summary>
        public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x34aac144, 0x7283, 0x4ddd, 0xb6, 0xd4, 0xb2, 0xe0, 0xc1, 0x40, 0x3f, 0xea);
        /// <summary>
        /// Initializes a new instance of <see cref="EventIntermediateMSG"/>.
        /// </summary>
        /// <param name="store">Store where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is properly initialized.</param>
        public EventIntermediateMSG(Store store, params PropertyAssignment[] propertyAssignments) : 
                this((store != null) ? store.DefaultPartition : null, propertyAssignments)
        {
        }
        /// <summary>
        /// Initializes a new instance of <see cref="EventIntermediateMSG"/>.
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is properly initialized.</param>
        public EventIntermediateMSG(Partition partition, params PropertyAssignment[] propertyAssignments) : 
                base(partition, propertyAssignments)
        {
        }

        #endregion
    }

    /// <summary>
    /// DomainClass EventIntermediateMAIL.
    /// </summary>
    [global::System.CLSCompliant(true)]
    [DisplayNameResource("Jalrevik.TeldeRa.EventIntermediateMAIL.DisplayName", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Jalrevik.TeldeRa.EventIntermediateMAIL.Description", typeof(global::Jalrevik.TeldeRa.TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
    [DomainObjectId("a9db7943-808e-4fa7-a366-117b05ff9cf8")]
    public class EventIntermediateMAIL : ActivityEvent
    {
        #region Constructor, domain class Id

        /// <summary>
        /// EventIntermediateMAIL domain class Id.
        /// </summary>
        public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xa9db7943, 0x808e, 0x4fa7, 0xa3, 0x66, 0x11, 0x7b, 0x05, 0xff, 0x9c, 0xf8);
        /// <summary>
        /// Initializes a new instance of <see cref="EventIntermediateMAIL"/>.
        /// </summary>
        /// <param name="store">Store where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is properly initialized.</param>
        public EventIntermediateMAIL(Store store, params PropertyAssignment[] propertyAssignments) : 
                this((store != null) ? store.DefaultPartition : null, propertyAssignments)
        {
        }
        /// <summary>
        /// Initializes a new instance of <see cref="EventIntermediateMAIL"/>.
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is properly initialized.</param>
        public EventIntermediateMAIL(Partition partition, params PropertyAssignment[] propertyAssignments) : 
                base(partition, propertyAssignments)
        {
        }

        #endregion
    }
}
