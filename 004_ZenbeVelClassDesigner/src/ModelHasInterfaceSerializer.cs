#pragma warning disable 1591

namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// Serializes instances of ModelHasInterface.
	/// </summary>
	public class ModelHasInterfaceSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Instance Fields

		/// <summary>
		/// Maps a derived class's XML tag name to its class info; null until the first lookup
		/// builds it.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps a derived class's moniker tag name to its class info; null until the first moniker
		/// lookup builds it.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion // Instance Fields

		#region Constructors and Destructor

		public ModelHasInterfaceSerializer()
		{
		}

		#endregion // Constructors and Destructor

		#region Invariant Reader/Writer

		#region Read Methods

        #region Main Read Methods

		/// <summary>XmlTagName for ModelHasInterface.</summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Element name for this link in the file; matched with the current culture in
				// InternalTryCreateInstance.
				return "modelHasInterface";
			}
		}

		/// <summary>MonikerTagName for ModelHasInterface.</summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Empty, so this link itself can never be read as a moniker.
				return string.Empty;
			}
		}

		/// <summary>MonikerAttributeName for ModelHasInterface.</summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Read ModelHasInterface.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement whose instance variables are to be initialized from the serialized data.</param>
		/// <param name="reader">XmlReader to read the serialized data from.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// If reading the attributes already failed, the children are not touched, but the
			// element is still skipped below.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Only the target role player is read from the XML; the source role player
					// (the model) stays a placeholder from CreateInstance and is expected to be
					// filled in by whoever embeds this link.
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Any element left after the single target role player is reported as
					// unexpected and skipped, one per pass, so a second interface inside the same
					// link is never attached.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							// We stop reading because we encountered unexpected xml element or there are more than one
							// role players in the serialized data.
							global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping moves the reader past the offending element, so each pass
							// consumes at least one node and the loop ends.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element has no child that could name the interface, so the link
					// would have no target; it is reported as dangling and no role player is set.
					global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ModelHasInterface");
				}
			}
			// Runs on every path, including after a failure or an empty element, so the reader
			// always ends past this link's element and the caller resumes at the next sibling;
			// removing it would leave the caller re-reading this element.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read the target role player.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement whose instance variables are to be initialized from the serialized data.</param>
		/// <param name="reader">XmlReader to read the serialized data from.</param>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");

			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayerInstance = null;
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetClassSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.ModelInterface.DomainClassId);
			System.Diagnostics.Debug.Assert(targetClassSerializer != null, "Cannot find serializer for ModelInterface!");

			// Scans siblings until one matches the interface's tag or a derived tag; every element
			// that doesn't match is reported and skipped rather than ending the scan.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Returns null when the current element's tag is neither the interface's tag nor a
				// concrete derived tag, so null here means "wrong element", not an error.
				targetRolePlayerInstance = targetClassSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (targetRolePlayerInstance != null)
				{
					// The role player is set before its own content is read, so the interface is
					// already linked while its serializer reads it.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as Microsoft.VisualStudio.Modeling.ElementLink, global::ZenbeVel.ClassDesigner.ModelHasInterface.ModelInterfaceDomainRoleId, targetRolePlayerInstance);
					// The serializer is looked up by the created instance's actual class, which
					// may be a class derived from the interface, rather than reusing the base
					// serializer.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayerInstance.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayerInstance.GetDomainClass().Name + "!");
					targetRolePlayerSerializer.Read(serializationContext, targetRolePlayerInstance, reader);
					// Only the first matching element becomes the target; later elements are
					// handled by the loop in Read.
					break;
				}
				else
				{
					global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
			// Reached when the children ran out, hit end of file or a failure occurred before any
			// interface was found, so the link has no target.
			if (targetRolePlayerInstance == null)
			{
				global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ModelHasInterface");
			}
		}

        #endregion //Main Read Methods

        #region Customizable Read Methods

        /// <summary>
        /// Read all the properties that are serialized as XmlAttributes.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">ModelElement whose instance variables are to be initialized from the serialized data.</param>
        /// <param name="reader">XmlReader to read the serialized data from.</param>
        protected virtual void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
        }

        /// <summary>
        /// Read all the embedded child model elements and also calls ReadElements for the base class.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">ModelElement whose instance variables are to be initialized from the serialized data.</param>
        /// <param name="reader">XmlReader to read the serialized data from.</param>
        protected virtual void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
        }

        /// <summary>
        /// Deserialize a model element whose type is of this instance's domain class-id or derived thereof.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">XmlReader to read the serialized data from.</param>
        /// <param name="partition">Partition the newly created instance is to be put into.</param>
        /// <returns>A new instance deserialized from the reader or null if another element was expected at this location or there is nothing more to read.</returns>
        public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
            System.Diagnostics.Debug.Assert(reader != null);
            if (reader == null) throw new System.ArgumentNullException("reader");
            System.Diagnostics.Debug.Assert(partition != null);
            if (partition == null) throw new System.ArgumentNullException("partition");

            // false allows this class's own tag as well as derived tags.
            return InternalTryCreateInstance(serializationContext, reader, partition, false);
        }

        /// <summary>
        /// Deserialize a model element whose type is derived from this instance's domain
        /// class-id, e.g. for relationships.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">XmlReader to read the serialized data from.</param>
        /// <param name="partition">Partition the newly created instance is to be put into.</param>
        /// <returns>A new instance deserialized from the reader or null if instance was not found or there is nothing more to read.</returns>
        public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
            System.Diagnostics.Debug.Assert(reader != null);
            if (reader == null) throw new System.ArgumentNullException("reader");
            System.Diagnostics.Debug.Assert(partition != null);
            if (partition == null) throw new System.ArgumentNullException("partition");

            // true admits only derived tags; a result that is not an ElementLink comes back as
            // null.
            return InternalTryCreateInstance(serializationContext, reader, partition, true) as global::Microsoft.VisualStudio.Modeling.ElementLink;
        }

        #endregion // Customizable Read Methods

        #region Helpers for Read

        /// <summary>
        /// Helper Method called by TryCreateInstance and TryCreateDerivedInstance.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">XmlReader to read the serialized data from.</param>
        /// <param name="partition">Partition the newly created instance is to be put into.</param>
        /// <param name="derivedTypesOnly">Set to true to disable the serialization of an instance of this type, only derived types are allowed.</param>
        /// <returns>A new instance deserialized from the reader or null if instance was not found or there is nothing more to read.</returns>
        private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
        {
            Microsoft.VisualStudio.Modeling.ModelElement ret = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
                string elementTagName = reader.LocalName;
                // Tag names are compared with the current culture, the same comparer the
                // derived-class table uses; with derivedTypesOnly set, this class's own tag is
                // never accepted and only derived tags may match.
                if (!derivedTypesOnly && System.String.Compare(elementTagName, XmlTagName, System.StringComparison.CurrentCulture) == 0)
                {
                    ret = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The table is built lazily on first use and then kept for the life of this
                    // serializer, so serializers registered later are not picked up.
                    if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    System.Diagnostics.Debug.Assert(derivedClasses != null);

                    Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
                    // A tag that is neither this class's nor a concrete derived class's yields
                    // null, which the caller treats as an unexpected element.
                    if (derivedClasses.TryGetValue(elementTagName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        // The serializer for a derived class must itself derive from this
                        // serializer; the cast gives null otherwise, and only the debug assertion
                        // reports it.
                        global::ZenbeVel.ClassDesigner.ModelHasInterfaceSerializer derivedClassXmlSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ModelHasInterfaceSerializer;
                        System.Diagnostics.Debug.Assert(derivedClassXmlSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");

                        // CreateInstance is called on the derived serializer so that the derived
                        // link type is constructed.
                        ret = derivedClassXmlSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
			return ret;
		}

		/// <summary>
		/// Creates an instance of this element.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader to read the serialized data from.</param>
		/// <param name="partition">Partition the newly created instance is to be put into.</param>
		/// <returns>A new instance.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Both roles start as placeholders; the interface role is replaced in
			// ReadTargetRolePlayer, and the model role is left for the embedding parent.
			return new global::ZenbeVel.ClassDesigner.ModelHasInterface(partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[] {
						Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::ZenbeVel.ClassDesigner.ModelHasInterface.ModelDomainRoleId),
						Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::ZenbeVel.ClassDesigner.ModelHasInterface.ModelInterfaceDomainRoleId)});
		}

		/// <summary>
		/// Calculate the dictionary that maps XmlTagName to DomainClassInfo for all derived types of this class.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="domainDataDirectory">The DomainDataDirectory instance that we will use to retrieve the tag names of the DomainClassInfo.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Must be called only while the table is unset; InternalTryCreateInstance guarantees
			// this by checking first.
			System.Diagnostics.Debug.Assert(derivedClasses == null);

			// Keys must use the same culture comparison as the tag check in
			// InternalTryCreateInstance, or a tag could match one test and miss the other.
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::ZenbeVel.ClassDesigner.ModelHasInterface.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo desc in descendants)
				{
					System.Type implementationClass = desc.ImplementationClass;
					// Abstract classes cannot be instantiated, so giving them a tag entry would
					// let a matching element lead to a failed creation.
					if (!implementationClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(desc.Id);
						if (serializer != null)
						{
							string descTagName = serializer.XmlTagName;
							// Derived classes whose serializer has no tag name cannot appear as
							// elements and are left out.
							if (!string.IsNullOrEmpty(descTagName))
							{
								// Two derived classes that share a tag name would make Add throw;
								// the assertion flags this earlier in debug builds.
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(descTagName));
								derivedClasses.Add(descTagName, desc);
							}
						}
					}
					else
					{
						// We can't create instances of abstract classes, so don't add abstract child classes to the serializer's lookup table
					}
				}
			}
		}

        #endregion // Helpers for Read

        #region TryCreateMonikerInstance Methods

        /// <summary>
        /// Create a new instance of a moniker from the serialized data.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">XmlReader to read the serialized data from.</param>
        /// <param name="sourceRolePlayer">ModelElement that acts as the the source role player in the relationship to which the moniker will point.</param>
        /// <param name="relDomainClassId">The DomainClassId for the source role of the relationship the elementlink is to be inserted into.</param>
        /// <param name="partition">Partition the newly created instance is to be put into.</param>
        /// <returns>New instance of moniker deserialized from the data or null if instance was not found or there is nothing more to read.</returns>
        public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
            System.Diagnostics.Debug.Assert(reader != null);
            if (reader == null) throw new System.ArgumentNullException("reader");
            System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
            System.Diagnostics.Debug.Assert(partition != null);
            if (partition == null) throw new System.ArgumentNullException("partition");

            Microsoft.VisualStudio.Modeling.Moniker ret = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
                string monikerName = reader.LocalName;
                // MonikerTagName is empty for this link, so a real element name never matches
                // here; lookup falls through to derived classes that declare their own moniker
                // tag.
                if (System.String.Compare(monikerName, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
                {
                    ret = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Built lazily once, like the element table; unlike that one, abstract classes
                    // are not filtered out here.
                    if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    System.Diagnostics.Debug.Assert(derivedClassMonikers != null);

                    Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
                    if (derivedClassMonikers.TryGetValue(monikerName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        global::ZenbeVel.ClassDesigner.ModelHasInterfaceSerializer derivedClassXmlSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ModelHasInterfaceSerializer;
                        System.Diagnostics.Debug.Assert(derivedClassXmlSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");

                        ret = derivedClassXmlSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
			return ret;
        }

        /// <summary>
        /// Create a new instance of a moniker from the serialized data.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">XmlReader to read the serialized data from.</param>
        /// <param name="sourceRolePlayer">ModelElement that acts as the the source role player in the relationship to which the moniker will point.</param>
        /// <param name="relDomainClassId">The DomainClassId for the source role of the relationship the elementlink is to be inserted into.</param>
        /// <param name="partition">Partition the newly created element will be put into.</param>
        /// <returns>New instance of moniker deserialized from the data.</returns>
        protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // This link has no moniker form, so any path that reaches here throws; a derived
            // serializer must override this to support monikers.
            throw new System.NotSupportedException(); // There is no Moniker in the serialization setting.
        }

        /// <summary>
        /// Calculate the dictionary that maps MonikerTagName to DomainClassInfo for all derived types of this class.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="domainDataDirectory">The DomainDataDirectory instance that we will use to retrieve the tag names of the DomainClassInfo.</param>
        private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            System.Diagnostics.Debug.Assert(derivedClassMonikers == null);

            derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

            Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::ZenbeVel.ClassDesigner.ModelHasInterface.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo desc in descendants)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(desc.Id);
					if (serializer != null)
					{
						string descMonikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(descMonikerTagName))
						{
							// Duplicate moniker tags among derived classes would make Add throw.
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(descMonikerTagName));
							derivedClassMonikers.Add(descMonikerTagName, desc);
						}
					}
				}
			}
        }

        #endregion // TryCreateMonikerInstance Methods
        #endregion // Read Methods

		#region Write Methods

        #region Main Write Methods

		/// <summary>
		/// Write a moniker to the Xml Writer.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement to be moniker-ized.</param>
		/// <param name="writer">XmlWriter to write the serialized data to.</param>
		/// <param name="sourceRolePlayer">The ModelElement that is used as a source role player in the relationship to which the moniker points.</param>
		/// <param name="relSerializer">The serializer object for the relationship we are serializing.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// A reference to this link cannot be written; the request is recorded as a
			// serialization message rather than thrown, so saving continues.
			global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ModelHasInterface");
		}

		/// <summary>
		/// Write the element to the Xml Writer.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement whose instance variables are to be serialized.</param>
		/// <param name="writer">XmlWriter to write the serialized data to.</param>
		/// <param name="rootElementSettings">Root element settings that allows one to create a root element for the serialized instance.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			// Writing the link on its own is refused; callers must not route this relationship
			// through this serializer's Write.
			throw new System.NotSupportedException();
		}

        #endregion // Main Write Methods

        #region Customizable Write Methods

        /// <summary>
        /// Write all properties that are serialized as XmlAttributes.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">ModelElement whose instance variables are to be serialized.</param>
        /// <param name="writer">XmlWriter to write the serialized data to.</param>
        protected virtual void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
        {
        }

        /// <summary>
        /// Write all embedded child model elements.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">ModelElement whose instance variables are to be serialized.</param>
        /// <param name="writer">XmlWriter to write the serialized data to.</param>
        protected virtual void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
        {
        }

        /// <summary>
        /// Check whether this element has a qualified name. If he does, return it's qualfied name, which in most cases should be the qualified name of the root element.
        /// </summary>
        /// <param name="directory">The directory we will use to retrieved the serializers for the corresponding DomainClassInfo.</param>
        /// <param name="element">An element whose qualified name we want to get.</param>
        /// <returns>If the element has an owner that has a qualified name, that qualified name is returned, otherwise an empty string.</returns>
        public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
        {
            System.Diagnostics.Debug.Assert(directory != null);
            if (directory == null) throw new System.ArgumentNullException("directory");
            System.Diagnostics.Debug.Assert(element != null);
            if (element == null) throw new System.ArgumentNullException("element");

            ModelHasInterface cLink = element as ModelHasInterface;
            System.Diagnostics.Debug.Assert(cLink != null, "Expecting an instance of ModelHasInterface!");

            // The qualified name is the model's, so links under the same model share it; a link
            // with no model gets an empty name.
            Microsoft.VisualStudio.Modeling.ModelElement owner = cLink.Model;
            if (owner != null)
            {
                // The serializer is chosen by the owner's actual domain class, so a derived model
                // class supplies its own naming.
                Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(owner.GetDomainClass().Id);
                System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + owner.GetDomainClass().Name + "!");

                return serializer.CalculateQualifiedName(directory, owner);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Check whether this element has a qualifier that is used in the serialization of monikers for this element. If it has, return this qualifier, which most often is the qualified name minus the name of the element.
        /// This is actually the default implementation that is generated by the DSL toolkit and can be customized as desired.
        /// </summary>
        /// <param name="directory">The directory we will use to retrieved the serializers for the corresponding DomainClassInfo.</param>
        /// <param name="element">An element whose qualifier we want to get.</param>
        /// <returns>If the element has an owner that has a qualified name, that qualified name is returned, otherwise an empty string.</returns>
        public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
        {
            System.Diagnostics.Debug.Assert(directory != null);
            if (directory == null) throw new System.ArgumentNullException("directory");
            System.Diagnostics.Debug.Assert(element != null);
            if (element == null) throw new System.ArgumentNullException("element");

            ModelHasInterface cLink = element as ModelHasInterface;
            System.Diagnostics.Debug.Assert(cLink != null, "Expecting an instance of ModelHasInterface!");

            // The qualifier is taken from the model for the same reason; a link with no model
            // yields an empty qualifier.
            Microsoft.VisualStudio.Modeling.ModelElement owner = cLink.Model;
            if (owner != null)
            {
                Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(owner.GetDomainClass().Id);
                System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + owner.GetDomainClass().Name + "!");

                return serializer.GetMonikerQualifier(directory, owner);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion Customizable Write Methods

        #endregion // Write Methods
        #endregion // Invariant Reader/Writer
    }
}
