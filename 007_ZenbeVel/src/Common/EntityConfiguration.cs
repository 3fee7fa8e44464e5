using System;
using System.Xml.Serialization;

namespace ZenbeVel.Common
{
    public enum QueryType { None, FkQuery, FkReverseQuery, PkQuery, PkReverseQuery, ManyToManyQuery, CustomQuery }

    /// <summary>
    /// An entity's mapping, read from the XML of its EmbeddedEntityConfigurationAttribute. Only the
    /// attributes the framework reads are declared; the reader skips the others.
    /// </summary>
    [Serializable]
    [XmlRoot("EntityConfiguration")]
    public class EntityConfiguration
    {
        [XmlAttribute("name")] public string Name { get; set; }
        [XmlAttribute("mappingName")] public string MappingName { get; set; }

        [XmlArray("Properties"), XmlArrayItem("Property")]
        public PropertyConfiguration[] Properties { get; set; }
    }

    /// <summary>
    /// One mapped or query property of an entity, in declaration order.
    /// </summary>
    [Serializable]
    public class PropertyConfiguration
    {
        [XmlAttribute("name")] public string Name { get; set; }
        [XmlAttribute("isReadOnly")] public bool IsReadOnly { get; set; }
        [XmlAttribute("isQuery")] public bool IsQuery { get; set; }
        [XmlAttribute("isLazyLoad")] public bool IsLazyLoad { get; set; }
        [XmlAttribute("queryWhere")] public string QueryWhere { get; set; }
        // Absent on plain columns, which then keep None.
        [XmlAttribute("queryType")] public QueryType QueryType { get; set; }
        [XmlAttribute("queryOrderBy")] public string QueryOrderBy { get; set; }
        [XmlAttribute("isRelationKey")] public bool IsRelationKey { get; set; }
        [XmlAttribute("relatedType")] public string RelatedType { get; set; }
        [XmlAttribute("relationType")] public string RelationType { get; set; }
        [XmlAttribute("relatedForeignKey")] public string RelatedForeignKey { get; set; }
        [XmlAttribute("mappingName")] public string MappingName { get; set; }
        [XmlAttribute("mappingColumnType")] public string MappingColumnType { get; set; }
        [XmlAttribute("isPrimaryKey")] public bool IsPrimaryKey { get; set; }
    }
}
