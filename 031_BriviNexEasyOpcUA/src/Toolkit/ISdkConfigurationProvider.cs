using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Configuration;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Provides configuration of the SDK.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
    public interface ISdkConfigurationProvider
    {
        /// <summary>
        /// Gets the SDK configuration.
        /// </summary>
        /// <param name="sdkApplicationInstance">The required <see cref="Opc.Ua.Configuration.ApplicationInstance"/>
        /// object.</param>
        /// <param name="sdkApplicationConfiguration">[out] Parameter receiving the requested
        /// <see cref="Opc.Ua.ApplicationConfiguration"/> object.</param>
        /// <returns>Exception object if an error occurred, null otherwise.</returns>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [CanBeNull]
        Exception GetConfiguration([NotNull] ApplicationInstance sdkApplicationInstance,
            [CanBeNull] out ApplicationConfiguration sdkApplicationConfiguration);
    }
}
