namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Collections;
	using System.Collections.ObjectModel;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using System.Xml;
	using System.Xml.Schema;
	using System.Resources;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Validation;

	
	/// <summary>
	/// Serializer class for ZenbeVel.ClassDesigner.
	/// Warning: partial support.  In this version of the tools, this serializer
	/// does not support populating the diagram information on the root element.
	/// If the schema contains a diagram element, that information will be skipped
	/// and no values will be deserialized and no diagram information on the root 
	/// element will be generated or serialized. 
	/// </summary>
	public class ModelSerializer : DomainClassXmlSerializer
	{
        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		 #region Serializer Methods
	    
	    
	    /// <summary>
	    /// This is the public method that is called to deserialize a root element instance.  If a reader is provided,
	    /// then the instance is read from the reader; otherwise, the instance is found in the repository indicated
	    /// by the serialization context.
	    /// </summary>
	    /// <param name="serializationContext">A SerializationContext containing any information about the 
	    /// serialization process that the serializers may find useful.</param>
	    /// <param name="element">A ModelElement such as can be returned by the Create CreateInstance method.</param>
	    /// <param name="reader">Serialized data.</param>
	    /// <param name="schemaResolver">A resolver that can locate schemas of the associated DSL definition files.</param>
        public override void ReadRootElement(SerializationContext serializationContext, ModelElement element, XmlReader reader, ISchemaResolver schemaResolver)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			
			// This runs against the root element's attributes, so the reader must already be
			// positioned on the root start tag.
			CheckVersion(serializationContext, reader);
			// A failed version check stops all reading, so a file with a bad dslVersion yields an
			// element with no properties or children.
			if (!serializationContext.Result.Failed)
			{
				if (schemaResolver != null)
				{
					string schema = reader.NamespaceURI;
					if (!string.IsNullOrEmpty(schema))
					{
						IList<string> schemaLocations = schemaResolver.ResolveSchema(schema);
						if (schemaLocations != null && schemaLocations.Count > 0)
						{
							if (schemaLocations.Count > 1)
							{
								ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.AmbiguousSchema(serializationContext, reader, schema, schemaLocations[0]);
							}
							
							// The schema set shares the source reader's name table, so names read
							// through either reader are the same atomized strings.
							XmlSchemaSet schemaSet = new XmlSchemaSet(reader.NameTable);
							// Only the first resolved location is loaded, even when the resolver
							// returned several, which is why the ambiguity is reported first and
							// loading still goes on.
							schemaSet.Add(schema, schemaLocations[0]);
							
							XmlReaderSettings settings = new XmlReaderSettings();
							// Auto conformance lets the wrapper accept the caller's reader
							// wherever it is positioned, not only at the start of a whole
							// document.
							settings.ConformanceLevel = ConformanceLevel.Auto;
							settings.ValidationType = ValidationType.Schema;
							settings.Schemas = schemaSet;
							
							SchemaValidationCallback handler = new SchemaValidationCallback(serializationContext);
							settings.ValidationEventHandler += new ValidationEventHandler(handler.Handler);
							
                            using (XmlReader schemaValidatingReader = XmlReader.Create(reader, settings))
                            {
                                // The handler is built before the validating reader exists, so the
                                // reader is handed to it here; events raised before this point
                                // would carry a null reader.
                                handler.Reader = schemaValidatingReader;
                                // Read is given the validating wrapper, not the raw reader, so
                                // schema errors are reported while the same pass builds the model;
                                // validation events keep firing until this read ends, so nothing
                                // may follow it.
                                this.Read(serializationContext, element, schemaValidatingReader);
                            }
							
							//don't do anything after this, since validation events can occur while we're still reading the stream.
							return;
						}
                        else
                        {
                            // A namespace with no resolvable schema is only reported, and the
                            // model is then read without validation by the fall-through below.
                            ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.NoSchema(serializationContext, reader, schema);
                        }
					}
				}
				
				// Reached when there is no resolver, the root element has no namespace, or no
				// schema was found; the file is read without validation.
				this.Read(serializationContext, element, reader);
			}
		}
	    
		/// <summary>
		/// This is a private helper function, which validates the dslVersion attribute.
		/// </summary>
		private static void CheckVersion(SerializationContext serializationContext, XmlReader reader)
		{
			// Versions must match exactly in all four parts; "1.0" parses to a Version with
			// undefined build and revision and so is reported as a mismatch.
			Version expected = new System.Version("1.0.0.0");
			string dslVersionAttribute = reader.GetAttribute("dslVersion");
			// A missing dslVersion attribute is accepted silently; only a present value is
			// checked.
			if (dslVersionAttribute != null)
			{
				try
				{
					Version version = new System.Version(dslVersionAttribute);
					// A mismatch is only reported, and whether it fails the load depends on how
					// the message sets the result; the reader is not moved here.
					if (version != expected)
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.VersionMismatch(serializationContext, reader, expected, version);
					}
				}
				catch (ArgumentException)
				{
					//System.Version constructor throws if it can't parse the dslVersionAttribute string.
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersionAttribute);
				}
				catch (FormatException)
				{
					//System.Version constructor throws if it can't parse the dslVersionAttribute string.
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersionAttribute);
				}
				catch (OverflowException)
				{
					//System.Version constructor throws if it can't parse the dslVersionAttribute string.
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "dslVersion", typeof(Version), dslVersionAttribute);
				}
			}
		}
		
		
		/// <summary>
		/// This is the public method that is called to serialize an XML tree for the 
		/// root element instance which was set at the 
		/// beginning of this object's serialization life cycle.  This method will be called 
		/// at the end of the serialization process.
		/// </summary> 
		/// <param name="serializationContext">A SerializationContext containing useful information about the
		/// serialization context for use by the serializer during the serialization process.</param>
		/// <param name="element">The ModelElement that is to be serialized.</param>
		/// <param name="writer">The XmlWriter that receives the serialized data.</param>
	    public override void WriteRootElement(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
	    {
    		Debug.Assert(serializationContext != null);
    		Debug.Assert(element != null);
    		Debug.Assert(writer != null);
    		if (serializationContext == null)
    			throw new ArgumentNullException("serializationContext");
    		if (element == null)
    			throw new ArgumentNullException("element");
    		if (writer == null)
    			throw new ArgumentNullException("writer");
    		RootElementSettings rootSettings = new RootElementSettings();
    		// The namespace written here is the one ReadRootElement later hands to the schema
    		// resolver, so changing it affects which schema validates saved files.
    		rootSettings.SchemaTargetNamespace = "http://schemas.microsoft.com/dsltools/ZenbeVelClassDesigner";
    		// This must match the expected version in CheckVersion, or files this serializer
    		// writes would report a version mismatch when read back.
    		rootSettings.Version = new Version("1.0.0.0"); 
    		this.Write(serializationContext, element, writer, rootSettings);
	    }  
	    #endregion // Serializer Methods
		
		#region Specialized serializer methods

		/// <summary>
		/// Name of the XML element corresponding to this class's instance.
		/// Only used in the deserialization methods.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "model"; }
		}
		
		/// <summary>
		/// Name of the XML element corresponding to this class's instance's
		/// moniker.
		/// Only used in the deserialization methods.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "modelMoniker"; }
		}
		
		/// <summary>
		/// Name of the attribute corresponding to the moniker's identifier.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		
		/// <summary>
		/// Deserializes an instance of the ModelSerializer class.
		/// Usually, this method will just call ReadElements, which will read
		/// all the child XML elements that represent relationships.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			Debug.Assert(element != null);
			Debug.Assert(reader != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (reader == null)
				throw new ArgumentNullException("reader");

			// If any AE occures, the reader should not be moved.
			// Instead, serializationContext.Result should be set to failure status.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// An empty element has no children to visit, and skipping to a first child would go
			// past the end of this element.
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader); // InvalidOperationException
					// ReadElements returns without moving the reader when it does not know the
					// current element, so an unknown element is reported and skipped here; without
					// the skip the loop would never end.
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// This always runs, even after a failure, so the reader ends past this element's end
			// tag and the parent can carry on from a known position.
			SerializationUtilities.Skip(reader);
		}

		#region Read methods

		/// <summary>
		/// Read the XML attributes on the XML element that represents a ModelElement
		/// instance and set the corresponding properties on the element being deserialized.
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentException">element is not a valid ModelElement.</exception>
		/// <exception cref="ArgumentNullException">reader is null.</exception>
        protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
		    Model modelElement = element as Model;
		    Debug.Assert(modelElement != null, "Expecting an instance of Model");
		    // Read language
		    if (!serializationContext.Result.Failed)
		    {
		    	string languageString = reader.GetAttribute("language");
		    	// A missing attribute leaves the property at the value it was created with; only a
		    	// present but unparseable value is reported.
		    	if (languageString != null)
		    	{
		    		CodeLanguage languageValue;
		    		if (SerializationUtilities.TryGetValue<CodeLanguage>(SerializationUtilities.UnescapeXmlString(languageString), out languageValue))
		    		{
		    			modelElement.Language = languageValue;
		    		}
		    		else
		    		{
		    			// An unparseable language is reported as ignored, not invalid, so the load
		    			// goes on with the current language.
		    			ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "language", typeof(CodeLanguage), languageString);
		    		}
		    	}
		    }
		    // Read outputNamespace
		    if (!serializationContext.Result.Failed)
		    {
		    	string outputNamespaceString = reader.GetAttribute("outputNamespace");
		    	if (outputNamespaceString != null)
		    	{
		    		String outputNamespaceValue;
		    		if (SerializationUtilities.TryGetValue<String>(SerializationUtilities.UnescapeXmlString(outputNamespaceString), out outputNamespaceValue))
		    		{
		    			modelElement.OutputNamespace = outputNamespaceValue;
		    		}
		    		else
		    		{
		    			ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outputNamespace", typeof(String), outputNamespaceString);
		    		}
		    	}
		    }
        }
		
		/// <summary>
		/// Searches for an XML element for each child or id reference on the current element.
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">element is null.</exception>
		/// <exception cref="ArgumentException">element is not a valid ModelElement.</exception>
		/// <exception cref="ArgumentNullException">reader is null.</exception>
		/// <exception cref="XmlException">EOF was encountered when reading an element, meaning the element was improperly formatted.</exception>
        protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
		    Model modelElement = element as Model;
		    Debug.Assert(modelElement != null, "Expecting an instance of Model!");
		    if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
		    {
			    ReadChildElements(serializationContext, modelElement, reader);
		    }
        }
        
        /// <summary>
        /// Searches for an XML element for each child or id reference on the current element reprsenting
        /// a specialized extension.
        /// </summary>
		/// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">element is null.</exception>
		/// <exception cref="ArgumentException">element is not a valid ModelElement.</exception>
		/// <exception cref="ArgumentNullException">reader is null.</exception>
		/// <exception cref="XmlException">EOF was encountered when reading an element, meaning the element was improperly formatted.</exception>
        private static void ReadChildElements(SerializationContext serializationContext, Model element, XmlReader reader)
        {
		    if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
		    {
				// Tag names are compared with the current culture, so the match of "interfaces"
				// can depend on the culture of the machine that opens the file.
				if (string.Compare(reader.LocalName, "interfaces", StringComparison.CurrentCulture) == 0)
		        {
		            // An empty <interfaces/> is stepped over and the method returns at once, since
		            // there are no children to position on.
		            if (!reader.IsEmptyElement)
		            {
		            	SerializationUtilities.SkipToFirstChild(reader);
		            }
		            else
		            {
		                SerializationUtilities.Skip(reader);
		                return;
		            }
		            
		            ReadModelHasInterfaceInstances(serializationContext, element, reader);
		            
		            // Steps over the end tag of <interfaces> once every child has been handled.
		            SerializationUtilities.Skip(reader);
		        }
		    }
        }
        
        
        private static void ReadModelHasInterfaceInstances(SerializationContext serializationContext, Model element, XmlReader reader)
        {
            // Each pass must either move past one child element or fail the result, or this loop
            // would not end; both branches below do one or the other.
            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
            	DomainClassXmlSerializer instanceSerializer = serializationContext.Directory.GetSerializer(ModelInterface.DomainClassId);
            	Debug.Assert(instanceSerializer != null, "Cannot find serializer for ModelInterface!");
            	// Children are first tried as interface elements, the short form, and the
            	// interface is added through the Interfaces collection, which creates the link
            	// implicitly.
            	ModelInterface instance = instanceSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ModelInterface;
                if (instance != null)
            	{
                    // The interface joins the model before its own content is read, so anything
                    // resolved while reading it already sees it as owned by this model.
                    element.Interfaces.Add(instance);
            		DomainClassXmlSerializer typeSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
            		Debug.Assert(typeSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
            		typeSerializer.Read(serializationContext, instance, reader);
            	}
            	else
            	{
            		// Reached when the child is not an interface; it is then tried as an explicit
            		// link element, the long form.
            		Type relType = typeof(ModelHasInterface);
            	   	DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(ModelHasInterface.DomainClassId) as DomainRelationshipXmlSerializer;
                    Debug.Assert(relationshipSerializer != null, "Cannot find serializer for ModelHasInterface!");
                    ModelHasInterface link = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ModelHasInterface;
            		if (link != null)
            		{
            			// A link of exactly this relationship type should have been written in
            			// short form, so it is reported but still loaded; derived link types are
            			// expected in long form.
            			if (link.GetType() == relType)
            			{
            				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(ModelHasInterface));
            			}
            			// Only the model role is set here; the interface end is left for the
            			// link's own serializer to fill in from its content.
            			DomainRoleInfo.SetRolePlayer(link, ModelHasInterface.ModelDomainRoleId, element);
            			DomainClassXmlSerializer typeSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
            			Debug.Assert(typeSerializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
            			typeSerializer.Read(serializationContext, link, reader);
            		}
            		else
            		{
            			// A child that is neither an interface nor a link is skipped so that the
            			// loop can move on.
            			SerializationUtilities.Skip(reader);
            		}
            	}
            }
        }
    
	    /// <summary>
	    /// Creates a new instance of ModelElement using the provided partition, initializes
	    /// it, and deserializes the XML element.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">reader is null.</exception>
		/// <exception cref="ArgumentNullException">partition is null.</exception>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			Debug.Assert(reader != null);
			Debug.Assert(partition != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement instance = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// An element named for this class is created directly; any other name is looked up
				// among the tag names of classes derived from Model.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built on first use and then cached on this serializer
					// instance.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					
			        DomainClassInfo domainClass = null;
					// A name that is not in the table leaves the instance null, and the caller
					// decides how to deal with the unknown element.
					if (derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ModelSerializer instanceSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ModelSerializer;
						Debug.Assert(instanceSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = instanceSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			return instance;
		}


	    /// <summary>
	    /// Returns a new instance of this class using the provided partition.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">reader is null.</exception>
		/// <exception cref="ArgumentNullException">partition is null.</exception>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
        	string id = reader.GetAttribute("Id");
        	try
        	{
        		Guid guid;
        		// A model with no Id still loads with a new random Guid, and the missing Id is
        		// reported; the id then differs each time the file is opened.
        		if (id == null)
        		{
        			guid = Guid.NewGuid();
        			ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
        		}
        		else
        		{
        			guid = new Guid(id);
        		}
        		// The Id is given at creation time so that monikers written with this Guid resolve
        		// back to this element.
        		return new Model(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, guid));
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
        	// Reached only after a bad Id has been reported; the caller gets null and no element
        	// is created.
        	return null;
        }
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
        	Debug.Assert(derivedClasses == null);
        	derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
        	DomainClassInfo baseType = domainDataDirectory.GetDomainClass(Model.DomainClassId);
        	Debug.Assert(baseType != null, "Cannot find DomainClassInfo for ModelRoot!");
        	ReadOnlyCollection<DomainClassInfo> derivedTypes = baseType.AllDescendants;
        	if (derivedTypes != null)
        	{
        		foreach (DomainClassInfo derivedType in derivedTypes)
        		{
        			Type type = derivedType.ImplementationClass;
        			// Abstract classes cannot be created from XML, so their tag names are never
        			// listed.
        			if (type.IsAbstract)
        				continue;
        			
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id);
					if (serializer == null)
						continue;
					
					string xmlTagName = serializer.XmlTagName;
					if (string.IsNullOrEmpty(xmlTagName))
						continue;
					
					// Two derived classes that share one tag name would make Add throw in release
					// builds; the assert catches this earlier in debug builds.
					Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
	                derivedClasses.Add(xmlTagName, derivedType);
        		}
        	}
        }
    	
	    /// <summary>
	    /// Deserializes an XmlMoniker element.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">reader is null.</exception>
		/// <exception cref="ArgumentNullException">sourceRolePlayer is null.</exception>
		/// <exception cref="ArgumentNullException">partition is null.</exception>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			Debug.Assert(reader != null);
			Debug.Assert(sourceRolePlayer != null);
			Debug.Assert(partition != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (partition == null)
				throw new ArgumentNullException("partition");

			Moniker instance = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					
			        DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						ModelSerializer instanceSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ModelSerializer;
						Debug.Assert(instanceSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						instance = instanceSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			
			return instance;
		}


	    /// <summary>
	    /// Creates an instance of a Moniker based on this class's serialized XmlMoniker element.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">reader is null.</exception>
		/// <exception cref="ArgumentNullException">sourceRolePlayer is null.</exception>
		/// <exception cref="ArgumentException">sourceRolePlayer is not valid.</exception>
		/// <exception cref="ArgumentException">relDomainClassId is Guid.Empty.</exception>
		/// <exception cref="ArgumentNullException">partition is null.</exception>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
			string monikerAttr = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// A missing Id attribute is reported and gives no moniker.
			if (monikerAttr == null)
		    {
			    ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			    return null;
		    }
		    try
		    {
			    Guid guid = new Guid(monikerAttr);
		        // The Guid is written back in "D" form, so for example "{0A1B...}" and "0a1b..."
		        // give the same moniker key that CalculateQualifiedName produces.
		        monikerAttr = guid.ToString("D", CultureInfo.CurrentCulture);
			    Moniker moniker = new Moniker(new MonikerKey(monikerAttr, relDomainClassId, Model.DomainClassId, partition.Store), partition.Store);
			    // The location, line and column are kept on the moniker so that a reference that
			    // cannot be resolved later can be reported at its place in the file.
			    moniker.Location = serializationContext.Location;
			    IXmlLineInfo info = reader as IXmlLineInfo;
			    if (info != null)
			    {
    				moniker.Line = info.LineNumber;
    				moniker.Column = info.LinePosition;
			    }
			    return moniker;
		    }
		    catch (FormatException)
		    {
			    ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerAttr);
			    return null;
		    }
		    catch (OverflowException)
		    {
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerAttr);
				return null;
		    }
        }
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
        	Debug.Assert(derivedClassMonikers == null);
        	derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
        	DomainClassInfo baseType = domainDataDirectory.GetDomainClass(Model.DomainClassId);
        	Debug.Assert(baseType != null, "Cannot find DomainClassInfo for ModelRoot!");
        	ReadOnlyCollection<DomainClassInfo> derivedTypes = baseType.AllDescendants;
        	if (derivedTypes != null)
        	{
        		foreach (DomainClassInfo derivedType in derivedTypes)
        		{
					// Unlike the element table, abstract classes are not skipped here, since a
					// reference may name an element by its abstract class's moniker tag.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedType.Id);
					if (serializer == null)
						continue;
					
					string monikerTagName = serializer.MonikerTagName;
					if (string.IsNullOrEmpty(monikerTagName))
						continue;
					
					Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
	                derivedClassMonikers.Add(monikerTagName, derivedType);
        		}
        	}
        }
		#endregion // Read methods
		
		#region Write methods

	    /// <summary> Serializes a ModelRelationship instance as an XmlMoniker element. </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">element is null.</exception>
		/// <exception cref="ArgumentNullException">writer is null.</exception>
		/// <exception cref="ArgumentNullException">sourceRolePlayer is null.</exception>
		/// <exception cref="ArgumentException">sourceRolePlayer is not valid.</exception>
		/// <exception cref="ArgumentNullException">relSerializer is null.</exception>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
			Debug.Assert(serializationContext != null);
			Debug.Assert(element != null);
			Debug.Assert(writer != null);
			Debug.Assert(sourceRolePlayer != null);
			Debug.Assert(relSerializer != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			if (element == null)
				throw new ArgumentNullException("element");
			if (writer == null)
				throw new ArgumentNullException("writer");
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// The moniker is the model's Guid in "D" form, the same text CreateMonikerInstance
			// parses and normalizes when reading.
			string monikerAttr = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerAttr));
			writer.WriteStartElement(MonikerTagName);
			writer.WriteAttributeString(MonikerAttributeName, monikerAttr);
			writer.WriteEndElement();
        }
        
	    /// <summary>
	    /// Serializes the provided instance as an XmlElement.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
	    /// <exception cref="ArgumentNullException">element is null.</exception>
	    /// <exception cref="ArgumentNullException">writer is null.</exception>
	    public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
	    {
    		Debug.Assert(serializationContext != null);
    		Debug.Assert(element != null);
    		Debug.Assert(writer != null);
    		if (serializationContext == null)
    			throw new ArgumentNullException("serializationContext");
    		if (element == null)
    			throw new ArgumentNullException("element");
    		if (writer == null)
    			throw new ArgumentNullException("writer");
    
    		// Write the header information that turns this XML into a model
    		// Write the XmlTagName, which should be the root element for this type.
    		// ensure that in this version of the tools, no diagram information is written to the root element
    		if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
    			writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
    		else
    			writer.WriteStartElement(this.XmlTagName);
    		// Add the optional dslVersion attribute to the root element.
    		if (rootElementSettings != null && rootElementSettings.Version != null)
    			writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
    		// Write the Id attribute that helps distinguish models uniquely.
    		writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
    		// Attributes must all be written before WriteElements starts child content; XmlWriter
    		// does not allow attributes after child content.
    		this.WritePropertiesAsAttributes(serializationContext, element, writer);
    
            if (!serializationContext.Result.Failed)
                this.WriteElements(serializationContext, element, writer);
    		// The end tag is always written, even after a failure, so the writer is left well
    		// formed for the caller.
    		writer.WriteEndElement();
	    }  
	    
	    
		/// <summary>
		/// Writes the provided instance's properties as XmlAttributes.
		/// </summary>
		/// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">element is null.</exception>
		/// <exception cref="ArgumentException">element is not a valid ModelElement.</exception>
		/// <exception cref="ArgumentNullException">writer is null.</exception>
        protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
		    Model modelElement = element as Model;
		    Debug.Assert(modelElement != null, "Expecting an instance of Model");
		    // Write language
		    if (!serializationContext.Result.Failed)
		    {
		    	CodeLanguage languageValue = modelElement.Language;
		    	string languageString = SerializationUtilities.GetString<CodeLanguage>(serializationContext, languageValue);
		    	if (!serializationContext.Result.Failed)
		    	{
		    		// "CSharp" is treated as the default and left out unless the context asks for
		    		// default values to be written; reading a file without the attribute keeps the
		    		// value the model was created with.
		    		if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(languageString, "CSharp") != 0)
		    		{
		    			writer.WriteAttributeString("language", languageString);
		    		}
		    	}
		    }
		    // Write outputNamespace
		    if (!serializationContext.Result.Failed)
		    {
		    	String outputNamespaceValue = modelElement.OutputNamespace;
		    	if (!serializationContext.Result.Failed)
		    	{
		    		// A null or empty namespace is not written, and reading then leaves the
		    		// property as it was.
		    		if (!string.IsNullOrEmpty(outputNamespaceValue))
		    			writer.WriteAttributeString("outputNamespace", outputNamespaceValue);
		    	}
		    }
        }
        
		
	    /// <summary>
	    /// Serializes the child elements of the current ModelElement instance.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">element is null.</exception>
		/// <exception cref="ArgumentException">element is not a valid ModelElement.</exception>
		/// <exception cref="ArgumentNullException">writer is null.</exception>
        protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
		    Model modelElement = element as Model;
		    Debug.Assert(modelElement != null, "Expecting an instance of Model!");
		    if (!serializationContext.Result.Failed)
			    WriteChildElements(serializationContext, modelElement, writer);
        }
        
	    /// <summary>
	    /// Serializes the child elements of the current XmlElement or ModelElement representing
	    /// a specialized extension.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">serializationContext is null.</exception>
		/// <exception cref="ArgumentNullException">element is null.</exception>
		/// <exception cref="ArgumentException">element is not a valid ModelElement.</exception>
		/// <exception cref="ArgumentNullException">writer is null.</exception>
        private static void WriteChildElements(SerializationContext serializationContext, Model element, XmlWriter writer)
        {
            // Write interfaces
            // Look up relationship by name: ModelHasInterface.Interfaces
            ReadOnlyCollection<ModelHasInterface> linksToInterfaces = ModelHasInterface.GetLinksToInterfaces(element);
            // With no interfaces no <interfaces> element is written at all, which the reader
            // accepts since the child is optional.
            if (!serializationContext.Result.Failed && linksToInterfaces.Count > 0)
            {
    			writer.WriteStartElement("interfaces");
                Type modelHasInterfaceType = typeof(ModelHasInterface);
                foreach (ModelHasInterface linkToInterfaces in linksToInterfaces)
                {
                	// On failure the loop stops, but the <interfaces> end tag below is still
                	// written.
                	if (serializationContext.Result.Failed)
                		break;
                	// Only links of a derived relationship type are written in long form through
                	// their own serializer; plain links are written as the interface alone, the
                	// short form the reader expects.
                	if (linkToInterfaces.GetType() != modelHasInterfaceType)
                	{
	        	        DomainClassXmlSerializer linkTypeSerializer = serializationContext.Directory.GetSerializer(linkToInterfaces.GetDomainClass().Id);
	        	        Debug.Assert(linkTypeSerializer != null, "Cannot find serializer for " + linkToInterfaces.GetDomainClass().Name + "!");
	        	        linkTypeSerializer.Write(serializationContext, linkToInterfaces, writer);
                	}
                	else
                	{
    					ModelInterface modelInterface = linkToInterfaces.ModelInterface;
                		DomainClassXmlSerializer targetTypeSerializer = serializationContext.Directory.GetSerializer(modelInterface.GetDomainClass().Id);
                		Debug.Assert(targetTypeSerializer != null, "Cannot find serializer for " + modelInterface.GetDomainClass().Name + "!");
                		targetTypeSerializer.Write(serializationContext, modelInterface, writer);
                	}
                }
                writer.WriteEndElement();
            }
        }
        #endregion // Write methods
        
	    /// <summary>
	    /// Calculates the name for the monikerAttr based on the element.  Derived serializers can override to specify
	    /// their monikerAttr in a more user friendly way.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">directory is null.</exception>
	    /// <exception cref="ArgumentNullException">element is null.</exception>
	    /// <exception cref="ArgumentException">element is not a valid ModelElement.</exception>
	    public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
	    {
	        Debug.Assert(directory != null);
	        Debug.Assert(element != null);
	        if(directory == null)
	            throw new ArgumentNullException("directory");
	        if(element == null)
	            throw new ArgumentNullException("element");
	        Model modelElement = element as Model;
	        Debug.Assert(modelElement != null, "Expecting an instance of Model!");
	        return modelElement.Id.ToString("D", CultureInfo.CurrentCulture);
	    }
	    
	    /// <summary>
	    /// Returns the qualifier for the element's moniker, which is empty for this class.
	    /// </summary>
	    /// <exception cref="ArgumentNullException">directory is null.</exception>
	    /// <exception cref="ArgumentNullException">element is null.</exception>
	    public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
	    {
	    	Debug.Assert(directory != null);
	    	Debug.Assert(element != null);
	    	if (directory == null)
	    		throw new ArgumentNullException("directory");
	    	if (element == null)
	    		throw new ArgumentNullException("element");
	        // An empty qualifier is enough because the Guid moniker is unique on its own.
	        return string.Empty;
	    }
		#endregion // Specialized serializer methods

		/// <summary>
		/// Passes schema validation errors to the serialization context, together with the reader
		/// so each message can be placed in the file.
		/// </summary>
		private sealed class SchemaValidationCallback
        {
        	private SerializationContext serializationContext;
            private XmlReader reader;
            
            internal SchemaValidationCallback(SerializationContext serializationContext)
            {
            	Debug.Assert(serializationContext != null);
            	this.serializationContext = serializationContext;
            }            
            internal XmlReader Reader
            {
                [DebuggerStepThrough]
                set { this.reader = value; }
            }
            
            internal void Handler(object sender, ValidationEventArgs e)
            {
                Debug.Assert(serializationContext != null);
			    if (serializationContext != null)
			    	ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.SchemaValidationError(serializationContext, reader, e.Message);
            }
        }
	}
}
