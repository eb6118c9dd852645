using System;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Utility class to provide serialization messages.
	/// </summary>
	public static class TeldeRaSerializationBehaviorSerializationMessages
	{
		/// <summary>
		/// ResourceManager that holds the message texts.
		/// </summary>
		public static global::System.Resources.ResourceManager ResourceManager
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return TeldeRaDomainModel.SingletonResourceManager;
			}
		}

		private static void AddMessage(SerializationContext serializationContext, XmlReader reader, SerializationMessageKind kind, string resourceName, params object[] args)
		{
			string message = string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString(resourceName, CultureInfo.CurrentUICulture), args);
			SerializationUtilities.AddMessage(serializationContext, kind, message, reader as IXmlLineInfo);
		}

		private static void AddMessage(SerializationResult serializationResult, Moniker moniker, SerializationMessageKind kind, string resourceName)
		{
			string message = string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString(resourceName, CultureInfo.CurrentUICulture), moniker.MonikerName);
			serializationResult.AddMessage(new SerializationMessage(kind, message, moniker.Location, moniker.Line, moniker.Column, null));
		}

		/// <summary>
		/// Adds a warning for an XML element that was not expected.
		/// </summary>
		public static void UnexpectedXmlElement(SerializationContext serializationContext, XmlReader reader)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "UnexpectedXmlElement", reader.Name);
		}

		/// <summary>
		/// Adds a warning for a property value that could not be read and was ignored.
		/// </summary>
		public static void IgnoredPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "IgnoredPropertyValue", propertyName, propertyType.Name, value);
		}

		/// <summary>
		/// Adds an error for an invalid property value.
		/// </summary>
		public static void InvalidPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Error, "InvalidPropertyValue", propertyName, propertyType.Name, value);
		}

		/// <summary>
		/// Adds an error for an element that cannot be written as a moniker.
		/// </summary>
		public static void CannotMonikerizeElement(SerializationContext serializationContext, string elementName)
		{
			AddMessage(serializationContext, null, SerializationMessageKind.Error, "CannotMonikerizeElement", elementName);
		}

		/// <summary>
		/// Adds a warning for a relationship without its target role player.
		/// </summary>
		public static void DanglingRelationship(SerializationContext serializationContext, XmlReader reader, string relationshipName)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "DanglingRelationship", relationshipName);
		}

		/// <summary>
		/// Adds a warning for an element without Id; the new Id given to it is reported.
		/// </summary>
		public static void MissingId(SerializationContext serializationContext, XmlReader reader, Guid id)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "MissingId", reader.Name, id);
		}

		/// <summary>
		/// Adds an error for a moniker element without its moniker attribute.
		/// </summary>
		public static void MissingMoniker(SerializationContext serializationContext, XmlReader reader, string monikerAttributeName)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Error, "MissingMoniker", reader.Name, monikerAttributeName);
		}

		/// <summary>
		/// Adds an error for a relationship written in short form where the full form is expected.
		/// </summary>
		public static void ExpectingFullFormRelationship(SerializationContext serializationContext, XmlReader reader, Type relationshipType)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Error, "ExpectingFullFormRelationship", relationshipType.Name);
		}

		/// <summary>
		/// Adds an error for a relationship written in full form where the short form is expected.
		/// </summary>
		public static void ExpectingShortFormRelationship(SerializationContext serializationContext, XmlReader reader, Type relationshipType)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Error, "ExpectingShortFormRelationship", relationshipType.Name);
		}

		/// <summary>
		/// Adds a warning when several schemas match the target namespace.
		/// </summary>
		public static void AmbiguousSchema(SerializationContext serializationContext, XmlReader reader, string targetNamespace, string usedSchemaPath)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "AmbiguousSchema", targetNamespace, usedSchemaPath);
		}

		/// <summary>
		/// Adds a warning when no schema matches the target namespace.
		/// </summary>
		public static void NoSchema(SerializationContext serializationContext, XmlReader reader, string targetNamespace)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "NoSchema", targetNamespace);
		}

		/// <summary>
		/// Adds a warning when the file version differs from the designer version.
		/// </summary>
		public static void VersionMismatch(SerializationContext serializationContext, XmlReader reader, Version expectedVersion, Version actualVersion)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "VersionMismatch", expectedVersion, actualVersion);
		}

		/// <summary>
		/// Adds a warning for a schema validation error.
		/// </summary>
		public static void SchemaValidationError(SerializationContext serializationContext, XmlReader reader, string message)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning, "SchemaValidationError", message);
		}

		/// <summary>
		/// Adds a warning for a moniker that could not be resolved.
		/// </summary>
		public static void UnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
		{
			AddMessage(serializationResult, moniker, SerializationMessageKind.Warning, "UnresolvedMoniker");
		}

		/// <summary>
		/// Adds a warning for a moniker that resolves to a link already present.
		/// </summary>
		public static void MonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			AddMessage(serializationResult, moniker, SerializationMessageKind.Warning, "MonikerResolvedToDuplicateLink");
		}

		/// <summary>
		/// Adds an error for a moniker that resolves to two elements.
		/// </summary>
		public static void AmbiguousMoniker(SerializationContext serializationContext, string moniker, ModelElement element1, ModelElement element2)
		{
			AddMessage(serializationContext, null, SerializationMessageKind.Error, "AmbiguousMoniker", moniker, element1.Id, element2.Id);
		}
	}
}
