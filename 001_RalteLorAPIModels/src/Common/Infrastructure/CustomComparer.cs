/*
 * Adapts a two-argument delegate into an IComparer<T>, so any sort using it calls the supplied
 * function; a null delegate fails only when Compare is first called.
 */
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Common.Infrastructure
{
    public class CustomComparer<T> : IComparer<T>
    {
        private Func<T, T, int> _compareFn;

        public CustomComparer(Func<T, T, int> fn)
        {
            _compareFn = fn;
        }
        public int Compare(T x, T y)
        {
            return _compareFn(x, y);
        }
    }
}
