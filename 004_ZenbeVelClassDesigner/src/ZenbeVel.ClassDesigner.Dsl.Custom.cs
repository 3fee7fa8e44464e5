/*
 * Serializes the common part of model elements that carry an access level and a mapping name. It
 * reads and writes the "access" and "mappingName" XML attributes on top of what the named-element
 * base handles. It never reads or writes a whole element or moniker itself. Instead, it looks up
 * the current XML tag in a table of descendant domain classes and hands creation to that class's
 * serializer. The two tag tables are built on first use and cached in fields, and qualified names
 * are built by walking up the chain of embedding containers.
 */
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace ZenbeVel.ClassDesigner
{
    #region ModelElementWithAccessSerializer

    /// <summary>
    /// Acts as a dispatcher for descendant classes: its own tag names are empty, and its
    /// whole-element Read, Write and CreateInstance throw, so the registered descendant serializers
    /// must do the real element work.
    /// </summary>
    public class ModelElementWithAccessSerializer : NamedElementSerializer
    {
        /// <summary>
        /// Maps each XML tag name to the non-abstract descendant class whose serializer declares
        /// it; null until TryCreateInstance first needs it, then kept for the lifetime of this
        /// serializer.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;
        /// <summary>
        /// Maps moniker tag names to descendant classes, built separately and lazily by
        /// TryCreateMonikerInstance; unlike the element table it may hold abstract classes.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// Empty names make the lookup-table builders ignore any serializer that reports them, so
        /// no element or moniker is matched under this serializer's own name.
        /// </summary>
        public override String XmlTagName { [DebuggerStepThrough] get { return string.Empty; } }

        public override String MonikerTagName { [DebuggerStepThrough] get { return string.Empty; } }

        public override String MonikerAttributeName { [DebuggerStepThrough] get { return string.Empty; } }

        /// <summary>
        /// Whole-element reading always throws here; only the attribute-reading step below is
        /// shared with descendants.
        /// </summary>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The base reads the named-element attributes first. Each block below is skipped once the
        /// context has failed, so an earlier error stops later properties from being assigned.
        /// </summary>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);

            ModelElementWithAccess ordinaryElement = element as ModelElementWithAccess;

            // The assert disappears in release builds; a wrong element type there only fails when
            // an attribute is present and the property is assigned.
            System.Diagnostics.Debug.Assert(ordinaryElement != null, "Expecting an instance of ModelElementWithAccess");

            #region Read the 'access' property's value from attribute
            if (!serializationContext.Result.Failed)
            {
                String attrAccess = reader.GetAttribute("access");

                // A missing attribute leaves the property at whatever value the element already
                // has.
                if (attrAccess != null)
                {
                    Accessor val;

                    // The raw text is unescaped before being parsed by name into the enum; for
                    // example, access="Public" sets Access to Accessor.Public. An unparseable
                    // value is reported as ignored, and reading continues.
                    if (SerializationUtilities.TryGetValue<Accessor>(SerializationUtilities.UnescapeXmlString(attrAccess), out val))
                    {
                        ordinaryElement.Access = val;
                    }
                    else
                    {
                        // Unable to convert attribute's value to desired type.
                        ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "access", typeof(Accessor), attrAccess);
                    }
                }
            }
            #endregion

            #region Read the 'mappingName' property's value from attribute
            if (!serializationContext.Result.Failed)
            {
                String attrMappingName = reader.GetAttribute("mappingName");

                if (attrMappingName != null)
                {
                    String val;

                    // The string conversion is run through the same TryGetValue path as other
                    // properties, so a failure is reported through the same ignored-value message.
                    if (SerializationUtilities.TryGetValue<String>(SerializationUtilities.UnescapeXmlString(attrMappingName), out val))
                    {
                        ordinaryElement.MappingName = val;
                    }
                    else
                    {
                        // Unable to convert attribute's value to desired type.
                        ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "mappingName", typeof(String), attrMappingName);
                    }
                }
            }
            #endregion
        }

        #region Override derivation from NamedElementSerializer
        // This override determines the dynamic type of the ModelElement being created
        // based on the current Xml element, and then uses the corresponding Serializer
        // type to create an instance of that type.
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);

            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);

            if (reader == null)
                throw new ArgumentNullException("reader");
            Debug.Assert(partition != null);

            if (partition == null)
                throw new ArgumentNullException("partition");

            ModelElement element = null;

            // Returns null when the context has already failed or the reader is not on an element
            // start, leaving the caller to handle the node some other way.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Get the tag name of the element in the Xml to be read.
                string xmlTagName = reader.LocalName;

                // The lookup table is built on the first call only, using the directory of the
                // partition passed at that time.
                if (derivedClasses == null)
                    // Initialize the lookup table of the derived classes.
                    ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

                Debug.Assert(derivedClasses != null);

                // Check if the given Xml tag name exists in the lookup table of derived classes.
                DomainClassInfo derivedClass = null;

                // An unknown tag yields null rather than an error, which signals that no
                // descendant of this class matches the element.
                if (derivedClasses.TryGetValue(xmlTagName, out derivedClass) && derivedClass != null)
                {
                    // The found serializer is cast to this type so its protected CreateInstance
                    // override can be called; the assert only reports a mismatch in debug builds.
                    ModelElementWithAccessSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ModelElementWithAccessSerializer;

                    Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

                    // Create an instance of the dynamic type.
                    element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
                }
            }

            return element;
        }

        // Instances are created by the derived class serializers through TryCreateInstance() above,
        // so this method should never get called.
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Collects every descendant of the base domain class whose serializer reports a non-empty
        /// XML tag.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(derivedClasses == null);

            // Tags are compared with current-culture rules. A duplicate tag trips the assert in
            // debug builds and makes Add throw in release builds.
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ModelElementWithAccess.DomainClassId);

            Debug.Assert(baseClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

            ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseClassInfo.AllDescendants;

            if (allDerivedClasses != null)
            {
                foreach (DomainClassInfo derivedClass in allDerivedClasses)
                {
                    Type derivedClassType = derivedClass.ImplementationClass;

                    // Abstract classes are left out because no instance of them can be created
                    // from an element.
                    if (!derivedClassType.IsAbstract)
                    {
                        DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);

                        if (derivedSerializer != null)
                        {
                            string xmlTagName = derivedSerializer.XmlTagName;

                            if (!string.IsNullOrEmpty(xmlTagName))
                            {
                                Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));

                                derivedClasses.Add(xmlTagName, derivedClass);
                            }
                        }
                    }
                    else
                    {
                        // Skip abstract classes.
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors TryCreateInstance for references: it resolves the moniker tag to a descendant
        /// class and asks that class's serializer to build the moniker.
        /// </summary>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            Debug.Assert(serializationContext != null);

            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);

            if (reader == null)
                throw new ArgumentNullException("reader");
            Debug.Assert(sourceRolePlayer != null);

            if (sourceRolePlayer == null)
                throw new ArgumentNullException("sourceRolePlayer");
            Debug.Assert(partition != null);

            if (partition == null)
                throw new ArgumentNullException("partition");

            Moniker moniker = null;

            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Get the tag name of the element in the Xml to be read.
                string xmlTagName = reader.LocalName;

                if (derivedClassMonikers == null)
                    // Initialize the lookup table of the derived classes.
                    ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

                Debug.Assert(derivedClassMonikers != null);

                // Check if the given Xml tag name exists in the lookup table of derived classes.
                DomainClassInfo derivedClass = null;

                // A tag not in the table returns null, so the reference is not claimed by this
                // class hierarchy.
                if (derivedClassMonikers.TryGetValue(xmlTagName, out derivedClass) && derivedClass != null)
                {
                    ModelElementWithAccessSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ModelElementWithAccessSerializer;

                    Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

                    // Create an instance of the dynamic type.
                    moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
            }

            return moniker;
        }

        /// <summary>
        /// This runs on the descendant serializer, so MonikerAttributeName is that descendant's
        /// attribute. If the attribute is absent, a missing-moniker message is logged and null is
        /// returned. Otherwise the relationship serializer turns the qualified string into a
        /// moniker aimed at the base domain class.
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            string qualifiedMoniker = SerializationUtilities.UnescapeXmlString(reader.GetAttribute(MonikerAttributeName));
            
            if (qualifiedMoniker == null)
            {
                ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }
            else
            {
                // The relationship serializer is taken from the directory by the relationship id
                // the caller supplied.
                DomainRelationshipXmlSerializer monikerRelationshipSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;

                Debug.Assert(monikerRelationshipSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");

                Moniker moniker = monikerRelationshipSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, ModelElementWithAccess.DomainClassId, qualifiedMoniker, partition.Store);

                // The file location, and the line and column when the reader can report them, are
                // stored on the moniker so a later resolution error can point to the source.
                moniker.Location = serializationContext.Location;

                IXmlLineInfo lineInfo = reader as IXmlLineInfo;

                if (lineInfo != null)
                {
                    moniker.Line = lineInfo.LineNumber;
                    moniker.Column = lineInfo.LinePosition;
                }

                return moniker;
            }
        }

        /// <summary>
        /// Unlike the element table, no abstract check is made here. A moniker tag declared on an
        /// abstract descendant is therefore also matched.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(derivedClassMonikers == null);

            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo baseClassInfo = domainDataDirectory.GetDomainClass(ModelElementWithAccess.DomainClassId);

            Debug.Assert(baseClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

            ReadOnlyCollection<DomainClassInfo> allDerivedClasses = baseClassInfo.AllDescendants;

            if (allDerivedClasses != null)
            {
                foreach (DomainClassInfo derivedClass in allDerivedClasses)
                {
                    DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);

                    if (derivedSerializer != null)
                    {
                        string monikerTagName = derivedSerializer.MonikerTagName;

                        if (!string.IsNullOrEmpty(monikerTagName))
                        {
                            Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));

                            derivedClassMonikers.Add(monikerTagName, derivedClass);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Nothing is written. A CannotMonikerizeElement message is recorded in the context
        /// instead, so references to elements of this type cannot be saved through this serializer.
        /// </summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ModelElementWithAccess");
        }

        /// <summary>
        /// Whole-element writing is left to descendant serializers; only
        /// WritePropertiesAsAttributes is shared with them.
        /// </summary>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes this class's two attributes after the base's. Each block is skipped if the
        /// context has already failed.
        /// </summary>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);

            ModelElementWithAccess ordinaryElement = element as ModelElementWithAccess;

            System.Diagnostics.Debug.Assert(ordinaryElement != null, "Expecting an instance of ModelElementWithAccess");

            #region Write the 'access' property as attribute
            if (!serializationContext.Result.Failed)
            {
                Accessor val = ordinaryElement.Access;

                // The enum-to-string conversion can itself fail and set the failure flag, which is
                // why the flag is checked again before writing.
                string attrAccess = SerializationUtilities.GetString<Accessor>(serializationContext, val);

                if (!serializationContext.Result.Failed)
                {
                    // "Public" is treated as the default and omitted unless optional defaults are
                    // requested. For example, Access=Public with the option off writes nothing,
                    // while Access set to any other value writes access="<that name>".
                    if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attrAccess, "Public") != 0)
                    {
                        writer.WriteAttributeString("access", attrAccess);
                    }
                }
            }
            #endregion

            #region Write the 'mappingName' property as attribute
            if (!serializationContext.Result.Failed)
            {
                String attrMappingName = ordinaryElement.MappingName;

                if (!serializationContext.Result.Failed)
                {
                    // Null and empty mapping names are both omitted, so on reading they come back
                    // as an absent attribute that leaves the property unchanged.
                    if (!string.IsNullOrEmpty(attrMappingName))
                        writer.WriteAttributeString("mappingName", attrMappingName);
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds a path-like name by asking the embedding container's serializer for its own
        /// qualified name, which recurses up the embedding chain.
        /// </summary>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);

            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);

            if (element == null)
                throw new ArgumentNullException("element");

            ModelElementWithAccess namedElement = element as ModelElementWithAccess;

            Debug.Assert(namedElement != null, "Expecting an instance of ModelElementWithAccess!");

            String elementName = namedElement.Name;
            String containerQualifier = null;

            // A null container means the element is not embedded, which leads to the "/name" form
            // below.
            ModelElement container = DomainClassInfo.FindEmbeddingElement(namedElement);

            if (container != null)
            {
                DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);

                Debug.Assert(containerSerializer != null, "Cannot find serializer for " + container.GetDomainClass().Name + "!");

                containerQualifier = containerSerializer.CalculateQualifiedName(directory, container);
            }

            // Worked example for an element named Foo. With no container or an empty qualifier,
            // the result is "/Foo". With a container qualifier "Bar" that the resolver does not
            // treat as fully qualified, the result is "/Bar/Foo". With a qualifier it does treat
            // as fully qualified, the qualifier is kept as is and "/Foo" is appended.
            if (string.IsNullOrEmpty(containerQualifier))
            {
                return String.Format(CultureInfo.CurrentCulture, "/{0}", elementName);
            }
            else if (SimpleMonikerResolver.IsFullyQualified(containerQualifier))
            {
                return String.Format(CultureInfo.CurrentCulture, "{0}/{1}", containerQualifier, elementName);
            }
            else
            {
                return String.Format(CultureInfo.CurrentCulture, "/{0}/{1}", containerQualifier, elementName);
            }
        }

        /// <summary>
        /// Delegates the qualifier to the nearest embedding container's serializer, recursing
        /// upward. An element with no container gets an empty qualifier.
        /// </summary>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);

            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);

            if (element == null)
                throw new ArgumentNullException("element");

            ModelElementWithAccess namedElement = element as ModelElementWithAccess;

            Debug.Assert(namedElement != null, "Expecting an instance of ModelElementWithAccess!");

            ModelElement container = DomainClassInfo.FindEmbeddingElement(namedElement);

            if (container != null)
            {
                DomainClassXmlSerializer containerSerializer = directory.GetSerializer(container.GetDomainClass().Id);

                Debug.Assert(containerSerializer != null, "Cannot find serializer for " + container.GetDomainClass().Name + "!");

                return containerSerializer.GetMonikerQualifier(directory, container);
            }
            else
            {
                return string.Empty;
            }
        }
    }

    #endregion
}
