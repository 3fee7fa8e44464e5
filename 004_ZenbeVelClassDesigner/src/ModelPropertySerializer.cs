/*
 * Reads and writes ModelProperty elements of a DSL model as XML, and builds and writes the
 * monikers that refer to them by name. When loading, TryCreateInstance chooses a serializer by
 * element tag ("modelProperty" or a descendant class's tag), and Read then copies attributes into
 * properties and passes child elements to the base class, skipping any it leaves unread. When
 * saving, Write emits the start tag, an optional namespace and dslVersion, then the attributes
 * (values at their default are omitted unless the context asks for them), then the child elements.
 * Two tag-to-class lookup tables for descendant classes are built on first need and kept for the
 * serializer's lifetime. Qualified names and moniker qualifiers are derived by walking up through
 * the element returned by ModelInterface.
 */
namespace ZenbeVel.ClassDesigner
{
	#region Imports

	using System;
	using System.Globalization;
	using System.IO;
	using System.Diagnostics;
	using System.Xml;
	using System.Xml.Schema;
	using System.Collections;
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	#endregion
	
	#region Serializers

	/// <summary>
	/// Adds ModelProperty's own attributes on top of the access-aware element serializer; when
	/// dispatching to a descendant class, the serializer fetched from the directory is cast to
	/// ModelPropertySerializer, so each descendant's serializer is expected to derive from this
	/// class.
	/// </summary>
	public class ModelPropertySerializer : ModelElementWithAccessSerializer
	{
		/// <summary>
		/// Maps the XML tag of each non-abstract descendant of ModelProperty to its
		/// DomainClassInfo; stays null until TryCreateInstance first meets a tag other than
		/// "modelProperty", then is filled once and reused for every later lookup.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps descendant moniker tags to their DomainClassInfo; filled once by
		/// ConstructDerivedClassMonikersLookupTable the first time TryCreateMonikerInstance meets a
		/// tag other than "modelPropertyMoniker".
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		public ModelPropertySerializer()
		{
		}
		
