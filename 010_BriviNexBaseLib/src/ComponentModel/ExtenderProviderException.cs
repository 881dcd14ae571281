/*
 * Defines an exception that records which extender provider it concerns. The public constructors
 * chain toward the three-argument one, which is the only place ExtenderProvider is assigned. The
 * serialization constructor and GetObjectData move only the data that Exception itself stores.
 */
namespace BriviNex.BaseLib.ComponentModel;

#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

using Resources = BriviNex.BaseLib.ComponentModel.Resource1;

#endregion

[Serializable]
[CLSCompliant(true)]
[ComVisible(false)]
[SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
public class ExtenderProviderException : Exception
{
    #region Construction

    /// <summary>
    /// The message comes from the resource default. Chained constructors run before this body, so
    /// the three-argument constructor's checks on the provider run first and this check repeats
    /// them.
    /// </summary>
    public ExtenderProviderException([NotNull] IExtenderProvider extenderProvider) :
        this(Resources.ExtenderProviderException_DefaultMessage, extenderProvider)
    {
        ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
    }

    /// <summary>
    /// Passes null as the inner exception, so InnerException stays null for instances made this
    /// way.
    /// </summary>
    public ExtenderProviderException(
        [LocalizationRequired] [NotNull] string message,
        [NotNull] IExtenderProvider extenderProvider) :
            this(message, null, extenderProvider)
    {
        ContractUtils.RequiresNotNull(message, nameof(message));
        ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
    }

    /// <summary>
    /// This is the terminal constructor of the public chain. The message and inner exception go to
    /// Exception, and the provider is kept in the property.
    /// </summary>
    public ExtenderProviderException(
        [LocalizationRequired] [NotNull] string message,
        [CanBeNull] Exception innerException,
        [NotNull] IExtenderProvider extenderProvider)
        : base(message, innerException)
    {
        ContractUtils.RequiresNotNull(message, nameof(message));
        ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
        ExtenderProvider = extenderProvider;
    }

    /// <summary>
    /// Restores only what Exception.GetObjectData stored. ExtenderProvider is not assigned in this
    /// constructor.
    /// </summary>
    protected ExtenderProviderException(
        [NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
    }

    #endregion

    #region Public instance properties (additional to public instance methods)

    /// <summary>
    /// The private setter means the value is set once, by the three-argument constructor, and
    /// cannot be replaced afterward.
    /// </summary>
    [NotNull]
    public IExtenderProvider ExtenderProvider { get; private set; }

    #endregion

    #region Public instance methods, overrides

    /// <summary>
    /// Validates info and stores the base exception data; the extender provider is not written to the serialization data.
    /// </summary>
    [SecurityCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
        base.GetObjectData(info, context);
    }

    #endregion

    #region Contracts

    /// <summary>
    /// Code Contracts calls this invariant after public members run, so ExtenderProvider must stay
    /// non-null once construction ends.
    /// </summary>
    [ContractInvariantMethod]
        [UsedImplicitly]
        // ReSharper disable once UnusedMember.Local
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private void ObjectInvariant()
    {
        Contract.Invariant(ExtenderProvider != null);
    }
    #endregion
}
