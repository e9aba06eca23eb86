/*
 * Builds an IEqualityComparer<T> from delegates; the three constructors take equality, hashing, or
 * both, and fill in whichever piece is missing.
 */
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Common.Infrastructure
{
    public class CustomEqualityComparer<T> : IEqualityComparer<T>
    {
        private Func<T, T, bool> _equalsFn;
        private Func<T, int> _getHashCodeFn;

        public CustomEqualityComparer(
            Func<T, T, bool> equalsFn,
            Func<T, int> getHashCodeFn)
        {
            _equalsFn = equalsFn;
            _getHashCodeFn = getHashCodeFn;
        }

        public CustomEqualityComparer(
            Func<T, T, bool> equalsFn)
        {
            _equalsFn = equalsFn;
            // A constant hash puts every item in one bucket, so hash containers fall back to
            // calling equalsFn against each entry.
            _getHashCodeFn = (t) => 0;
        }

        public CustomEqualityComparer(
            Func<T, int> getHashCodeFn)
        {
            // Items count as equal when getHashCodeFn returns the same int; with s => s.Length,
            // for example, "ab" equals "cd".
            _equalsFn = (t1, t2) => getHashCodeFn(t1).Equals(getHashCodeFn(t2));
            _getHashCodeFn = getHashCodeFn;
        }

        public bool Equals(T x, T y)
        {
            return _equalsFn(x, y);
        }

        public int GetHashCode(T obj)
        {
            return _getHashCodeFn(obj);
        }
    }
}
