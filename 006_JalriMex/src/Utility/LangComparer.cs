/*
 * Compares Lang entries by upper-cased key, so equality and hashing agree; a null entry or key
 * throws NullReferenceException.
 */
using JalriMex.Model;
using System;
using System.Collections.Generic;

namespace JalriMex.Utility
{
    public class LangComparer : IEqualityComparer<Lang>
    {
        public bool Equals(Lang x, Lang y)
        {
            return x.key.ToUpper() == y.key.ToUpper();
        }

        public int GetHashCode(Lang obj)
        {
            return obj.key.ToUpper().GetHashCode();
        }
    }
}
