// Stand-in for the parts of LinqBridge that the fragment 002_GALVONIADevicesOM7/src/System/Linq/Lookup.cs
// uses (LinqBridge is not served here). Written from that fragment's calls; compiled into the OM7 library.
using System.Collections;
using System.Collections.Generic;

namespace System.Linq
{
    internal delegate TResult ResultSelector<in T1, in T2, out TResult>(T1 arg1, T2 arg2);

    internal abstract class LookupBase<TKey, TElement>
    {
    }

    /// <summary>The elements that share one key.</summary>
    internal sealed class Grouping<TKey, TElement> : IGrouping<TKey, TElement>
    {
        private readonly List<TElement> _elements = new List<TElement>();

        public Grouping(TKey key)
        {
            Key = key;
        }

        public TKey Key { get; private set; }

        internal void Add(TElement element)
        {
            _elements.Add(element);
        }

        public IEnumerator<TElement> GetEnumerator()
        {
            return _elements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal static class EnumerableHelpers
    {
        public static IEnumerable<T> Empty<T>()
        {
            return new T[0];
        }
    }
}

namespace LinqBridge
{
    /// <summary>Wraps a key so that null can be a dictionary key too.</summary>
    internal struct LookupKey<T>
    {
        public LookupKey(T value)
            : this()
        {
            Value = value;
        }

        public T Value { get; private set; }
    }

    internal sealed class KeyComparer<T> : IEqualityComparer<LookupKey<T>>
    {
        private readonly IEqualityComparer<T> _comparer;

        public KeyComparer(IEqualityComparer<T> comparer)
        {
            _comparer = comparer ?? EqualityComparer<T>.Default;
        }

        public bool Equals(LookupKey<T> x, LookupKey<T> y)
        {
            return _comparer.Equals(x.Value, y.Value);
        }

        public int GetHashCode(LookupKey<T> key)
        {
            return key.Value == null ? 0 : _comparer.GetHashCode(key.Value);
        }
    }
}
