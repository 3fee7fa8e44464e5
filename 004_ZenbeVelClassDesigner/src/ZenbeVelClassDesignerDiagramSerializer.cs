using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// Reads and writes ZenbeVelClassDesignerDiagram shapes under the "zenbeVelClassDesignerDiagram" tag. It hands
	/// derived tag names to the serializers of their own classes and does not support monikers.
	/// </summary>
	public class ZenbeVelClassDesignerDiagramSerializer : ShapeElementXmlSerializer
	{
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "zenbeVelClassDesignerDiagram"; }
		}

		/// <summary>
		/// Empty because diagrams are never written as monikers.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Lazily built map from each concrete descendant's XML tag name to its domain class; it
		/// stays null until a tag is seen that does not match this class's own tag.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClasses;
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Validate Arguments
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element  != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			#endregion

			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Child elements are read only when the attributes were read without failure; once the
			// result has failed, this diagram's content is skipped as a whole.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// The loop stops at the first failure, at end of file, or at the first
					// non-element node, such as the closing tag of this diagram.
					while ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
					{
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF &&
							(reader.NodeType == XmlNodeType.Element))
						{
							// Any element that ReadElements leaves unconsumed is reported as
							// unexpected and skipped; without the skip the loop would meet the
							// same element again and never advance.
							ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Runs whether or not reading failed, so the reader always moves past this diagram's
			// element (including an empty one) and the caller resumes at the next sibling rather
			// than re-reading this node.
			SerializationUtilities.Skip(reader);
		}

		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Validate Arguments
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion

			ModelElement modelElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				//Get the local name of the node.
				string localName = reader.LocalName;

				//Validate that the node is for type ZenbeVelClassDesignerDiagram			
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					//This reader is pointing to the node with the appropriate name.				
					//Create the instance of ZenbeVelClassDesignerDiagram now using the non-custom code path
					//The default implementation simply calls CreateInstance with the many parameters.
					modelElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					//This reader is pointing to the node with a different name. 
					//Probably the node is the xml tag corresponding to a derived domain class or domain
					//relationship.
					//In this case, we should locate the serializer for the derived class and delegate
					//reading the file to the derived class?

					//Get a dictionary of available derived DomainClassesInfo the first time.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					//We need to ensure that the dictionary of DomainClassInfo is initialized.
					Debug.Assert(this.derivedClasses != null);

					//Get the DomainClassInfo from the dictionary.
					DomainClassInfo derivedDomainClassInfoToCreate = null;
					// A tag with no entry in the table, which includes any abstract descendant,
					// leaves modelElement null, so the caller can treat the element as not being a
					// diagram.
					if ((this.derivedClasses.TryGetValue(localName, out derivedDomainClassInfoToCreate)) && (derivedDomainClassInfoToCreate != null))
					{
						//We need to create an instance of a derived class.
						ZenbeVelClassDesignerDiagramSerializer serializerForDerivedClass = serializationContext.Directory.GetSerializer(derivedDomainClassInfoToCreate.Id) as ZenbeVelClassDesignerDiagramSerializer;

						//We need to ensure that the serializer for the derived class exists.
						Debug.Assert(serializerForDerivedClass != null, "Cannot find serializer for " + derivedDomainClassInfoToCreate.Name + "!");

						//Invoke the CreateInstance on the custom serializer for the derived class. 
						modelElement = serializerForDerivedClass.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			// Null when the result has already failed, when the reader is not on an element, or
			// when the tag matches neither this class nor a concrete descendant.
			return modelElement;
		}

		/// <summary>
		/// The reader is not consulted, so only the tag name decides which class gets created;
		/// properties are filled in afterwards by Read.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return new ZenbeVelClassDesignerDiagram(partition, new PropertyAssignment[] { });
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{

			//Ensure that the dictionary is null, as we expect to create the dictionary afresh.
			Debug.Assert(this.derivedClasses == null);
			// Built once, on the first tag that does not match, and then reused by later calls on
			// the same serializer instance; the comparison is culture-sensitive, like the Compare
			// call in TryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			//Get the information about the root element.
			DomainClassInfo modelRootDomainClassInfo = domainDataDirectory.GetDomainClass(ZenbeVelClassDesignerDiagram.DomainClassId);

			//We need to ensure that the DomainClassInfo exists.
			Debug.Assert(modelRootDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			//Add all descendants to the dictionary.			
			if (modelRootDomainClassInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo descendantDomainClassInfo in modelRootDomainClassInfo.AllDescendants)
				{
					//Only if the class is not an abstract class then add this class to the dictionary.
					System.Type descendantType = descendantDomainClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!descendantType.IsAbstract)
					{
						//Try to get the serializer for the derived domain class.
						DomainClassXmlSerializer serializerForDerivedClass = serializationContext.Directory.GetSerializer(descendantDomainClassInfo.Id);
						if (serializerForDerivedClass != null)
						{
							string xmlTagName = serializerForDerivedClass.XmlTagName;
							// Descendants whose serializer has an empty tag name are left out, so
							// no lookup can match them.
							if (string.IsNullOrEmpty(xmlTagName) == false)
							{
								//We should allow multiple xml tags to correspond to the same domain class.
								Debug.Assert(this.derivedClasses.ContainsKey(xmlTagName) == false);

								// Add throws on a repeated key, so two concrete descendants that
								// share an XML tag name fail here in release builds, not only at
								// the assert.
								this.derivedClasses.Add(xmlTagName, descendantDomainClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries to create an instance of ZenbeVelClassDesignerDiagram from a XmlReader pointing to 
		/// a moniker element.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Validate Arguments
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
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				//Get the local name of the node.
				string localName = reader.LocalName;

				//Validate that the node is for type ZenbeVelClassDesignerDiagram			
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					//This reader is pointing to the node with the appropriate name.				
					//Create the instance of ZenbeVelClassDesignerDiagram now using the non-custom code path
					//The default implementation simply calls CreateInstance with the many parameters.
					monikerInstance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					//This reader is pointing to the node with a different name. 
					//Probably the node is the xml tag corresponding to a derived domain class or domain
					//relationship.
					//In this case, we should locate the serializer for the derived domain class/domain
					//relationship and delegate reading the file to the derived class?

					//Get a dictionary of available derived DomainClassesInfo the first time.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					//We need to ensure that the dictionary of DomainClassInfo is initialized.
					Debug.Assert(this.derivedClassMonikers != null);

					//Get the DomainClassInfo from the dictionary.
					DomainClassInfo derivedDomainClassInfoToCreate = null;
					// MonikerTagName is empty for this class, so a lookup succeeds only for a
					// descendant that sets a tag name of its own.
					if ((this.derivedClassMonikers.TryGetValue(localName, out derivedDomainClassInfoToCreate)) && (derivedDomainClassInfoToCreate != null))
					{
						//We need to create an instance of a derived class.
						ZenbeVelClassDesignerDiagramSerializer serializerForDerivedClass = serializationContext.Directory.GetSerializer(derivedDomainClassInfoToCreate.Id) as ZenbeVelClassDesignerDiagramSerializer;

						//We need to ensure that the serializer for the derived class exists.
						Debug.Assert(serializerForDerivedClass != null, "Cannot find serializer for " + derivedDomainClassInfoToCreate.Name + "!");

						//Invoke the CreateMonikerInstance on the custom serializer for the derived class.
						monikerInstance = serializerForDerivedClass.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerInstance;
		}

		/// <summary>
		/// Diagrams cannot be referenced by moniker, so this path always throws.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Lazily built map from each descendant's moniker tag name to its domain class; it is
		/// filled on the first moniker tag that does not match.
		/// </summary>
		Dictionary<string, DomainClassInfo> derivedClassMonikers;
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{

			//Ensure that the dictionary is null, as we expect to create the dictionary afresh.
			Debug.Assert(this.derivedClassMonikers == null);
			// Unlike the element table, abstract descendants are kept here, because only the
			// moniker tag name is used to build entries.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			//Get the information about the root element.
			DomainClassInfo modelRootDomainClassInfo = domainDataDirectory.GetDomainClass(ZenbeVelClassDesignerDiagram.DomainClassId);

			//We need to ensure that the DomainClassInfo exists.
			Debug.Assert(modelRootDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			//Add all descendants to the dictionary.			
			if (modelRootDomainClassInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo descendantDomainClassInfo in modelRootDomainClassInfo.AllDescendants)
				{
					//We will add an entry for the moniker tag for this domain class.
					DomainClassXmlSerializer serializerForDerivedClass = serializationContext.Directory.GetSerializer(descendantDomainClassInfo.Id);
					if (serializerForDerivedClass != null)
					{
						string monikerTagName = serializerForDerivedClass.MonikerTagName;
						if (string.IsNullOrEmpty(monikerTagName) == false)
						{
							//We should allow multiple xml tags to correspond to the same domain class.
							Debug.Assert(this.derivedClassMonikers.ContainsKey(monikerTagName) == false);

							// Add throws on a repeated moniker tag name, just as the element table
							// does.
							this.derivedClassMonikers.Add(monikerTagName, descendantDomainClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Nothing is written to the writer; only an error is recorded on the serialization
		/// context.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			//We should raise an error because we do not support deferred loading of monikers for embedding links.
			ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ZenbeVelClassDesignerDiagram");
		}

		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Validate Arguments
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			#endregion

			// The namespace is written only when one is configured, so an empty namespace produces
			// an unqualified element.
			if ((rootElementSettings != null) && (string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) == false))
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(XmlTagName);

			// The version is written with all four components, for example 1.0.0.0.
			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Child elements are skipped once writing the attributes has failed, but
			// WriteEndElement still runs, so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Validate Arguments
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion

			ZenbeVelClassDesignerDiagram zenbeVelClassDesignerDiagram = element as ZenbeVelClassDesignerDiagram;
			Debug.Assert(zenbeVelClassDesignerDiagram != null, "Expecting an instance of ZenbeVelClassDesignerDiagram!");

			//Navigate to the EmbeddingElement of ZenbeVelClassDesignerDiagram
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(zenbeVelClassDesignerDiagram);
			// A diagram with no embedding element has no qualified name; an empty string is
			// returned.
			if (embeddingElement != null)
			{
				//Get the serializer for the embedding element.
				DomainClassXmlSerializer serializerForEmbeddingElement = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				Debug.Assert(serializerForEmbeddingElement != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");

				//Invoke Calculate qualified name on the element linking the current element.
				return serializerForEmbeddingElement.CalculateQualifiedName(directory, embeddingElement);
			}
			else
			{
				//No qualified name found!
				return string.Empty;
			}
		}

		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Validate Arguments
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion

			ZenbeVelClassDesignerDiagram zenbeVelClassDesignerDiagram = element as ZenbeVelClassDesignerDiagram;
			Debug.Assert(zenbeVelClassDesignerDiagram != null, "Expecting an instance of ZenbeVelClassDesignerDiagram!");

			//Navigate to the EmbeddingElement of ZenbeVelClassDesignerDiagram
			ModelElement embeddingElement = DomainClassInfo.FindEmbeddingElement(zenbeVelClassDesignerDiagram);
			// As with CalculateQualifiedName, the qualifier comes from the embedding element and
			// is empty when the diagram has none.
			if (embeddingElement != null)
			{
				//Get the serializer for the embedding element.
				DomainClassXmlSerializer serializerForEmbeddingElement = directory.GetSerializer(embeddingElement.GetDomainClass().Id);
				Debug.Assert(serializerForEmbeddingElement != null, "Cannot find serializer for " + embeddingElement.GetDomainClass().Name + "!");

				//Invoke Get moniker qualifier on the element linking the current element.
				return serializerForEmbeddingElement.GetMonikerQualifier(directory, embeddingElement);
			}
			else
			{
				//No qualified name found!
				return String.Empty;
			}
		}
	}
}
