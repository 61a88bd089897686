/*
 * A keyed collection that keeps two stores in step: a dictionary for lookup by key and a list for
 * enumeration in the order added. Add and Clear update both of them. Each object's key is read
 * through one property that reflection resolves once for each T.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Objects kept in the order added and found by the value of the key property that their class
    /// names with <see cref="DictionaryKeyAttribute"/>. With autoCreate, reading a missing key adds
    /// a new object with that key.
    /// </summary>
    public class SimpleObjectDictionary<T> : IEnumerable<T> where T : class
    {
        /// <summary>
        /// T must carry DictionaryKeyAttribute. Without it, reading PropertyName on the null result
        /// makes initialization of the type fail.
        /// </summary>
        private static readonly PropertyInfo KeyProperty = typeof(T).GetProperty(
            typeof(T).GetCustomAttribute<DictionaryKeyAttribute>(true).PropertyName,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        private readonly bool AutoCreate;
        private readonly Dictionary<object, T> ItemsByKey = new Dictionary<object, T>();
        private readonly List<T> Items = new List<T>();

        public SimpleObjectDictionary(bool autoCreate)
        {
            AutoCreate = autoCreate;
        }

        public T this[object key]
        {
            get
            {
                // A null key throws ArgumentNullException from the dictionary. A missing key with
                // AutoCreate off leaves item null, which the return line turns into
                // KeyNotFoundException.
                if (!ItemsByKey.TryGetValue(key, out var item) && AutoCreate)
                {
                    // Passing true allows a non-public parameterless constructor.
                    item = (T)Activator.CreateInstance(typeof(T), true);
                    KeyProperty.SetValue(item, key, null);
                    Add(item);
                }
                return item ?? throw new KeyNotFoundException(Convert.ToString(key));
            }
        }

        public void Add(T item)
        {
            // The dictionary is updated first, so a duplicate or null key throws before the list
            // changes.
            ItemsByKey.Add(KeyProperty.GetValue(item, null), item);
            Items.Add(item);
        }

        public void Clear()
        {
            ItemsByKey.Clear();
            Items.Clear();
        }

        public bool ContainsKey(object key) => ItemsByKey.ContainsKey(key);

        public bool TryGetValue(object key, out T item) => ItemsByKey.TryGetValue(key, out item);

        /// <summary>
        /// Enumeration reads the list, so items come back in the order they were added.
        /// </summary>
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
