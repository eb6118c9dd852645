/*
 * Adds DistinctBy, which removes duplicates by a key taken from each item, keeping the first of
 * each. It does this by wrapping the key selector in a comparer: keys are compared with
 * object.Equals, and hashes come from the key's own GetHashCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalrevik.TeldeRa.PetriParser
{
    internal static class PetriCompare
    {
        public static IEnumerable<T> DistinctBy<T, TIdentity>(this IEnumerable<T> source, Func<T, TIdentity> identitySelector)
        {
            return source.Distinct(By(identitySelector));
        }

        public static IEqualityComparer<TSource> By<TSource, TIdentity>(Func<TSource, TIdentity> identitySelector)
        {
            return new DelegateComparer<TSource, TIdentity>(identitySelector);
        }
        private class DelegateComparer<T, TIdentity> : IEqualityComparer<T>
        {
            private readonly Func<T, TIdentity> identitySelector;
            public DelegateComparer(Func<T, TIdentity> identitySelector)
            {
                this.identitySelector = identitySelector;
            }
            public bool Equals(T x, T y)
            {
                return object.Equals(identitySelector(x), identitySelector(y));
            }
            public int GetHashCode(T obj)
            {
                // A non-null item whose key is null makes this throw NullReferenceException.
                return identitySelector(obj).GetHashCode();
            }
        }
    }
}
