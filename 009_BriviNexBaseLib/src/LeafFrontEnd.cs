/*
 * A leaf front end that can hold one optional back end and is converted by LeafFrontEndConverter.
 * Assigning LeafBackEnd raises the OnLeafBackEndChange hook only when the reference changes.
 * Disposing the front end also disposes whichever back end it currently holds.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ObjectSpace;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib
{

[ComVisible(false), CLSCompliant(true)]
[TypeConverter(typeof(LeafFrontEndConverter))]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
[ToolboxItem(false)]
public class LeafFrontEnd : Leaf
{

    /// <summary>
    /// Passes an empty name, which LeafFrontEndConverter treats as unnamed when it describes the
    /// instance.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    // ReSharper disable once VirtualMemberCallInConstructor
    public LeafFrontEnd()
        : this("")
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public LeafFrontEnd([NotNull] string name)
        : base(name)
    {
        // The check runs only after base(name) has received the value, because a constructor
        // initializer runs first.
        Requires.NotNull(name, nameof(name));
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [CanBeNull]
    public ILeafBackEnd LeafBackEnd
    {
        get { return this._leafBackEnd; }
        set
        {
            ILeafBackEnd oldLeafBackEnd = this._leafBackEnd;
            this._leafBackEnd = value;
            // The new value is stored before the hook runs, so an override sees the new back end
            // through the property and the previous one as its argument; reassigning the same
            // instance raises nothing.
            if ( !ReferenceEquals(this._leafBackEnd, oldLeafBackEnd) )
            {
                this.OnLeafBackEndChange(oldLeafBackEnd);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The _disposed flag makes later calls skip the back end, while base.Dispose still runs on
        // every call.
        if ( !this._disposed )
        {
            // Dispose all managed members of this class, which are IDisposable.
            if ( this._leafBackEnd != null )
            {
                this._leafBackEnd.Dispose();
                this._leafBackEnd = null;
            }

            this._disposed = true;
        }
        base.Dispose(disposing);
    }

    protected virtual void OnLeafBackEndChange([CanBeNull] ILeafBackEnd oldValue)
    {
    }

    private bool _disposed;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [CanBeNull]
    private ILeafBackEnd _leafBackEnd;
}

}