		public override string XmlTagName { [DebuggerStepThrough] get { return "modelProperty"; } }
		public override string MonikerTagName { [DebuggerStepThrough] get { return "modelPropertyMoniker"; } }
		/// <summary>
		/// The moniker element carries the reference text in this attribute; CreateMonikerInstance
		/// reads it and WriteMoniker writes it, so the two must agree on the name.
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "name"; } }
		
		/// <summary>
		/// Expects the reader on this element's start tag and always leaves it past the element's
		/// end, so the caller's sibling loop resumes at the next node even when reading fails
		/// partway.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Pre-condition Validation
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");						
			#endregion
			
			// Attributes are read while the reader still sits on the start tag, because
			// GetAttribute only sees the current element; this has to happen before
			// SkipToFirstChild moves the reader.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// A self-closing element has no children, so the child loop is skipped and only
				// the final Skip is needed to move past it.
				if (!reader.IsEmptyElement)
				{
					// Position to the first child element
					SerializationUtilities.SkipToFirstChild(reader);

					// base.ReadElements consumes the children it recognises; if the reader is
					// still on an element afterwards, that child was not consumed, so it is
					// reported and skipped, otherwise the loop would revisit the same node
					// forever.
					while (!serializationContext.Result.Failed &&
						!reader.EOF &&
						reader.NodeType == XmlNodeType.Element)
					{
						// Read elements within the current element.
						base.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed &&
							!reader.EOF &&
							reader.NodeType == XmlNodeType.Element)
						{
							// this element has been ignored since it was unexpected
							ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skips the whole unexpected subtree, including its descendants, so
							// the loop continues at its next sibling.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Move past closing element tag (it could also be the opening
			// tag in the case of self-closing tags)
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// This method takes the values of the attributes in the xml and sets
		/// the properties that are inherited from base classes.
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="element">The element we are reading from the xml</param>
		/// <param name="reader">The reader that provides the xml</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Inherited attributes are set first; if the base reports failure, every block below
			// is skipped because each one checks Result.Failed.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			#region Pre-condition Validation
			// base.ReadAttributes should have already done this
			ModelProperty typedElement = element as ModelProperty;
			// The cast is checked only by a debug assertion, so release builds rely on the caller
			// passing a ModelProperty.
			Debug.Assert(typedElement != null,
				"Expecting an instance of ModelProperty");
			#endregion
			// Each attribute follows one pattern: an absent attribute leaves the property at its
			// current value; a present one is unescaped and converted; a conversion that fails is
			// reported through IgnoredPropertyValue, the property is left unchanged and the
			// remaining attributes are still read.
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute("relationKey");
				if (valueString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.RelationKey = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "relationKey", typeof(string), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Converted to the ZenbeVelType enum; text the converter does not accept leaves
				// ColumnType unchanged.
				string valueString = reader.GetAttribute("columnType");
				if (valueString != null)
				{
					ZenbeVelType value;
					if (SerializationUtilities.TryGetValue<ZenbeVelType>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.ColumnType = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "columnType", typeof(ZenbeVelType), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute("keyType");
				if (valueString != null)
				{
					KeyType value;
					if (SerializationUtilities.TryGetValue<KeyType>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.KeyType = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "keyType", typeof(KeyType), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Boolean attribute; Write omits it when the value is "true", so a missing
				// attribute here leaves UseNullables at whatever value the new element already
				// had.
				string valueString = reader.GetAttribute("useNullables");
				if (valueString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.UseNullables = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "useNullables", typeof(bool), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute("isSerialization");
				if (valueString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.IsSerialization = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isSerialization", typeof(bool), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Converted to a 16-bit short; Write omits the value "50", so a file without this
				// attribute relies on the element's existing CharLength.
				string valueString = reader.GetAttribute("charLength");
				if (valueString != null)
				{
					short value;
					if (SerializationUtilities.TryGetValue<short>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.CharLength = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "charLength", typeof(short), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string valueString = reader.GetAttribute("compoundUnit");
				if (valueString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.CompoundUnit = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "compoundUnit", typeof(string), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Write omits this attribute when its text is "false", so its absence here leaves
				// IsIndexProperty unchanged.
				string valueString = reader.GetAttribute("isIndexProperty");
				if (valueString != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.IsIndexProperty = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isIndexProperty", typeof(bool), valueString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// Write never emits an empty or null DefaultValue, so a property saved with an
				// empty default comes back with whatever value the new element already had.
				string valueString = reader.GetAttribute("defaultValue");
				if (valueString != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(valueString), out value))
					{
						typedElement.DefaultValue = value;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "defaultValue", typeof(string), valueString);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns null when the context has already failed, when the reader is not on an element,
		/// or when the tag matches neither "modelProperty" nor any registered descendant tag;
		/// otherwise returns a new, still unpopulated element.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Pre-condition Validation
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The tag must equal XmlTagName exactly under a current-culture comparison; only
				// then is a plain ModelProperty created.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The descendant table is built on the first unfamiliar tag and reused after
					// that, so later lookups are a single dictionary probe.
					if (derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// A tag found in the table whose class info is not null is handed to that
					// descendant's serializer; any other tag leaves newElement null.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						ModelPropertySerializer derivedClassSerializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as ModelPropertySerializer;
						Debug.Assert(derivedClassSerializer != null,
							"Cannot find serializer for " + derivedClass.Name + "!");
						// The descendant serializer's CreateInstance is called so the new element
						// gets the descendant's type rather than ModelProperty.
						newElement = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Creates a bare ModelProperty in the partition; the reader is not consulted and no
		/// properties are set here.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ModelProperty(partition);
		}
		
		/// <summary>
		/// Enumerates every descendant of the ModelProperty domain class and records those that are
		/// concrete, have a serializer and report a non-empty tag. A duplicate tag trips the debug
		/// assertion, and in release Dictionary.Add throws ArgumentException.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(
			SerializationContext serializationContext,
			DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ModelProperty.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			IEnumerable<DomainClassInfo> derivedClasses = domainClassInfo.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					Type derivedImplementationClass = derivedClass.ImplementationClass;
					// Abstract descendants are left out because TryCreateInstance uses this table
					// only to create instances.
					if (!derivedImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedClassSerializer != null)
						{
							string derivedClassTagName = derivedClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedClassTagName));
								this.derivedClasses.Add(derivedClassTagName, derivedClass);
							}
						}
					}
					else
					{
						// this is an abstract class, we do not want to create an instance
					}

				}
			}
		}

		/// <summary>
		/// Mirrors TryCreateInstance for moniker elements: "modelPropertyMoniker" is handled here,
		/// a descendant's moniker tag goes to that descendant's serializer, and anything else, or a
		/// failed context, or a non-element node, yields null.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(
													SerializationContext serializationContext, XmlReader reader,
													ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Pre-condition Validation
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			Moniker monikerInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check serializer for derived
					if (derivedClassMonikers == null)
					{
						// Built once on the first unfamiliar moniker tag and kept for later reads.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						ModelPropertySerializer derivedClassSerializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as ModelPropertySerializer;
						Debug.Assert(derivedClassSerializer != null,
							"Cannot find serializer for " + derivedClass.Name + "!");
						// The descendant serializer builds the moniker, so it resolves against
						// that descendant's domain class.
						monikerInstance = derivedClassSerializer.CreateMonikerInstance(
							serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerInstance;
		}

		/// <summary>
		/// Reads the reference text from the "name" attribute and has the relationship's serializer
		/// turn it into a Moniker from sourceRolePlayer toward ModelProperty elements; a missing
		/// attribute is reported through MissingMoniker and null is returned.
		/// </summary>
		protected override Moniker CreateMonikerInstance(
						SerializationContext serializationContext, XmlReader reader,
						ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerName = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (monikerName == null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			// The relationship serializer is found by relDomainClassId, so the moniker's form
			// depends on the relationship being read, not on this class.
			DomainRelationshipXmlSerializer monikerRelSerializer =
				serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(monikerRelSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			Moniker monikerInstance = monikerRelSerializer.MonikerizeReference(
							serializationContext, sourceRolePlayer, ModelProperty.DomainClassId, monikerName, partition.Store);
			// The moniker is stamped with the file location and, when the reader tracks positions,
			// line and column, so later resolution can point at the XML that held it.
			monikerInstance.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				monikerInstance.Line = lineInfo.LineNumber;
				monikerInstance.Column = lineInfo.LinePosition;
			}
			return monikerInstance;
		}

		/// <summary>
		/// Builds the descendant moniker table the same way as ConstructDerivedClassesLookupTable,
		/// except that abstract descendants are not filtered out; duplicate moniker tags hit the
		/// same assertion and Add exception.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(
			SerializationContext serializationContext,
			DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ModelProperty.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			IEnumerable<DomainClassInfo> derivedClasses = domainClassInfo.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					DomainClassXmlSerializer derivedClassSerializer =
						serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedClassSerializer != null)
					{
						string derivedClassMonikerTagName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassMonikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedClassMonikerTagName));
							this.derivedClassMonikers.Add(derivedClassMonikerTagName, derivedClass);
						}
					}

				}
			}
		}

		/// <summary>
		/// Writes a self-closing moniker element such as &lt;modelPropertyMoniker name="..."/&gt;,
		/// where the text comes from the relationship serializer's SerializeReference for this
		/// element as seen from sourceRolePlayer.
		/// </summary>
		public override void WriteMoniker(
			SerializationContext serializationContext, ModelElement element,
			XmlWriter writer, ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer)
		{
			#region Pre-condition Validation
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");
			#endregion
			string monikerString = relSerializer.SerializeReference(
				serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Emits the element as start tag, attributes, children and end tag; rootElementSettings is
		/// only non-null when this element is written as a document root.
		/// </summary>
		public override void Write(
					SerializationContext serializationContext, ModelElement element,
					XmlWriter writer, RootElementSettings rootElementSettings)
		{			
			#region Pre-condition Validation
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			#endregion
			// The target namespace is used only when settings supply a non-empty one; otherwise
			// the tag is written without a namespace argument.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(this.XmlTagName);
				
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
				
		    // Attributes must be written before any child content, because XmlWriter cannot add
		    // attributes to an element once its content has started.
		    this.WritePropertiesAsAttributes(serializationContext, element, writer);
			if (!serializationContext.Result.Failed)
			{
				// serialize the whole element
				base.WriteElements(serializationContext, element, writer);
			}
			// The end tag is written even when the context has failed, so the start tag above is
			// always closed.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes inherited attributes first, then ModelProperty's own. Each value is converted to
		/// text and omitted when that text equals the default, unless
		/// WriteOptionalPropertiesWithDefaultValue is set. The string properties relationKey and
		/// defaultValue are omitted when null or empty whatever the option.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		    base.WritePropertiesAsAttributes(serializationContext, element, writer);
		    #region Pre-condition Validation
		    // base.WriteAttributes should have already done this
		    ModelProperty typedElement = element as ModelProperty;
		    Debug.Assert(typedElement != null,
		        "Expecting an instance of ModelProperty");
		    #endregion
		    
		    #region Attributes			
			// Should RelationKey be written
		    if (!serializationContext.Result.Failed)
		    {
		        string relationKeyValue = typedElement.RelationKey;
		        if (!serializationContext.Result.Failed)
		        {
		            // An empty or null RelationKey produces no attribute at all, even when
		            // optional defaults are requested.
		            if (!string.IsNullOrEmpty(relationKeyValue)) writer.WriteAttributeString("relationKey", relationKeyValue);
		        }
		    }
			// Should ColumnType be written
		    if (!serializationContext.Result.Failed)
		    {
		    	ZenbeVelType columnTypeValue = typedElement.ColumnType;
			            string columnTypeString = SerializationUtilities.GetString<ZenbeVelType>(serializationContext, columnTypeValue);
			            if (!serializationContext.Result.Failed)
			            {
			                // Example: a ColumnType whose text is "String" is omitted by default;
			                // any other enum name is written.
			                if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(columnTypeString, "String") != 0)
			                {
			                    writer.WriteAttributeString("columnType", columnTypeString);
			                }
			            }
		    }
			// Should KeyType be written
		    if (!serializationContext.Result.Failed)
		    {
		    	KeyType keyTypeValue = typedElement.KeyType;
			            string keyTypeString = SerializationUtilities.GetString<KeyType>(serializationContext, keyTypeValue);
			            if (!serializationContext.Result.Failed)
			            {
			                // A KeyType whose text is "None" is omitted by default; any other
			                // value is written.
			                if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(keyTypeString, "None") != 0)
			                {
			                    writer.WriteAttributeString("keyType", keyTypeString);
			                }
			            }
		    }
			// Should UseNullables be written
		    if (!serializationContext.Result.Failed)
		    {
		    	bool useNullablesValue = typedElement.UseNullables;
			            string useNullablesString = SerializationUtilities.GetString<bool>(serializationContext, useNullablesValue);
			            if (!serializationContext.Result.Failed)
			            {
			                // Example: UseNullables false gives "false", which differs from
			                // "true", so the attribute is written; true is omitted unless defaults
			                // are requested.
			                if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(useNullablesString, "true") != 0)
			                {
			                    writer.WriteAttributeString("useNullables", useNullablesString);
			                }
			            }
		    }
			// Should IsSerialization be written
		    if (!serializationContext.Result.Failed)
		    {
		    	bool isSerializationValue = typedElement.IsSerialization;
			            string isSerializationString = SerializationUtilities.GetString<bool>(serializationContext, isSerializationValue);
			            if (!serializationContext.Result.Failed)
			            {
			                if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(isSerializationString, "true") != 0)
			                {
			                    writer.WriteAttributeString("isSerialization", isSerializationString);
			                }
			            }
		    }
			// Should CharLength be written
		    if (!serializationContext.Result.Failed)
		    {
		    	short charLengthValue = typedElement.CharLength;
			            string charLengthString = SerializationUtilities.GetString<short>(serializationContext, charLengthValue);
			            if (!serializationContext.Result.Failed)
			            {
			                // Example: CharLength 50 gives "50" and is omitted; 255 gives "255"
			                // and is written.
			                if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(charLengthString, "50") != 0)
			                {
			                    writer.WriteAttributeString("charLength", charLengthString);
			                }
			            }
		    }
			// Should CompoundUnit be written
		    if (!serializationContext.Result.Failed)
		    {
		        string compoundUnitValue = typedElement.CompoundUnit;
		        if (!serializationContext.Result.Failed)
		        {
		            // A null CompoundUnit is never written; an empty one is written only when
		            // optional defaults are requested, and any other text is always written.
		            if (compoundUnitValue != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(compoundUnitValue, string.Empty) != 0))
		            {
		                writer.WriteAttributeString("compoundUnit", compoundUnitValue);
		            }
		        }
		    }
			// Should IsIndexProperty be written
		    if (!serializationContext.Result.Failed)
		    {
		    	bool isIndexPropertyValue = typedElement.IsIndexProperty;
			            string isIndexPropertyString = SerializationUtilities.GetString<bool>(serializationContext, isIndexPropertyValue);
			            if (!serializationContext.Result.Failed)
			            {
			                // Example: IsIndexProperty true gives "true" and is written; false is
			                // omitted by default.
			                if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(isIndexPropertyString, "false") != 0)
			                {
			                    writer.WriteAttributeString("isIndexProperty", isIndexPropertyString);
			                }
			            }
		    }
			// Should DefaultValue be written
		    if (!serializationContext.Result.Failed)
		    {
		        string defaultValueValue = typedElement.DefaultValue;
		        if (!serializationContext.Result.Failed)
		        {
		            // As with relationKey, an empty or null DefaultValue is never written.
		            if (!string.IsNullOrEmpty(defaultValueValue)) writer.WriteAttributeString("defaultValue", defaultValueValue);
		        }
		    }
		    #endregion Attributes
		}
		
		/// <summary>
		/// Builds a slash-separated path from the names up the ModelInterface chain. Example: with
		/// no container, a property named Age gives "/Age"; if the container's name is "/Person"
		/// and the resolver counts it as fully qualified, the result is "/Person/Age"; if it is
		/// "Person" and not counted as fully qualified, a leading slash is added, also giving
		/// "/Person/Age".
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Pre-condition Validation
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion
			
			ModelProperty typedElement = element as ModelProperty;
			Debug.Assert(typedElement != null, "Expecting an instance of ModelProperty!");

			string thisName = typedElement.Name;
			string qualifierName = null;

			// The container's own serializer computes its name, so the path gains one segment for
			// each level of containment.
			ModelElement aggregatingElement = typedElement.ModelInterface;			
			if (aggregatingElement != null)
			{
				DomainClassXmlSerializer qualifierSerializer =
				    directory.GetSerializer(aggregatingElement.GetDomainClass().Id);
				Debug.Assert(qualifierSerializer != null, "Cannot find serializer for " +
					aggregatingElement.GetDomainClass().Name + "!");
				qualifierName = qualifierSerializer.CalculateQualifiedName(
					directory, aggregatingElement);
			}

			// If qualifierName is empty, then it means that the element is top level element
			// in the containment hierarchy and has no containing element.
			if (string.IsNullOrEmpty(qualifierName))
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}", thisName);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(qualifierName))
			{
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifierName, thisName);
			}
			else
			{
				return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", qualifierName, thisName);
			}
		}
		
		/// <summary>
		/// Returns the qualifier of the element returned by ModelInterface, delegating up the chain
		/// through each container's serializer; a property with no container gives an empty string.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Pre-condition Validation
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion
			
			ModelProperty typedElement = element as ModelProperty;
			Debug.Assert(typedElement != null, "Expecting an instance of ModelProperty!");

			ModelElement aggregatingElement = typedElement.ModelInterface;
			if (aggregatingElement != null)
			{
				DomainClassXmlSerializer qualifierSerializer =
				    directory.GetSerializer(aggregatingElement.GetDomainClass().Id);
				Debug.Assert(qualifierSerializer != null, "Cannot find serializer for " +
					aggregatingElement.GetDomainClass().Name + "!");
				return qualifierSerializer.GetMonikerQualifier(
					directory, aggregatingElement);
			}
			else
			{
				return string.Empty;
			}
		}
	}

	#endregion		
}
