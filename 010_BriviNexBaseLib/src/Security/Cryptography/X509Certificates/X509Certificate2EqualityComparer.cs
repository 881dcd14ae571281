using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Security.Cryptography.X509Certificates
{
    /// <summary>
    /// Compares certificates by their thumbprints (the hash of the whole certificate).
    /// </summary>
    [CLSCompliant(true)]
    public sealed class X509Certificate2EqualityComparer : IEqualityComparer<X509Certificate2>
    {
        /// <summary>The shared instance.</summary>
        [NotNull]
        public static readonly X509Certificate2EqualityComparer Default = new X509Certificate2EqualityComparer();

        public bool Equals(X509Certificate2 x, X509Certificate2 y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            return string.Equals(x.Thumbprint, y.Thumbprint, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(X509Certificate2 obj)
        {
            return obj?.Thumbprint == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Thumbprint);
        }
    } // X509Certificate2EqualityComparer
}
