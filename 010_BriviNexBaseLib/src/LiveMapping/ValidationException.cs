/*
 * Defines an exception that records the mapping that failed validation. The public constructors
 * chain toward the three-argument one, the only one that assigns Mapping. Serialization goes
 * through Exception's own data only.
 */
namespace BriviNex.BaseLib.LiveMapping;

#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using Resources = BriviNex.BaseLib.LiveMapping.Resource1;

#endregion

[Serializable]
[CLSCompliant(true)]
[ComVisible(false)]
[SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
public class ValidationException : Exception
{
    #region Construction

    /// <summary>
    /// The message comes from the resource default. The chained constructors check the mapping
    /// before this body runs.
    /// </summary>
    public ValidationException([NotNull] AbstractMapping mapping) :
        this(Resources.ValidationException_DefaultMessage, mapping)
    {
        ContractUtils.RequiresNotNull(mapping, nameof(mapping));
    }

    /// <summary>
    /// Passes null as the inner exception.
    /// </summary>
    public ValidationException([LocalizationRequired] [NotNull] string message, [NotNull] AbstractMapping mapping) :
        this(message, null, mapping)
    {
        ContractUtils.RequiresNotNull(message, nameof(message));
        ContractUtils.RequiresNotNull(mapping, nameof(mapping));
    }

    /// <summary>
    /// Stores the mapping after the base has taken the message and inner exception.
    /// </summary>
    public ValidationException(
        [LocalizationRequired] [NotNull] string message, [CanBeNull] Exception innerException, [NotNull] AbstractMapping mapping)
        : base(message, innerException)
    {
        ContractUtils.RequiresNotNull(message, nameof(message));
        ContractUtils.RequiresNotNull(mapping, nameof(mapping));
        Mapping = mapping;
    }

    #endregion

    /// <summary>
    /// Restores only the data Exception stored. Mapping is not assigned here.
    /// </summary>
    protected ValidationException(
        [NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
    }

    #region Public instance properties (additional to public instance methods)

    /// <summary>
    /// The private setter means Mapping is set once, by the three-argument constructor.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public AbstractMapping Mapping { get; private set; }

    #endregion

    #region Public instance methods, overrides

    /// <summary>
    /// Writes only the base exception data. Mapping is not added to info.
    /// </summary>
    [SecurityCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
        base.GetObjectData(info, context);
    }

    #endregion

    [UsedImplicitly]
    [ContractInvariantMethod]
    // ReSharper disable once UnusedMember.Local
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private void ObjectInvariant()
    {
        // Code Contracts checks that Mapping stays non-null after public members run.
        Contract.Invariant(Mapping != null);
    }
}
