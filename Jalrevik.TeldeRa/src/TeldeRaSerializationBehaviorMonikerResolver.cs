namespace Jalrevik.TeldeRa
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
    /// <summary>
    /// Class to handle resolving monikers during file load.
    /// </summary>
    public class TeldeRaSerializationBehaviorMonikerResolver : SimpleMonikerResolver
    {
        /// <summary>
        /// Directory of serializers used to resolve monikers.
        /// </summary>
        private DomainXmlSerializerDirectory directory;

        /// <summary>
        /// Constructs a TeldeRaSerializationBehaviorMonikerResolver for the given store.
        /// </summary>
        /// <param name="store">store to associate the resolver with</param>
        /// <param name="directory">DomainModelXmlDirectory to associate with the resolver</param>
        public TeldeRaSerializationBehaviorMonikerResolver(Store store, DomainXmlSerializerDirectory directory)
            : base(store)
        {
            // The directory is checked at construction, so a null directory fails here, before any
            // file is loaded.
            if (directory == null)
            {
                throw new ArgumentNullException("directory");
            }
            this.directory = directory;
        }

        /// <summary>
        /// Determines whether a given model element can be monikerized.
        /// </summary>
        /// <param name="domainClassInfo">The domain class that defines the element.</param>
        /// <returns>Whether or not the element can be monikerized.</returns>
        protected override bool CanBeMonikerized(DomainClassInfo domainClassInfo)
        {
            // A disposed resolver, a missing directory or a null class all mean the element cannot
            // be monikerized. The method answers false instead of throwing.
            if (this.IsDisposed || this.directory == null || domainClassInfo == null)
            {
                return false;
            }
        	DomainClassXmlSerializer serializer = this.directory.GetSerializer(domainClassInfo.Id);
        	// An element can be monikerized only if its class has a registered serializer and that
        	// serializer defines a non-empty moniker tag name. Without both, the element cannot be
        	// referenced by moniker.
        	return serializer != null && !string.IsNullOrEmpty(serializer.MonikerTagName);
        }

        /// <summary>
        /// Determines how to calculate an element's qualified name.
        /// </summary>
        /// <param name="mel">The element to calculate the qualified name for.</param>
        /// <returns>The calculated qualified name.</returns>
        protected override string CalculateQualifiedName(ModelElement mel) 
        {
            // The same guard as in CanBeMonikerized applies here. An element that cannot be
            // handled gets an empty name instead of an exception.
            if (this.IsDisposed || this.directory == null || mel == null)
            {
                return string.Empty;
            }
            string result = string.Empty; 
            // The serializer is chosen by the element's exact domain class id, as registered in
            // AllSerializers.
            DomainClassXmlSerializer serializer = this.directory.GetSerializer(mel.GetDomainClass().Id);			
            if (serializer != null)
            {
                // When no serializer is registered for the class, the result stays an empty
                // string.
                result = serializer.CalculateQualifiedName(this.directory, mel);
            }
            return result;
        }

        /// <summary>
        /// Logs an unresolved moniker.
        /// </summary>
        /// <param name="serializationResult">The <see cref="SerializationResult"/> instance used to log the unresolved moniker.</param>
        /// <param name="moniker">The unresolved moniker.</param>
        protected override void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
        {
            // Without a result object the problem is not recorded anywhere, and nothing is thrown.
            if (serializationResult != null)
            {
                TeldeRaSerializationBehaviorSerializationMessages.UnresolvedMoniker(serializationResult, moniker);
            }
        }

        /// <summary>
        /// Logs when a moniker is resolved to a duplicate link.
        /// </summary>
        /// <param name="serializationResult">The <see cref="SerializationResult"/> instance used to log the issue.</param>
        /// <param name="moniker">The moniker that was resolved to the duplicate link.</param>
        protected override void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
        {
            if (serializationResult != null)
            {
                TeldeRaSerializationBehaviorSerializationMessages.MonikerResolvedToDuplicateLink(serializationResult, moniker);
            }
            // The base handling runs whether or not the message was logged above.
            base.OnMonikerResolvedToDuplicateLink(serializationResult, moniker);

        }

        /// <summary>
        /// Logs when a moniker is ambiguous.
        /// </summary>
        /// <param name="context">The <see cref="SerializationContext"/> in which the ambiguity occurred.</param>
        /// <param name="moniker">The ambiguous moniker.</param>
        /// <param name="element1">The first element the moniker is ambiguously resolved to.</param>
        /// <param name="element2">The second element the moniker is ambiguously resolved to.</param>
        protected override void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2)
        {
            if (context != null)
            {
                TeldeRaSerializationBehaviorSerializationMessages.AmbiguousMoniker(context, moniker, element1, element2);
            }
            // The base handling runs even when there is no context to log the message to.
            base.OnAmbiguousMoniker(context, moniker, element1, element2);
        }

        /// <summary>
        /// Gets the string to use as the message text when throwing an unresolved moniker exception.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override string UnresolvedMonikerExceptionMessage
        {
            // The text is looked up by resource name each time the property is read.
            [DebuggerStepThrough]
            get { return TeldeRaSerializationBehaviorSerializationMessages.ResourceManager.GetString("CannotOpenDocument"); }
        }
    }
}
