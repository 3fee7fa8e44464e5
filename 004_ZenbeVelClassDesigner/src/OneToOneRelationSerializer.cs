#pragma warning disable 1591

namespace ZenbeVel.ClassDesigner
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using System.Xml;
	using System.Diagnostics;
	using System.Globalization;
	using System.Collections.ObjectModel;
	using System.Collections.Generic;

	/// <summary>
	/// Serializer for the OneToOneRelation link between two ModelInterface elements. The link is
	/// written as an element holding its settings as attributes, with one child moniker that names
	/// the target. The source role player is not written here; it comes from the context the link
	/// is read in.
	/// </summary>
	public class OneToOneRelationSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Maps XML tag names to concrete descendant classes of OneToOneRelation. It is built on
		/// first use and then kept for the life of this serializer instance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses = null;
		/// <summary>
		/// Maps moniker tag names to descendant classes. It is built separately from derivedClasses
		/// because abstract classes are kept here but dropped there.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public OneToOneRelationSerializer()
		{
		}
		
		/// <summary>
		/// Property overriden from the DomainRelationshipXmlSerializer to communicate its instance tag name
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "oneToOneRelation";
			}
		}
		
		/// <summary>
		/// Property overriden from the DomainRelationshipXmlSerializer to communicate its moniker tag name
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "oneToOneRelationMoniker";
			}
		}
		
		/// <summary>
		/// Property overriden from the DomainRelationshipXmlSerializer to communicate its moniker attribute name
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		
		/// <summary>
		/// Function to deserialize a DomainRelationship
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">In-memory instance of the relationship</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Debug.Assert only fires in debug builds, so the explicit throws below are what
			// enforce the non-null rule in release builds.
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != element);
			if (null == element) throw new ArgumentNullException("element");
			Debug.Assert(null != reader);
			if (null == reader) throw new ArgumentNullException("reader");
			
			// Attributes are read first, while the reader is still on the start tag. After
			// SkipToFirstChild the reader has moved into the content, and GetAttribute would no
			// longer see them.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Once the context has failed, the content is not parsed at all. The final Skip still
			// consumes the whole element so the caller can go on with the next sibling.
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no room for the target moniker, so the link cannot be
				// completed and is reported as dangling.
				if (!reader.IsEmptyElement)
				{
					// The target moniker must be the first recognised child. Anything that comes
					// before it is reported and skipped inside ReadTargetRolePlayer.
					SerializationUtilities.SkipToFirstChild(reader);
					ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Processes the children after the moniker. ReadElements reads nothing in this
					// class, so every remaining child element is reported as unexpected and
					// skipped. The loop ends at the end tag, on EOF, or once the context fails.
					while(!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
				        ReadElements(serializationContext, element, reader);
						// This check also stops an endless loop if an override of ReadElements
						// consumes nothing. The current element is always skipped before the next
						// pass.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "OneToOneRelation");
				}
			}
			// Moves past the end tag of this relationship, or past the whole element if reading
			// stopped early. This leaves the reader on the next sibling for the caller, whatever
			// path was taken above.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Function to deserialize the Target DomainRole player
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">In-memory instance of the relationship</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != element);
			if (null == element) throw new ArgumentNullException("element");
			Debug.Assert(null != reader);
			if (null == reader) throw new ArgumentNullException("reader");
		
			Moniker rolePlayerMoniker = null;
			
			// first, initialize the serializer
			DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(ModelInterface.DomainClassId);
			Debug.Assert(null != rolePlayerSerializer, "Cannot find serializer for ModelInterface!");		
			
			// Only the first element that yields a moniker is used. The break leaves any later
			// children for the loop in Read. Elements before it are reported and skipped one at a
			// time.
			while(!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// try to create a moniker instance
				rolePlayerMoniker = rolePlayerSerializer.TryCreateMonikerInstance(serializationContext, reader, 
					((OneToOneRelation)element).Source, OneToOneRelation.DomainClassId, element.Partition);
				if (rolePlayerMoniker != null) 
				{
					// if succeeded, set the role player moniker and move on
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, OneToOneRelation.TargetDomainRoleId, rolePlayerMoniker);
					// The moniker element is consumed so the reader sits on the next child after a
					// match.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			
			// If no moniker was found, the target role stays as the placeholder set in
			// CreateInstance, and a dangling relationship is reported.
			if (rolePlayerMoniker == null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "OneToOneRelation");
			}
		}
		
		/// <summary>
		/// Function to deserialize properties of a DomainRelationship from attributes
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">In-memory instance of the relationship</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The element must be a OneToOneRelation; this is only asserted, not checked, in
			// release builds.
			OneToOneRelation rel = element as OneToOneRelation;
			Debug.Assert(null != rel, "Expecting an instance of OneToOneRelation");
			// Each attribute is handled on its own. A missing attribute leaves the property at the
			// value it already has. A value that cannot be parsed is reported and ignored, and the
			// remaining attributes are still read unless that report marks the context as failed.
			if(!serializationContext.Result.Failed)
			{
				// handle property SourceQuery
				string sourceQueryStr = reader.GetAttribute("sourceQuery");
				if(null != sourceQueryStr)
				{
					QueryType sourceQueryValue;
					// Attribute text is unescaped before parsing, mirroring what was written. For
					// QueryType the text is parsed as the enum member name.
					if(SerializationUtilities.TryGetValue<QueryType>(SerializationUtilities.UnescapeXmlString(sourceQueryStr), out sourceQueryValue))
					{
						rel.SourceQuery = sourceQueryValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceQuery", typeof(QueryType), sourceQueryStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property SourceLazyLoad
				string sourceLazyLoadStr = reader.GetAttribute("sourceLazyLoad");
				if(null != sourceLazyLoadStr)
				{
					bool sourceLazyLoadValue;
					// Boolean attributes are parsed from their text form, which is the same form
					// that GetString produces on write.
					if(SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(sourceLazyLoadStr), out sourceLazyLoadValue))
					{
						rel.SourceLazyLoad = sourceLazyLoadValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceLazyLoad", typeof(bool), sourceLazyLoadStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property TargetQuery
				string targetQueryStr = reader.GetAttribute("targetQuery");
				if(null != targetQueryStr)
				{
					QueryType targetQueryValue;
					if(SerializationUtilities.TryGetValue<QueryType>(SerializationUtilities.UnescapeXmlString(targetQueryStr), out targetQueryValue))
					{
						rel.TargetQuery = targetQueryValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetQuery", typeof(QueryType), targetQueryStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property TargetLazyLoad
				string targetLazyLoadStr = reader.GetAttribute("targetLazyLoad");
				if(null != targetLazyLoadStr)
				{
					bool targetLazyLoadValue;
					if(SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(targetLazyLoadStr), out targetLazyLoadValue))
					{
						rel.TargetLazyLoad = targetLazyLoadValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetLazyLoad", typeof(bool), targetLazyLoadStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property TargetMappingName
				string targetMappingNameStr = reader.GetAttribute("targetMappingName");
				if(null != targetMappingNameStr)
				{
					string targetMappingNameValue;
					// String properties take the unescaped text as it is; an empty attribute still
					// sets the property to an empty string.
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetMappingNameStr), out targetMappingNameValue))
					{
						rel.TargetMappingName = targetMappingNameValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetMappingName", typeof(string), targetMappingNameStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property TargetIsSerialization
				string targetIsSerializationStr = reader.GetAttribute("targetIsSerialization");
				if(null != targetIsSerializationStr)
				{
					bool targetIsSerializationValue;
					if(SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(targetIsSerializationStr), out targetIsSerializationValue))
					{
						rel.TargetIsSerialization = targetIsSerializationValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetIsSerialization", typeof(bool), targetIsSerializationStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
			    // handle property SourceCustomWhere
				string sourceCustomWhereStr = reader.GetAttribute("sourceCustomWhere");
				if(null != sourceCustomWhereStr)
				{
					string sourceCustomWhereValue;
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceCustomWhereStr), out sourceCustomWhereValue))
					{
						rel.SourceCustomWhere = sourceCustomWhereValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomWhere", typeof(string), sourceCustomWhereStr);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// handle property SourceCustomRelationType
				string sourceCustomRelationTypeStr = reader.GetAttribute("sourceCustomRelationType");
				if (null != sourceCustomRelationTypeStr)
				{
					string sourceCustomRelationTypeValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceCustomRelationTypeStr), out sourceCustomRelationTypeValue))
					{
						rel.SourceCustomRelationType = sourceCustomRelationTypeValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomRelationType", typeof(string), sourceCustomRelationTypeStr);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// handle property sourceCustomOrderBy
				string sourceCustomOrderByStr = reader.GetAttribute("sourceCustomOrderBy");
				if (null != sourceCustomOrderByStr)
				{
					string sourceCustomOrderByValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceCustomOrderByStr), out sourceCustomOrderByValue))
					{
						// The property is assigned through this member name as it stands on the
						// relation class.
						rel.sourceCustomOrderBy = sourceCustomOrderByValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomOrderBy", typeof(string), sourceCustomOrderByStr);
					}
				}
			}
						
			if(!serializationContext.Result.Failed)
			{
				// handle property TargetCustomWhere
				string targetCustomWhereStr = reader.GetAttribute("targetCustomWhere");
				if(null != targetCustomWhereStr)
				{
					string targetCustomWhereValue;
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetCustomWhereStr), out targetCustomWhereValue))
					{
						rel.TargetCustomWhere = targetCustomWhereValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetCustomWhere", typeof(string), targetCustomWhereStr);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// handle property TargetCustomRelationType
				string targetCustomRelationTypeStr = reader.GetAttribute("targetCustomRelationType");
				if (null != targetCustomRelationTypeStr)
				{
					string targetCustomRelationTypeValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetCustomRelationTypeStr), out targetCustomRelationTypeValue))
					{
						rel.TargetCustomRelationType = targetCustomRelationTypeValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetCustomRelationType", typeof(string), targetCustomRelationTypeStr);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// handle property TargetCustomOrderBy
				string targetCustomOrderByStr = reader.GetAttribute("targetCustomOrderBy");
				if (null != targetCustomOrderByStr)
				{
					string targetCustomOrderByValue;
					if (SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetCustomOrderByStr), out targetCustomOrderByValue))
					{
						rel.TargetCustomOrderBy = targetCustomOrderByValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetCustomOrderBy", typeof(string), targetCustomOrderByStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property SourceWhere
				string sourceWhereStr = reader.GetAttribute("sourceWhere");
				if(null != sourceWhereStr)
				{
					string sourceWhereValue;
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceWhereStr), out sourceWhereValue))
					{
						rel.SourceWhere = sourceWhereValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceWhere", typeof(string), sourceWhereStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property SourceOrderBy
				string sourceOrderByStr = reader.GetAttribute("sourceOrderBy");
				if(null != sourceOrderByStr)
				{
					string sourceOrderByValue;
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceOrderByStr), out sourceOrderByValue))
					{
						rel.SourceOrderBy = sourceOrderByValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceOrderBy", typeof(string), sourceOrderByStr);
					}
				}
			}
			// Reading this attribute follows the same rule as the others: it is absent, set, or
			// ignored if it cannot be parsed.
			if(!serializationContext.Result.Failed)
			{
				// handle property SourceContained
				string sourceContainedStr = reader.GetAttribute("sourceContained");
				if(null != sourceContainedStr)
				{
					bool sourceContainedValue;
					if(SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(sourceContainedStr), out sourceContainedValue))
					{
						rel.SourceContained = sourceContainedValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceContained", typeof(bool), sourceContainedStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property SourceRelationKey
				string sourceRelationKeyStr = reader.GetAttribute("sourceRelationKey");
				if(null != sourceRelationKeyStr)
				{
					string sourceRelationKeyValue;
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(sourceRelationKeyStr), out sourceRelationKeyValue))
					{
						rel.SourceRelationKey = sourceRelationKeyValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceRelationKey", typeof(string), sourceRelationKeyStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property TargetFriendKey
				string targetFriendKeyStr = reader.GetAttribute("targetFriendKey");
				if(null != targetFriendKeyStr)
				{
					string targetFriendKeyValue;
					if(SerializationUtilities.TryGetValue<string>(SerializationUtilities.UnescapeXmlString(targetFriendKeyStr), out targetFriendKeyValue))
					{
						rel.TargetFriendKey = targetFriendKeyValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetFriendKey", typeof(string), targetFriendKeyStr);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				// handle property TargetUseNullable
				string targetUseNullableStr = reader.GetAttribute("targetUseNullable");
				if(null != targetUseNullableStr)
				{
					bool targetUseNullableValue;
					if(SerializationUtilities.TryGetValue<bool>(SerializationUtilities.UnescapeXmlString(targetUseNullableStr), out targetUseNullableValue))
					{
						rel.TargetUseNullable = targetUseNullableValue;
					}
					else
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetUseNullable", typeof(bool), targetUseNullableStr);
					}
				}
			}
		}
		
		/// <summary>
		/// Function to deserialize child elements of a DomainRelationship
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">In-memory instance of the relationship</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>
		/// Creates and returns an instance of the relationship class defined in the domain model
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		/// <param name="partition">Partition where this relationship will be created</param>
		/// <returns>The element just created</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != reader);
			if (null == reader) throw new ArgumentNullException("reader");
			Debug.Assert(null != partition);
			if (null == partition) throw new ArgumentNullException("partition");
	
			// Passing false lets the exact tag of this class create the base relationship;
			// descendant tags are still looked up after that.
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
	
		/// <summary>
		/// Creates and returns an instance of the relationship class defined in the domain model
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		/// <param name="partition">Partition where this relationship will be created</param>
		/// <returns>The element just created</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != reader);
			if (null == reader) throw new ArgumentNullException("reader");
			Debug.Assert(null != partition);
			if (null == partition) throw new ArgumentNullException("partition");
	
			// Only descendant tags are accepted here. The result is cast to ElementLink, so a
			// non-link result becomes null.
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
	
		/// <summary>
		/// Creates and returns an instance of the relationship class defined in the domain model
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		/// <param name="partition">Partition where this relationship will be created</param>
		/// <param name="derivedTypesOnly">Whether to skip creating instance for classes which are not derived (not the class that creates this instance)</param>
		/// <returns>The element just created</returns>
		ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
		    // Returns null when the reader is not on an element, when the context has failed, or
		    // when the tag matches neither this class nor a concrete descendant.
		    ModelElement modelElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
                string elementName = reader.LocalName;
				// The tag comparison is culture-sensitive and uses the same current-culture rule
				// as the lookup table below, so both paths agree on tag matching.
				if (!derivedTypesOnly && string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
                    // The table is built lazily from the directory of the first partition seen.
                    // Later calls reuse it even if they pass another partition.
                    if (derivedClasses == null)
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(null != derivedClasses);
					DomainClassInfo domainClassInfo = null;
					if (this.derivedClasses.TryGetValue(elementName, out domainClassInfo) &&
						domainClassInfo != null)
					{
						// Creation is handed to the descendant's own serializer. This assumes
						// every descendant serializer derives from OneToOneRelationSerializer;
						// otherwise the cast yields null and the next call throws.
						OneToOneRelationSerializer typeSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as OneToOneRelationSerializer;
						Debug.Assert(typeSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						modelElement = typeSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return modelElement;
		}
		
		/// <summary>
		/// Creates and returns any instance of the relationship class defined in the domain model
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to deserialize from</param>
		/// <param name="partition">Partition where this relationship will be created</param>
		/// <returns>The element just created</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// get the id attribute
			string id = reader.GetAttribute("Id");
			// The Id becomes the element's identity in the store, and monikers written elsewhere
			// refer to it.
			Guid idValue;
			
			try
			{
				// A missing Id is not fatal: a fresh Guid is generated, the substitution is
				// reported, and the element is still created. References to the old identity
				// cannot resolve to it.
				if (id == null) 
				{
					idValue = Guid.NewGuid();
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException on
					// malformed text. Those cases are reported below, and null is returned so no
					// element is created.
					idValue = new Guid(id);
				}
				// Both roles start as placeholders. The source is bound by the containing
				// element's reading, and the target is bound in ReadTargetRolePlayer through a
				// moniker that is resolved later.
				return new OneToOneRelation(partition
					, new RoleAssignment[]
						{
							RoleAssignment.CreatePlaceholderRoleAssignment(OneToOneRelation.SourceDomainRoleId),
							RoleAssignment.CreatePlaceholderRoleAssignment(OneToOneRelation.TargetDomainRoleId),
						}, new PropertyAssignment[]
						{
							new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValue)
						});
			}
			catch (ArgumentNullException)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (FormatException)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (OverflowException)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			return null;
		}
		
		/// <summary>
		/// Construct the lookup table of the derived classes, this is needed when creating instances
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">DomainModel data directory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Must only run once per instance; a second call would replace the cache that callers
			// rely on.
			Debug.Assert(null == derivedClasses);
			
			// Keys use the current-culture comparer to match the string.Compare calls used for the
			// base tag.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(OneToOneRelation.DomainClassId);
			Debug.Assert(null != domainClassInfo, "Cannot find DomainClassInfo for ModelRoot!");			
			// Only descendants are listed, so the tag of this class itself is handled by the
			// direct comparison in InternalTryCreateInstance.
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (null != allDescendants)
			{
				foreach (DomainClassInfo classInfo in allDescendants)
				{
					Type type = classInfo.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are left out here. A
					// document naming one is treated as an unknown element.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);						
						if (null != serializer)
						{
						    string instanceTagName = serializer.XmlTagName;
						    // A serializer with no instance tag cannot be matched by name and is
						    // skipped.
						    if (!string.IsNullOrEmpty(instanceTagName))
						    {
						        // Two descendants sharing a tag would make Add throw an
						        // ArgumentException in release builds; the assert only catches it
						        // in debug builds.
						        Debug.Assert(!derivedClasses.ContainsKey(instanceTagName));
						        derivedClasses.Add(instanceTagName, classInfo);
						    }
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Creates and returns a moniker instance
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read from</param>
		/// <param name="sourceRolePlayer">The instance of the role player for the Source DomainRole</param>
		/// <param name="relDomainClassId">DomainClass of the containing relationship</param>
		/// <param name="partition">Partition where the relationship will be attempted to create</param>
		/// <returns>The moniker just created</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != reader);
			if (null == reader) throw new ArgumentNullException("reader");
			Debug.Assert(null != sourceRolePlayer);
			if (null == sourceRolePlayer) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(null != partition);
			if (null == partition) throw new ArgumentNullException("partition");
			
			// Returns null when nothing matches, so the caller in ReadTargetRolePlayer can report
			// the element and try the next one.
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
                string elementName = reader.LocalName;
				if (string.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
                    // The moniker table is built separately and lazily. It includes abstract
                    // descendants, because a moniker may name any class.
                    if (derivedClassMonikers == null)
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(null != derivedClassMonikers);
					DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out domainClassInfo) &&
						domainClassInfo != null)
					{
						// As with instances, the descendant serializer must derive from this class
						// for the cast to succeed.
						OneToOneRelationSerializer typeSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as OneToOneRelationSerializer;
						Debug.Assert(typeSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						moniker = typeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		
		/// <summary>
		/// Creates and returns a moniker instance
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read from</param>
		/// <param name="sourceRolePlayer">The instance of the role player for the Source DomainRole</param>
		/// <param name="relDomainClassId">DomainClass of the containing relationship</param>
		/// <param name="partition">Partition where the relationship will be attempted to create</param>
		/// <returns>The moniker just created</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// if there is no moniker, ignore
			String monikerId = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
			// A missing Id attribute means no moniker; this is reported, and null lets the caller
			// treat the element as unexpected.
			if (null == monikerId)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				// if there is a moniker, try to create the moniker and ignore the element containing the moniker
				try
				{
					Guid monikerIdValue = new Guid(monikerId);
					// Normalising to the "D" form makes the key independent of how the Guid was
					// written. Braced or upper-case input becomes the 36-character lower-case
					// hyphenated form, which is the form Write emits for Id.
					monikerId = monikerIdValue.ToString("D", CultureInfo.CurrentCulture);
					// The key joins the moniker text, the relationship class that holds the
					// reference, and the class being referenced. Resolution looks up elements of
					// OneToOneRelation by Id.
					Moniker moniker = new Moniker(new MonikerKey(monikerId, relDomainClassId, OneToOneRelation.DomainClassId, partition.Store), partition.Store);
					// The location is recorded so that a moniker which later fails to resolve can
					// be reported against this file.
					moniker.Location = serializationContext.Location; // see MonikerResolverForDeserialization resolver
					// Line and column are only available from readers that track positions;
					// otherwise they keep their defaults.
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					if(null != lineInfo)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerId);
					return null;
				}
				catch (OverflowException)
				{
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerId);
					return null;
				}
			}
		}
		
		/// <summary>
		/// Construct the lookup table of the derived classes, this is needed when creating instances
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">DomainModel data directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Must only run once per instance, like the instance table.
			Debug.Assert(null == derivedClassMonikers);
			
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(OneToOneRelation.DomainClassId);
			Debug.Assert(null != domainClassInfo, "Cannot find DomainClassInfo for ModelRoot!");			
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (null != allDescendants)
			{
				foreach (DomainClassInfo classInfo in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
					if (null != serializer)
					{
					    string monikerTagName = serializer.MonikerTagName;
					    // Descendants whose serializer has no moniker tag cannot be referenced by
					    // name and are left out.
					    if (!string.IsNullOrEmpty(monikerTagName))
					    {
					        Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
					        derivedClassMonikers.Add(monikerTagName, classInfo);
					    }
					}
				}
			}
		}
		
		/// <summary>
		/// Function to serialize a moniker
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The element this moniker to be created for</param>
		/// <param name="writer">XmlWriter to write the moniker</param>
		/// <param name="sourceRolePlayer">The instance of the role player for the Source DomainRole</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for the relationship containing the moniker</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != element);
			if (null == element) throw new ArgumentNullException("element");
			Debug.Assert(null != writer);
			if (null == writer) throw new ArgumentNullException("writer");
			Debug.Assert(null != sourceRolePlayer);
			if (null == sourceRolePlayer) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(null != relSerializer);
			if (null == relSerializer) throw new ArgumentNullException("relSerializer");
			
			// The moniker text is the qualified name of this relationship, which is its Id in "D"
			// form. An empty value would make the reference unreadable, which the assert guards
			// against in debug builds.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			
			// Writes a self-contained moniker element. This is the form CreateMonikerInstance
			// reads back through the Id attribute.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Function to serialize a DomainRelationship
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to be serialized</param>
		/// <param name="writer">XmlWriter to serialize to</param>
		/// <param name="rootElementSettings">Optional settings for the element</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != element);
			if (null == element) throw new ArgumentNullException("element");
			Debug.Assert(null != writer);
			if (null == writer) throw new ArgumentNullException("writer");
			
		    // The schema namespace is only put on the element when root settings supply one.
		    // Nested relationships are written without it and inherit the surrounding namespace.
		    if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
		        writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
		    else
		        writer.WriteStartElement(XmlTagName);
		    // The version is written with four parts, for example 1.0.0.0. It only appears when
		    // this relationship is written as the root.
		    if (rootElementSettings != null && rootElementSettings.Version != null)
		        writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// write Id attribute
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// All attributes must be written before the moniker child, because XmlWriter cannot
			// add attributes once element content has started.
			WritePropertiesAsAttributes(serializationContext, element, writer);
			
			OneToOneRelation link = element as OneToOneRelation;
			Debug.Assert(null != link, "Expecting an instance of OneToOneRelation!");
			// Only the target is written, and only as a moniker reference. The target element
			// itself is serialized elsewhere, and the source is implied by where this element
			// appears.
			ModelElement rolePlayer = link.Target;
			// The serializer is chosen by the target's actual class, so a descendant of
			// ModelInterface writes its own moniker tag.
			DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
			Debug.Assert(null != rolePlayerSerializer, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
			rolePlayerSerializer.WriteMoniker(serializationContext, rolePlayer, writer, link.Source, this);
			
			// Child elements are skipped once writing has failed, but the end tag below is still
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Function to serialize the content of a DomainRelationship element
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to be serialized</param>
		/// <param name="writer">XmlWriter to serialize to</param>
		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// The element must be a OneToOneRelation; this is only asserted, not checked, in
			// release builds.
			OneToOneRelation rel = element as OneToOneRelation;
			Debug.Assert(null != rel, "Expecting an instance of OneToOneRelation");

			// serialize property SourceQuery
			if(!serializationContext.Result.Failed)
			{
				QueryType sourceQueryValue = rel.SourceQuery;				
				// GetString may record a failure in the context, which is why the result is
				// checked before anything is written.
				string sourceQueryStr = SerializationUtilities.GetString(serializationContext, sourceQueryValue);
				if(!serializationContext.Result.Failed)
				{
					// Values equal to the default are omitted unless the context asks for them. On
					// read, an absent attribute leaves the property untouched, so a round trip
					// only works while these literals match the model's defaults. Here the default
					// for SourceQuery is "FkQuery".
					if (!serializationContext.WriteOptionalPropertiesWithDefaultValue && string.CompareOrdinal(sourceQueryStr, "FkQuery") == 0)
					{
						// skip writing properties with default value
					}
					else
					{
						writer.WriteAttributeString("sourceQuery", sourceQueryStr);
					}
				}
			}
			// serialize property SourceLazyLoad
			if(!serializationContext.Result.Failed)
			{
				bool sourceLazyLoadValue = rel.SourceLazyLoad;				
				string sourceLazyLoadStr = SerializationUtilities.GetString(serializationContext, sourceLazyLoadValue);
				if(!serializationContext.Result.Failed)
				{
					// For the lazy-load flags the default is "true", so only "false" is written by
					// default.
					if (!serializationContext.WriteOptionalPropertiesWithDefaultValue && string.CompareOrdinal(sourceLazyLoadStr, "true") == 0)
					{
						// skip writing properties with default value
					}
					else
					{
						writer.WriteAttributeString("sourceLazyLoad", sourceLazyLoadStr);
					}
				}
			}
			// serialize property TargetQuery
			if(!serializationContext.Result.Failed)
			{
				QueryType targetQueryValue = rel.TargetQuery;				
				string targetQueryStr = SerializationUtilities.GetString(serializationContext, targetQueryValue);
				if(!serializationContext.Result.Failed)
				{
					// The default for TargetQuery differs from the one for SourceQuery: here it is
					// "FkReverseQuery".
					if (!serializationContext.WriteOptionalPropertiesWithDefaultValue && string.CompareOrdinal(targetQueryStr, "FkReverseQuery") == 0)
					{
						// skip writing properties with default value
					}
					else
					{
						writer.WriteAttributeString("targetQuery", targetQueryStr);
					}
				}
			}
			// serialize property TargetLazyLoad
			if(!serializationContext.Result.Failed)
			{
				bool targetLazyLoadValue = rel.TargetLazyLoad;				
				string targetLazyLoadStr = SerializationUtilities.GetString(serializationContext, targetLazyLoadValue);
				if(!serializationContext.Result.Failed)
				{
					if (!serializationContext.WriteOptionalPropertiesWithDefaultValue && string.CompareOrdinal(targetLazyLoadStr, "true") == 0)
					{
						// skip writing properties with default value
					}
					else
					{
						writer.WriteAttributeString("targetLazyLoad", targetLazyLoadStr);
					}
				}
			}
			// serialize property TargetMappingName
			if(!serializationContext.Result.Failed)
			{
				string targetMappingNameValue = rel.TargetMappingName;				
				if(!serializationContext.Result.Failed)
				{
				    // String properties are omitted when null or empty, whatever the
				    // WriteOptionalPropertiesWithDefaultValue option says. On read they then keep
				    // their initial value.
				    if (!string.IsNullOrEmpty(targetMappingNameValue))
					    writer.WriteAttributeString("targetMappingName", targetMappingNameValue);
				}
			}
			// serialize property TargetIsSerialization
			if(!serializationContext.Result.Failed)
			{
				bool targetIsSerializationValue = rel.TargetIsSerialization;				
				string targetIsSerializationStr = SerializationUtilities.GetString(serializationContext, targetIsSerializationValue);
				if(!serializationContext.Result.Failed)
				{
					if (!serializationContext.WriteOptionalPropertiesWithDefaultValue && string.CompareOrdinal(targetIsSerializationStr, "true") == 0)
					{
						// skip writing properties with default value
					}
					else
					{
						writer.WriteAttributeString("targetIsSerialization", targetIsSerializationStr);
					}
				}
			}
			// serialize property SourceCustomWhere
			if(!serializationContext.Result.Failed)
			{
				string sourceCustomWhereValue = rel.SourceCustomWhere;				
				if(!serializationContext.Result.Failed)
				{
				    if (!string.IsNullOrEmpty(sourceCustomWhereValue))
					    writer.WriteAttributeString("sourceCustomWhere", sourceCustomWhereValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// serialize property sourceCustomRelationType
				string sourceCustomRelationTypeValue = rel.SourceCustomRelationType;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceCustomRelationTypeValue))
						writer.WriteAttributeString("sourceCustomRelationType", sourceCustomRelationTypeValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// serialize property sourceCustomOrderBy
				string sourceCustomOrderByValue = rel.sourceCustomOrderBy;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceCustomOrderByValue))
						writer.WriteAttributeString("sourceCustomOrderBy", sourceCustomOrderByValue);
				}
			}
			// serialize property TargetCustomWhere
			if(!serializationContext.Result.Failed)
			{
				string targetCustomWhereValue = rel.TargetCustomWhere;				
				if(!serializationContext.Result.Failed)
				{
				    if (!string.IsNullOrEmpty(targetCustomWhereValue))
					    writer.WriteAttributeString("targetCustomWhere", targetCustomWhereValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// serialize property TargetCustomRelationType
				string targetCustomRelationTypeValue = rel.TargetCustomRelationType;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(targetCustomRelationTypeValue))
						writer.WriteAttributeString("targetCustomRelationType", targetCustomRelationTypeValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// serialize property TargetCustomOrderBy
				string targetCustomOrderByValue = rel.TargetCustomOrderBy;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(targetCustomOrderByValue))
						writer.WriteAttributeString("targetCustomOrderBy", targetCustomOrderByValue);
				}
			}
			// serialize property SourceWhere
			if(!serializationContext.Result.Failed)
			{
				string sourceWhereValue = rel.SourceWhere;				
				if(!serializationContext.Result.Failed)
				{
				    if (!string.IsNullOrEmpty(sourceWhereValue))
					    writer.WriteAttributeString("sourceWhere", sourceWhereValue);
				}
			}
			// serialize property SourceOrderBy
			if(!serializationContext.Result.Failed)
			{
				string sourceOrderByValue = rel.SourceOrderBy;				
				if(!serializationContext.Result.Failed)
				{
				    if (!string.IsNullOrEmpty(sourceOrderByValue))
					    writer.WriteAttributeString("sourceOrderBy", sourceOrderByValue);
				}
			}
			// serialize property SourceContained
			if(!serializationContext.Result.Failed)
			{
				bool sourceContainedValue = rel.SourceContained;				
				string sourceContainedStr = SerializationUtilities.GetString(serializationContext, sourceContainedValue);
				if(!serializationContext.Result.Failed)
				{
					if (!serializationContext.WriteOptionalPropertiesWithDefaultValue && string.CompareOrdinal(sourceContainedStr, string.Empty) == 0)
					{
						// skip writing properties with default value
					}
					else
					{
						writer.WriteAttributeString("sourceContained", sourceContainedStr);
					}
				}
			}
			// serialize property SourceRelationKey
			if(!serializationContext.Result.Failed)
			{
				string sourceRelationKeyValue = rel.SourceRelationKey;				
				if(!serializationContext.Result.Failed)
				{
				    if (!string.IsNullOrEmpty(sourceRelationKeyValue))
					    writer.WriteAttributeString("sourceRelationKey", sourceRelationKeyValue);
				}
			}
			// serialize property TargetFriendKey
			if(!serializationContext.Result.Failed)
			{
				string targetFriendKeyValue = rel.TargetFriendKey;				
				if(!serializationContext.Result.Failed)
				{
				    if (!string.IsNullOrEmpty(targetFriendKeyValue))
					    writer.WriteAttributeString("targetFriendKey", targetFriendKeyValue);
				}
			}
			// serialize property TargetUseNullable
			if(!serializationContext.Result.Failed)
			{
				bool targetUseNullableValue = rel.TargetUseNullable;				
				string targetUseNullableStr = SerializationUtilities.GetString(serializationContext, targetUseNullableValue);
				if(!serializationContext.Result.Failed)
				{
					if (!serializationContext.WriteOptionalPropertiesWithDefaultValue && string.CompareOrdinal(targetUseNullableStr, "true") == 0)
					{
						// skip writing properties with default value
					}
					else
					{
						writer.WriteAttributeString("targetUseNullable", targetUseNullableStr);
					}
				}
			}
		}
		
		/// <summary>
		/// Function to serialize child elements of a DomainRelationship
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to be serialized</param>
		/// <param name="writer">XmlWriter to serialize to</param>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		
		/// <summary>
		/// Function to calculate the qualified name of a DomainRelationship
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement to be serialized</param>
		/// <returns>An monikerized qualified name for a DomainRelationship</returns>
		public override String CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(null != directory);
			if (null == directory) throw new ArgumentNullException("directory");
			Debug.Assert(null != element);
			if (null == element) throw new ArgumentNullException("element");

			OneToOneRelation relationship = element as OneToOneRelation;
			Debug.Assert(null != relationship, "Expecting an instance of OneToOneRelation!");
			
			// A relationship's qualified name is just its Id. It carries no qualifier prefix,
			// which matches the empty qualifier returned by GetMonikerQualifier.
			return relationship.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Function to get the moniker qualifier for a relationship element
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement to be serialized</param>
		/// <returns>An monikerized qualified name for a DomainRelationship</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(null != directory);
			if (null == directory) throw new ArgumentNullException("directory");
			Debug.Assert(null != element);
			if (null == element) throw new ArgumentNullException("element");
			// returns empty qualifier as symbol scope
			return string.Empty;
		}

		/// <summary>
		/// Function to resolve a moniker string into the actual instance of the moniker
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="sourceElement">The element this moniker is contained in/to be serialized for.</param>
		/// <param name="domainClassId">DomainClass of the relationship</param>
		/// <param name="monikerString">Qualified moniker string to construct moniker instance from</param>
		/// <param name="store">Store to create elements/monikers in</param>
		/// <returns>The moniker instance just created</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != sourceElement);
			if (null == sourceElement) throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ModelInterface, "Expecting an instance of ModelInterface!");
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString)) throw new ArgumentNullException("monikerString");
			Debug.Assert(null != store);
			if (null == store) throw new ArgumentNullException("store");

			MonikerKey monikerKey = null;
			// A fully qualified string is used as it is. Otherwise it is prefixed with the
			// source's qualifier, so with a qualifier of "Root" the string "Order" becomes
			// "Root/Order".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString)) // Unnecessary, but avoids calling GetSerializer
			{
				// The argument order of the class ids is the reverse of the one in
				// CreateMonikerInstance. Here this relationship is the holder of the reference and
				// domainClassId is the class being referenced.
				monikerKey = new MonikerKey(monikerString, OneToOneRelation.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				// The source's qualifier defines the scope that a partial name was shortened
				// against in SerializeReference.
				string qualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), OneToOneRelation.DomainClassId, domainClassId, store);
			}
			
			// The moniker is returned unresolved; the store binds it to an element later.
			return new Moniker(monikerKey, store);
		}
		
		/// <summary>
		/// Resolve the in-memory linked element to a serialized string representation
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="sourceElement">The element the reference is defined on/serialized to</param>
		/// <param name="targetElement">The element to be resolved</param>
		/// <returns>A string representation of the resolved reference</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(null != serializationContext);
			if (null == serializationContext) throw new ArgumentNullException("serializationContext");
			Debug.Assert(null != sourceElement);
			if (null == sourceElement) throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ModelInterface, "Expecting an instance of ModelInterface!");
			Debug.Assert(null != targetElement);
			if (null == targetElement) throw new ArgumentNullException("targetElement");
			Debug.Assert(targetElement is ModelInterface, "Expecting an instance of ModelInterface!");
	
			// first try calculating the qualified name of the target element
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(null != serializer, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
			string monikerString = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// Shortening is only attempted when the target has a qualifier. An empty qualifier
			// means the full name is already the shortest form.
			if (!string.IsNullOrEmpty(targetQualifier))
			{
				// derive qualifier from the source and target
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(null != sourceSerializer, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// Names are only shortened within the same scope, so that MonikerizeReference can
				// add the same qualifier back on read.
				if (string.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
				{
					// if they have the same qualifier, try use just the partial name
					Debug.Assert(monikerString.StartsWith(targetQualifier + "/", StringComparison.CurrentCulture));
					// This drops the qualifier and the slash: with a qualifier of "Root",
					// "Root/Order" becomes "Order".
					string partialName = monikerString.Substring(targetQualifier.Length + 1);
					// The short form is only kept if it does not itself look fully qualified.
					// Otherwise MonikerizeReference would use it unprefixed and resolve it in the
					// wrong scope.
					if(!SimpleMonikerResolver.IsFullyQualified(partialName))
						monikerString = partialName;
				}
			}
			return monikerString;
		}
	}
}
#pragma warning restore 1591
