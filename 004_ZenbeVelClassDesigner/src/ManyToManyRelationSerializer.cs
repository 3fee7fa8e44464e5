/*
 * Converts ManyToManyRelation links between the model store and XML using the DSL Tools
 * serialization framework. On load, TryCreateInstance or TryCreateDerivedInstance picks a
 * serializer by the element's tag name and creates the link with placeholder roles and the Guid
 * from its Id attribute. Read then copies the optional attributes onto the link and records its
 * target as a moniker taken from the first recognised child element. On save, Write emits the tag,
 * the Id, each property attribute that is not empty or at its default, and the target's moniker as
 * produced by the target's own serializer. Two tag-to-class dictionaries for descendant classes
 * are built on first use and then kept on the serializer instance.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using System.Xml;
using System.Reflection;
using System.Collections.ObjectModel;
using System.IO;
using System.Globalization;
using System.Diagnostics;
namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// Serializer for ManyToManyRelation links. Instance and moniker creation can hand off to a
	/// descendant class's serializer, so derived relationship types saved under their own tag names
	/// are still recognised when reading this relationship.
	/// </summary>
	public class ManyToManyRelationSerializer : DomainRelationshipXmlSerializer 
	{
		/// <summary>
		/// Maps the XML tag name of each concrete descendant class that has a serializer to that
		/// class's info. It stays null until InternalTryCreateInstance first meets a tag other than
		/// this serializer's own, and is then built once and reused for the lifetime of this
		/// serializer object.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of descendant classes to their class info. It is filled lazily by
		/// TryCreateMonikerInstance on the first unknown moniker tag and is then reused, like
		/// derivedClasses.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Initializes a new instance of the ManyToManyRelationSerializer class.
		/// </summary>
		public ManyToManyRelationSerializer()
		{
		}
		 
		/// <summary>
		/// Gets the XML tag-name for the instances that are serialized by ManyToManyRelationSerializer.
		/// </summary>
		public override string XmlTagName
		{
			// InternalTryCreateInstance compares the reader's local name against this value with a
			// case-sensitive culture comparison, and Write uses it as the element name, so both
			// sides must agree on it.
			[DebuggerStepThrough]
			get { return "manyToManyRelation"; }
		}
		
		/// <summary>
		/// Gets the XML tag-name that is used to serialize monikers.
		/// </summary>
		public override string MonikerTagName
		{
			// Moniker elements written by WriteMoniker carry this name, and
			// TryCreateMonikerInstance only handles a moniker directly here when the tag matches
			// it exactly.
			[DebuggerStepThrough]
			get { return "manyToManyRelationMoniker"; }
		}

		/// <summary>
		/// Gets the name of the XML attribute that serializes a model-reference moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			// This is the same attribute name that Write uses for the link's own Guid, so a
			// moniker element carries exactly the identifier written on the link element it points
			// to.
			[DebuggerStepThrough]
			get { return "Id";  }
		}


		
		/// <summary>
		/// Reads serialized data and populates model element instances.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">This element should be populated with properties that are read from XML.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{ 
			// Each argument is both asserted, which halts debug builds, and checked with an
			// exception, so release builds also stop before any reading is done.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			
			// Attributes must be read while the reader still sits on the start tag; once
			// SkipToFirstChild moves into the children, the attributes of this element are no
			// longer reachable.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no children, so it cannot carry a target moniker, and the
				// link is reported as dangling instead of being read further.
				if (!reader.IsEmptyElement)
				{
					// Positions the reader on the first child, which ReadTargetRolePlayer expects
					// to be the target's moniker element.
					SerializationUtilities.SkipToFirstChild(reader);
					// The target moniker is read before any other child, and ReadTargetRolePlayer
					// leaves the reader on the sibling after the moniker it consumed.
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					// Loops over the remaining child elements until the end tag, end of input or a
					// failure. ReadElements reads nothing in this class, so any element still
					// present after it returns is treated as unexpected.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// We are still on a XmlElement means that we could not read it.
							ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping is what lets the loop progress; without it the reader would
							// stay on the same unreadable element and the loop would never end.
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// Reported with the relationship name so the message identifies which kind of
					// link lost its target.
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ManyToManyRelation");
				}
			}
			// Runs on every path, including after a failure, so that this method always moves the
			// reader on from the node it was working on before returning to its caller.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the target role player of the relationship that is specified by the given element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">This element should be populated with properties and relationships that are read from XML.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			
			// Remains null if no child yields a moniker, which is the condition checked after the
			// loop to report a dangling link.
			Moniker targetMoniker = null;
			// The target role player is a ModelInterface, so its serializer is the one that
			// recognises the moniker tags for that class and its descendants.
			DomainClassXmlSerializer targetDomainClsSerializer = serializationContext.Directory.GetSerializer(ModelInterface.DomainClassId);
			Debug.Assert(targetDomainClsSerializer != null, "Cannot find serializer for ModelInterface!"); 
			// Each child that is not a recognised moniker is reported and skipped, and the first
			// one that is recognised ends the loop. For example, an unknown element followed by a
			// valid moniker element produces one UnexpectedXmlElement message and then sets the
			// target.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The link's Source is passed as the source role player and ManyToManyRelation's
				// class id as the relationship id for the moniker key. Source is read from the
				// link as it already stands at this point.
				targetMoniker = targetDomainClsSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ManyToManyRelation)element).Source, ManyToManyRelation.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// The target is stored as an unresolved moniker on the target role rather than
					// as an element, which fills the placeholder role assignment made in
					// CreateInstance.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ManyToManyRelation.TargetDomainRoleId, targetMoniker);
					// Consumes the moniker element so that Read's loop starts on the following
					// sibling.
					SerializationUtilities.Skip(reader);
					break;
				}
				
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			
			// Also reached when the context failed before any moniker was found, or when the first
			// child was not an element, since the loop then never ran.
			if (targetMoniker == null)
			{
				// We didn't read a target, bail out
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ManyToManyRelation"); 
			}			
		}
		
        /// <summary>
		/// Reads the attributes that are part of ManyToManyRelation and populates properties on element
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">This element should be populated with properties that are read from XML.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		/// <remarks>
		/// This method reads the properties from XML, performs basic validation and assigns properties on element.
		/// </remarks>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read passes the element it was given here; the debug assertion documents that it
			// must be a ManyToManyRelation, and a different type would leave relInstance null.
			ManyToManyRelation relInstance = element as ManyToManyRelation; 
			Debug.Assert(relInstance != null, "Expecting an instance of ManyToManyRelation");
			
			// Every attribute below follows the same pattern: it is skipped once the context has
			// failed, left untouched when absent, and assigned only when its unescaped text parses
			// as the property's type. Text that does not parse is reported as ignored and the
			// property keeps its current value.
			if (!serializationContext.Result.Failed)
			{
				String sourceQueryString = reader.GetAttribute("sourceQuery");
				// A missing attribute returns null from GetAttribute, so the property keeps the
				// value it had when the link was created.
				if (sourceQueryString != null)
				{
					QueryType sourceQueryValue;
					// The text is unescaped before parsing and must name a QueryType value to be
					// accepted.
					if (SerializationUtilities.TryGetValue<QueryType>(SerializationUtilities.UnescapeXmlString(sourceQueryString), out sourceQueryValue))
					{
						relInstance.SourceQuery = sourceQueryValue;
					}
					else
					{
						// The message carries the raw attribute text and the expected type, and
						// reading goes on with the next attribute.
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceQuery", typeof(QueryType), sourceQueryString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				// The string-valued attributes are stored after unescaping;
				// WritePropertiesAsAttributes writes them only when non-empty.
				String sourceRelationKeyString = reader.GetAttribute("sourceRelationKey");
				if (sourceRelationKeyString != null)
				{
					string sourceRelationKeyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceRelationKeyString), out sourceRelationKeyValue))
					{
						relInstance.SourceRelationKey = sourceRelationKeyValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceRelationKey", typeof(string), sourceRelationKeyString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				// Parsed as a bool; the writer omits this attribute when the value is true, so an
				// absent attribute leaves the property at its existing value.
				String sourceLazyLoadString = reader.GetAttribute("sourceLazyLoad");
				if (sourceLazyLoadString != null)
				{
					bool sourceLazyLoadValue;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(sourceLazyLoadString), out sourceLazyLoadValue))
					{
						relInstance.SourceLazyLoad = sourceLazyLoadValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceLazyLoad", typeof(bool), sourceLazyLoadString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				// Target-side counterpart of sourceQuery, handled in the same way.
				String targetQueryString = reader.GetAttribute("targetQuery");
				if (targetQueryString != null)
				{
					QueryType targetQueryValue;
					if (SerializationUtilities.TryGetValue<QueryType>(SerializationUtilities.UnescapeXmlString(targetQueryString), out targetQueryValue))
					{
						relInstance.TargetQuery = targetQueryValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetQuery", typeof(QueryType), targetQueryString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String targetRelationKeyString = reader.GetAttribute("targetRelationKey");
				if (targetRelationKeyString != null)
				{
					string targetRelationKeyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetRelationKeyString), out targetRelationKeyValue))
					{
						relInstance.TargetRelationKey = targetRelationKeyValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetRelationKey", typeof(string), targetRelationKeyString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				// Target-side counterpart of sourceLazyLoad; the writer omits it when the value is
				// true.
				String targetLazyLoadString = reader.GetAttribute("targetLazyLoad");
				if (targetLazyLoadString != null)
				{
					bool targetLazyLoadValue;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(targetLazyLoadString), out targetLazyLoadValue))
					{
						relInstance.TargetLazyLoad = targetLazyLoadValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetLazyLoad", typeof(bool), targetLazyLoadString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				// The custom where, relation type, order-by, where and custom property attributes
				// below are all free strings handled identically for source and target.
				String sourceCustomWhereString = reader.GetAttribute("sourceCustomWhere");
				if (sourceCustomWhereString != null)
				{
					string sourceCustomWhereValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceCustomWhereString), out sourceCustomWhereValue))
					{
						relInstance.SourceCustomWhere = sourceCustomWhereValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomWhere", typeof(string), sourceCustomWhereString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String sourceCustomRelationTypeString = reader.GetAttribute("sourceCustomRelationType");
				if (sourceCustomRelationTypeString != null)
				{
					string sourceCustomRelationTypeValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceCustomRelationTypeString), out sourceCustomRelationTypeValue))
					{
						relInstance.SourceCustomRelationType = sourceCustomRelationTypeValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomRelationType", typeof(string), sourceCustomRelationTypeString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String targetCustomWhereString = reader.GetAttribute("targetCustomWhere");
				if (targetCustomWhereString != null)
				{
					string targetCustomWhereValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetCustomWhereString), out targetCustomWhereValue))
					{
						relInstance.TargetCustomWhere = targetCustomWhereValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetCustomWhere", typeof(string), targetCustomWhereString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String targetCustomRelationTypeString = reader.GetAttribute("targetCustomRelationType");
				if (targetCustomRelationTypeString != null)
				{
					string targetCustomRelationTypeValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetCustomRelationTypeString), out targetCustomRelationTypeValue))
					{
						relInstance.TargetCustomRelationType = targetCustomRelationTypeValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetCustomRelationType", typeof(string), targetCustomRelationTypeString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String sourceCustomOrderByString = reader.GetAttribute("sourceCustomOrderBy");
				if (sourceCustomOrderByString != null)
				{
					string sourceCustomOrderByValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceCustomOrderByString), out sourceCustomOrderByValue))
					{
						relInstance.SourceCustomOrderBy = sourceCustomOrderByValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomOrderBy", typeof(string), sourceCustomOrderByString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String targetCustomOrderByString = reader.GetAttribute("targetCustomOrderBy");
				if (targetCustomOrderByString != null)
				{
					string targetCustomOrderByValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetCustomOrderByString), out targetCustomOrderByValue))
					{
						relInstance.TargetCustomOrderBy = targetCustomOrderByValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetCustomOrderBy", typeof(string), targetCustomOrderByString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String sourceWhereString = reader.GetAttribute("sourceWhere");
				if (sourceWhereString != null)
				{
					string sourceWhereValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceWhereString), out sourceWhereValue))
					{
						relInstance.SourceWhere = sourceWhereValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceWhere", typeof(string), sourceWhereString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String targetWhereString = reader.GetAttribute("targetWhere");
				if (targetWhereString != null)
				{
					string targetWhereValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetWhereString), out targetWhereValue))
					{
						relInstance.TargetWhere = targetWhereValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetWhere", typeof(string), targetWhereString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String sourceCustomPropertyString = reader.GetAttribute("sourceCustomProperty");
				if (sourceCustomPropertyString != null)
				{
					string sourceCustomPropertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceCustomPropertyString), out sourceCustomPropertyValue))
					{
						relInstance.SourceCustomProperty = sourceCustomPropertyValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomProperty", typeof(string), sourceCustomPropertyString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				String targetCustomPropertyString = reader.GetAttribute("targetCustomProperty");
				if (targetCustomPropertyString != null)
				{
					string targetCustomPropertyValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetCustomPropertyString), out targetCustomPropertyValue))
					{
						relInstance.TargetCustomProperty = targetCustomPropertyValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetCustomProperty", typeof(string), targetCustomPropertyString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				// Parsed as a bool; WritePropertiesAsAttributes omits it when the value is true
				// unless optional defaults are being written.
				String sourceIsSerializationString = reader.GetAttribute("sourceIsSerialization");
				if (sourceIsSerializationString != null)
				{
					bool sourceIsSerializationValue;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(sourceIsSerializationString), out sourceIsSerializationValue))
					{
						relInstance.SourceIsSerialization = sourceIsSerializationValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceIsSerialization", typeof(bool), sourceIsSerializationString);
					}
				}
			}
			
			if (!serializationContext.Result.Failed)
			{
				// Last attribute read; the order of these blocks matters only in that a failure
				// stops every block after it.
				String targetIsSerializationString = reader.GetAttribute("targetIsSerialization");
				if (targetIsSerializationString != null)
				{
					bool targetIsSerializationValue;
					if (SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(targetIsSerializationString), out targetIsSerializationValue))
					{
						relInstance.TargetIsSerialization = targetIsSerializationValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetIsSerialization", typeof(bool), targetIsSerializationString);
					}
				}
			}
		}
        
        /// <summary>
		/// Reads the optional elements that are part of ManyToManyRelation and populates properties on element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">This element should be populated with properties that are read from XML.</param> 
		/// <param name="reader">XML reader to read serialized data from.</param>
		/// <remarks>
		/// This method reads the nested properties and assigns them on element. 
		/// </remarks>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{ 
		} 
			
		/// <summary>
		/// Doesn't create a new model element instance, calls the CreateInstance method instead.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		/// <param name="partition">Partition in which the instance gets created.</param>
		/// <returns>Newly created element instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Null checks on every argument; they throw even when debug assertions are off.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			
			// Passing false allows a tag equal to this serializer's own XmlTagName to create a
			// ManyToManyRelation directly, with descendant tags handled through the lookup table.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false/* create base type*/);
		}
		
		/// <summary>
		/// Only creates instances derived from ManyToManyRelation. 
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		/// <param name="partition">Partition in which the instance gets created.</param>
		/// <returns>New model element instance is returned only if it was derived from ManyToManyRelation. Otherwise returns null.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Same argument checks as TryCreateInstance.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			
			// Passing true skips the own-tag match, so only a tag registered for a descendant
			// class creates an instance; the result is cast to ElementLink.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true/*create derived instances only*/) as ElementLink;
		} 

		/// <summary>
		/// Returns null without moving the reader when the context has failed, the reader is not on
		/// an element, or the tag matches neither this class nor any descendant in the lookup
		/// table.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{	
			ModelElement result = null; 
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// LocalName drops any namespace prefix, so prefixed and unprefixed forms of the
				// same tag are treated alike.
				string tagName = reader.LocalName;
				// The comparison is exact and case-sensitive under the current culture; a tag
				// differing only in case would fall through to the descendant lookup.
				if (!derivedTypesOnly && String.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// See if reader has any instances of derived classes.
					if (this.derivedClasses == null) this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					
					// By this point the lookup table has been built on the first miss, which needs
					// the partition's DomainDataDirectory, and is reused on all later calls.
					DomainClassInfo info = null;
					// An unknown tag leaves result null, letting the caller try other serializers
					// or report the element.
					if (this.derivedClasses.TryGetValue(tagName, out info) && info != null)
					{
						// Find an appropriate serializer for this instance.
						ManyToManyRelationSerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as ManyToManyRelationSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + info.Name + "!");
					
						// The descendant's own serializer creates the instance, so the new link is
						// of the derived type. The serializer registered for that class must be a
						// ManyToManyRelationSerializer for this cast to yield an object.
						result = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Actually creates an instance of ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		/// <param name="partition">Partition in which the instance gets created.</param>
		/// <returns>New model element instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The raw attribute text is used here, without the unescaping applied to monikers.
			string id = reader.GetAttribute("Id");
			try
			{ 
				Guid guidId;
				// A link without an Id is still created, with a freshly generated Guid, and the
				// missing Id is reported so the user can see it.
				if (id == null)
				{
					// Missing ID!
					guidId = Guid.NewGuid();
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guidId);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException for text it
					// cannot parse, such as "abc"; those are caught below and turn into a null
					// result.
					guidId = new Guid(id); 
				} 
				// Both roles start as placeholders: the target is filled later through a moniker
				// by ReadTargetRolePlayer, and the Id property assignment gives the link the Guid
				// from the file so that monikers naming it match.
				return new ManyToManyRelation(partition, 
					new RoleAssignment[]{
							RoleAssignment.CreatePlaceholderRoleAssignment(ManyToManyRelation.SourceDomainRoleId),
							RoleAssignment.CreatePlaceholderRoleAssignment(ManyToManyRelation.TargetDomainRoleId),
							}, 
					new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, guidId) }); 
			}
			catch (ArgumentNullException)
			{
				// Every caught exception reports the same invalid Id message with the original
				// text, then falls through to return null.
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id); 
			}
			catch (FormatException)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id); 
			}
			catch (OverflowException)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id); 
			}
			// Reached only after one of the handled exceptions; no link is created in that case.
			return null;
		}	
		
		/// <summary>
		/// Builds the tag-name table for instance creation. Only concrete descendants with a
		/// registered serializer and a non-empty tag name are added, because abstract classes
		/// cannot be instantiated. The culture comparer matches the culture comparison used for the
		/// own tag.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// The comparer is case-sensitive under the current culture, matching the
			// String.Compare call in InternalTryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture); 
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ManyToManyRelation.DomainClassId);
			Debug.Assert(baseClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			// A null descendant collection leaves the table empty, so every non-matching tag then
			// yields no instance.
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					Type cls = info.ImplementationClass;
					// Abstract classes are skipped since CreateInstance could not construct them.
					if (!cls.IsAbstract)
					{
						// Concrete class!
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
						if (serializer != null)
						{
							string serializerTagName = serializer.XmlTagName;
							if (!String.IsNullOrEmpty(serializerTagName))
							{
								// Two descendants sharing a tag name would make Dictionary.Add
								// throw ArgumentException; the assertion surfaces the clash
								// earlier in debug builds.
								Debug.Assert(!this.derivedClasses.ContainsKey(serializerTagName));
								this.derivedClasses.Add(serializerTagName, info);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Doesn't create a new moniker, it delegates the responsibility to the strongly-typed serializer, which will CreateMonikerInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source role player of the moniker.</param>
		/// <param name="relDomainClassId">ID of the relationship for which moniker is being read.</param>
		/// <param name="partition">Partition in which the instance gets created.</param>
		/// <returns>Newly created moniker instance.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Arguments are checked before the reader is inspected.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition"); 
			
			Moniker result = null; 
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// A moniker tag equal to this serializer's MonikerTagName is handled here
				// directly; others go to the descendant moniker table.
				if (String.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition); 
				}
				else
				{
					// See if it is a moniker for derived class.
					if (this.derivedClassMonikers == null) this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					
					// The moniker table is built on the first unknown tag and then kept; an
					// unknown tag leaves result null.
					DomainClassInfo info = null;
					if (this.derivedClassMonikers.TryGetValue(tagName, out info) && info != null)
					{
						// Find an appropriate serializer for this instance.
						ManyToManyRelationSerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as ManyToManyRelationSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + info.Name + "!");
						
						// The descendant's serializer creates the moniker and must be a
						// ManyToManyRelationSerializer for the cast to succeed.
						result = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					} 
				}
			}
			
			return result;
		}
				 
		/// <summary>
		/// Actually creates a new instance of Moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML reader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source role player of the moniker.</param>
		/// <param name="relDomainClassId">ID of the relationship for which moniker is being read.</param>
		/// <param name="partition">Partition in which the instance gets created.</param>
		/// <returns>Newly created moniker instance.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Reads the Id attribute and unescapes it; a missing attribute is reported as a
			// missing moniker and yields null.
			string idString = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName)); 
			if (idString == null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName); 
				return null;
			} 
			
			Guid guidId; 
			try
			{
				guidId = new Guid(idString);
				// Normalises the Guid to the lowercase hyphenated "D" form, so the same Guid
				// written with braces or in uppercase produces an identical key string and matches
				// the Id written by Write.
				idString = guidId.ToString("D", CultureInfo.CurrentCulture); 
				Store store = partition.Store;
				// The key combines the normalised Id, the relationship class passed in by the
				// caller and ManyToManyRelation's class id, within the partition's store.
				Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, ManyToManyRelation.DomainClassId, store), store);
				// Location, line and column let later resolution errors point back into the file;
				// line information is only set when the reader implements IXmlLineInfo.
				moniker.Location = serializationContext.Location; 
				IXmlLineInfo xmlInfo = reader as IXmlLineInfo;
				if (xmlInfo != null)
				{
					moniker.Line = xmlInfo.LineNumber;
					moniker.Column = xmlInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				// Invalid Guid text is reported and the method returns null instead of a moniker.
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idString); 
			}
			catch (OverflowException)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idString); 
			}
			return null; 
		}
		
		/// <summary>
		/// Builds the moniker tag table. Unlike the instance table, abstract descendants are not
		/// filtered out here, since a moniker only refers to an element and does not construct one.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{ 
			Debug.Assert(this.derivedClassMonikers == null);
			// Uses the same culture comparer as the instance table so tag matching behaves the
			// same for monikers.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture); 
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ManyToManyRelation.DomainClassId);
			Debug.Assert(baseClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			ReadOnlyCollection<DomainClassInfo> allDescendants = baseClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerTagName))
						{
							// A duplicate moniker tag among descendants would make Add throw
							// ArgumentException.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, info);
						}
					}
				}
			}
		} 

		
		/// <summary>
		/// Serialize the moniker for the given model element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Moniker should be serialized for this element.</param>
		/// <param name="writer">XML writer to write serialized data.</param>
		/// <param name="sourceRolePlayer">Source role player of the moniker.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer responsible for identifying the moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// All five arguments are checked, although only element and writer are used to produce
			// the output.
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
			
			// The moniker value is the link's Guid in "D" form, as computed by
			// CalculateQualifiedName, with no qualifier.
			string monikerString = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			// Produces an empty element named by MonikerTagName whose Id attribute holds the Guid,
			// the shape CreateMonikerInstance reads back.
			writer.WriteStartElement(this.MonikerTagName);
			writer.WriteAttributeString(this.MonikerAttributeName, monikerString);
			writer.WriteEndElement(); 
		}
		
		/// <summary>
		/// Writes XML from given elements. 
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement that is serialized.</param>
		/// <param name="writer">XML writer to write serialized data.</param>
		/// <param name="rootElementSettings">Additional settings that are specified for the element being serialized.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");  
			
			// The element is placed in the schema namespace only when root settings supply a
			// non-empty one; otherwise it has no namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else writer.WriteStartElement(this.XmlTagName);
			  
			// dslVersion is written only when a version is given; ToString(4) writes all four
			// parts, for example 1.0.0.0.
			if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Written in "D" form, which CreateInstance parses back into the same Guid.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// Attributes must be written before any child element, because XmlWriter does not
			// accept attributes once content has started; this is why the target moniker comes
			// after.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			ManyToManyRelation relInstance = element as ManyToManyRelation;
			Debug.Assert(relInstance != null, "Expecting an instance of ManyToManyRelation!"); 
			// The target element is taken directly from the link, and its own class's serializer
			// writes the moniker, so a derived target type uses its own moniker tag.
			ModelElement targetElement = relInstance.Target;
				
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!"); 
			// This serializer is passed as the relationship serializer, and the source is passed
			// as the source role player.
			targetSerializer.WriteMoniker(serializationContext, targetElement, writer, relInstance.Source, this);
			// Child elements are skipped after a failure, but the end tag is still written so the
			// XML stays balanced.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer); 
			} 
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes properties from given element as XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">This element is being serialized.</param>
		/// <param name="writer">XML writer to write serialized data to.</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// The element must be a ManyToManyRelation; the assertion checks this in debug builds.
			ManyToManyRelation relInstance = element as ManyToManyRelation; 
			Debug.Assert(relInstance != null, "Expecting an instance of ManyToManyRelation");
			if (!serializationContext.Result.Failed)
			{
				// Each enum and bool property is turned into text by GetString, which can set a
				// failure on the context, so the result is checked again before writing.
				QueryType sourceQueryValue = relInstance.SourceQuery;
				string sourceQueryString = SerializationUtilities.GetString<QueryType>(serializationContext, sourceQueryValue);
				if (!serializationContext.Result.Failed)
				{
					// Omitted when the text equals "ManyToManyQuery", which is treated as the
					// default, unless the context asks for defaults to be written. On reading, an
					// absent attribute leaves the property unchanged.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sourceQueryString, "ManyToManyQuery") != 0)
					{
						writer.WriteAttributeString("sourceQuery", sourceQueryString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string sourceRelationKeyValue = relInstance.SourceRelationKey;
				if (!serializationContext.Result.Failed)
				{
					// Strings are written only when non-null and non-empty, so both null and empty
					// values leave no attribute. XmlWriter escapes the text, which the reader side
					// unescapes.
					if (!String.IsNullOrEmpty(sourceRelationKeyValue)) writer.WriteAttributeString("sourceRelationKey", sourceRelationKeyValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool sourceLazyLoadValue = relInstance.SourceLazyLoad;
				string sourceLazyLoadString = SerializationUtilities.GetString<bool>(serializationContext, sourceLazyLoadValue);
				if (!serializationContext.Result.Failed)
				{
					// Written only when the text is not "true", so a false value appears as
					// sourceLazyLoad="false" while a true value is omitted unless optional
					// defaults are requested.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sourceLazyLoadString, "true") != 0)
					{
						writer.WriteAttributeString("sourceLazyLoad", sourceLazyLoadString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				QueryType targetQueryValue = relInstance.TargetQuery;
				string targetQueryString = SerializationUtilities.GetString<QueryType>(serializationContext, targetQueryValue);
				if (!serializationContext.Result.Failed)
				{
					// Target-side query follows the same default rule as sourceQuery.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetQueryString, "ManyToManyQuery") != 0)
					{
						writer.WriteAttributeString("targetQuery", targetQueryString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string targetRelationKeyValue = relInstance.TargetRelationKey;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(targetRelationKeyValue)) writer.WriteAttributeString("targetRelationKey", targetRelationKeyValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool targetLazyLoadValue = relInstance.TargetLazyLoad;
				string targetLazyLoadString = SerializationUtilities.GetString<bool>(serializationContext, targetLazyLoadValue);
				if (!serializationContext.Result.Failed)
				{
					// Same rule as sourceLazyLoad: only a non-true value is written by default.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetLazyLoadString, "true") != 0)
					{
						writer.WriteAttributeString("targetLazyLoad", targetLazyLoadString);
					}
				}
			}
			// The remaining string properties below all follow the non-empty rule.
			if (!serializationContext.Result.Failed)
			{
				string sourceCustomWhereValue = relInstance.SourceCustomWhere;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(sourceCustomWhereValue)) writer.WriteAttributeString("sourceCustomWhere", sourceCustomWhereValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string sourceCustomRelationTypeValue = relInstance.SourceCustomRelationType;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(sourceCustomRelationTypeValue)) writer.WriteAttributeString("sourceCustomRelationType", sourceCustomRelationTypeValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string targetCustomWhereValue = relInstance.TargetCustomWhere;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(targetCustomWhereValue)) writer.WriteAttributeString("targetCustomWhere", targetCustomWhereValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string targetCustomRelationTypeValue = relInstance.TargetCustomRelationType;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(targetCustomRelationTypeValue)) writer.WriteAttributeString("targetCustomRelationType", targetCustomRelationTypeValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string sourceCustomOrderByValue = relInstance.SourceCustomOrderBy;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(sourceCustomOrderByValue)) writer.WriteAttributeString("sourceCustomOrderBy", sourceCustomOrderByValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string targetCustomOrderByValue = relInstance.TargetCustomOrderBy;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(targetCustomOrderByValue)) writer.WriteAttributeString("targetCustomOrderBy", targetCustomOrderByValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string sourceWhereValue = relInstance.SourceWhere;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(sourceWhereValue)) writer.WriteAttributeString("sourceWhere", sourceWhereValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string targetWhereValue = relInstance.TargetWhere;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(targetWhereValue)) writer.WriteAttributeString("targetWhere", targetWhereValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string sourceCustomPropertyValue = relInstance.SourceCustomProperty;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(sourceCustomPropertyValue)) writer.WriteAttributeString("sourceCustomProperty", sourceCustomPropertyValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string targetCustomPropertyValue = relInstance.TargetCustomProperty;
				if (!serializationContext.Result.Failed)
				{
					if (!String.IsNullOrEmpty(targetCustomPropertyValue)) writer.WriteAttributeString("targetCustomProperty", targetCustomPropertyValue); 
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool sourceIsSerializationValue = relInstance.SourceIsSerialization;
				string sourceIsSerializationString = SerializationUtilities.GetString<bool>(serializationContext, sourceIsSerializationValue);
				if (!serializationContext.Result.Failed)
				{
					// A true value is omitted by default; a false value is always written.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sourceIsSerializationString, "true") != 0)
					{
						writer.WriteAttributeString("sourceIsSerialization", sourceIsSerializationString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool targetIsSerializationValue = relInstance.TargetIsSerialization;
				string targetIsSerializationString = SerializationUtilities.GetString<bool>(serializationContext, targetIsSerializationValue);
				if (!serializationContext.Result.Failed)
				{
					// Last attribute; if the context failed earlier, none of the later attributes
					// are written.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetIsSerializationString, "true") != 0)
					{
						writer.WriteAttributeString("targetIsSerialization", targetIsSerializationString);
					}
				}
			}
		}
		
		/// <summary>
		/// Writes XML from given elements. 
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement that is serialized.</param>
		/// <param name="writer">XML writer to write serialized data.</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{ 
		}

		
		/// <summary>
		/// Calculates a fully-qualified unambiguous moniker for the specified element.
		/// </summary>
		/// <param name="directory">Directory that should be used to locate a serializer and find fully-qualified moniker string.</param>
		/// <param name="element">Element for which moniker string should be produced.</param>
		/// <returns>Unambiguous moniker string.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// The directory is not used for the result but is still required to be non-null.
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			ManyToManyRelation relInstance = element as ManyToManyRelation; 
			Debug.Assert(relInstance != null, "Expecting an instance of ManyToManyRelation!"); 
			// The qualified name is only the link's Guid in "D" form, since GetMonikerQualifier
			// returns an empty prefix for this class.
			return relInstance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the string that should be used as qualifier prefix for monikers that identify model elements in this partition.
		/// </summary>
		/// <param name="directory">Directory that should be used to locate a serializer and find fully-qualified moniker string.</param>
		/// <param name="element">Element for which moniker string should be produced.</param>
		/// <returns>String to be used as fully-qualified ID.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// An empty qualifier means monikers for these links carry no prefix, and
			// SerializeReference's prefix stripping never applies when this serializer handles the
			// target.
			return string.Empty; 
		}

		/// <summary>
		/// Creates a model reference moniker from the given string.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">Source ModelElement for which monikerString is a reference.</param>
		/// <param name="domainClassId">DomainClassId of ModelInterface.</param>
		/// <param name="monikerString">Model moniker string to be resolved.</param>
		/// <param name="store">Store that should be used to create a MonikerReference.</param>
		/// <returns>Newly created instance of Moniker.</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			// Checks arguments; an empty moniker string is rejected with ArgumentNullException as
			// well as a null one.
			Debug.Assert(serializationContext != null); 
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ModelInterface, "Expecting an instance of ModelInterface!"); 
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString)) throw new ArgumentNullException("monikerString");
			Debug.Assert(store != null);
			if (store == null) throw new ArgumentNullException("store"); 
			
			MonikerKey key = null;
			// A fully qualified string is used unchanged as the key value.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				// The key pairs ManyToManyRelation's class id with the caller-supplied class id in
				// the store.
				key = new MonikerKey(monikerString, ManyToManyRelation.DomainClassId, domainClassId, store); 
			}
			else
			{
				// A partial string is prefixed with the source element's qualifier, obtained from
				// the source's own serializer.
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string partialId = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// Joined as qualifier, slash, moniker. For example, a qualifier "Q" and moniker
				// "abc" give "Q/abc"; an empty qualifier gives "/abc".
				key = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", partialId, monikerString), ManyToManyRelation.DomainClassId, domainClassId, store);
			}
			return new Moniker(key, store);
		}

		/// <summary>
		/// Serialize a model reference between sourceElement and targetElement.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">Source element of the relationship.</param>
		/// <param name="targetElement">Target element of the relationship.</param>
		/// <returns>Returns serialized reference.</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(serializationContext != null); 
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ModelInterface, "Expecting an instance of ModelInterface!");
			Debug.Assert(targetElement != null);
			if (targetElement == null) throw new ArgumentNullException("targetElement"); 
			Debug.Assert(targetElement is ModelInterface, "Expecting an instance of ModelInterface!");
			
			// The target's own serializer provides both its full name and its qualifier.
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
			string value = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
		
			// When the target has no qualifier, its full name is returned as it is.
			string targetPartialId = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!string.IsNullOrEmpty(targetPartialId))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourcePartialId = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// When source and target share a qualifier, the "qualifier/" prefix is stripped so
				// the reference stays short. For example, full name "Q/x" with both qualifiers "Q"
				// gives "x", which MonikerizeReference later prefixes back to "Q/x".
				if (String.Compare(targetPartialId, sourcePartialId, StringComparison.CurrentCulture) == 0)
				{
					Debug.Assert(value.StartsWith(targetPartialId + "/", StringComparison.CurrentCulture));
					// Drops the qualifier and the slash that follows it.
					string idPart = value.Substring(targetPartialId.Length + 1);
					// The short form is used only if it is not itself fully qualified; otherwise
					// the full name is kept.
					if (!SimpleMonikerResolver.IsFullyQualified(idPart)) value = idPart;
				}
			}
			// The result is either the target's full name or the part after the shared qualifier.
			return value;
		} 
    }
}
