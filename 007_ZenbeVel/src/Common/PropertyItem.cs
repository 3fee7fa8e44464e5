using System;

namespace ZenbeVel.Common
{
    /// <summary>
    /// A column handle (X._.Column, X.__Alias("a").Column): the configured property of an entity,
    /// with the alias of the table it is read from, if any.
    /// </summary>
    [Serializable]
    public class PropertyItem
    {
        public PropertyItem(string propertyName, string entityTypeFullName)
        {
            EntityConfiguration = MetaDataManager.GetEntityConfiguration(entityTypeFullName);
            PropertyConfiguration = MetaDataManager.GetPropertyConfiguration(EntityConfiguration, propertyName);
        }

        public PropertyItem(string propertyName, EntityConfiguration ec, PropertyConfiguration pc, string aliasName)
        {
            EntityConfiguration = ec;
            PropertyConfiguration = pc;
            AliasName = aliasName;
        }

        public EntityConfiguration EntityConfiguration { get; }

        public PropertyConfiguration PropertyConfiguration { get; }

        public string AliasName { get; }
    }
}
