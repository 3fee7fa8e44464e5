#pragma warning disable 108 // 'member' hides inherited member 'name'. Use the new keyword if hiding was intended.
namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Diagnostics;
	using System.Xml;
	using System.Xml.Schema;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	
	/// <summary>
	/// Serializer ManyToManyConnectorSerializer for DomainClass ManyToManyConnector.
	/// This class reads and writes XML that conforms to the schema.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("DslDesigner.Dsl.Dsl.XmlSerializationCode", "1.8")]
	public class ManyToManyConnectorSerializer : BinaryLinkShapeSerializer
	{
		#region Fields

		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor

		public ManyToManyConnectorSerializer()
		{
		}

		#endregion
		
		#region Public properties

		/// <summary>
		/// Returns the full tag name to be used for serializing elements corresponding to this class.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		/// <value>"manyToManyConnector"</value>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "manyToManyConnector"; }
		}
		/// <summary>
		/// Returns the tag name to be used for serializing elements corresponding to this class
		/// when it's used as a parent element in a moniker.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		/// <value>""</value>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		/// <summary>
		/// Returns the attribute name to be used for serializing the moniker of elements corresponding to this class.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		/// <value>""</value>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		#endregion
		
		#region DomainClassXmlSerializer Members

		/// <summary>
		/// This method reads an XmlReader and populates the specified ModelElement.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The ModelElement being initialized by the serializer.</param>
		/// <param name="reader">The XML reader from which data is read.</param>
		#endregion
		#region Implements
		/// <verbatim>
		/// <implements interface="DomainClassXmlSerializer" member="DomainClassXmlSerializer.Read(SerializationContext,ModelElement,XmlReader)"/>
		/// </verbatim>
		#endregion
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement)
			{
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
				{
					this.ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Creates a new instance of the appropriate derived ModelElement type, if possible.
		/// This method handles polymorphic classes and continues the chain.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader from which to read. The element at the current position 
		/// must be start element of this class or of a class derived from this one, or have
		/// substitution group including this class or a class derived from this one.</param>
		/// <param name="partition">The partition into which to create the new instance.</param>
		#endregion
		#region Returns
		/// <returns>A new instance of this class, or null if creation was blocked by change rules.</returns>
		#endregion
		#region Implements
		/// <verbatim>
		/// <implements interface="DomainClassXmlSerializer" member="DomainClassXmlSerializer.TryCreateInstance(SerializationContext,XmlReader,Partition)"/>
		/// </verbatim>
		#endregion
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
			
			ModelElement modelElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(localName, out derivedClass))
					{
						if (derivedClass != null)
						{
							ManyToManyConnectorSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ManyToManyConnectorSerializer;
							Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
							modelElement = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return modelElement;
		}
		/// <summary>
		/// Creates a new instance of the appropriate ModelElement type.
		/// This method constructs an instance of this class and ignores the derived serializers (if any).
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader from which to read. The element at the current position 
		/// must be start element of this class or of a class derived from this one, or have
		/// substitution group including this class or a class derived from this one.</param>
		/// <param name="partition">The partition into which to create the new instance.</param>
		#endregion
		#region Returns
		/// <returns>A new instance of this class.</returns>
		#endregion
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ManyToManyConnector(partition);
		}
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ManyToManyConnector.DomainClassId);
			Debug.Assert(baseClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = baseClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					Type modelClass = derivedClass.ImplementationClass;
				
					if (!modelClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// This method constructs a Moniker by reading an XmlReader.
		/// This method handles polymorphic classes and continues the chain.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XML reader from which data is read.</param>
		/// <param name="sourceRolePlayer">The ModelElement being referenced by the moniker.</param>
		/// <param name="relDomainClassId">The Id of embedding relationship corresponding to the role.</param>
		/// <param name="partition">The partition where the element lives.</param>
		#endregion
		#region Returns
		/// <returns>A new moniker.</returns>
		#endregion
		#region Implements
		/// <verbatim>
		/// <implements interface="DomainRoleXmlSerializer"/>
		/// </verbatim>
		#endregion
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
			
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass))
					{
						if (derivedClass != null)
						{
							ManyToManyConnectorSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ManyToManyConnectorSerializer;
							Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
							moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Creates an instance of the appropriate Moniker type.
		/// This method constructs an instance of this class and ignores the derived serializers (if any).
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XML reader from which data is read.</param>
		/// <param name="sourceRolePlayer">The ModelElement being referenced by the moniker.</param>
		/// <param name="relDomainClassId">The DomainClass Id of embedding relationship corresponding to the role.</param>
		/// <param name="partition">The partition where the element lives.</param>
		#endregion
		#region Returns
		/// <returns>A new moniker.</returns>
		#endregion
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			throw new NotSupportedException();
		}
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ManyToManyConnector.DomainClassId);
			Debug.Assert(baseClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = baseClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes a Moniker to an XmlWriter.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being referenced by the moniker.</param>
		/// <param name="writer">The XML writer to which data is written.</param>
		/// <param name="sourceRolePlayer">The ModelElement being referenced by the moniker.</param>
		/// <param name="relSerializer">Serializer for the embedding relationship that forms the role in which sourceRolePlayer participates.</param>
		#endregion
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ManyToManyConnector");
		}
		/// <summary>
		/// This method writes an ModelElement instance to an  XmlWriter.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The ModelElement from which to write.</param>
		/// <param name="writer">The XmlWrite.To which to write the XML for the element.</param>
		/// <param name="rootElementSettings">RootElementSettings for the root element of this instance.</param>
		#endregion
		#region Implements
		/// <verbatim>
		/// <implements interface="DomainClassXmlSerializer" member="DomainClassXmlSerializer.Write(SerializationContext,ModelElement,XmlWriter,RootElementSettings)"/>
		/// </verbatim>
		#endregion
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");
			

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(this.XmlTagName);
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Calculates the qualified name for an element.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">ModelElement.</param>
		#endregion
		#region Returns
		/// <returns>The qualified name.</returns>
		#endregion
		#region Implements
		/// <verbatim>
		/// <implements interface="DomainClassXmlSerializer" member="DomainClassXmlSerializer.CalculateQualifiedName(DomainXmlSerializerDirectory,ModelElement)"/>
		/// </verbatim>
		#endregion
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			
			ManyToManyConnector instance = element as ManyToManyConnector;
			Debug.Assert(instance != null, "Expecting an instance of ManyToManyConnector!");
			ModelElement embedding = DomainClassInfo.FindEmbeddingElement(instance);
			if (embedding != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embedding.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + embedding.GetDomainClass().Name + "!");
				return serializer.CalculateQualifiedName(directory, embedding);
			}
			else
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Returns the value qualifying a moniker.
		/// Refer to generated code for domain class DomainClassXmlSerializer for more details.
		/// </summary>
		#region Parameters
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">ModelElement.</param>
		#endregion
		#region Returns
		/// <returns>The value qualifying a moniker.</returns>
		#endregion
		#region Implements
		/// <verbatim>
		/// <implements interface="DomainClassXmlSerializer" member="DomainClassXmlSerializer.GetMonikerQualifier(DomainXmlSerializerDirectory,ModelElement)"/>
		/// </verbatim>
		#endregion
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			
			ManyToManyConnector instance = element as ManyToManyConnector;
			Debug.Assert(instance != null, "Expecting an instance of ManyToManyConnector!");
			ModelElement embedding = DomainClassInfo.FindEmbeddingElement(instance);
			if (embedding != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(embedding.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + embedding.GetDomainClass().Name + "!");
				return serializer.GetMonikerQualifier(directory, embedding);
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion
	}

	/// <summary>
	/// Serialization behavior base for domain model ZenbeVelClassDesigner.
	/// This behavior serializes a model to and from Xml.
	/// </summary>
	/// <remarks>
	/// The serialization system uses it to load and save models.
	/// It performs these operations by using the individual serializers listed in AllSerializers.
	/// </remarks>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("DslDesigner.Dsl.Dsl.XmlSerializationCode", "1.8")]
	public abstract class ZenbeVelClassDesignerSerializationBehaviorBase : DomainXmlSerializationBehavior
	{
		#region Constructor, domain class and relationship serializer factories

		/// <summary>
		/// Serialization behavior constructor.
		/// </summary>
		protected ZenbeVelClassDesignerSerializationBehaviorBase()
		{
		}
		
		#endregion
		
		#region Public properties

		private static System.Collections.Generic.List<DomainXmlSerializerDirectoryEntry> serializerTypes = null;
		/// <summary>
		/// Returns the serializer directory entries for all domain classes of the model,
		/// followed by any custom serializers.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override System.Collections.ObjectModel.ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers
		{
			get
			{
				#region Construct serializer type list
				if (serializerTypes == null)
				{
					// Get the list of custom serializers
					System.Collections.ObjectModel.ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> customSerializers = CustomSerializerTypes;
					// Create a list of the correct size
					int customCount = (customSerializers == null) ? 0 : customSerializers.Count;
					serializerTypes = new System.Collections.Generic.List<DomainXmlSerializerDirectoryEntry>(15 + customCount);
					
					// Add the DSL serializers
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(Model.DomainClassId, typeof(ModelSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ModelInterface.DomainClassId, typeof(ModelInterfaceSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(NamedElement.DomainClassId, typeof(NamedElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ModelElementWithAccess.DomainClassId, typeof(ModelElementWithAccessSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ModelProperty.DomainClassId, typeof(ModelPropertySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ModelHasInterface.DomainClassId, typeof(ModelHasInterfaceSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(InterfaceHasProperty.DomainClassId, typeof(InterfaceHasPropertySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(OneToOneRelation.DomainClassId, typeof(OneToOneRelationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ManyToOneRelation.DomainClassId, typeof(ManyToOneRelationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ManyToManyRelation.DomainClassId, typeof(ManyToManyRelationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(InterfaceShape.DomainClassId, typeof(InterfaceShapeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(OneToOneConnector.DomainClassId, typeof(OneToOneConnectorSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ManyToOneConnector.DomainClassId, typeof(ManyToOneConnectorSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ManyToManyConnector.DomainClassId, typeof(ManyToManyConnectorSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ZenbeVelClassDesignerDiagram.DomainClassId, typeof(ZenbeVelClassDesignerDiagramSerializer)));
					
					
					// Add any custom serializers at the end
					if (customCount > 0)
					{
						serializerTypes.AddRange(customSerializers);
					}
				}
				#endregion
				
				
				return serializerTypes.AsReadOnly();
			}
		}
		/// <summary>
		/// Returns an array of custom DomainXmlSerializerDirectoryEntry instances representing
		/// serializers that have not be constructed as part of this instance of the DSL.
		/// Returns null by default. This method can be overridden by derived classes.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected virtual System.Collections.ObjectModel.ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> CustomSerializerTypes
		{
			[DebuggerStepThrough]
			get
			{
				return null;
			}
		}
		
		#endregion
	}

	/// <summary>
	/// SimpleMonikerResolver for ZenbeVelClassDesignerSerializationBehavior to perform moniker fixups
	/// with simple resolution logic defined internally. For example, moniker "/Model1" refers to an
	/// element named Model1 that has no reference role, whereas moniker "/Model1/customer/Address"
	/// refers to an element named Address and embedded in a [reference] role "customers" of element
	/// named Model1. SimpleMonikerResolver requests instances of MonikerComponentResolver to resolve
	/// individual components of a moniker. These requests are NOT limited to the partition specified
	/// in the moniker -- the resolvers search all loaded partitions.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("DslDesigner.Dsl.Dsl.SimpleMonikerResolversCode", "1.8")]
	public class ZenbeVelClassDesignerSerializationBehaviorMonikerResolver : SimpleMonikerResolver
	{
		#region Fields

		private DomainXmlSerializerDirectory directory;
		
		#endregion
		
		#region Constructor

		/// <summary>
		/// Creates an ZenbeVelClassDesignerSerializationBehaviorMonikerResolver for the specified store.
		/// </summary>
		/// <param name="store">Store.</param>
		/// <param name="directory">Directory.</param>
		public ZenbeVelClassDesignerSerializationBehaviorMonikerResolver(Store store, DomainXmlSerializerDirectory directory) : 
				base(store)
		{
			#region Argument validation logic
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			#endregion
			
			this.directory = directory;
		}
		
		#endregion
		
		
		#region SimpleMonikerResolver overrides
		/// <summary>
		/// Returns true if a domain class can be monikerized, false otherwise.
		/// </summary>
		/// <param name="domainClassInfo">Domain class info.</param>
		protected override bool CanBeMonikerized(DomainClassInfo domainClassInfo)
		{
			if (this.IsDisposed || directory == null || domainClassInfo == null)
				return false;
			
			DomainClassXmlSerializer serializer = directory.GetSerializer(domainClassInfo.Id);
			if (serializer != null)
				return !string.IsNullOrEmpty(serializer.MonikerTagName);
			return false;
		}
		/// <summary>
		/// Given ModelElement, this method calculates its qualified name (which will be the name of the element
		/// without the namespaces if it has no documented mapping.)
		/// NOTE: ModelElement must be in an initialized state, i.e., not in the middle of a transaction that is adding, deleting, or moving it.
		/// </summary>
		/// <param name="mel">ModelElement whose name is to be calculated.</param>
		/// <returns>The qualified name for the specified ModelElement.</returns>
		protected override string CalculateQualifiedName(ModelElement mel)
		{
			if (this.IsDisposed || directory == null || mel == null)
				return String.Empty;
			
			string qualifiedName = String.Empty;
			DomainClassXmlSerializer serializer = directory.GetSerializer(mel.GetDomainClass().Id);
			if (serializer != null)
				qualifiedName = serializer.CalculateQualifiedName(directory, mel);
			return qualifiedName;
		}
		/// <summary>
		/// Virtual function defined to notify deriving classes that a moniker could not be resolved to an element.
		/// </summary>
		/// <param name="serializationResult">SerializationResult to add messages.</param>
		/// <param name="moniker">Moniker.</param>
		protected override void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
		{
			if (serializationResult != null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnresolvedMoniker(serializationResult, moniker);
			}
		}
		/// <summary>
		/// Virtual function defined to notify deriving classes that a moniker could not be resolved to an element because
		/// the relationship with the source role player is a duplicate.
		/// </summary>
		/// <param name="serializationResult">SerializationResult to add messages.</param>
		/// <param name="moniker">Moniker.</param>
		protected override void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			if (serializationResult != null)
			{	
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MonikerResolvedToDuplicateLink(serializationResult, moniker);
			}
			base.OnMonikerResolvedToDuplicateLink(serializationResult, moniker);
		}
		/// <summary>
		/// Virtual method called when the resolution crosses layers and leads to ambiguous info for the same element.
		/// Override this method to provide functionality to report the event.
		/// </summary>
		/// <param name="context">SerializationContext.</param>
		/// <param name="moniker">Moniker.</param>
		/// <param name="element1">Element to be resolved from current layer for the moniker.</param>
		/// <param name="element2">Element to be resolved from different layer for the moniker.</param>
		protected override void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2)
		{
			if (context != null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.AmbiguousMoniker(context, moniker, element1, element2);
			}
			base.OnAmbiguousMoniker(context, moniker, element1, element2);
		}
		#endregion
		
		#region Methods

		/// <summary>	
		/// Error in case the moniker was not resolved.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected override string UnresolvedMonikerExceptionMessage
		{
			[DebuggerStepThrough]
			get { return ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.ResourceManager.GetString("CannotOpenDocument"); }
		}
		
		#endregion
	}
}
#pragma warning restore 108
