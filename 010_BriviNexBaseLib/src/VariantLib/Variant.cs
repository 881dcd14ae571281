using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.BaseLib.VariantLib
{
    /// <summary>
    /// Conversions of native (OLE Automation) variants.
    /// </summary>
    [ComVisible(false)]
    public static class Variant
    {
        /// <summary>
        /// Converts a native variant to a value result. A variant that cannot be converted gives a failed
        /// result carrying the conversion exception and its HRESULT.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        [NotNull]
        public static ValueResult GetVariantResult([CanBeNull] object state, IntPtr nativeVariant)
        {
            object value;
            try
            {
                value = Marshal.GetObjectForNativeVariant(nativeVariant);
            }
            catch (Exception exception) when (exception is ArgumentException || exception is COMException ||
                exception is InvalidCastException || exception is NotSupportedException)
            {
                int errorCode = Marshal.GetHRForException(exception);
                return new ValueResult(state, exception, (errorCode < 0) ? errorCode : 0, null);
            }
            return new ValueResult(state, value);
        }
    } // Variant
} // BriviNex.BaseLib.VariantLib
