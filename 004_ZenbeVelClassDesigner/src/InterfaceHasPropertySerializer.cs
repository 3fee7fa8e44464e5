#pragma warning disable 1591

namespace ZenbeVel.ClassDesigner
{
	#region InterfaceHasPropertySerializer

	/// <summary>
	/// Domain relationship serializer: InterfaceHasPropertySerializer for InterfaceHasProperty.
	/// </summary>
	public class InterfaceHasPropertySerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer 
	{

		#region Constructor

		/// <summary>
		/// InterfaceHasPropertySerializer Constructor.
		/// </summary>
		public InterfaceHasPropertySerializer() :
			base()
		{
		}

		#endregion

		#region Tag properties

		/// <summary>
		/// Xml tag for serialized relationship.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return @"interfaceHasProperty";
			}
		}

		/// <summary>
		/// Xml tag for relationship moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Xml attribute name for "Moniker".
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		#endregion // Tag properties

		#region Read/TryCreateInstance methods

		/// <summary>
		/// Read InterfaceHasPropertySerializer and its nested elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be deserialized.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			#region Read properties serialized as attributes

			// The following methods reads properties that are serialized as xml attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			#endregion

			// Once an earlier step has marked the result as failed, no child elements are read.
			// The outer Skip at the end still runs, so the reader always moves past this link
			// element whatever happened inside.
			if (!serializationContext.Result.Failed)
			{
				// Read the nested element for target role if any.
				if (!reader.IsEmptyElement)
				{
					// This moves the reader onto the first child node. The target role player is
					// read before any other nested element, so the first child elements are taken
					// to be the property end of the link.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// Even if ReadTargetRolePlayer failed to read in the target element, proceed to read in other elements.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// ReadElements is empty here. So any element still left after the target
						// role player is reported as unexpected and skipped, one per pass, until a
						// non-element node or end of input stops the loop.
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							// Didn't handle current element in ReadElements, so yield error.
							ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// This skip is needed for progress. Without it the loop would stay on
							// the same unhandled element and report it again on every pass.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// Empty link element no valid data, just skip serialization for it.
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, @"InterfaceHasProperty");
				}
			}

			// Skip current node.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// ReadTargetRolePlayer
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be deserialized.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			// This stays null unless some child element yields an instance. The
			// dangling-relationship check after the loop depends on that.
			Microsoft.VisualStudio.Modeling.ModelElement readResult = null;

			// Get XmlSerializer for ModelProperty.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ModelProperty.DomainClassId);
			global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for ModelProperty!");
			// Child elements that the ModelProperty serializer does not recognise are reported and
			// skipped one by one. The first one it does recognise becomes the role player, and the
			// loop stops there.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Try to read in the target role player.
				readResult = serializer.TryCreateInstance(serializationContext, reader, element.Partition);							

				if (readResult != null)
				{
					// The Property role is filled in before the role player's own content is read.
					// This replaces the placeholder assignment made in CreateInstance.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as Microsoft.VisualStudio.Modeling.ElementLink, global::ZenbeVel.ClassDesigner.InterfaceHasProperty.PropertyDomainRoleId, readResult);
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(readResult.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(roleSerializer != null, "Cannot find serializer for " + readResult.GetDomainClass().Name + "!");
					// The element is read with the serializer for its actual domain class, not
					// with the ModelProperty serializer. A subclass instance returned by
					// TryCreateInstance therefore gets its own fields read.
					roleSerializer.Read(serializationContext, readResult, reader); 
					// Only one target role player is taken per link. Any later child elements are
					// left for the loop in Read.
					break; // pass through while
				}

				// An unrecognised element is reported but is not fatal. Reading carries on with
				// the next sibling element.
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader); // skip current node, then try next node.
			}

			// If read target failed, treat it as dangling relationship.
			if (readResult == null)
			{
				// This is reached when no child element produced an instance, which includes a
				// link element whose children are all unrecognised. In that case the Property role
				// stays a placeholder.
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, @"InterfaceHasProperty");
			}
		}

		/// <summary>
		/// Read in properties, which are serialized as attributes
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be deserialized.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		protected virtual void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Handle properties stored as attributes.
		}

		/// <summary>
		/// Read nested elements
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be deserialized.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		protected virtual void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Handle nested elements.
		}

		/// <summary>
		/// Try to create an InterfaceHasProperty instance from current xml node on reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		/// <param name="partition">Partition that owns the read-in model element.</param>
		/// <returns>The InterfaceHasProperty instance.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

             return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Try to find object of derived type from current xml node on reader and return it.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		/// <param name="partition">Partition that owns the read-in model element.</param>
		/// <returns>ElementLink instance of derived relationship type from tag on reader if found; Null otherwise.</returns>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

             return InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}

		/// <summary>
		/// When derivedTypesOnly is true, the tag for this class itself is never matched. Only tags
		/// that belong to concrete descendant link classes produce an instance.
		/// </summary>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement readResult = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                string tagName = reader.LocalName;

                // The tag comparison is culture-sensitive. It must match the CurrentCulture
                // comparer used for the derivedClasses table, so that both paths treat a given tag
                // name the same way.
                if (!derivedTypesOnly && 0 == string.Compare(tagName, this.XmlTagName, System.StringComparison.CurrentCulture))
                {
					// This is not derived type, create instance for it.
                    readResult = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
					// The table is built lazily, on the first tag that does not match this class
					// directly. After that it is reused for the life of this serializer instance.
					if (derivedClasses == null)
					{
						// Construct hashtable for tagname --> derived class.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::System.Diagnostics.Debug.Assert(derivedClasses != null);

					// Verify if tag refers to "this" class or any of its derived classes.
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A tag that is not in the table gives a null result rather than an error. The
					// caller then decides whether to report it.
					if (derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// Tag refers to derived class, this type cannot be instantiated. So find serializer for the
						// derived class that can be instantiated by the tag. Then have that serializer instantiate 
						// the correct type.
						global::ZenbeVel.ClassDesigner.InterfaceHasPropertySerializer serializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as global::ZenbeVel.ClassDesigner.InterfaceHasPropertySerializer;
						global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						// CreateInstance is called on the derived class's serializer. That way the
						// link is built as the concrete subtype that the tag names, with
						// placeholder role assignments.
						readResult = serializer.CreateInstance(serializationContext, reader, partition);
					}
                }
            }
			// Return read results.
			return readResult;
		}

		/// <summary>
		/// Create an instance of the serialized relationship, InterfaceHasProperty
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		/// <param name="partition">Partition that owns the read-in model element.</param>
		/// <returns>Newly created instance of an ElementLink type that derives from InterfaceHasProperty.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Both roles start as placeholders, so the link can exist before either end is known.
			// ReadTargetRolePlayer sets the Property end later. The ModelInterface end is not set
			// anywhere in this class.
			return new global::ZenbeVel.ClassDesigner.InterfaceHasProperty(partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]{
			    	Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::ZenbeVel.ClassDesigner.InterfaceHasProperty.ModelInterfaceDomainRoleId),
					Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::ZenbeVel.ClassDesigner.InterfaceHasProperty.PropertyDomainRoleId)});
		}

		/// <summary>
		/// Construct a lookup table for fast retrieval of derived class based on xml tag name.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// This must run only once per serializer. A second call would overwrite the table, and
			// the assert catches that in debug builds.
			global::System.Diagnostics.Debug.Assert(derivedClasses == null);
			// The comparer has to agree with the string.Compare culture used when reading tags.
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			// Find the root class for all types in this domain model.
			Microsoft.VisualStudio.Modeling.DomainClassInfo derivationRoot = domainDataDirectory.GetDomainClass(global::ZenbeVel.ClassDesigner.InterfaceHasProperty.DomainClassId);
			global::System.Diagnostics.Debug.Assert(derivationRoot != null, "Cannot find DomainClassInfo for ModelRoot!");

			// AllDescendants does not include InterfaceHasProperty itself. The table holds only
			// subclasses, because this class's own tag is handled before the lookup.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerived = derivationRoot.AllDescendants;
			if (allDerived != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo info in allDerived)
				{
					// Only include actual class types that can be instantiated.
					global::System.Type implementationClass = info.ImplementationClass;
					// Abstract descendants are left out because CreateInstance on their
					// serializers could not produce a usable instance.
					if (!implementationClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							// Serializers with no tag name are not added, so an empty tag on the
							// reader can never map to a class.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Add element name for derived class to dictionary.
								global::System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(tagName));
								// Two descendants with the same tag would make Add throw an
								// ArgumentException. The assert above only flags this in debug
								// builds.
								derivedClasses.Add(tagName, info);
							}
						}
					}
				}
			}
		}

		#endregion

		#region TryCreateMonikerInstance methods

		/// <summary>
		/// Try to create an InterfaceHasProperty instance from current xml node on reader as moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		/// <param name="sourceRolePlayer">Model element on the other role.</param>
		/// <param name="relDomainClassId">DomainClassId of the instance from which the moniker is to be created.</param>
		/// <param name="partition">Partition that owns the read-in model element.</param>
		/// <returns>The Moniker instance.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			Microsoft.VisualStudio.Modeling.Moniker readResult = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                string tagName = reader.LocalName;

                // MonikerTagName is empty for this class. A real element has a non-empty local
                // name, so it normally falls through to the derived-moniker lookup. The direct
                // branch would throw anyway, because CreateMonikerInstance does not support
                // monikers.
                if (0 == string.Compare(tagName, this.MonikerTagName, System.StringComparison.CurrentCulture))
                {
					// This is not derived type, create instance for it.
                    readResult = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
					if (derivedClassMonikers == null)
					{
						// Construct hashtable for tagname --> derived class.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					global::System.Diagnostics.Debug.Assert(derivedClassMonikers != null);

					// Verify if tag refers to "this" class or any of its derived classes.
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// The lookup only finds descendants whose serializers supply a non-empty
					// MonikerTagName. Otherwise the result is null.
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// Tag refers to derived class, this type cannot be instantiated. So find serializer for the
						// derived class that can be instantiated by the tag. Then have that serializer instantiate 
						// the correct type.
						global::ZenbeVel.ClassDesigner.InterfaceHasPropertySerializer serializer =
							serializationContext.Directory.GetSerializer(derivedClass.Id) as global::ZenbeVel.ClassDesigner.InterfaceHasPropertySerializer;
						global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						// The derived serializer's CreateMonikerInstance is used. The base one
						// here always throws NotSupportedException.
						readResult = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
                }
            }
			// Return read results.
			return readResult;
		}

		/// <summary>
		/// Create an instance of the moniker serialized.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to get data from.</param>
		/// <param name="sourceRolePlayer">Model element on the other role.</param>
		/// <param name="relDomainClassId">DomainClassId of the instance from which the moniker is to be created.</param>
		/// <param name="partition">Partition that owns the read-in model element.</param>
		/// <returns>Newly created instance of an InterfaceHasPropertyMoniker type that derives from InterfaceHasPropertyMoniker.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Links of this type have no moniker form. MonikerTagName and MonikerAttributeName are
			// both empty for this reason.
			throw new global::System.NotSupportedException();
		}

		/// <summary>
		/// Construct a lookup table for fast retrieval of derived class based on xml tag name.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			// Find the root class for all types in this domain model.
			Microsoft.VisualStudio.Modeling.DomainClassInfo derivationRoot = domainDataDirectory.GetDomainClass(global::ZenbeVel.ClassDesigner.InterfaceHasProperty.DomainClassId);
			global::System.Diagnostics.Debug.Assert(derivationRoot != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerived = derivationRoot.AllDescendants;
			if (allDerived != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo info in allDerived)
				{
					// Unlike the element table, this one does not filter out abstract classes.
					// Every descendant whose serializer has a moniker tag is included.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Add element name for derived class to dictionary.
							global::System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, info);
						}
					}
				}
			}
		}

		#endregion

		#region Write methods

		/// <summary>
		/// Write the instance of InterfaceHasPropertySerializer to Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be serialized.</param>
		/// <param name="writer">Xml writer to write serialized data to.</param>
		/// <param name="sourceRolePlayer">ModelElement serving as source rule player.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer used to serialize InterfaceHasPropertySerializer.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Nothing is written. A message is recorded in the serialization result instead,
			// because this link cannot be referenced by moniker.
			global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, @"InterfaceHasProperty");
		}

        /// <summary>
		/// Write the instance of InterfaceHasPropertySerializer to Xml.
        /// This method should not be called as InterfaceHasProperty cannot be serialized on its own, but from its role player.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be serialized.</param>
		/// <param name="writer">Xml writer to write serialized data to.</param>
		/// <param name="rootElementSettings">
		/// If non-null then this element is being serialized as a root element.
		/// Settings specify information for serializing root element, such as the xmlns namespace.
		/// </param>
        public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
        {
            // The link is only ever written as part of its role player's output, never on its own.
            throw new global::System.NotSupportedException();
        }

		/// <summary>
		/// WritePropertiesAsAttributes
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be serialized.</param>
		/// <param name="writer">Xml writer to write serialized data to.</param>
		protected virtual void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Handle properties stored as attributes.
		}

		/// <summary>
		/// WriteElements
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">InterfaceHasProperty instance to be serialized.</param>
		/// <param name="writer">Xml writer to write serialized data to.</param>
		protected virtual void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Handle nested elements.
		}
		/// <summary>
		/// Calculates a string to serve as the fully qualified name of an element type.
		/// </summary>
		/// <param name="directory">Directory of serializers to use to obtain
		/// serializers for domain objects.</param>
		/// <param name="element">An instance of the serialized relationship.</param>
		/// <returns>Returns string to serve a fully qualified name for <paramref name="element"/>.
		/// The name is composed of the Package? Namespace for the ModelRoot itself concatenated with
		/// the InterfaceHasProperty's package? namspace.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			// The assert only checks the type in debug builds. If any other element type is passed
			// in, instance is null and the next line throws.
			global::ZenbeVel.ClassDesigner.InterfaceHasProperty instance = element as global::ZenbeVel.ClassDesigner.InterfaceHasProperty;
			global::System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of InterfaceHasProperty!");
			// The qualified name comes from the ModelInterface end. So two links owned by the same
			// interface get the same qualified name.
			Microsoft.VisualStudio.Modeling.ModelElement rolePlayer = instance.ModelInterface;
			if (rolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
				// The work is handed to the interface's own serializer, so the result follows
				// however that class builds its qualified name.
				return rolePlayerSerializer.CalculateQualifiedName(directory, rolePlayer);
			}
			// A link whose ModelInterface is not set gets an empty name rather than an exception.
			return string.Empty;
		}

		/// <summary>
		/// Gets the part of the moniker string that delegated serializers should use to
		/// qualify the relationship name.
		/// </summary>
		/// <param name="directory">Directory of serializers to use to obtain
		/// serializers for domain objects.</param>
		/// <param name="element">An instance of the serialized relationship.</param>
		/// <returns>Returns the moniker qualifier for the element and its qualifier object.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			global::ZenbeVel.ClassDesigner.InterfaceHasProperty instance = element as global::ZenbeVel.ClassDesigner.InterfaceHasProperty;
			global::System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of InterfaceHasProperty!");
			// As with the qualified name, the moniker qualifier is taken from the owning
			// interface.
			Microsoft.VisualStudio.Modeling.ModelElement rolePlayer =instance.ModelInterface;
			if (rolePlayer != null)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer rolePlayerSerializer = directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
				return rolePlayerSerializer.GetMonikerQualifier(directory, rolePlayer);
			}
			// With no ModelInterface set, an empty qualifier is returned.
			return string.Empty;
		}

		#endregion

		#region private members

		/// <summary>
		/// Lookup table for fast retrieval of derived class based on xml tag name.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table for fast retrieval of derived class based on moniker xml tag name.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion
	}
	
	#endregion // InterfaceHasPropertySerializer
}

#pragma warning restore 1591
