/*
 * Gives a leaf node an optional back-end object. Setting LeafBackEnd to a different instance calls
 * the overridable OnLeafBackEndChange with the previous value. Disposing the leaf disposes the
 * back end it still holds. A parent BranchFrontEnd sets and clears this property as the leaf is
 * added, renamed or removed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.ObjectSpace;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib
{

[CLSCompliant(true)]
[ToolboxItem(false)]
[TypeConverter(typeof(LeafFrontEndConverter))]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComVisible(false)]
public class LeafFrontEnd : ObjectSpace.Leaf
{
    #region Construction and Destruction

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public LeafFrontEnd()
        : this("")
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public LeafFrontEnd([NotNull] string name)
        : base(name)
    {
        ContractUtils.RequiresNotNull(name, "name");
    }

    #endregion Construction and Destruction

    #region Public Instance Properties

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [CanBeNull] // is nulled at Dispose
    public ILeafBackEnd LeafBackEnd
    {
        get
        {
            return _leafBackEnd;
        }
        set
        {
            var oldValue = _leafBackEnd;
            _leafBackEnd = value;
            // Compared by reference: assigning the instance already held, or null twice, does not
            // call OnLeafBackEndChange.
            if (!ReferenceEquals(_leafBackEnd, oldValue))
            {
                OnLeafBackEndChange(oldValue);
            }
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [CanBeNull]
    private ILeafBackEnd _leafBackEnd;

    private bool _disposed;

    #endregion Public Instance Properties

    #region Protected Instance Methods

    protected override void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            // The field is cleared directly, not through LeafBackEnd, so OnLeafBackEndChange is
            // not called during disposal. The _disposed flag stops a second Dispose from disposing
            // the back end again, while base.Dispose runs on every call.
            if (_leafBackEnd != null)
            {
                _leafBackEnd.Dispose();
                _leafBackEnd = null;
            }
            _disposed = true;
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Called after the new value is stored, so LeafBackEnd already returns the new back end;
    /// oldValue may be null.
    /// </summary>
    protected virtual void OnLeafBackEndChange([CanBeNull] ILeafBackEnd oldValue)
    {
    }

    #endregion Protected Instance Methods

    #region Debug

    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
    }

    #endregion Debug
}

}
