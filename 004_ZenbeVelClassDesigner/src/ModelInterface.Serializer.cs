/*
 * Converts ModelInterface elements to and from XML in the "modelInterface" tag and reads their
 * references in the "modelInterfaceMoniker" tag. Read takes the element's own attributes into
 * seven properties, then walks up to four child group elements and rebuilds the
 * InterfaceHasProperty, OneToOneRelation, ManyToOneRelation and ManyToManyRelation links whose
 * source is the interface. Write emits the same attributes and groups, so a written file can be
 * read back. TryCreateInstance and TryCreateMonikerInstance choose the serializer for this class
 * or for a derived class by tag name, using two lookup tables built on first need and kept in the
 * instance fields. Nearly every step first checks serializationContext.Result.Failed, so once a
 * failure is recorded the remaining attributes and children are not processed.
 */
namespace ZenbeVel.ClassDesigner
{
	#region ModelInterfaceSerializer

	/// <summary>
	/// DomainModel serializer ModelInterfaceSerializer for DomainClass ModelInterface.
	/// The serializer was auto-generated and is not intended to be directly used from your code.
	/// </summary>
	public class ModelInterfaceSerializer : ModelElementWithAccessSerializer
	{
		/// <summary>
		/// Maps the XML tag name of each non-abstract descendant of ModelInterface that has a
		/// serializer to that descendant's DomainClassInfo. It stays null until TryCreateInstance
		/// meets a tag other than "modelInterface"; it is then built once and reused for later
		/// lookups on this serializer instance.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of descendant classes to their DomainClassInfo for
		/// TryCreateMonikerInstance. It is built on first need, like derivedClasses, but its
		/// builder does not leave out abstract descendants.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#region Constructor

		/// <summary>
		/// ModelInterfaceSerializer Constructor
		/// </summary>
		public ModelInterfaceSerializer()
		{
		}
		#endregion

		#region Overridden methods

		/// <summary>
		/// The XML element tag name displayed by this serializer to persist the ModelInterface class.
		/// </summary>
		public override string XmlTagName
		{
			// TryCreateInstance compares incoming tag names with this value, and Write uses it as
			// the element name. Renaming it changes the file format, and existing files would no
			// longer match.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return @"modelInterface"; }
		}

        /// <summary>
        /// The XML element tag name used by serializers of "targets of a relationship" to persist the
		/// ModelInterface class as a moniker.
		/// </summary>
		public override string MonikerTagName
		{
			// TryCreateMonikerInstance matches reference elements by this tag, and WriteMoniker
			// emits it. The read side and the write side must agree on it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return @"modelInterfaceMoniker"; }
		}

		/// <summary>
		/// The XML attribute name that holds the moniker value.
		/// </summary>
		public override string MonikerAttributeName
		{
			// The reference string sits in this attribute. WriteMoniker fills it from the
			// relationship serializer's SerializeReference, and CreateMonikerInstance reads it
			// back and gives it to MonikerizeReference.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return @"name"; }
		}

