using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
#pragma warning disable 1591

namespace ZenbeVel.ClassDesigner
{
	#region NamedElement XML serialization behavior

	public class NamedElementSerializer : Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		// These properties should be overridden in the constructor of a derived class otherwise
		// a deserializer will not be able to read the qualified XML name of the abstract base class
		// so it can search the store for a corresponding object.
		public override string XmlTagName { [DebuggerStepThrough] get { return string.Empty; } }
		public override string MonikerTagName { [DebuggerStepThrough] get { return string.Empty; } }
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return string.Empty; } }



		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">NamedElement</param>
		/// <param name="reader">XmlReader</param>
		#endregion
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The base class is never read directly. Reading is dispatched to the concrete type's
			// serializer through TryCreateInstance.
			throw new NotSupportedException();
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">NamedElement</param>
		/// <param name="reader">XmlReader</param>
		#endregion
		protected virtual void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Callers must pass a NamedElement. In release builds a wrong type makes
			// instanceOfReferencedElement null, and the property sets below then throw.
			NamedElement instanceOfReferencedElement = element as NamedElement;
			Debug.Assert(instanceOfReferencedElement != null, "Expecting an instance of NamedElement");

			// Each property is read only while no earlier step has failed, so one failure stops
			// all further assignments.
			if (!serializationContext.Result.Failed)
			{
				// read property 'Name'
				string strName_nullable = reader.GetAttribute("name");
				// An absent attribute leaves the property at its current value, so the default set
				// at creation survives.
				if (strName_nullable != null)
				{
					string strName;
					// Values that cannot be converted are reported and ignored, and the load
					// continues without failing.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(strName_nullable), out strName))
					{
						// set Name
						instanceOfReferencedElement.Name = strName;
					}
					else
					{
						// Could not deserailize property value...
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), strName_nullable);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// read property 'Comment'
				string strComment_nullable = reader.GetAttribute("comment");
				// Comment is optional. WritePropertiesAsAttributes omits it when empty, so a
				// missing attribute here is normal.
				if (strComment_nullable != null)
				{
					string strComment;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(strComment_nullable), out strComment))
					{
						// set Comment
						instanceOfReferencedElement.Comment = strComment;
					}
					else
					{
						// Could not deserailize property value...
						ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "comment", typeof(string), strComment_nullable);
					}
				}
			}
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">NamedElement</param>
		/// <param name="reader">XmlReader</param>
		#endregion
		protected virtual void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) { }

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		#endregion
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region [Validate arguments - remove to optimize ]
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion

			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			// No instance is created once the context has failed, at end of input, or when the
			// reader is not on an element start.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
			{
				// get the qualified XML name of the element we are deserializing
				string strXmlElementName = reader.LocalName;

				// The lookup table is built lazily, using the partition's DomainDataDirectory from
				// the first call.
				if (this.derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClasses != null);

				// lookup qualified XML name of element we are deserializing. This sets deserializer
				Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
				// A tag that is absent from the table leaves element null. TryCreateInstance then
				// returns null, and the caller decides what to do with the unrecognised element.
				if (this.derivedClasses.TryGetValue(strXmlElementName, out domainClassInfo) && domainClassInfo != null)
				{
					// get serializer (deserializer) for concrete type
					NamedElementSerializer deserializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as NamedElementSerializer;
					// The matched serializer must derive from NamedElementSerializer. If it does
					// not, deserializer is null and the call below throws in release builds.
					Debug.Assert(deserializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");

					// create instance of element to read
					element = deserializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">Partition</param>
		#endregion
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Instances are created only through the concrete serializer that TryCreateInstance
			// selects from the tag.
			throw new NotSupportedException();
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		#endregion
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			// create lookup table for qualified XML names     
			this.derivedClasses = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

			// construct lookup table
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(NamedElement.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo descendent in descendants)
				{
					Type descendentImplementationClass = descendent.ImplementationClass;
					// Only non-abstract descendants get an entry, because CreateInstance is called
					// on the matched serializer and an abstract class cannot be instantiated. The
					// moniker table below does not apply this filter.
					if (!descendentImplementationClass.IsAbstract)
					{
						// get serializer (deserializer) for concrete type
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendent.Id);
						if (serializer != null)
						{
							// add qualified XML name to lookup table
							string xmlTagName = serializer.XmlTagName;
							// Serializers whose XmlTagName is empty are left out. This includes
							// this base serializer, which returns string.Empty, so a derived
							// serializer must override XmlTagName or its tag will never be
							// matched.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								// Add throws if two descendants share a tag name. The Debug.Assert
								// above reports this only in debug builds.
								this.derivedClasses.Add(xmlTagName, descendent);
							}
						}
					}
					else
					{
						// Ignore abstract domain classes since no instance can be created for an abstract class...
					}
				}
			}
		}
		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">ModelElement</param>
		/// <param name="relDomainClassId">Guid</param>
		/// <param name="partition">Partition</param>
		#endregion
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region [Validate arguments - remove to optimize ]
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion

			Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			// The guards on reader state and prior failure mirror those in TryCreateInstance.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element))
			{
				// get the qualified XML name of the element we are deserializing
				string strXmlElementName = reader.LocalName;

				// This is built lazily and cached like derivedClasses. It is keyed by
				// MonikerTagName instead of XmlTagName, so reference tags and element tags are
				// resolved from separate tables.
				if (this.derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClassMonikers != null);

				// lookup qualified XML name of element we are deserializing. This sets deserializer
				Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
				if (this.derivedClassMonikers.TryGetValue(strXmlElementName, out domainClassInfo) && domainClassInfo != null)
				{
					// get serializer (deserializer) for concrete type
					NamedElementSerializer deserializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as NamedElementSerializer;
					Debug.Assert(deserializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");

					// create instance of element to read
					moniker = deserializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">ModelElement</param>
		/// <param name="relDomainClassId">Guid</param>
		/// <param name="partition">Partition</param>
		#endregion
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Read the moniker; if we fail to read it simply ignore it because the XmlSchema
			// protects us from corruption.

			string monikerString = Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(this.MonikerAttributeName));
			// If the moniker attribute is missing, a message is recorded and null is returned, so
			// the reference is dropped and no exception is thrown.
			if (monikerString == null)
			{
				ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			// Monikerize and return the newly created reference...
			Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer deserializer = serializationContext.Directory.GetSerializer(relDomainClassId) as Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
			Debug.Assert(deserializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
			// The reference is resolved against NamedElement's domain class ID through the
			// relationship's own serializer. monikerString is passed as read, so it must match the
			// form that CalculateQualifiedName produces.
			Microsoft.VisualStudio.Modeling.Moniker moniker = deserializer.MonikerizeReference(serializationContext, sourceRolePlayer, NamedElement.DomainClassId, monikerString, partition.Store);
			// Location, line and column are recorded so that a later failure to resolve the
			// moniker can point back to the file position.
			moniker.Location = serializationContext.Location;
			
			// set line and column information (if available)
			System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
			// Line information is set only when the reader implements IXmlLineInfo. Otherwise Line
			// and Column keep whatever values the moniker already held.
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		#endregion
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);

			// create lookup table for qualified XML names  
			this.derivedClassMonikers = new Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

			// construct lookup table
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(NamedElement.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo descendent in descendants)
				{
					// get serializer (deserializer) for concrete type
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendent.Id);
					if (serializer != null)
					{
						// add qualified XML name to lookup table
						string monikerTagName = serializer.MonikerTagName;
						// A descendant without a moniker tag name cannot be referenced by moniker
						// and is skipped.
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, descendent);
						}
					}
				}
			}
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">NamedElement</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="sourceRolePlayer">ModelElement</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer</param>
		#endregion
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// NamedElement itself cannot be written as a reference. This records a message instead
			// of writing anything.
			ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "NamedElement");
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">ModelElement</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="rootElementSettings">RootElementSettings</param>
		#endregion
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			// Writing must be done by the serializer for the concrete derived class.
			throw new NotSupportedException();
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">NamedElement</param>
		/// <param name="writer">XmlWriter</param>
		#endregion
		protected virtual void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			NamedElement instanceOfReferencedElement = element as NamedElement;
			Debug.Assert(instanceOfReferencedElement != null, "Expecting an instance of NamedElement");

			if (!serializationContext.Result.Failed)
			{
				// write property 'Name'
				string Name;
				Name = instanceOfReferencedElement.Name;
				if (!serializationContext.Result.Failed)
				{
					// Name is always written, even when it is null or empty, because it forms the
					// element's qualified path.
					writer.WriteAttributeString("name", Name);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// write property 'Comment'
				string Comment;
				Comment = instanceOfReferencedElement.Comment;
				if (!serializationContext.Result.Failed)
				{
					// An empty or null comment is never written, so it reads back as the unchanged
					// default.
					if (!string.IsNullOrEmpty(Comment)) writer.WriteAttributeString("comment", Comment);
				}
			}
		}

		#region [Doc-gen anchors]
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">NamedElement</param>
		/// <param name="writer">XmlWriter</param>
		#endregion
		protected virtual void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer) { }

		#region [Doc-gen anchors]
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement</param>
		#endregion
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region [Validate arguments - remove to optimize ]
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion

			NamedElement instanceOfReferencedElement = element as NamedElement;
			Debug.Assert(instanceOfReferencedElement != null, "Expecting an instance of NamedElement!");

			// Read the 'Name' property from 'NamedElement' class.
			string propNamePropertyValue = instanceOfReferencedElement.Name;

			// get the serializer for the embedded element that implements Moniker, if any...
			string MonikerQualifier = null;
			// The qualifier is computed recursively from the embedding chain. For example, a child
			// named "Id" inside a parent whose qualified name is "/Order" yields "/Order/Id". With
			// no embedding element, the result is "/Id".
			Microsoft.VisualStudio.Modeling.ModelElement EmbeddingElement = Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(instanceOfReferencedElement);
			if (EmbeddingElement != null)
			{
				// get the Id of the DomainClass of 'EmbeddingElement'
				Guid EmbeddingElementDomainClassId = EmbeddingElement.GetDomainClass().Id;

				// get the serializer for the DomainClass that is the EmbeddingElement
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer EmbeddingElementSerializer = directory.GetSerializer(EmbeddingElementDomainClassId);
				Debug.Assert(EmbeddingElementSerializer != null, "Cannot find serializer for " + EmbeddingElement.GetDomainClass().Name + "!");

				// return the moniker qualifier of the embedding element
				MonikerQualifier = EmbeddingElementSerializer.CalculateQualifiedName(directory, EmbeddingElement);
			}

			// compute fully qualified path of 'NamedElement'
			if (string.IsNullOrEmpty(MonikerQualifier))
				return string.Format(System.Globalization.CultureInfo.CurrentCulture, "/{0}", propNamePropertyValue);
			else if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(MonikerQualifier))
				return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", MonikerQualifier, propNamePropertyValue);
			else
				// missing leading '/'...
				return string.Format(System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", MonikerQualifier, propNamePropertyValue);
		}

		#region [Doc-gen anchors]
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement</param>
		#endregion
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region [Validate arguments - remove to optimize ]
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion

			NamedElement instanceOfReferencedElement = element as NamedElement;
			Debug.Assert(instanceOfReferencedElement != null, "Expecting an instance of NamedElement!");



			// get the element that is embedding 'instanceOfReferencedElement'...
			Microsoft.VisualStudio.Modeling.ModelElement EmbeddingElement = Microsoft.VisualStudio.Modeling.DomainClassInfo.FindEmbeddingElement(instanceOfReferencedElement);
			// The walk continues up the embedding chain until an element with no embedding parent
			// is reached, and that element yields string.Empty. The result therefore depends only
			// on the outermost serializer's GetMonikerQualifier.
			if (EmbeddingElement != null)
			{
				// get the Id of the DomainClass of 'EmbeddingElement'
				Guid EmbeddingElementDomainClassId = EmbeddingElement.GetDomainClass().Id;

				// get the serializer for the DomainClass that is the EmbeddingElement
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer EmbeddingElementSerializer = directory.GetSerializer(EmbeddingElementDomainClassId);
				Debug.Assert(EmbeddingElementSerializer != null, "Cannot find serializer for " + EmbeddingElement.GetDomainClass().Name + "!");

				// return the moniker qualifier of the embedding element
				return EmbeddingElementSerializer.GetMonikerQualifier(directory, EmbeddingElement);
			}
			else
			{
				// no moniker qualifier available...
				return string.Empty;
			}
		}


		#endregion
	}
}
