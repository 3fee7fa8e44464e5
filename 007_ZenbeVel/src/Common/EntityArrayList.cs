using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZenbeVel.Common
{
    // Lets an Entity bind to a list whatever its element type.
    internal interface IEntityArrayList
    {
        event EventHandler ItemAdded;
        event EventHandler ItemRemoved;
    }

    /// <summary>
    /// Base of the typed entity lists. Adds and removes raise ItemAdded / ItemRemoved, which the owning
    /// entity binds to so that changes to a query property's list are tracked.
    /// </summary>
    [Serializable]
    public class EntityArrayList<T> : Collection<T>, IEntityArrayList where T : Entity
    {
        public event EventHandler ItemAdded;
        public event EventHandler ItemRemoved;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        public T[] ToArray()
        {
            T[] array = new T[Count];
            CopyTo(array, 0);
            return array;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            ItemAdded?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            ItemRemoved?.Invoke(this, EventArgs.Empty);
            ItemAdded?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ItemRemoved?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            ItemRemoved?.Invoke(this, EventArgs.Empty);
        }
    }
}
