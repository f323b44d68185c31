/*
 * Groups elements under keys for LINQ lookups. Each Grouping is stored in a dictionary for fast
 * access, and a parallel key list records insertion order. Keys are wrapped in
 * LinqBridge.LookupKey and compared through a KeyComparer built from the caller's comparer.
 * Enumeration and ApplyResultSelector both walk the ordered list, so groups come out in the order
 * Add received them.
 */
using System.Collections;
using System.Collections.Generic;

namespace System.Linq
{
    internal sealed class Lookup<TKey, TElement> : LookupBase<TKey, TElement>, IEnumerable<Grouping<TKey, TElement>>
    {
        private readonly Dictionary<LinqBridge.LookupKey<TKey>, Grouping<TKey, TElement>> _map;
        /// <summary>
        /// Holds the same keys as _map, in the order they were added; enumeration depends on it.
        /// </summary>
        private readonly List<LinqBridge.LookupKey<TKey>> _orderedKeys;

        internal Lookup(IEqualityComparer<TKey> comparer)
        {
            _map = new Dictionary<LinqBridge.LookupKey<TKey>, Grouping<TKey, TElement>>(new LinqBridge.KeyComparer<TKey>(comparer));
            _orderedKeys = new List<LinqBridge.LookupKey<TKey>>();
        }

        /// <summary>
        /// Dictionary.Add throws on a key already present under the comparer before the key reaches
        /// _orderedKeys, so the two collections stay in step.
        /// </summary>
        internal void Add(Grouping<TKey, TElement> item)
        {
            var key = new LinqBridge.LookupKey<TKey>(item.Key);
            _map.Add(key, item);
            _orderedKeys.Add(key);
        }

        /// <summary>
        /// Unlike the indexer, this returns null rather than an empty sequence when the key is
        /// absent, so a caller can tell a missing key apart from a present one.
        /// </summary>
        internal IEnumerable<TElement> Find(TKey key)
        {
            Grouping<TKey, TElement> grouping;
            if (!_map.TryGetValue(new LinqBridge.LookupKey<TKey>(key), out grouping))
                return null;

            return grouping;
        }

        public int Count
        {
            get { return _map.Count; }
        }

        public IEnumerable<TElement> this[TKey key]
        {
            get
            {
                Grouping<TKey, TElement> grouping;
                if (!_map.TryGetValue(new LinqBridge.LookupKey<TKey>(key), out grouping))
                    return EnumerableHelpers.Empty<TElement>();

                return grouping;
            }
        }

        public bool Contains(TKey key)
        {
            return _map.ContainsKey(new LinqBridge.LookupKey<TKey>(key));
        }

        public IEnumerable<TResult> ApplyResultSelector<TResult>(ResultSelector<TKey, IEnumerable<TElement>, TResult> resultSelector)
        {
            if (resultSelector == null)
                throw new ArgumentNullException("resultSelector");

            var map = _map;
            // This walks the key list, so results follow insertion order like the enumerator.
            foreach (var e in _orderedKeys)
            {
                var key = e.Value;
                var value = map[e];
                yield return resultSelector(key, value);
            }
        }

        /// <summary>
        /// Looks up each ordered key in _map, so groups added as A then B enumerate as A, B
        /// whatever the dictionary's internal order.
        /// </summary>
        public IEnumerator<Grouping<TKey, TElement>> GetEnumerator()
        {
            foreach (var key in _orderedKeys)
                yield return _map[key];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
