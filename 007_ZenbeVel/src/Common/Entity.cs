using System;
using System.Collections.Generic;
using System.Data;

namespace ZenbeVel.Common
{
    /// <summary>
    /// Base of every entity: tracks changed properties by configured name, the loaded state of query
    /// properties, and the gateway that attached it, through which the query properties load.
    /// Equals and GetHashCode stay those of object: the entities define equality on their keys.
    /// </summary>
    [Serializable]
    public abstract class Entity
    {
        // Set by Attach when a gateway loads or saves the entity; false on new instances.
        protected internal bool isAttached;

        [NonSerialized]
        internal ZenbeVel.Data.Gateway Gateway;

        private readonly List<string> changedProperties = new List<string>();
        private readonly HashSet<string> loadedProperties = new HashSet<string>();
        private readonly Dictionary<string, EventHandler> listHandlers = new Dictionary<string, EventHandler>();

        public abstract EntityConfiguration GetEntityConfiguration();

        public abstract void ReloadQueries(bool includeLazyLoadQueries);

        public abstract object[] GetPropertyValues();

        public abstract void SetPropertyValues(IDataReader reader);

        public abstract void SetPropertyValues(DataRow row);

        /// <summary>
        /// Configured names of the properties changed since load or attach, each once, in order of first change.
        /// </summary>
        internal IList<string> ChangedProperties
        {
            get { return changedProperties; }
        }

        internal void Attach(ZenbeVel.Data.Gateway gateway)
        {
            Gateway = gateway;
            isAttached = true;
            changedProperties.Clear();
        }

        // Called before the field is assigned. A foreign key arrives under its relation's name.
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            if (!changedProperties.Contains(propertyName))
                changedProperties.Add(propertyName);
        }

        // A list query property was loaded or assigned: it counts as loaded (even when null), the
        // changes recorded on the old list are discarded (as ReloadQueries promises), and the list
        // handlers move from the old list to the new one.
        protected void OnQueryPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            loadedProperties.Add(propertyName);
            changedProperties.Remove(propertyName);
            EventHandler handler;
            if (oldValue is IEntityArrayList oldList && listHandlers.TryGetValue(propertyName, out handler))
            {
                oldList.ItemAdded -= handler;
                oldList.ItemRemoved -= handler;
            }
            BindArrayListEventHandlers(propertyName, newValue);
        }

        protected void OnQueryOnePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            loadedProperties.Add(propertyName);
        }

        protected bool IsQueryPropertyLoaded(string propertyName)
        {
            return loadedProperties.Contains(propertyName);
        }

        // The next read of the property runs its query again.
        protected void SetPropertyUnloaded(string propertyName)
        {
            loadedProperties.Remove(propertyName);
        }

        // Later adds and removes on the list are recorded as a change of the query property.
        protected void BindArrayListEventHandlers(string propertyName, object list)
        {
            IEntityArrayList entityList = list as IEntityArrayList;
            if (entityList == null)
                return;
            EventHandler handler;
            if (!listHandlers.TryGetValue(propertyName, out handler))
            {
                handler = delegate { OnPropertyChanged(propertyName, null, null); };
                listHandlers[propertyName] = handler;
            }
            entityList.ItemAdded += handler;
            entityList.ItemRemoved += handler;
        }

        // An empty array of the element type while detached; otherwise the attaching gateway runs the
        // configured query.
        protected object Query(Type returnEntityType, string propertyName, Entity baseEntity)
        {
            return baseEntity.Gateway == null ? Array.CreateInstance(returnEntityType, 0) : baseEntity.Gateway.Query(returnEntityType, propertyName, baseEntity);
        }

        protected object QueryOne(Type returnEntityType, string propertyName, Entity baseEntity)
        {
            return baseEntity.Gateway == null ? null : baseEntity.Gateway.QueryOne(returnEntityType, propertyName, baseEntity);
        }

        protected static DateTime GetDateTime(IDataReader reader, int index)
        {
            return reader.GetDateTime(index);
        }

        protected static DateTime GetDateTime(DataRow row, int index)
        {
            return (DateTime)row[index];
        }

        protected static Guid GetGuid(IDataReader reader, int index)
        {
            return reader.GetGuid(index);
        }

        protected static Guid GetGuid(DataRow row, int index)
        {
            return (Guid)row[index];
        }
    }
}
