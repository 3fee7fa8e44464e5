// Stand-in for the modelling SDK's XML serialization support (serialization context and result, the
// serializer directory, serializer bases, monikers and the simple moniker resolver, value conversion),
// written from the designer's callers. The directory instantiates the serializers a behavior lists; the
// resolver binds monikers read from a file to the elements whose qualified names they hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling
{
	#region Context, result and messages
	public enum SerializationMessageKind { Info, Warning, Error }

	public sealed class SerializationMessage
	{
		public SerializationMessage(SerializationMessageKind kind, string message, string location, int line, int column)
		{
			Kind = kind; Message = message; Location = location; Line = line; Column = column;
		}
		public SerializationMessageKind Kind { get; private set; }
		public string Message { get; private set; }
		public string Location { get; private set; }
		public int Line { get; private set; }
		public int Column { get; private set; }

		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}({1},{2}): {3}: {4}", Location, Line, Column, Kind, Message);
		}
	}

	/// <summary>The messages of one load or save; an error message makes it Failed.</summary>
	public sealed class SerializationResult : IEnumerable<SerializationMessage>
	{
		private readonly List<SerializationMessage> messages = new List<SerializationMessage>();
		public bool Failed { get; set; }

		public void AddMessage(SerializationMessage message)
		{
			messages.Add(message);
			if (message.Kind == SerializationMessageKind.Error) Failed = true;
		}

		public IEnumerator<SerializationMessage> GetEnumerator() { return messages.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SerializationContext
	{
		public SerializationContext(DomainXmlSerializerDirectory directory, string location, SerializationResult result)
		{
			Directory = directory; Location = location; Result = result;
		}
		public DomainXmlSerializerDirectory Directory { get; private set; }
		/// <summary>The file being read or written.</summary>
		public string Location { get; private set; }
		public SerializationResult Result { get; private set; }
		public bool WriteOptionalPropertiesWithDefaultValue { get; set; }
	}

	public class RootElementSettings
	{
		public string SchemaTargetNamespace { get; set; }
		public Version Version { get; set; }
	}

	public interface ISchemaResolver
	{
		IList<string> ResolveSchema(string targetNamespace);
	}
	#endregion

	#region Serializer directory and behavior
	public class DomainXmlSerializerDirectoryEntry
	{
		public DomainXmlSerializerDirectoryEntry(Guid domainClassId, Type serializerType) { DomainClassId = domainClassId; SerializerType = serializerType; }
		public Guid DomainClassId { get; private set; }
		public Type SerializerType { get; private set; }
	}

	/// <summary>Lists the serializers of a domain model, one per domain class.</summary>
	public abstract class DomainXmlSerializationBehavior
	{
		protected DomainXmlSerializationBehavior() { }
		public abstract ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers { get; }
	}

	/// <summary>One serializer instance per domain class id, created from the behaviors added to it.</summary>
	public class DomainXmlSerializerDirectory
	{
		private readonly Dictionary<Guid, DomainClassXmlSerializer> serializers = new Dictionary<Guid, DomainClassXmlSerializer>();

		public void AddBehavior(DomainXmlSerializationBehavior behavior)
		{
			foreach (DomainXmlSerializerDirectoryEntry entry in behavior.AllSerializers)
				serializers[entry.DomainClassId] = (DomainClassXmlSerializer)Activator.CreateInstance(entry.SerializerType);
		}

		public DomainClassXmlSerializer GetSerializer(Guid domainClassId)
		{
			DomainClassXmlSerializer serializer;
			return serializers.TryGetValue(domainClassId, out serializer) ? serializer : null;
		}
	}
	#endregion

	#region Serializer bases
	/// <summary>Reads and writes the elements of one domain class; the designer's serializers supply the members.</summary>
	public abstract class DomainClassXmlSerializer
	{
		public abstract string XmlTagName { get; }
		public abstract string MonikerTagName { get; }
		public abstract string MonikerAttributeName { get; }

		public abstract void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader);
		public abstract ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition);
		protected abstract ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition);
		public abstract Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition);
		protected abstract Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition);
		public abstract void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer);
		public abstract void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings);
		public abstract string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element);
		public abstract string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element);

		/// <summary>Writes a nested (non-root) element.</summary>
		public void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			Write(serializationContext, element, writer, null);
		}

		/// <summary>Reads the root element of a file; the reader is on its start tag.</summary>
		public virtual void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
		{
			Read(serializationContext, element, reader);
		}

		public virtual void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			Write(serializationContext, element, writer, new RootElementSettings());
		}
	}

	public abstract class DomainRelationshipXmlSerializer : DomainClassXmlSerializer
	{
		protected DomainRelationshipXmlSerializer() { }

		/// <summary>Creates a link of a class derived from this relationship (none in the base).</summary>
		public virtual ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return null;
		}

		public virtual Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			return new Moniker(new MonikerKey(monikerString, Guid.Empty, domainClassId, store), store);
		}

		public virtual string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			return serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id).CalculateQualifiedName(serializationContext.Directory, targetElement);
		}
	}
	#endregion

	#region Monikers
	/// <summary>What a moniker names: a qualified name, the relationship holding the reference, the class referred to.</summary>
	public sealed class MonikerKey
	{
		public MonikerKey(string moniker, Guid relationshipDomainClassId, Guid targetDomainClassId, Store store)
		{
			MonikerString = moniker; TargetDomainClassId = targetDomainClassId;
		}
		public string MonikerString { get; private set; }
		public Guid TargetDomainClassId { get; private set; }
	}

	/// <summary>A reference read from a file that a link role waits on until the resolver binds it.</summary>
	public sealed class Moniker
	{
		public Moniker(MonikerKey key, Store store) { Key = key; Store = store; }
		public MonikerKey Key { get; private set; }
		public Store Store { get; private set; }
		public string Location { get; set; }
		public int Line { get; set; }
		public int Column { get; set; }
		public ElementLink Link { get; private set; }
		public Guid DomainRoleId { get; private set; }

		internal void Pending(ElementLink link, Guid domainRoleId)
		{
			Link = link; DomainRoleId = domainRoleId;
			if (!Store.pendingMonikers.Contains(this)) Store.pendingMonikers.Add(this);
		}

		public override string ToString() { return Key.MonikerString; }
	}

	/// <summary>Binds the store's pending monikers to the elements whose qualified names they hold.</summary>
	public class SimpleMonikerResolver : IDisposable
	{
		private readonly Store store;
		public SimpleMonikerResolver(Store store) { this.store = store; }
		public bool IsDisposed { get; private set; }
		public void Dispose() { IsDisposed = true; }

		/// <summary>A moniker is fully qualified when it starts with '/'.</summary>
		public static bool IsFullyQualified(string moniker)
		{
			return moniker != null && moniker.StartsWith("/", StringComparison.Ordinal);
		}

		protected virtual bool CanBeMonikerized(DomainClassInfo domainClassInfo) { return true; }
		protected virtual string CalculateQualifiedName(ModelElement element) { return element.Id.ToString("D", CultureInfo.InvariantCulture); }
		protected virtual void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker) { }

		/// <summary>The link would repeat one the relationship already has: it is deleted.</summary>
		protected virtual void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			moniker.Link.Delete(moniker.Link.players.Keys.ToArray());
		}

		protected virtual void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2) { }
		protected virtual string UnresolvedMonikerExceptionMessage { get { return "A reference in the document cannot be resolved."; } }

		/// <summary>Resolves every pending moniker of the store; without a context an unresolved one throws.</summary>
		public void ResolveMonikers(SerializationContext context)
		{
			SerializationResult result = context != null ? context.Result : null;
			Dictionary<string, ModelElement> names = new Dictionary<string, ModelElement>(StringComparer.Ordinal);
			foreach (ModelElement element in store.elements)
			{
				if (!CanBeMonikerized(element.GetDomainClass())) continue;
				string name = CalculateQualifiedName(element);
				if (string.IsNullOrEmpty(name)) continue;
				ModelElement other;
				if (names.TryGetValue(name, out other)) OnAmbiguousMoniker(context, name, other, element);
				else names[name] = element;
			}
			List<Moniker> monikers = new List<Moniker>(store.pendingMonikers);
			store.pendingMonikers.Clear();
			foreach (Moniker moniker in monikers)
			{
				if (moniker.Link == null || moniker.Link.IsDeleted) continue;
				ModelElement target;
				if (!names.TryGetValue(moniker.Key.MonikerString, out target) || !target.GetDomainClass().IsDerivedFrom(moniker.Key.TargetDomainClassId))
				{
					OnUnresolvedMoniker(result, moniker);
					if (result == null) throw new InvalidOperationException(UnresolvedMonikerExceptionMessage);
					continue;
				}
				ElementLink link = moniker.Link;
				DomainRelationshipInfo relationship = (DomainRelationshipInfo)link.GetDomainClass();
				bool duplicate = !relationship.AllowsDuplicates && store.elements.OfType<ElementLink>().Any(l => l != link
					&& l.GetType() == link.GetType() && l.players.All(p => p.Key == moniker.DomainRoleId ? p.Value == target : DomainRoleInfo.GetRolePlayer(link, p.Key) == p.Value));
				if (duplicate) OnMonikerResolvedToDuplicateLink(result, moniker);
				else DomainRoleInfo.SetRolePlayer(link, moniker.DomainRoleId, target);
			}
		}
	}
	#endregion

	/// <summary>Value conversion for XML attributes as the designer's writers and readers expect.</summary>
	public static class SerializationUtilities
	{
		/// <summary>Parses a value written by GetString: enums by member name, booleans "true"/"false", numbers invariant.</summary>
		public static bool TryGetValue<T>(string value, out T result)
		{
			result = default(T);
			if (value == null) return false;
			Type type = typeof(T);
			try
			{
				if (type == typeof(string)) result = (T)(object)value;
				else if (type.IsEnum)
				{
					if (!Enum.GetNames(type).Contains(value)) return false;
					result = (T)Enum.Parse(type, value);
				}
				else if (type == typeof(Guid)) result = (T)(object)new Guid(value);
				else result = (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
				return true;
			}
			catch (FormatException) { return false; }
			catch (OverflowException) { return false; }
			catch (InvalidCastException) { return false; }
		}

		/// <summary>Formats a value for an XML attribute: booleans lower-case, enums by member name, numbers invariant.</summary>
		public static string GetString<T>(SerializationContext serializationContext, T value)
		{
			object boxed = value;
			if (boxed == null) return string.Empty;
			if (boxed is bool) return (bool)boxed ? "true" : "false";
			IFormattable formattable = boxed as IFormattable;
			if (formattable != null && !(boxed is Enum)) return formattable.ToString(null, CultureInfo.InvariantCulture);
			return boxed.ToString();
		}

		/// <summary>Attribute values come from XmlReader.GetAttribute, which has already decoded the XML escapes, so the text is returned as read (null stays null).</summary>
		public static string UnescapeXmlString(string value)
		{
			return value;
		}

		/// <summary>Steps over the current element (whole, from its start tag) or the current end tag, onto the next element or end tag.</summary>
		public static void Skip(XmlReader reader)
		{
			if (reader.NodeType == XmlNodeType.Element) reader.Skip();
			else if (!reader.EOF) reader.Read();
			MoveToElementOrEnd(reader);
		}

		/// <summary>From the start tag of a non-empty element, moves onto its first child element (or its end tag).</summary>
		public static void SkipToFirstChild(XmlReader reader)
		{
			reader.Read();
			MoveToElementOrEnd(reader);
		}

		private static void MoveToElementOrEnd(XmlReader reader)
		{
			while (!reader.EOF && reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement) reader.Read();
		}
	}
}