		/// <summary>
		/// Called to read XML attribute values and persist values to domain model elements.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> to be used to read XML stream.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Each argument is checked twice: Debug.Assert stops a debug build at once, and the
			// explicit throw covers release builds, where asserts are compiled out.
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			
			// Attributes are read first, while the reader is still on the start tag of the
			// modelInterface element. GetAttribute reads from the current node, so after
			// SkipToFirstChild has moved the reader these values are out of reach.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// A self-closing <modelInterface .../> has no children to walk, so the child loop
				// is left out and only the final Skip runs.
				if (!reader.IsEmptyElement)
				{
					// Moves the reader onto the first child element, the position ReadElements
					// expects.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// Each pass lets ReadElements consume every child element that it or the base
					// serializer recognizes. If it returns while the reader still sits on an
					// element, that element belongs to no known group.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						// ReadChildElements stops at an unknown tag and leaves the reader on it.
						// This branch reports that tag and skips it, so the next pass can read
						// groups that follow it. For example, an unknown element between
						// <properties> and <targets> is reported and passed over, and <targets> is
						// still read.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// Runs on every path, failed ones included, and moves the reader past this element.
			// The caller then continues from the node after the whole modelInterface element.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Called to read XML attribute values and persist values to domain model elements.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> to be used to read XML stream.</param>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The base serializer reads the attributes it owns first. Only then are the seven
			// ModelInterface attributes below read from the same start tag.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Every property assignment below goes through this cast, so the caller has to pass a
			// ModelInterface. The assert reports any other element in debug builds.
			global::ZenbeVel.ClassDesigner.ModelInterface instanceOfModelInterface = element as global::ZenbeVel.ClassDesigner.ModelInterface;
			global::System.Diagnostics.Debug.Assert(instanceOfModelInterface != null, "Expecting an instance of ModelInterface");
		
			// Each attribute block follows one pattern. A missing attribute leaves the property as
			// CreateInstance made it; a present value is unescaped and converted; a value that
			// cannot be converted is reported through IgnoredPropertyValue, the property is left
			// as it was, and reading continues. Each block checks Failed again, so a failure
			// recorded earlier stops the attributes that follow.
			if (!serializationContext.Result.Failed)
			{
				// "relation" is converted to a bool. For example, relation="true" sets Relation to
				// true, and text that cannot be converted to a bool leaves Relation unchanged and
				// raises the ignored-value message.
				string serializedRelation = reader.GetAttribute(@"relation");
				if (serializedRelation != null)
				{
					bool obj_relation;
					if (	global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedRelation), out obj_relation))
					{
					instanceOfModelInterface.Relation = obj_relation;
					}
					else
					{
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "relation", typeof(global::System.Boolean), serializedRelation);
					}
				}
			}
		
			if (!serializationContext.Result.Failed)
			{
				// "base" is a string property. On write it is left out when it equals "Entity", so
				// a missing attribute here leaves Base as the constructor set it.
				string serializedBase = reader.GetAttribute(@"base");
				if (serializedBase != null)
				{
					string obj_base;
					if (	global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedBase), out obj_base))
					{
					instanceOfModelInterface.Base = obj_base;
					}
					else
					{
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "base", typeof(global::System.String), serializedBase);
					}
				}
			}
		
			if (!serializationContext.Result.Failed)
			{
				// "batchUpdate" is a string. The writer leaves it out when it is null or empty,
				// unless optional defaults are forced.
				string serializedBatchUpdate = reader.GetAttribute(@"batchUpdate");
				if (serializedBatchUpdate != null)
				{
					string obj_batchUpdate;
					if (	global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedBatchUpdate), out obj_batchUpdate))
					{
					instanceOfModelInterface.BatchUpdate = obj_batchUpdate;
					}
					else
					{
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "batchUpdate", typeof(global::System.String), serializedBatchUpdate);
					}
				}
			}
		
			if (!serializationContext.Result.Failed)
			{
				// "outputNamespace" is written only when it is non-empty, so its absence here is
				// the usual case for an interface without one.
				string serializedOutputNamespace = reader.GetAttribute(@"outputNamespace");
				if (serializedOutputNamespace != null)
				{
					string obj_outputNamespace;
					if (	global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedOutputNamespace), out obj_outputNamespace))
					{
					instanceOfModelInterface.OutputNamespace = obj_outputNamespace;
					}
					else
					{
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "outputNamespace", typeof(global::System.String), serializedOutputNamespace);
					}
				}
			}
		
			if (!serializationContext.Result.Failed)
			{
				// "implementInterface" follows the same rule as outputNamespace: it appears only
				// when it is non-empty.
				string serializedImplementInterface = reader.GetAttribute(@"implementInterface");
				if (serializedImplementInterface != null)
				{
					string obj_implementInterface;
					if (	global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedImplementInterface), out obj_implementInterface))
					{
					instanceOfModelInterface.ImplementInterface = obj_implementInterface;
					}
					else
					{
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "implementInterface", typeof(global::System.String), serializedImplementInterface);
					}
				}
			}
		
			if (!serializationContext.Result.Failed)
			{
				// "autoPreLoad" is a bool handled like "relation". The writer leaves it out when
				// its text is "false".
				string serializedAutoPreLoad = reader.GetAttribute(@"autoPreLoad");
				if (serializedAutoPreLoad != null)
				{
					bool obj_autoPreLoad;
					if (	global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedAutoPreLoad), out obj_autoPreLoad))
					{
					instanceOfModelInterface.AutoPreLoad = obj_autoPreLoad;
					}
					else
					{
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "autoPreLoad", typeof(global::System.Boolean), serializedAutoPreLoad);
					}
				}
			}
		
			if (!serializationContext.Result.Failed)
			{
				// "readOnly" is the last bool attribute. It is read like "relation", and the
				// writer leaves it out when its text is "false".
				string serializedReadOnly = reader.GetAttribute(@"readOnly");
				if (serializedReadOnly != null)
				{
					bool obj_readOnly;
					if (	global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(serializedReadOnly), out obj_readOnly))
					{
					instanceOfModelInterface.ReadOnly = obj_readOnly;
					}
					else
					{
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "readOnly", typeof(global::System.Boolean), serializedReadOnly);
					}
				}
			}
		}

		/// <summary>
		/// Called by Read() in order to read in elements of this instance.
		/// </summary>
		/// <remarks>
		/// The <see cref="System.Xml.XmlReader">XmlReader</see> will be positioned at the first element
		/// inside the "modelInterface" element. After the read, it must be 
		/// positioned after the corresponding end element (or, on an empty element, on the element itself).
		/// </remarks>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The target element instance.</param>
		/// <param name="reader">The serialization XmlReader.</param>
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The base serializer consumes the child elements it owns first and leaves the reader
			// on the first element it does not recognize. This class's groups are therefore read
			// after the base class's children.
			base.ReadElements(serializationContext, element, reader);

			global::ZenbeVel.ClassDesigner.ModelInterface instanceOfModelInterface = element as global::ZenbeVel.ClassDesigner.ModelInterface;
			global::System.Diagnostics.Debug.Assert(instanceOfModelInterface != null, @"Expecting an instance of ModelInterface!");
			
			// The call is made only when the reader still sits on an element. If the base
			// serializer has already reached the parent's end tag or the end of input, there is
			// nothing left for this class to read.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				ReadChildElements(serializationContext, instanceOfModelInterface, reader);
		}

        /// <summary>
        /// Reads the four group elements "properties", "oneToOneTarget", "targets" and
        /// "manyToManyTargets", in any order and any number of times. For each one it steps into
        /// the group, lets the matching reader take the children up to the group's end tag, then
        /// skips past that end tag. At the first tag that is none of the four it stops and leaves
        /// the reader there for Read to report.
        /// </summary>
        private static void ReadChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::ZenbeVel.ClassDesigner.ModelInterface element, global::System.Xml.XmlReader reader)
        {
            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
            {
                // LocalName leaves out any namespace prefix, and the comparisons below use the
                // case-sensitive == operator. A tag such as <Properties> therefore matches no
                // group and ends the loop.
                string localName = reader.LocalName;
                
                if (localName == (@"properties"))
                {
					// A self-closing group such as <properties/> has no children to step into. It
					// is skipped whole, and the loop goes on with the next sibling.
					if (reader.IsEmptyElement)
					{
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						continue;
					}

					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
		            // Returns once the reader is no longer on an element, which is normally at the
		            // </properties> end tag.
		            ReadInterfaceHasPropertyInstances(serializationContext, element, reader);
					// Moves past the group's end tag, so the next pass of the loop sees the next
					// group or the parent's end tag.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);

					continue;
                }
                
                if (localName == (@"oneToOneTarget"))
                {
					if (reader.IsEmptyElement)
					{
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						continue;
					}

					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
		            ReadOneToOneRelationInstances(serializationContext, element, reader);
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);

					continue;
                }
                
                if (localName == (@"targets"))
                {
					if (reader.IsEmptyElement)
					{
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						continue;
					}

					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
		            ReadManyToOneRelationInstances(serializationContext, element, reader);
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);

					continue;
                }
                
                if (localName == (@"manyToManyTargets"))
                {
					if (reader.IsEmptyElement)
					{
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						continue;
					}

					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
		            ReadManyToManyRelationInstances(serializationContext, element, reader);
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);

					continue;
                }
				
				// The tag belongs to no known group. Breaking here, instead of skipping, lets Read
				// report it as unexpected.
				break;
            }
        }

        /// <summary>
        /// Each child of &lt;properties&gt; is either a ModelProperty element written in short
        /// form, or an explicit InterfaceHasProperty link element. The ModelProperty form is tried
        /// first, and anything that is neither is skipped without a message.
        /// </summary>
        private static void ReadInterfaceHasPropertyInstances(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::ZenbeVel.ClassDesigner.ModelInterface element, global::System.Xml.XmlReader reader)
        {
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// The serializer is looked up again on every pass. It is used only to test whether
				// the current tag names a ModelProperty or a derived class.
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer modelPropertySerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.ModelProperty.DomainClassId);
				global::System.Diagnostics.Debug.Assert(modelPropertySerializer != null, @"Cannot find serializer for ModelProperty!");

                // check if current element is an instance of ModelProperty
				global::ZenbeVel.ClassDesigner.ModelProperty obj_modelProperty = modelPropertySerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::ZenbeVel.ClassDesigner.ModelProperty;
				// A match has already created a new ModelProperty in the interface's partition.
				// Adding it to Properties links it to this interface, and then the serializer for
				// its actual runtime class reads its attributes and children and moves the reader
				// past it.
				if (obj_modelProperty != null)
				{
					// found a child element inside relationship element
					element.Properties.Add(obj_modelProperty);
					
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(obj_modelProperty.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + obj_modelProperty.GetDomainClass().Name + "!");
					domainClassSerializer.Read(serializationContext, obj_modelProperty, reader);
				}
				else
				{
					// Holds the exact link type, so that a plain InterfaceHasProperty can be told
					// apart from a class derived from it.
					global::System.Type linkType = typeof(global::ZenbeVel.ClassDesigner.InterfaceHasProperty);
					global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.InterfaceHasProperty.DomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
					global::System.Diagnostics.Debug.Assert(relationshipSerializer != null, @"Cannot find serializer for InterfaceHasProperty!");

					// check if current element points to an existing instance of InterfaceHasProperty
					global::ZenbeVel.ClassDesigner.InterfaceHasProperty obj_shortFormInterfaceHasProperty = relationshipSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::ZenbeVel.ClassDesigner.InterfaceHasProperty;
					// The element is an explicit link, so the interface's role still has to be
					// filled in before the link's own serializer reads the rest.
					if (obj_shortFormInterfaceHasProperty != null)
					{
						// A plain InterfaceHasProperty is expected in short form, as
						// WriteChildElements writes it. A full-form plain link draws an
						// ExpectingShortFormRelationship message but is still read. Derived link
						// types are accepted without a message, because the writer always writes
						// them in full form.
						if (obj_shortFormInterfaceHasProperty.GetType() == linkType)
						{
							global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(global::ZenbeVel.ClassDesigner.InterfaceHasProperty));
						}

						// Makes this interface the ModelInterface role player before the link's
						// contents are read, so the link already has its owner when they are
						// processed.
						global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(obj_shortFormInterfaceHasProperty, global::ZenbeVel.ClassDesigner.InterfaceHasProperty.ModelInterfaceDomainRoleId, element);

						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(obj_shortFormInterfaceHasProperty.GetDomainClass().Id);
						global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + obj_shortFormInterfaceHasProperty.GetDomainClass().Name + "!");
						// The serializer for the link's runtime class reads the rest of the link
						// element and moves the reader past it.
						domainClassSerializer.Read(serializationContext, obj_shortFormInterfaceHasProperty, reader);
					}
					else
					{
						// given XML element points to some unknown element. skip it
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
				
				continue;
			}
        }
        
        /// <summary>
        /// Expects full-form OneToOneRelation link elements under &lt;oneToOneTarget&gt;. If a bare
        /// modelInterfaceMoniker appears instead, an ExpectingFullFormRelationship message is
        /// reported, but a link is still created from that reference. Any other element is skipped.
        /// </summary>
        private static void ReadOneToOneRelationInstances(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::ZenbeVel.ClassDesigner.ModelInterface element, global::System.Xml.XmlReader reader)
        {
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer oneToOneRelationSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.OneToOneRelation.DomainClassId);
				global::System.Diagnostics.Debug.Assert(oneToOneRelationSerializer != null, @"Cannot find serializer for OneToOneRelation!");

                // check if current element is an instance of OneToOneRelation
				global::ZenbeVel.ClassDesigner.OneToOneRelation obj_linkedOneToOneRelation = oneToOneRelationSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::ZenbeVel.ClassDesigner.OneToOneRelation;
				// The tag matched OneToOneRelation or a subtype. The interface is set as the
				// Source role before the link's serializer reads the element, so the link has its
				// source while its contents are read.
				if (obj_linkedOneToOneRelation != null)
				{
					// found a child element inside relationship element
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(obj_linkedOneToOneRelation, global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceDomainRoleId, element);
					
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(obj_linkedOneToOneRelation.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + obj_linkedOneToOneRelation.GetDomainClass().Name + "!");
					domainClassSerializer.Read(serializationContext, obj_linkedOneToOneRelation, reader);
				}
				else
				{
					// The ModelInterface serializer is fetched from the directory, not through
					// this, so the serializer registered for the class is the one that decides
					// whether the tag is a modelInterfaceMoniker.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer modelInterfaceSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.ModelInterface.DomainClassId);
					global::System.Diagnostics.Debug.Assert(modelInterfaceSerializer != null, @"Cannot find serializer for ModelInterface!");

					// check if current element points to an existing instance of OneToOneRelation
					global::Microsoft.VisualStudio.Modeling.Moniker obj_monikerForModelInterface = modelInterfaceSerializer.TryCreateMonikerInstance(serializationContext, reader, element, global::ZenbeVel.ClassDesigner.OneToOneRelation.DomainClassId, element.Partition);					
					if (obj_monikerForModelInterface != null)
					{	
						// The short form is reported as a message rather than a failure, and
						// reading continues to build the link from the reference.
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::ZenbeVel.ClassDesigner.OneToOneRelation));          
						// Create an implied relationship and set the moniked element as the other role player
						new global::ZenbeVel.ClassDesigner.OneToOneRelation(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ZenbeVel.ClassDesigner.OneToOneRelation.SourceDomainRoleId, element), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ZenbeVel.ClassDesigner.OneToOneRelation.TargetDomainRoleId, obj_monikerForModelInterface));

						// A moniker element carries only its name attribute, so it is skipped
						// whole once the link exists.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						// given XML element points to some unknown element. skip it
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
				
				continue;
			}
        }
        
        /// <summary>
        /// Works the same way as the OneToOne reader, but for ManyToOneRelation links under
        /// &lt;targets&gt;. A full link element is read by its own serializer after the Source role
        /// is set, and a bare modelInterfaceMoniker draws ExpectingFullFormRelationship and still
        /// produces a link.
        /// </summary>
        private static void ReadManyToOneRelationInstances(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::ZenbeVel.ClassDesigner.ModelInterface element, global::System.Xml.XmlReader reader)
        {
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer manyToOneRelationSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.ManyToOneRelation.DomainClassId);
				global::System.Diagnostics.Debug.Assert(manyToOneRelationSerializer != null, @"Cannot find serializer for ManyToOneRelation!");

                // check if current element is an instance of ManyToOneRelation
				global::ZenbeVel.ClassDesigner.ManyToOneRelation obj_linkedManyToOneRelation = manyToOneRelationSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::ZenbeVel.ClassDesigner.ManyToOneRelation;
				// The interface becomes the Source of the ManyToOneRelation before the link
				// element's contents are read.
				if (obj_linkedManyToOneRelation != null)
				{
					// found a child element inside relationship element
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(obj_linkedManyToOneRelation, global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceDomainRoleId, element);
					
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(obj_linkedManyToOneRelation.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + obj_linkedManyToOneRelation.GetDomainClass().Name + "!");
					domainClassSerializer.Read(serializationContext, obj_linkedManyToOneRelation, reader);
				}
				else
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer modelInterfaceSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.ModelInterface.DomainClassId);
					global::System.Diagnostics.Debug.Assert(modelInterfaceSerializer != null, @"Cannot find serializer for ModelInterface!");

					// check if current element points to an existing instance of ManyToOneRelation
					global::Microsoft.VisualStudio.Modeling.Moniker obj_monikerForModelInterface = modelInterfaceSerializer.TryCreateMonikerInstance(serializationContext, reader, element, global::ZenbeVel.ClassDesigner.ManyToOneRelation.DomainClassId, element.Partition);					
					// A reference was found where a full link element was expected. A
					// ManyToOneRelation is built from this interface to the moniker, and the
					// moniker element is then skipped.
					if (obj_monikerForModelInterface != null)
					{	
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::ZenbeVel.ClassDesigner.ManyToOneRelation));          
						// Create an implied relationship and set the moniked element as the other role player
						new global::ZenbeVel.ClassDesigner.ManyToOneRelation(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ZenbeVel.ClassDesigner.ManyToOneRelation.SourceDomainRoleId, element), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ZenbeVel.ClassDesigner.ManyToOneRelation.TargetDomainRoleId, obj_monikerForModelInterface));

						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						// given XML element points to some unknown element. skip it
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
				
				continue;
			}
        }
        
        /// <summary>
        /// Works the same way for ManyToManyRelation links under &lt;manyToManyTargets&gt;: full
        /// link elements are read by their serializer, bare monikers draw a message and become
        /// links, and anything else is skipped.
        /// </summary>
        private static void ReadManyToManyRelationInstances(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::ZenbeVel.ClassDesigner.ModelInterface element, global::System.Xml.XmlReader reader)
        {
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer manyToManyRelationSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.ManyToManyRelation.DomainClassId);
				global::System.Diagnostics.Debug.Assert(manyToManyRelationSerializer != null, @"Cannot find serializer for ManyToManyRelation!");

                // check if current element is an instance of ManyToManyRelation
				global::ZenbeVel.ClassDesigner.ManyToManyRelation obj_linkedManyToManyRelation = manyToManyRelationSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::ZenbeVel.ClassDesigner.ManyToManyRelation;
				// The interface becomes the Source of the ManyToManyRelation before the link
				// element's contents are read.
				if (obj_linkedManyToManyRelation != null)
				{
					// found a child element inside relationship element
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(obj_linkedManyToManyRelation, global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceDomainRoleId, element);
					
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(obj_linkedManyToManyRelation.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + obj_linkedManyToManyRelation.GetDomainClass().Name + "!");
					domainClassSerializer.Read(serializationContext, obj_linkedManyToManyRelation, reader);
				}
				else
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer modelInterfaceSerializer = serializationContext.Directory.GetSerializer(global::ZenbeVel.ClassDesigner.ModelInterface.DomainClassId);
					global::System.Diagnostics.Debug.Assert(modelInterfaceSerializer != null, @"Cannot find serializer for ModelInterface!");

					// check if current element points to an existing instance of ManyToManyRelation
					global::Microsoft.VisualStudio.Modeling.Moniker obj_monikerForModelInterface = modelInterfaceSerializer.TryCreateMonikerInstance(serializationContext, reader, element, global::ZenbeVel.ClassDesigner.ManyToManyRelation.DomainClassId, element.Partition);					
					// In the short form a ManyToManyRelation is built from the interface to the
					// moniker and a message is reported. Then the reference element is skipped.
					if (obj_monikerForModelInterface != null)
					{	
						global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::ZenbeVel.ClassDesigner.ManyToManyRelation));          
						// Create an implied relationship and set the moniked element as the other role player
						new global::ZenbeVel.ClassDesigner.ManyToManyRelation(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ZenbeVel.ClassDesigner.ManyToManyRelation.SourceDomainRoleId, element), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::ZenbeVel.ClassDesigner.ManyToManyRelation.TargetDomainRoleId, obj_monikerForModelInterface));

						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						// given XML element points to some unknown element. skip it
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
				
				continue;
			}
        }

		/// <summary>
		/// Creates a possibly derived instance of ModelElement using given XmlReader.
		/// </summary>
		/// <remarks>For schema elements with multiple implementation classes, this method attempts to find the right element type to instantiate using XML element tag name. Otherwise, this method simply creates an instance based on generated Id of class ModelInterface.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> to be used to read XML stream.</param>
		/// <param name="partition">Target partition.</param>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.ModelElement instance = null;
			// Returns null when reading has failed, when the input is exhausted, or when the
			// reader is not on an element. The per-collection readers take null to mean that the
			// element is not of this kind.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// The tag is compared with the culture-aware, case-sensitive string.Compare. The
				// derived-class table is built with the matching CurrentCulture comparer, so both
				// lookups treat tag names the same way.
				string localName = reader.LocalName;

                // is XmlTagName an exact match?
                if (string.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
                {
                    // An exact "modelInterface" tag creates a plain ModelInterface with default
                    // property values. Read fills in its properties afterwards.
                    instance = CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // check if XML element tag name matches any one of the derived classes
                    if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					// The table is built on the first tag that does not match and is then reused.
					// A tag that no descendant serializer claims makes this method return null.
					global::System.Diagnostics.Debug.Assert(derivedClasses != null);
                    global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
                    {
                        // The descendant's serializer has to derive from ModelInterfaceSerializer,
                        // because the cast uses as. If it does not, derivedClassSerializer is null
                        // and the assert reports it.
                        global::ZenbeVel.ClassDesigner.ModelInterfaceSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::ZenbeVel.ClassDesigner.ModelInterfaceSerializer;
                        global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, @"Cannot find serializer for " + derivedClass.Name + "!");

                        // The descendant's own CreateInstance is called, so the created element
                        // has the derived runtime type.
                        instance = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
			}
			
			return instance;
		}

		/// <summary>
		/// Creates a new instance of ModelElement using given XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> to be used to read XML stream.</param>
		/// <param name="partition">Target partition.</param>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Creates an empty ModelInterface in the target partition with no property assignments
			// and does not touch the reader. All values come from the constructor's defaults until
			// ReadPropertiesFromAttributes sets them.
			return  new global::ZenbeVel.ClassDesigner.ModelInterface(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
		}

        /// <summary>
        /// Fills derivedClasses from every descendant of ModelInterface at any depth. A descendant
        /// is left out when its implementation class is abstract, when the directory has no
        /// serializer for it, or when its tag name is null or empty. If two descendants share a
        /// tag, the debug assert fires, and Dictionary.Add then throws ArgumentException.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            global::System.Diagnostics.Debug.Assert(derivedClasses == null);

            // Uses the CurrentCulture comparer so that lookups here agree with the string.Compare
            // check in TryCreateInstance.
            derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

            global::Microsoft.VisualStudio.Modeling.DomainClassInfo selfClassInfo = domainDataDirectory.GetDomainClass(global::ZenbeVel.ClassDesigner.ModelInterface.DomainClassId);
            global::System.Diagnostics.Debug.Assert(selfClassInfo != null, @"Cannot find DomainClassInfo for ModelRoot!");
            
            // AllDescendants is read from the ModelInterface class information in the partition's
            // DomainDataDirectory, not from the serialization directory.
            global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = selfClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					// An abstract class cannot be instantiated, so no tag is mapped to it for
					// element creation.
					global::System.Type implClass = derivedClassInfo.ImplementationClass;

					// Ignore all sub-classes that are marked abstract
					if (implClass.IsAbstract)
						continue;

					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedClassSerializer != null)
					{
						string derivedClassName = derivedClassSerializer.XmlTagName;

						if (!string.IsNullOrEmpty(derivedClassName))
						{
							// check if there is an existing entry in dictionary
							global::System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(derivedClassName));										
							derivedClasses.Add(derivedClassName, derivedClassInfo);
						}
					}
				}
			}
        }


        /// <summary>
        /// Tries to create a "monikerized" instance of ModelInterface using given XmlReader.
        /// </summary>
        /// <remarks>For elements with multiple implementation clases, this method attempts to find the right element type to instantiate using XML element tag name. Otherwise, this method simply creates an instance based on generated Id of class ModelInterface.</remarks>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> to be used to read XML stream.</param>
        /// <param name="sourceRolePlayer">The element that owns this relationship.</param>
        /// <param name="relDomainClassId">The id of the relationship.</param>
        /// <param name="partition">Target partition.</param>
        public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
        {
            global::System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
            global::System.Diagnostics.Debug.Assert(reader != null);
            if (reader == null) throw new global::System.ArgumentNullException("reader");
            global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
            global::System.Diagnostics.Debug.Assert(partition != null);
            if (partition == null) throw new global::System.ArgumentNullException("partition");

            global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;

            // Returns null under the same conditions as TryCreateInstance. The relationship
            // readers then skip the element as unknown.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
            {
                string localName = reader.LocalName;

                // is MonikerTagName an exact match?
                if (string.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
                {
                    // An exact "modelInterfaceMoniker" tag is turned into a moniker by this
                    // serializer, scoped by the given source role player and relationship id.
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // check if XML element tag name matches any one of the derived classes
                    if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					// The moniker table is built on first need and then reused. An unclaimed tag
					// makes this method return null.
					global::System.Diagnostics.Debug.Assert(derivedClassMonikers != null);
                    global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
                    {
                        // A matching descendant's serializer has to derive from
                        // ModelInterfaceSerializer, because it is cast with as before
                        // CreateMonikerInstance is called on it.
                        global::ZenbeVel.ClassDesigner.ModelInterfaceSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::ZenbeVel.ClassDesigner.ModelInterfaceSerializer;
                        global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, @"Cannot find serializer for " + derivedClass.Name + "!");

                        moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return moniker;
        }

        /// <summary>
        /// Creates a "monikerized" instance of ModelInterface using given relationship source.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">The <see cref="System.Xml.XmlReader">XmlReader</see> to be used to read XML stream.</param>
        /// <param name="sourceRolePlayer">The element that owns this relationship.</param>
        /// <param name="relDomainClassId">The id of the relationship.</param>
        /// <param name="partition">Target partition.</param>
        protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // Reads the reference string from the "name" attribute.
            string item = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
            // If the reference is null, MissingMoniker is reported and null is returned. The
            // caller then skips the element instead of creating a link.
            if (item == null)
            {
                global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

			// The relationship serializer is chosen by relDomainClassId. For example,
			// ReadOneToOneRelationInstances passes the OneToOneRelation id, so that relationship's
			// rules decide how the name becomes a moniker.
			global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer;
			global::System.Diagnostics.Debug.Assert(relSerializer != null, @"Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");

            // The moniker is built for the ModelInterface class in the store of the target
            // partition, relative to sourceRolePlayer, from the unescaped name text.
            global::Microsoft.VisualStudio.Modeling.Moniker moniker = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, global::ZenbeVel.ClassDesigner.ModelInterface.DomainClassId, item, partition.Store);
            // The source location is recorded on the moniker so that a later message about this
            // reference can point at the file being read.
            moniker.Location = serializationContext.Location;

            // Line and column are set only when the reader exposes IXmlLineInfo. With a reader
            // that does not, the moniker keeps only its Location.
            global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
            if (lineInfo != null)
            {
                moniker.Line = lineInfo.LineNumber;
                moniker.Column = lineInfo.LinePosition;
            }
            return moniker;
        }

        /// <summary>
        /// Fills derivedClassMonikers from every descendant of ModelInterface, keyed by the moniker
        /// tag of each descendant's serializer. Unlike ConstructDerivedClassesLookupTable, abstract
        /// implementation classes are not left out. Descendants with no serializer or an empty
        /// moniker tag are left out, and a duplicate tag fires the assert and then makes
        /// Dictionary.Add throw.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            global::System.Diagnostics.Debug.Assert(derivedClassMonikers == null);

            derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

            global::Microsoft.VisualStudio.Modeling.DomainClassInfo selfClassInfo = domainDataDirectory.GetDomainClass(global::ZenbeVel.ClassDesigner.ModelInterface.DomainClassId);
            global::System.Diagnostics.Debug.Assert(selfClassInfo != null, @"Cannot find DomainClassInfo for ModelRoot!");

            global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = selfClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedClassSerializer != null)
					{
						// The key is the serializer's MonikerTagName, not its XmlTagName, so this
						// table matches reference elements rather than full elements.
						string derivedClassMonikerName = derivedClassSerializer.MonikerTagName;

						if (!string.IsNullOrEmpty(derivedClassMonikerName))
						{
							// check if there is an existing entry in dictionary
							global::System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(derivedClassMonikerName));										
							derivedClassMonikers.Add(derivedClassMonikerName, derivedClassInfo);
						}
					}
				}
			}
        }

		/// <summary>
		/// Writes a reference ("moniker") to the given relationship using given XmlReader. 
		/// </summary>
		/// <remarks>A moniker ("monikerized" element) represents the link to an instance of this class as the "target role player" of a relationship.</remarks>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <param name="writer"><see cref="System.Xml.XmlWriter">XmlWriter</see> to read XML stream from.</param>
		/// <param name="sourceRolePlayer">Element acting as the "source role player" of the relationship.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new global::System.ArgumentNullException("relSerializer");
			
			// The relationship serializer turns the interface into a reference string relative to
			// sourceRolePlayer. CreateMonikerInstance later passes that string back through
			// MonikerizeReference.
			string reference = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
            global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(reference));

            // Writes a single empty element whose "name" attribute carries the reference.
            // TryCreateMonikerInstance and CreateMonikerInstance read the same tag and attribute
            // back.
            writer.WriteStartElement(MonikerTagName);
            writer.WriteAttributeString(MonikerAttributeName, reference);
            writer.WriteEndElement();
		}

		/// <summary>
		/// Called when the given element is encountered for serialization.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <param name="writer"><see cref="System.Xml.XmlWriter">XmlWriter</see> to read XML stream from.</param>
		/// <param name="rootElementSettings">The root element settings.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");
			
			// The element is placed in the schema namespace only when root settings are given with
			// a non-empty SchemaTargetNamespace. Otherwise it is written without an explicit
			// namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
			else
				writer.WriteStartElement(this.XmlTagName);
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Attributes have to be written while the start tag is still open, so
			// WritePropertiesAsAttributes must come before any child element is written.
			WritePropertiesAsAttributes(serializationContext, element, writer);

			if (!serializationContext.Result.Failed)
			{
				// Child groups are left out after a failure, but the element is still closed
				// below.
				WriteElements(serializationContext, element, writer);
			}
			// Closes the element on every path, including failure, so the writer's nesting stays
			// balanced for the caller.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Called by Write() in order to write out "attributes" of the element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <param name="writer">The output <see cref="System.Xml.XmlWriter">XmlWriter</see>.</param>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// The base attributes come first, in the same order in which
			// ReadPropertiesFromAttributes reads them.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			global::ZenbeVel.ClassDesigner.ModelInterface instanceOfModelInterface = element as global::ZenbeVel.ClassDesigner.ModelInterface;
			global::System.Diagnostics.Debug.Assert(instanceOfModelInterface != null, "Expecting an instance of ModelInterface");
			bool valueOfRelation;
			string serializedValue_relation;
			string serializedValue_base;
			string serializedValue_batchUpdate;
			string serializedValue_outputNamespace;
			string serializedValue_implementInterface;
			bool valueOfAutoPreLoad;
			string serializedValue_autoPreLoad;
			bool valueOfReadOnly;
			string serializedValue_readOnly;

			// Every attribute block checks Failed before and after converting its value, so a
			// conversion failure stops all later attributes.
			if (!serializationContext.Result.Failed)
			{
				valueOfRelation = instanceOfModelInterface.Relation;
				// GetString converts the bool to its XML text. The check below compares that text
				// with "false" using ordinal comparison, not the bool value itself.
				serializedValue_relation = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, valueOfRelation);
				if (!serializationContext.Result.Failed)
				{
					// Relation is written unless its text is "false". For example, Relation true
					// gives relation="true" and false writes nothing, unless
					// WriteOptionalPropertiesWithDefaultValue forces it.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || 0 != string.CompareOrdinal(serializedValue_relation, "false"))
					{
						writer.WriteAttributeString(@"relation", serializedValue_relation);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				serializedValue_base = instanceOfModelInterface.Base;
                if (!serializationContext.Result.Failed)
                {
                    // Base is never written when null. It is left out when it equals "Entity",
                    // unless optional defaults are forced. For example, Base "Entity" writes
                    // nothing and any other text is written as base="...".
                    if (!(serializedValue_base == null || (!serializationContext.WriteOptionalPropertiesWithDefaultValue && 0 == string.CompareOrdinal(serializedValue_base, "Entity"))))
                    {
                        writer.WriteAttributeString(@"base", serializedValue_base);
                    }
                }
			}

			if (!serializationContext.Result.Failed)
			{
				serializedValue_batchUpdate = instanceOfModelInterface.BatchUpdate;
                if (!serializationContext.Result.Failed)
                {
                    // BatchUpdate is never written when null. An empty value is written as
                    // batchUpdate="" only when optional defaults are forced.
                    if (!(serializedValue_batchUpdate == null || (!serializationContext.WriteOptionalPropertiesWithDefaultValue && 0 == string.CompareOrdinal(serializedValue_batchUpdate, string.Empty))))
                    {
                        writer.WriteAttributeString(@"batchUpdate", serializedValue_batchUpdate);
                    }
                }
			}

			if (!serializationContext.Result.Failed)
			{
				serializedValue_outputNamespace = instanceOfModelInterface.OutputNamespace;
				if (!serializationContext.Result.Failed)
				{
					// OutputNamespace is left out when it is null or empty, whatever
					// WriteOptionalPropertiesWithDefaultValue says.
					if (!string.IsNullOrEmpty(serializedValue_outputNamespace))
					writer.WriteAttributeString(@"outputNamespace", serializedValue_outputNamespace);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				serializedValue_implementInterface = instanceOfModelInterface.ImplementInterface;
				if (!serializationContext.Result.Failed)
				{
					// ImplementInterface is written only when it is non-empty, like
					// OutputNamespace, and the optional-defaults flag has no effect on it.
					if (!string.IsNullOrEmpty(serializedValue_implementInterface))
					writer.WriteAttributeString(@"implementInterface", serializedValue_implementInterface);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				valueOfAutoPreLoad = instanceOfModelInterface.AutoPreLoad;
				serializedValue_autoPreLoad = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, valueOfAutoPreLoad);
				if (!serializationContext.Result.Failed)
				{
					// AutoPreLoad is left out when its text is "false", unless optional defaults
					// are forced, as with Relation.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || 0 != string.CompareOrdinal(serializedValue_autoPreLoad, "false"))
					{
						writer.WriteAttributeString(@"autoPreLoad", serializedValue_autoPreLoad);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				valueOfReadOnly = instanceOfModelInterface.ReadOnly;
				serializedValue_readOnly = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, valueOfReadOnly);
				if (!serializationContext.Result.Failed)
				{
					// ReadOnly is left out when its text is "false", unless optional defaults are
					// forced.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || 0 != string.CompareOrdinal(serializedValue_readOnly, "false"))
					{
						writer.WriteAttributeString(@"readOnly", serializedValue_readOnly);
					}
				}
			}
		}

		/// <summary>
		/// Called by Write() in order to write out elements of this instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <param name="writer">The output XmlWriter.</param>
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// The base serializer writes its child elements first. ReadElements expects the same
			// order when it lets the base read first.
			base.WriteElements(serializationContext, element, writer);

			global::ZenbeVel.ClassDesigner.ModelInterface instanceOfModelInterface = element as global::ZenbeVel.ClassDesigner.ModelInterface;
			global::System.Diagnostics.Debug.Assert(instanceOfModelInterface != null, @"Expecting an instance of ModelInterface!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instanceOfModelInterface, writer);
		}

        /// <summary>
        /// Writes up to four groups in a fixed order: properties, oneToOneTarget, targets and
        /// manyToManyTargets. A group's wrapper is written only when there is at least one link of
        /// that kind, so an interface with no links gets no child groups. ReadChildElements accepts
        /// the groups in any order, as empty elements, or not at all.
        /// </summary>
        private static void WriteChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::ZenbeVel.ClassDesigner.ModelInterface element, global::System.Xml.XmlWriter writer)
        {
			// Gets the InterfaceHasProperty links in which this interface plays the ModelInterface
			// role.
			System.Collections.ObjectModel.ReadOnlyCollection<ZenbeVel.ClassDesigner.InterfaceHasProperty> linksToProperties = ZenbeVel.ClassDesigner.InterfaceHasProperty.GetLinksToProperties(element);
			if (!serializationContext.Result.Failed && linksToProperties.Count > 0)
			{
				writer.WriteStartElement(@"properties");
				System.Type shortFormInterfaceHasPropertyLinkType = typeof(global::ZenbeVel.ClassDesigner.InterfaceHasProperty);
				foreach (global::ZenbeVel.ClassDesigner.InterfaceHasProperty linkToProperty in linksToProperties)
				{
					// Stops at the first recorded failure, but the group is still closed at its
					// WriteEndElement.
					if (serializationContext.Result.Failed)
						break;

					// A derived link type is written in full form by its own serializer. A plain
					// InterfaceHasProperty is written in short form as the ModelProperty element
					// alone. ReadInterfaceHasPropertyInstances reads the short form back through
					// Properties.Add and reports a plain link found in full form.
					if (linkToProperty.GetType() != shortFormInterfaceHasPropertyLinkType)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(linkToProperty.GetDomainClass().Id);
						global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + linkToProperty.GetDomainClass().Name + "!");
						domainClassSerializer.Write(serializationContext, linkToProperty, writer);
					}
					else
					{
						// short-form rel, serialize the related element
						global::ZenbeVel.ClassDesigner.ModelProperty linkedModelProperty = linkToProperty.Property;
						// In the short form only the ModelProperty element is written, by the
						// serializer for its runtime class. On read, adding that property to
						// Properties recreates the link.
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(linkedModelProperty.GetDomainClass().Id);
						global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + linkedModelProperty.GetDomainClass().Name + "!");
						domainClassSerializer.Write(serializationContext, linkedModelProperty, writer);
					}
				}

				writer.WriteEndElement();
			}

			// The oneToOneTarget links of this interface are always written in full form by the
			// link's own serializer. On read, a bare moniker in their place draws
			// ExpectingFullFormRelationship.
			System.Collections.ObjectModel.ReadOnlyCollection<ZenbeVel.ClassDesigner.OneToOneRelation> linksToOneToOneTarget = ZenbeVel.ClassDesigner.OneToOneRelation.GetLinksToOneToOneTarget(element);
			if (!serializationContext.Result.Failed && linksToOneToOneTarget.Count > 0)
			{
				writer.WriteStartElement(@"oneToOneTarget");
				foreach (global::ZenbeVel.ClassDesigner.OneToOneRelation linkToOneToOneTarget in linksToOneToOneTarget)
				{
					if (serializationContext.Result.Failed)
						break;

					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(linkToOneToOneTarget.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + linkToOneToOneTarget.GetDomainClass().Name + "!");
					domainClassSerializer.Write(serializationContext, linkToOneToOneTarget, writer);
				}

				writer.WriteEndElement();
			}

			// ManyToOneRelation links go under <targets>. This is the tag ReadChildElements sends
			// to ReadManyToOneRelationInstances.
			System.Collections.ObjectModel.ReadOnlyCollection<ZenbeVel.ClassDesigner.ManyToOneRelation> linksToTargets = ZenbeVel.ClassDesigner.ManyToOneRelation.GetLinksToTargets(element);
			if (!serializationContext.Result.Failed && linksToTargets.Count > 0)
			{
				writer.WriteStartElement(@"targets");
				foreach (global::ZenbeVel.ClassDesigner.ManyToOneRelation linkToTargets in linksToTargets)
				{
					if (serializationContext.Result.Failed)
						break;

					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(linkToTargets.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + linkToTargets.GetDomainClass().Name + "!");
					domainClassSerializer.Write(serializationContext, linkToTargets, writer);
				}

				writer.WriteEndElement();
			}

			// ManyToManyRelation links go under <manyToManyTargets>, again in full form, one
			// element per link.
			System.Collections.ObjectModel.ReadOnlyCollection<ZenbeVel.ClassDesigner.ManyToManyRelation> linksToManyToManyTargets = ZenbeVel.ClassDesigner.ManyToManyRelation.GetLinksToManyToManyTargets(element);
			if (!serializationContext.Result.Failed && linksToManyToManyTargets.Count > 0)
			{
				writer.WriteStartElement(@"manyToManyTargets");
				foreach (global::ZenbeVel.ClassDesigner.ManyToManyRelation linkToManyToManyTargets in linksToManyToManyTargets)
				{
					if (serializationContext.Result.Failed)
						break;

					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(linkToManyToManyTargets.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + linkToManyToManyTargets.GetDomainClass().Name + "!");
					domainClassSerializer.Write(serializationContext, linkToManyToManyTargets, writer);
				}

				writer.WriteEndElement();
			}

        }
		#endregion
		#region CalculateQualifiedName methods		

		/// <summary>
		/// Returns the qualified name for this instance.
		/// </summary>
		/// <param name="directory">The serialization directory.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <returns>The fully qualified instance name</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
            
			global::ZenbeVel.ClassDesigner.ModelInterface instance = element as global::ZenbeVel.ClassDesigner.ModelInterface;
			global::System.Diagnostics.Debug.Assert(instance != null, @"Expecting an instance of ModelInterface!");
			// The qualified name joins the owning Model's qualified name and the interface's Name,
			// using the formats chosen below.
			string name = instance.Name;
			string modelQualifier = null;
			global::ZenbeVel.ClassDesigner.Model model = instance.Model;
			if (model != null)
			{
				// The serializer for the Model's runtime class supplies its qualified name. With
				// no owning Model, modelQualifier stays null.
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = directory.GetSerializer(model.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(domainClassSerializer != null, @"Cannot find serializer for " + model.GetDomainClass().Name + "!");
				// Traced results for an interface named I: with no qualifier, "/I"; with a
				// qualifier Q that SimpleMonikerResolver counts as fully qualified, "Q/I"; with
				// any other Q, "/Q/I".
				modelQualifier = domainClassSerializer.CalculateQualifiedName(directory, model);
			}

			// completes the qualified name
			if (string.IsNullOrEmpty(modelQualifier))
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}", name);
			else if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(modelQualifier))
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", modelQualifier, name);
			else
				return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "/{0}/{1}", modelQualifier, name);
		}

		/// <summary>
		/// Returns the qualifier from which the qualified names of this instance and sub-instances are created.
		/// </summary>
		/// <param name="directory">The serialization directory.</param>
		/// <param name="element">The target domain model element instance.</param>
		/// <returns>The instance qualifier</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			global::ZenbeVel.ClassDesigner.ModelInterface instance = element as global::ZenbeVel.ClassDesigner.ModelInterface;
			global::System.Diagnostics.Debug.Assert(instance != null, @"Expecting an instance of ModelInterface!");
			// The qualifier is taken from the owning Model, so all interfaces in one model
			// share it. A detached interface gives an empty qualifier.
			global::ZenbeVel.ClassDesigner.Model modelRoot = instance.Model;
			if (modelRoot != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer modelRootSerializer = directory.GetSerializer(modelRoot.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(modelRootSerializer != null, @"Cannot find serializer for " + modelRoot.GetDomainClass().Name + "!");
				// The Model's own serializer computes the qualifier that this interface reports.
				return modelRootSerializer.GetMonikerQualifier(directory, modelRoot);
			}

			return string.Empty;
		}
		#endregion
	}
	#endregion
}
