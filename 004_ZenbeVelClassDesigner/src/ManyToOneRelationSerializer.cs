using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;


namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// Serializes manyToOneRelation instances.
	/// </summary>
	public class ManyToOneRelationSerializer : DomainRelationshipXmlSerializer
	{
		#region Serializer code

		#region Member variables and constructor

		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Construct the ManyToOneRelationSerializer object.
		/// </summary>
		public ManyToOneRelationSerializer()
		{
		}

		#endregion

		#region Public properties


		/// <summary>
		/// Returns the XML element name that is used to serialize the provided element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough()]
			get
			{
				return "manyToOneRelation";
			}
		}

		/// <summary>
		/// The XML tag used to represent the moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough()]
			get
			{
				return "manyToOneRelationMoniker";
			}
		}

		/// <summary>
		/// The XML attribute used to store the moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough()]
			get
			{
				return "Id";
			}
		}

		#endregion

		#region Read methods
		/// <summary>
		/// Override this method to read the contents of the source element.
		/// </summary>
		/// <param name="serializationContext">The context used for the serialization process.</param>
		/// <param name="element">ModelElement that is being deserialized.</param>
		/// <param name="reader">XmlReader to read input from.</param>
		public override void Read(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Read properties of element if specified in attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// The role player is mandatory, so an empty element is reported as a dangling
				// relationship rather than taken as a link with no target.
				if (!reader.IsEmptyElement)
				{
					// Process the children of the ManyToOneRelation.
					SerializationUtilities.SkipToFirstChild(reader);

					// Read the Roleplayer for Target.
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					while (!serializationContext.Result.Failed && !reader.EOF &&
						reader.NodeType == XmlNodeType.Element)
					{
						// Read the elements of the source element.
						this.ReadElements(serializationContext, element, reader);

						// If ReadElements stops while still on an element, that element was not
						// understood. It is reported and skipped, so the loop always moves forward
						// and never spins.
						if (!serializationContext.Result.Failed && !reader.EOF &&
							reader.NodeType == XmlNodeType.Element)
						{
							// Report unexpected element error and skip to the next element.
							ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element holds no role player, so the relationship is dangling.
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ManyToOneRelation");
				}
			}
			// Skip past the current element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Override to read the role player for Target.
		/// </summary>
		/// <param name="serializationContext">The context used for the serialization process.</param>
		/// <param name="element">ModelElement that is being deserialized.</param>
		/// <param name="reader">XmlReader to read input from.</param>
		protected virtual void ReadTargetRolePlayer(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Moniker moniker = null;

			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ModelInterface.DomainClassId);
			Debug.Assert(serializer != null, "Cannot find serializer for ModelInterface!");

			// Children before the first recognisable ModelInterface moniker are reported and
			// skipped. Reading stops at the first match, so any later children are left for
			// ReadElements.
			while (!serializationContext.Result.Failed && !reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				moniker = serializer.TryCreateMonikerInstance(
					serializationContext, reader, ((ManyToOneRelation)element).Source, ManyToOneRelation.DomainClassId, element.Partition);
				if (moniker != null)
				{
					// Only the moniker is stored here. The link points at its actual Target once
					// monikers are resolved after loading.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ManyToOneRelation.TargetDomainRoleId, moniker);
					SerializationUtilities.Skip(reader);
					break;
				}
				// unknown element, skip
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}

			// If we didn't find a role player element then this is a dangling relationship
			if (moniker == null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ManyToOneRelation");
			}
		}

		/// <summary>
		/// Override to read properties of ManyToOneRelation from attributes.
		/// </summary>
		/// <param name="serializationContext">The context used for the serialization process.</param>
		/// <param name="element">ModelElement that is being deserialized.</param>
		/// <param name="reader">XmlReader to read input from.</param>
		protected virtual void ReadPropertiesFromAttributes(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader)
		{
			ManyToOneRelation relInstance = element as ManyToOneRelation;
			Debug.Assert(relInstance != null, "Expecting an instance of ManyToOneRelation");

			if (!serializationContext.Result.Failed)
			{
				// Each attribute is optional: when it is absent, the property keeps its default. A
				// value that cannot be converted is reported and ignored instead of failing the
				// load. Once the context has failed, no further attributes are read.
				string xmlSourceQuery = reader.GetAttribute("sourceQuery");
				if (xmlSourceQuery != null) 
				{
					// Values are unescaped before conversion because the file may hold XML-escaped
					// text.
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceQuery), out QueryType sourceQuery))
					{
						relInstance.SourceQuery = sourceQuery;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceQuery", typeof(QueryType), xmlSourceQuery);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourcePropertyName = reader.GetAttribute("sourcePropertyName");
				if (xmlSourcePropertyName != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourcePropertyName), out string sourcePropertyName))
					{
						relInstance.SourcePropertyName = sourcePropertyName;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourcePropertyName", typeof(string), xmlSourcePropertyName);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceOrderBy = reader.GetAttribute("sourceOrderBy");
				if (xmlSourceOrderBy != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceOrderBy), out string sourceOrderBy))
					{
						relInstance.SourceOrderBy = sourceOrderBy;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceOrderBy", typeof(string), xmlSourceOrderBy);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceContained = reader.GetAttribute("sourceContained");
				if (xmlSourceContained != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceContained), out bool sourceContained))
					{
						relInstance.SourceContained = sourceContained;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceContained", typeof(bool), xmlSourceContained);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceLazyLoad = reader.GetAttribute("sourceLazyLoad");
				if (xmlSourceLazyLoad != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceLazyLoad), out bool sourceLazyLoad))
					{
						relInstance.SourceLazyLoad = sourceLazyLoad;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceLazyLoad", typeof(bool), xmlSourceLazyLoad);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlTargetQuery = reader.GetAttribute("targetQuery");
				if (xmlTargetQuery != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlTargetQuery), out QueryType targetQuery))
					{
						relInstance.TargetQuery = targetQuery;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetQuery", typeof(QueryType), xmlTargetQuery);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlTargetLazyLoad = reader.GetAttribute("targetLazyLoad");
				if (xmlTargetLazyLoad != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlTargetLazyLoad), out bool targetLazyLoad))
					{
						relInstance.TargetLazyLoad = targetLazyLoad;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetLazyLoad", typeof(bool), xmlTargetLazyLoad);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceIsSerialization = reader.GetAttribute("sourceIsSerialization");
				if (xmlSourceIsSerialization != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceIsSerialization), out bool sourceIsSerialization))
					{
						relInstance.SourceIsSerialization = sourceIsSerialization;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceIsSerialization", typeof(bool), xmlSourceIsSerialization);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlTargetMappingName = reader.GetAttribute("targetMappingName");
				if (xmlTargetMappingName != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlTargetMappingName), out string targetMappingName))
					{
						relInstance.TargetMappingName = targetMappingName;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetMappingName", typeof(string), xmlTargetMappingName);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlTargetPropertyName = reader.GetAttribute("targetPropertyName");
				if (xmlTargetPropertyName != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlTargetPropertyName), out string targetPropertyName))
					{
						relInstance.TargetPropertyName = targetPropertyName;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetPropertyName", typeof(string), xmlTargetPropertyName);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceRelationKey = reader.GetAttribute("sourceRelationKey");
				if (xmlSourceRelationKey != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceRelationKey), out string sourceRelationKey))
					{
						relInstance.SourceRelationKey = sourceRelationKey;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceRelationKey", typeof(string), xmlSourceRelationKey);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceCustomWhere = reader.GetAttribute("sourceCustomWhere");
				if (xmlSourceCustomWhere != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceCustomWhere), out string sourceCustomWhere))
					{
						relInstance.SourceCustomWhere = sourceCustomWhere;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomWhere", typeof(string), xmlSourceCustomWhere);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceCustomRelationType = reader.GetAttribute("sourceCustomRelationType");
				if (xmlSourceCustomRelationType != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceCustomRelationType), out string sourceCustomRelationType))
					{
						relInstance.SourceCustomRelationType = sourceCustomRelationType;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomRelationType", typeof(string), xmlSourceCustomRelationType);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceWhere = reader.GetAttribute("sourceWhere");
				if (xmlSourceWhere != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceWhere), out string sourceWhere))
					{
						relInstance.SourceWhere = sourceWhere;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceWhere", typeof(string), xmlSourceWhere);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceCustomOrderBy = reader.GetAttribute("sourceCustomOrderBy");
				if (xmlSourceCustomOrderBy != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceCustomOrderBy), out string sourceCustomOrderBy))
					{
						relInstance.SourceCustomOrderBy = sourceCustomOrderBy;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomOrderBy", typeof(string), xmlSourceCustomOrderBy);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlSourceCustomProperty = reader.GetAttribute("sourceCustomProperty");
				if (xmlSourceCustomProperty != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlSourceCustomProperty), out string sourceCustomProperty))
					{
						relInstance.SourceCustomProperty = sourceCustomProperty;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sourceCustomProperty", typeof(string), xmlSourceCustomProperty);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlTargetFriendKey = reader.GetAttribute("targetFriendKey");
				if (xmlTargetFriendKey != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlTargetFriendKey), out string targetFriendKey))
					{
						relInstance.TargetFriendKey = targetFriendKey;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetFriendKey", typeof(string), xmlTargetFriendKey);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string xmlTargetUseNullable = reader.GetAttribute("targetUseNullable");
				if (xmlTargetUseNullable != null) 
				{
					if (SerializationUtilities.TryGetValue(SerializationUtilities.UnescapeXmlString(xmlTargetUseNullable), out bool targetUseNullable))
					{
						relInstance.TargetUseNullable = targetUseNullable;
					}
					else 
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "targetUseNullable", typeof(bool), xmlTargetUseNullable);
					}
				}
			}
		}

		/// <summary>
		/// Override to read elements of ManyToOneRelation.
		/// </summary>
		/// <param name="serializationContext">The context used for the serialization process.</param>
		/// <param name="element">ModelElement that is being deserialized.</param>
		/// <param name="reader">XmlReader to read input from.</param>
		protected virtual void ReadElements(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader)
		{
		}

		/// <summary>
		/// Attempts to create an instance of manyToOneRelation with the
		/// specified type from the XmlReader for Create.
		/// </summary>
		/// <param name="serializationContext">Used to retrieve serializers and report errors.</param>
		/// <param name="reader">The XmlReader to construct the element from.</param>
		/// <param name="partition">The partition where the element will be placed.</param>
		/// <returns>The new instance of the element, or null if it could not be created.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Attempts to create an instance of manyToOneRelation with the
		/// specified type from the XmlReader when type substitution is encountered.
		/// </summary>
		/// <param name="serializationContext">Used to retrieve serializers and report errors.</param>
		/// <param name="reader">The XmlReader to construct the element from.</param>
		/// <param name="partition">The partition where the element will be placed.</param>
		/// <returns>The new instance of the element, or null if it could not be created.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Internal implementation to attempt to create an instance of manyToOneRelation with the
		/// specified type from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Used to retrieve serializers and report errors.</param>
		/// <param name="reader">The XmlReader to construct the element from.</param>
		/// <param name="partition">The partition where the element will be placed.</param>
		/// <returns>The new instance of the element, or null if it could not be created.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement result = null;
			if (!serializationContext.Result.Failed && !reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				string xmlElementName = reader.LocalName;
				// The own tag is matched only when derived types are not asked for.
				// TryCreateDerivedInstance passes true, so it never creates a plain
				// ManyToOneRelation, only a subclass found by its tag.
				if (!derivedTypesOnly && (string.Compare(xmlElementName, this.XmlTagName, StringComparison.CurrentCulture) == 0))
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built on first use and kept for the life of this
					// serializer. It is keyed by the XML tag of each concrete descendant.
					if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// A tag that is not in the table leaves the result null. This is how the
					// caller learns that the element is not one of these relationships.
					if (derivedClasses.TryGetValue(xmlElementName, out derivedClass) && derivedClass != null)
					{
						ManyToOneRelationSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ManyToOneRelationSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						result = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Override to create an instance of ManyToOneRelation from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Used to retrieve serializers and report errors.</param>
		/// <param name="reader">The XmlReader to construct the element from.</param>
		/// <param name="partition">The partition where the element will be placed.</param>
		/// <returns>The new instance of the element, or null if it could not be created.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Add Id attribute
			string idAttribute = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// A missing Id does not stop loading. A new Guid is made up and reported, so the
				// element still loads, but it gets a different Id on each load until the file is
				// saved again.
				if (idAttribute == null)
				{
					id = Guid.NewGuid();
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new Guid(idAttribute);
				}
				// Both roles start as placeholders. The Target is filled in later from its moniker
				// in ReadTargetRolePlayer, and the Source comes from where the element sits in the
				// file.
				return new ManyToOneRelation(partition,
					new RoleAssignment[]{
						RoleAssignment.CreatePlaceholderRoleAssignment(ManyToOneRelation.SourceDomainRoleId),
						RoleAssignment.CreatePlaceholderRoleAssignment(ManyToOneRelation.TargetDomainRoleId)},
					new PropertyAssignment[]{
						new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)}
				);
			}
			catch (Exception e)
			{
				// Only Guid parse failures are reported, and null is returned so the caller can
				// skip this element. Other exceptions are rethrown.
				if (e is ArgumentNullException || e is FormatException || e is OverflowException)
				{
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idAttribute);
					return null;
				}
				throw;
			}
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(ManyToOneRelation.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					Type implementationClass = info.ImplementationClass;
					// Only consider concrete classes as possible result types
					if (implementationClass.IsAbstract) continue;

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (serializer != null)
					{
						string xmlName = serializer.XmlTagName;
						if (!string.IsNullOrEmpty(xmlName))
						{
							// Each descendant must use a distinct tag. A duplicate would make Add
							// throw, because the dictionary keys must be unique.
							Debug.Assert(!derivedClasses.ContainsKey(xmlName));
							derivedClasses.Add(xmlName, info);
						}
					}
				}
			}
		}
		/// <summary>
		/// Attempts to create a instance of moniker with the specified type from the XmlReader.
		/// </summary>
		/// <param name="serializationContext">Context to use for deserialization.</param>
		/// <param name="reader">The XmlReader to construct the element from.</param>
		/// <param name="sourceRolePlayer">RolePlayer of opposite domain role. Useful for navigation properties.</param>
		/// <param name="relDomainClassId">The Id of relationship type being deserialized.</param>
		/// <param name="partition">Partition where the element will be placed. Use this to create moniker.</param>
		/// <returns>The new instance of the moniker, or null if it could not be created.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				string xmlElementName = reader.LocalName;
				if (string.Compare(xmlElementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(xmlElementName, out derivedClass) && derivedClass != null)
					{
						ManyToOneRelationSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ManyToOneRelationSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						result = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Override to Create a moniker.
		/// </summary>
		/// <param name="serializationContext">Context to use for deserialization.</param>
		/// <param name="reader">The XmlReader to construct the element from.</param>
		/// <param name="sourceRolePlayer">RolePlayer of opposite domain role. Useful for navigation properties.</param>
		/// <param name="relDomainClassId">The Id of relationship type being deserialized.</param>
		/// <param name="partition">Partition where the element will be placed. Use this to create moniker.</param>
		/// <returns>The new instance of the element, or null if it could not be created.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// A missing attribute stays null after unescaping and is reported as a missing
			// moniker. A value that is present but not a Guid is caught below and reported as
			// invalid. Either way the caller gets null.
			string idAttribute = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			if (idAttribute == null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					Guid id = new Guid(idAttribute);
					// Make sure the moniker is of the correct format. Sometimes GUIDs can come with and without brackets.
					idAttribute = id.ToString("D", CultureInfo.CurrentCulture);

					Moniker moniker = new Moniker(
						new MonikerKey(idAttribute, relDomainClassId, ManyToOneRelation.DomainClassId, partition.Store), partition.Store);
					// Recording the location, line and column lets a moniker that cannot be
					// resolved later be reported at its place in the file.
					moniker.Location = serializationContext.Location;
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					if (lineInfo != null)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}
					return moniker;
				}
				catch (Exception e)
				{
					// Only parse errors are turned into a reported invalid value. Any other
					// exception is rethrown, because it is not a problem with the input.
					if (e is FormatException || e is OverflowException)
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idAttribute);
						return null;
					}
					throw;
				}
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(ManyToOneRelation.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = rootClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (serializer != null)
					{
						string xmlName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(xmlName));
							derivedClassMonikers.Add(xmlName, info);
						}
					}
				}
			}
		}
		#endregion

		#region Write methods

		/// <summary>
		/// Writes the Moniker for the specified element.
		/// </summary>
		/// <param name="serializationContext">Context to use for storing non-fatal errors.</param>
		/// <param name="element">The ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to write serialized output to.</param>
		/// <param name="sourceRolePlayer">Other roleplayer that can help with creating navigation paths.</param>
		/// <param name="relSerializer">Relationship Serializer for the relationship that we are currently serializing.</param>
		public override void WriteMoniker(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer)
		{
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

			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			// The reference is written as an element holding one Id attribute, in the form
			// CreateMonikerInstance reads.
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Override to Write the serialized output for the list of properties and child elements of ManyToOneRelation.
		/// </summary>
		/// <param name="serializationContext">Context to use for storing non-fatal errors.</param>
		/// <param name="element">The ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to write serialized output to.</param>
		/// <param name="rootElementSettings">Settings used by the serializers while writing the root element.</param>
		public override void Write(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// Start of the current element and namespace declaration of old namespace.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(XmlTagName);
			// Version.ToString(4) needs all four components. Versions with fewer than four throw
			// an ArgumentException.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Id property of the current element.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// Write properties of ManyToOneRelation as attributes.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			ManyToOneRelation modelElement = element as ManyToOneRelation;
			Debug.Assert(modelElement != null, "Expecting an instance of ManyToOneRelation!");
			// Write the RolePlayer for Target.
			ModelInterface roleModelElement = modelElement.Target;
			// The moniker is written by the Target's own serializer, so its tag matches what
			// ReadTargetRolePlayer looks up through the ModelInterface serializer.
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(roleModelElement.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + roleModelElement.GetDomainClass().Name + "!");
			serializer.WriteMoniker(serializationContext, roleModelElement, writer, modelElement.Source, this);


			// Once a failure is recorded, the child elements are skipped. WriteEndElement still
			// runs, so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			// Write End Element
			writer.WriteEndElement();
		}

		/// <summary>
		/// Override to Write the properties of ManyToOneRelation as attributes.
		/// </summary>
		/// <param name="serializationContext">Context to use for storing non-fatal errors.</param>
		/// <param name="element">The ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to write serialized output to.</param>
		protected virtual void WritePropertiesAsAttributes(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer)
		{
			ManyToOneRelation relInstance = element as ManyToOneRelation;
			Debug.Assert(relInstance != null, "Expecting an instance of ManyToOneRelation");

			if (!serializationContext.Result.Failed)
			{
				QueryType sourceQueryValue = relInstance.SourceQuery;
				string sourceQueryString = SerializationUtilities.GetString(serializationContext, sourceQueryValue);
				if (!serializationContext.Result.Failed)
				{
					// Properties that have a default are left out when they hold that default,
					// unless the context asks for all of them. These defaults must match the
					// property defaults, or a round trip would change values. Here the default is
					// FkQuery; for targetQuery it is FkReverseQuery; sourceContained defaults to
					// false; sourceLazyLoad, targetLazyLoad, sourceIsSerialization and
					// targetUseNullable default to true.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sourceQueryString, "FkQuery") != 0)
					{
						writer.WriteAttributeString("sourceQuery", sourceQueryString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourcePropertyNameValue = relInstance.SourcePropertyName;
				if (!serializationContext.Result.Failed)
				{
					// String properties are written only when non-empty. On reading, a missing
					// attribute leaves the default in place, so null and empty are not told apart.
					if (!string.IsNullOrEmpty(sourcePropertyNameValue)) writer.WriteAttributeString("sourcePropertyName", sourcePropertyNameValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourceOrderByValue = relInstance.SourceOrderBy;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceOrderByValue)) writer.WriteAttributeString("sourceOrderBy", sourceOrderByValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool sourceContainedValue = relInstance.SourceContained;
				string sourceContainedString = SerializationUtilities.GetString(serializationContext, sourceContainedValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sourceContainedString, "false") != 0)
					{
						writer.WriteAttributeString("sourceContained", sourceContainedString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool sourceLazyLoadValue = relInstance.SourceLazyLoad;
				string sourceLazyLoadString = SerializationUtilities.GetString(serializationContext, sourceLazyLoadValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sourceLazyLoadString, "true") != 0)
					{
						writer.WriteAttributeString("sourceLazyLoad", sourceLazyLoadString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				QueryType targetQueryValue = relInstance.TargetQuery;
				string targetQueryString = SerializationUtilities.GetString(serializationContext, targetQueryValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetQueryString, "FkReverseQuery") != 0)
					{
						writer.WriteAttributeString("targetQuery", targetQueryString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool targetLazyLoadValue = relInstance.TargetLazyLoad;
				string targetLazyLoadString = SerializationUtilities.GetString(serializationContext, targetLazyLoadValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetLazyLoadString, "true") != 0)
					{
						writer.WriteAttributeString("targetLazyLoad", targetLazyLoadString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool sourceIsSerializationValue = relInstance.SourceIsSerialization;
				string sourceIsSerializationString = SerializationUtilities.GetString(serializationContext, sourceIsSerializationValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sourceIsSerializationString, "true") != 0)
					{
						writer.WriteAttributeString("sourceIsSerialization", sourceIsSerializationString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string targetMappingNameValue = relInstance.TargetMappingName;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(targetMappingNameValue)) writer.WriteAttributeString("targetMappingName", targetMappingNameValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string targetPropertyNameValue = relInstance.TargetPropertyName;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(targetPropertyNameValue)) writer.WriteAttributeString("targetPropertyName", targetPropertyNameValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourceRelationKeyValue = relInstance.SourceRelationKey;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceRelationKeyValue)) writer.WriteAttributeString("sourceRelationKey", sourceRelationKeyValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourceCustomWhereValue = relInstance.SourceCustomWhere;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceCustomWhereValue)) writer.WriteAttributeString("sourceCustomWhere", sourceCustomWhereValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourceCustomRelationTypeValue = relInstance.SourceCustomRelationType;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceCustomRelationTypeValue)) writer.WriteAttributeString("sourceCustomRelationType", sourceCustomRelationTypeValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourceWhereValue = relInstance.SourceWhere;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceWhereValue)) writer.WriteAttributeString("sourceWhere", sourceWhereValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourceCustomOrderByValue = relInstance.SourceCustomOrderBy;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceCustomOrderByValue)) writer.WriteAttributeString("sourceCustomOrderBy", sourceCustomOrderByValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string sourceCustomPropertyValue = relInstance.SourceCustomProperty;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(sourceCustomPropertyValue)) writer.WriteAttributeString("sourceCustomProperty", sourceCustomPropertyValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string targetFriendKeyValue = relInstance.TargetFriendKey;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(targetFriendKeyValue)) writer.WriteAttributeString("targetFriendKey", targetFriendKeyValue);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool targetUseNullableValue = relInstance.TargetUseNullable;
				string targetUseNullableString = SerializationUtilities.GetString(serializationContext, targetUseNullableValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(targetUseNullableString, "true") != 0)
					{
						writer.WriteAttributeString("targetUseNullable", targetUseNullableString);
					}
				}
			}
		}

		/// <summary>
		/// Override to write the contents of child elements.
		/// </summary>
		/// <param name="serializationContext">The context used for the serialization process.</param>
		/// <param name="element">ModelElement that is being serialized.</param>
		/// <param name="writer">XmlWriter to write output to.</param>
		protected virtual void WriteElements(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer)
		{
		}
		#endregion

		#region Serializer Helpers

		/// <summary>
		/// Calculate the identifier to be used to reference the specified element.
		/// </summary>
		/// <param name="directory">XML serializer directory to look up serializers in.</param>
		/// <param name="element">ModelElement for which we want to get the identifier.</param>
		/// <returns>Globally Unique identifier for the specified element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			ManyToOneRelation relInstance = element as ManyToOneRelation;
			Debug.Assert(relInstance != null, "Expecting an instance of ManyToOneRelation!");
			// The "D" format (32 hex digits with hyphens, no braces) is the same form that
			// CreateMonikerInstance normalises to, so ids that are written and ids that are read
			// match as strings.
			return relInstance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Get qualification strings used for the specified element's moniker.
		/// </summary>
		/// <param name="directory">XML serializer directory to look up serializers in.</param>
		/// <param name="element">ModelElement for which we want to get the qualifier of the moniker.</param>
		/// <returns>The string to qualify this element's moniker.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			// Relationship monikers carry no qualifier. CalculateQualifiedName returns the bare
			// Guid, so this link's Id is its whole reference.
			return string.Empty;
		}

		/// <summary>
		/// Resolve a moniker that points to a containing parent of the specified element.
		/// </summary>
		/// <param name="serializationContext">The context used for the serialization process.</param>
		/// <param name="sourceElement">The ModelElement that we are starting resolution from</param>
		/// <param name="domainClassId">Domain Class of the expected moniker target</param>
		/// <param name="monikerString">The partial moniker to resolve to a complete moniker</param>
		/// <param name="store">Store being deserialized into</param>
		/// <returns>Moniker that qualifies the monikerString with sourceElement information. Returns null if not resolved.</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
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
			// A fully qualified string is used as the key unchanged. Any other string is prefixed
			// with the source element's qualifier as "{qualifier}/{moniker}", which undoes the
			// shortening done in SerializeReference.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				key = new MonikerKey(monikerString, ManyToOneRelation.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer parentSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string parentQualifier = parentSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// If the parent qualifier is empty, the key comes out as "/" followed by the
				// moniker string, because the separator is always inserted.
				key = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", parentQualifier, monikerString), ManyToOneRelation.DomainClassId, domainClassId, store);
			}
			return new Moniker(key, store);
		}

		/// <summary>
		/// Serialize the string to be used in cross reference to the specified target element from the specified source element.
		/// </summary>
		/// <param name="serializationContext">The context used for the serialization process.</param>
		/// <param name="sourceElement">The ModelElement that is cross-referenceing the targetElement</param>
		/// <param name="targetElement">ModelElement that is being referenced from sourceElement</param>
		/// <returns>String that will be used in the document to serialize references.</returns>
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

			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
			string id = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string qualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// make sure it's the same as the parent qualifier, then we can just use the id
			if (!string.IsNullOrEmpty(qualifier))
			{
				DomainClassXmlSerializer parentSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string parentQualifier = parentSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (String.Compare(qualifier, parentQualifier, StringComparison.CurrentCulture) == 0)
				{
					Debug.Assert(id.StartsWith(qualifier + "/", StringComparison.CurrentCulture));
					// id is currently "Foo/Bar", anchor on sourceElement will just use "Bar"
					string idPart = id.Substring(qualifier.Length + 1);
					if (!SimpleMonikerResolver.IsFullyQualified(idPart)) id = idPart;
				}
			}
			return id;
		}
		#endregion
		#endregion
	}
}
