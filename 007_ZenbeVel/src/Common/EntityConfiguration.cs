using System;
using System.Xml.Serialization;

namespace ZenbeVel.Common
{
    public enum QueryType { None, FkQuery, FkReverseQuery, PkQuery, PkReverseQuery, ManyToManyQuery, CustomQuery }

    /// <summary>
    /// An entity's mapping, read from the XML of its EmbeddedEntityConfigurationAttribute.
    /// </summary>
    [Serializable]
    [XmlRoot("EntityConfiguration")]
    public class EntityConfiguration
    {
        [XmlAttribute("name")] public string Name { get; set; }
        [XmlAttribute("isReadOnly")] public bool IsReadOnly { get; set; }
        [XmlAttribute("isAutoPreLoad")] public bool IsAutoPreLoad { get; set; }
        [XmlAttribute("isBatchUpdate")] public bool IsBatchUpdate { get; set; }
        [XmlAttribute("isRelation")] public bool IsRelation { get; set; }
        [XmlAttribute("mappingName")] public string MappingName { get; set; }
        [XmlAttribute("batchSize")] public int BatchSize { get; set; }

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
        [XmlAttribute("type")] public string Type { get; set; }
        [XmlAttribute("isInherited")] public bool IsInherited { get; set; }
        [XmlAttribute("isReadOnly")] public bool IsReadOnly { get; set; }
        [XmlAttribute("isCompoundUnit")] public bool IsCompoundUnit { get; set; }
        [XmlAttribute("isContained")] public bool IsContained { get; set; }
        [XmlAttribute("isQuery")] public bool IsQuery { get; set; }
        [XmlAttribute("isFriendKey")] public bool IsFriendKey { get; set; }
        [XmlAttribute("isLazyLoad")] public bool IsLazyLoad { get; set; }
        [XmlAttribute("queryWhere")] public string QueryWhere { get; set; }
        // Absent on plain columns, which then keep None.
        [XmlAttribute("queryType")] public QueryType QueryType { get; set; }
        [XmlAttribute("queryOrderBy")] public string QueryOrderBy { get; set; }
        [XmlAttribute("isRelationKey")] public bool IsRelationKey { get; set; }
        [XmlAttribute("relatedType")] public string RelatedType { get; set; }
        [XmlAttribute("relationType")] public string RelationType { get; set; }
        [XmlAttribute("relatedForeignKey")] public string RelatedForeignKey { get; set; }
        [XmlAttribute("isIndexProperty")] public bool IsIndexProperty { get; set; }
        [XmlAttribute("isIndexPropertyDesc")] public bool IsIndexPropertyDesc { get; set; }
        [XmlAttribute("isSerializationIgnore")] public bool IsSerializationIgnore { get; set; }
        [XmlAttribute("mappingName")] public string MappingName { get; set; }
        [XmlAttribute("mappingColumnType")] public string MappingColumnType { get; set; }
        [XmlAttribute("sqlType")] public string SqlType { get; set; }
        [XmlAttribute("isPrimaryKey")] public bool IsPrimaryKey { get; set; }
        [XmlAttribute("isNotNull")] public bool IsNotNull { get; set; }
    }
}
