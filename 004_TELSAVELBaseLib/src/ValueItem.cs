using System;

namespace TELSAVEL.BaseLib {
    /// <summary>
    /// A pair consisting of an item description and a corresponding ID.
    /// </summary>
    public struct ValueItem<TID> : IComparable<ValueItem<TID>>
    {
        /// <summary>
        /// A pair consisting of an item description and a corresponding ID.
        /// </summary>
        /// <param name="description"></param>
        /// <param name="ID"></param>
        public ValueItem(string description, TID ID)
        {
            // Because this is a struct, default(ValueItem<TID>) bypasses this constructor and
            // leaves Item null, and CompareTo then fails on that instance.
            Item = description;
            this.ID = ID;
        }

        /// <summary>
        /// The item description.
        /// </summary>
        public string Item { get; }
        /// <summary>
        /// The ID.
        /// </summary>
        public TID ID { get; }

        /// <summary>
        /// Compares this ValueItem's Item with the other one's Item.
        /// </summary>
        /// <param name="other">ValueItem to compare this ValueItem to.</param>
        /// <returns>&lt;0 if this object's Item smaller, == 0 if equal, &gt;0 if other Item is smaller</returns>
        public int CompareTo(ValueItem<TID> other)
        {
            // The sort is by Item only, and ID is ignored. If this Item is null, the call throws.
            // A null other.Item sorts before any non-null string.
            return this.Item.CompareTo(other.Item);
        }
    }
}
