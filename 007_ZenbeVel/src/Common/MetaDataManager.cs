using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace ZenbeVel.Common
{
    /// <summary>
    /// Reads each entity's embedded configuration once and shares it. The entities call it without a
    /// lock, so the cache is thread-safe; two first calls may both read the XML, and one result is kept.
    /// </summary>
    public static class MetaDataManager
    {
        private static readonly ConcurrentDictionary<string, EntityConfiguration> configurations = new ConcurrentDictionary<string, EntityConfiguration>();
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(EntityConfiguration));

        /// <summary>
        /// The configuration of the entity type with this full name, or null when no loaded assembly
        /// declares it (a relatedType such as Entities.UserGroup's Entities.User).
        /// </summary>
        public static EntityConfiguration GetEntityConfiguration(string entityTypeFullName)
        {
            EntityConfiguration ec;
            if (configurations.TryGetValue(entityTypeFullName, out ec))
                return ec;
            Type type = GetEntityType(entityTypeFullName);
            EmbeddedEntityConfigurationAttribute attribute = type == null ? null : type.GetCustomAttribute<EmbeddedEntityConfigurationAttribute>(false);
            if (attribute == null)
                return null;
            using (StringReader reader = new StringReader(attribute.Content))
            {
                ec = (EntityConfiguration)serializer.Deserialize(reader);
            }
            return configurations.GetOrAdd(entityTypeFullName, ec);
        }

        public static bool IsLazyLoad(string entityTypeFullName, string propertyName)
        {
            PropertyConfiguration pc = GetPropertyConfiguration(GetEntityConfiguration(entityTypeFullName), propertyName);
            return pc != null && pc.IsLazyLoad;
        }

        internal static PropertyConfiguration GetPropertyConfiguration(EntityConfiguration ec, string propertyName)
        {
            if (ec == null || ec.Properties == null)
                return null;
            return Array.Find(ec.Properties, p => p.Name == propertyName);
        }

        /// <summary>
        /// Searches the loaded assemblies for the type; null when none declares it.
        /// </summary>
        internal static Type GetEntityType(string entityTypeFullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(entityTypeFullName, false);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
