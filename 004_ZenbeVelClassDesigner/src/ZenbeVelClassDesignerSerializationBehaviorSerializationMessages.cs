/*
 * Turns serialization problems into localized messages and adds them to a SerializationResult.
 * Each public method picks a kind (warning or error) and a resource name, then calls one of three
 * private Add overloads. One takes its position from an XmlReader, one takes the result and
 * location from a SerializationContext, and one takes location, line and column from a Moniker.
 * CannotReadDocument builds its own text and takes its position from the exception.
 */
namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Messages the serializers of ZenbeVelClassDesigner report while reading and writing. Each one goes
	/// into the SerializationResult with its place in the file; an error makes the result Failed, which
	/// stops the serializers from reading or writing further.
	/// </summary>
	public static class ZenbeVelClassDesignerSerializationBehaviorSerializationMessages
	{
		/// <summary>
		/// The texts live in the domain model's resources, under "SerializationMessage.&lt;name&gt;"
		/// (and "CannotOpenDocument").
		/// </summary>
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get { return ZenbeVelClassDesignerDomainModel.SingletonResourceManager; }
		}

		/// <summary>
		/// Produces the message text and position shared by every reader-based report; the context
		/// overload and the public methods all end here.
		/// </summary>
		private static void Add(SerializationResult result, SerializationMessageKind kind, string location, XmlReader reader, string name, params object[] args)
		{
			// The resource is looked up in the UI culture but formatted in the current culture.
			// Args are passed in order, so the resource's placeholders index into them.
			string text = string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("SerializationMessage." + name, CultureInfo.CurrentUICulture), args);
			// Reader is null for CannotMonikerizeElement and AmbiguousMoniker, and `as` on null
			// gives null, so those messages get line and column 0, as do readers without line
			// info.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			result.AddMessage(new SerializationMessage(kind, text, location, lineInfo != null ? lineInfo.LineNumber : 0, lineInfo != null ? lineInfo.LinePosition : 0));
		}

		/// <summary>
		/// Lets the public methods pass a context alone, since it carries both the result and the
		/// file location.
		/// </summary>
		private static void Add(SerializationContext context, SerializationMessageKind kind, XmlReader reader, string name, params object[] args)
		{
			Add(context.Result, kind, context.Location, reader, name, args);
		}

		/// <summary>
		/// Used after reading, during moniker resolution, when no reader is open, so the position
		/// comes from where the moniker was read.
		/// </summary>
		private static void Add(SerializationResult result, SerializationMessageKind kind, Moniker moniker, string name)
		{
			// The moniker itself is the only format argument.
			string text = string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("SerializationMessage." + name, CultureInfo.CurrentUICulture), moniker);
			result.AddMessage(new SerializationMessage(kind, text, moniker.Location, moniker.Line, moniker.Column));
		}

		public static void IgnoredPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			// A warning only: the value is passed over and reading goes on. Args are property
			// name, raw value, then type name.
			Add(serializationContext, SerializationMessageKind.Warning, reader, "IgnoredPropertyValue", propertyName, value, propertyType.Name);
		}

		public static void InvalidPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			// Same arguments as IgnoredPropertyValue, but reported as an error.
			Add(serializationContext, SerializationMessageKind.Error, reader, "InvalidPropertyValue", propertyName, value, propertyType.Name);
		}

		public static void UnexpectedXmlElement(SerializationContext serializationContext, XmlReader reader)
		{
			// Names the element the reader is on; ReadFile calls this when the root element is not
			// the expected class.
			Add(serializationContext, SerializationMessageKind.Warning, reader, "UnexpectedXmlElement", reader.LocalName);
		}

		public static void DanglingRelationship(SerializationContext serializationContext, XmlReader reader, string relationshipName)
		{
			Add(serializationContext, SerializationMessageKind.Error, reader, "DanglingRelationship", relationshipName);
		}

		public static void MissingMoniker(SerializationContext serializationContext, XmlReader reader, string monikerAttributeName)
		{
			Add(serializationContext, SerializationMessageKind.Error, reader, "MissingMoniker", monikerAttributeName);
		}

		public static void CannotMonikerizeElement(SerializationContext serializationContext, string className)
		{
			// No reader is available, so the message has position 0,0.
			Add(serializationContext, SerializationMessageKind.Error, null, "CannotMonikerizeElement", className);
		}

		public static void MissingId(SerializationContext serializationContext, XmlReader reader, Guid newId)
		{
			// Reports the Guid that was generated in place of the missing id.
			Add(serializationContext, SerializationMessageKind.Warning, reader, "MissingId", newId);
		}

		public static void ExpectingFullFormRelationship(SerializationContext serializationContext, XmlReader reader, Type relationshipType)
		{
			Add(serializationContext, SerializationMessageKind.Warning, reader, "ExpectingFullFormRelationship", relationshipType.Name);
		}

		public static void ExpectingShortFormRelationship(SerializationContext serializationContext, XmlReader reader, Type relationshipType)
		{
			Add(serializationContext, SerializationMessageKind.Warning, reader, "ExpectingShortFormRelationship", relationshipType.Name);
		}

		public static void AmbiguousSchema(SerializationContext serializationContext, XmlReader reader, string targetNamespace, string firstLocation)
		{
			Add(serializationContext, SerializationMessageKind.Warning, reader, "AmbiguousSchema", targetNamespace, firstLocation);
		}

		public static void NoSchema(SerializationContext serializationContext, XmlReader reader, string targetNamespace)
		{
			Add(serializationContext, SerializationMessageKind.Warning, reader, "NoSchema", targetNamespace);
		}

		public static void VersionMismatch(SerializationContext serializationContext, XmlReader reader, Version expectedVersion, Version actualVersion)
		{
			// Expected version comes before actual in the format arguments.
			Add(serializationContext, SerializationMessageKind.Error, reader, "VersionMismatch", expectedVersion, actualVersion);
		}

		public static void SchemaValidationError(SerializationContext serializationContext, XmlReader reader, string message)
		{
			Add(serializationContext, SerializationMessageKind.Error, reader, "SchemaValidationError", message);
		}

		public static void UnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
		{
			// A moniker that names nothing is an error, while one resolving to an existing link
			// below is only a warning.
			Add(serializationResult, SerializationMessageKind.Error, moniker, "UnresolvedMoniker");
		}

		public static void MonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			Add(serializationResult, SerializationMessageKind.Warning, moniker, "MonikerResolvedToDuplicateLink");
		}

		public static void AmbiguousMoniker(SerializationContext serializationContext, string moniker, ModelElement element1, ModelElement element2)
		{
			// Each element is described as its domain class name, a space, then its Id, so two
			// elements of the same class can still be told apart.
			Add(serializationContext, SerializationMessageKind.Warning, null, "AmbiguousMoniker", moniker, element1.GetDomainClass().Name + " " + element1.Id, element2.GetDomainClass().Name + " " + element2.Id);
		}

		/// <summary>The file is not well-formed XML (or cannot be opened); reported by the serialization helper.</summary>
		public static void CannotReadDocument(SerializationResult serializationResult, string location, Exception exception)
		{
			// Only an XmlException carries a position; an IOException passed from ReadFile gives
			// 0,0.
			XmlException xmlException = exception as XmlException;
			// Two resource strings joined by a space, and only the second is formatted, with the
			// exception's message as its single argument.
			string text = ResourceManager.GetString("CannotOpenDocument", CultureInfo.CurrentUICulture) + " "
				+ string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("SerializationMessage.CannotReadDocument", CultureInfo.CurrentUICulture), exception.Message);
			serializationResult.AddMessage(new SerializationMessage(SerializationMessageKind.Error, text, location,
				xmlException != null ? xmlException.LineNumber : 0, xmlException != null ? xmlException.LinePosition : 0));
		}
	}
}
