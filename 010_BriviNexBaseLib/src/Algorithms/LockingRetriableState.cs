using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Algorithms
{
/// <summary>
/// Represents a retriable state which is locking during access.
/// </summary>
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComVisible(false)]
public class LockingRetriableState : RetriableState
{
    /// <summary>
    /// Creates a new instance, using a newly created object for serialization.
    /// </summary>
    public LockingRetriableState()
        : this(new object())
    {
    }

    /// <summary>
    /// Creates a new instance, using given object for serialization.
    /// </summary>
    /// <param name="serialize">Object used for serialization.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public LockingRetriableState(
        [NotNull] object serialize)
    {
        // A null lock object would make every later lock statement throw.
        ContractUtils.RequiresNotNull(serialize, "serialize");

        // Assigned through the public property, so callers may share one lock object across
        // several states.
        Serialize = serialize;
    }

    /// <summary>
    /// Object used for serialization.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public object Serialize { get; set; }

    /// <summary>
    /// Indicates the state is failed and a retrial interval has elapsed.
    /// </summary>
    public override bool NeedsReconnectNow()
    {
        // Locks whatever object Serialize holds at call time. Replacing it while a check is
        // running leaves the two uses with different locks.
        lock (Serialize)
        {
            // Only this check is locked. Setting Exception and ForceRetrial are not locked here.
            return base.NeedsReconnectNow();
        }
    }

    [ContractInvariantMethod, UsedImplicitly]
    private void ObjectInvariant()
    {
        // Serialize must never be null, because lock throws on a null argument.
        Contract.Invariant(Serialize != null);
    }
}

}
