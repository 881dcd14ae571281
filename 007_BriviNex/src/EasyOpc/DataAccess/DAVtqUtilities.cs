using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Contains methods for <see cref="DAVtq"/> objects.
    /// </summary>
    [ComVisible(false)]
    public static class DAVtqUtilities
    {
        /// <summary>
        /// Indicates whether the VTQ is valid for the given value type: its value is either missing (null) or of type
        /// <typeparamref name="T"/>.
        /// </summary>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        public static bool IsValid<T>([NotNull] DAVtq vtq)
        {
            if (vtq == null) throw new ArgumentNullException("vtq");
            return (vtq.Value == null) || (vtq.Value is T);
        }
    } // DAVtqUtilities
}
