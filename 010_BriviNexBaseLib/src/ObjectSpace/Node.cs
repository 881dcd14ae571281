/*
 * A named component that reports renames and counts nested locks. Setting Name to a different
 * value raises PropertyChanging, stores the value and then raises PropertyChanged. BranchFrontEnd
 * relies on this pair to remove and re-create a child's back end. Handler lists are updated with
 * lock-free compare-and-swap loops. Lock and Unlock keep a shared counter and call overridable
 * hooks when it leaves zero and when it returns to zero.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.ObjectSpace
{

[Serializable]
[ComVisible(false)]
[CLSCompliant(true)]
[ToolboxItem(false)]
[Designable]
[DesignTimeVisible(false)]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[PropertyTab("System.Windows.Forms.Design.EventsTab, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", PropertyTabScope.Component)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class Node : Component, INode, INotifyPropertyChanged, INotifyPropertyChanging
{
    public Node()
        : this("")
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected Node([NotNull] string name)
    {
        ContractUtils.RequiresNotNull(name, "name");
        _name = name;
    }

    #region Public Instance Methods

    /// <summary>
    /// Interlocked.Increment returns the new count, so only the call that takes it from 0 to 1 runs
    /// OnFirstUnlock. For example, two Lock calls give 1 then 2, and the hook runs once.
    /// </summary>
    public void Lock()
    {
        if (Interlocked.Increment(ref _lockCount) == 1)
            OnFirstUnlock();
    }

    public override string ToString()
    {
        return DeclarationString;
    }

    /// <summary>
    /// Only the call that brings the count back to 0 runs OnLastUnlock. After two Locks, Unlock
    /// gives 1 then 0, and the hook runs on the second call.
    /// </summary>
    public void Unlock()
    {
        if (Interlocked.Decrement(ref _lockCount) == 0)
            OnLastUnlock();
    }

    #endregion Public Instance Methods

    #region Public Instance Properties

    [DefaultValue("")]
    [Browsable(false)]
    public virtual string DeclarationString
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // Root is checked before branch and leaf, so a node reporting both IsRoot and IsBranch
            // prints as Root. A Branch named a gives: Branch "a".
            return String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} \"{1}\"",
                IsRoot ? "Root" : (IsBranch ? "Branch" : (IsLeaf ? "Leaf" : "Node")), Name);
        }
    }

    [Category("Classification")]
    [DefaultValue(false)]
    [Browsable(false)]
    public virtual bool IsBranch
    {
        get
        {
            return false;
        }
    }

    [Category("Classification")]
    [DefaultValue(false)]
    [Browsable(false)]
    public virtual bool IsLeaf
    {
        get
        {
            return false;
        }
    }

    [Category("Classification")]
    [DefaultValue(false)]
    [Browsable(false)]
    public virtual bool IsRoot
    {
        get
        {
            return false;
        }
    }

    [Description("The name of this node in the node space.")]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public virtual string Name
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return _name;
        }
        set
        {
            ContractUtils.RequiresNotNull(value, "value");
            // Setting the current value again returns early, so no events fire and no back ends
            // are rebuilt.
            if (value == _name)
                return;
            // Copying the handler list into a local means the delegate invoked is the one checked
            // for null, even if another thread changes the field in between.
            PropertyChangingEventHandler propertyChanging = _propertyChangingHandlersList;
            if (propertyChanging != null)
                propertyChanging(this, new PropertyChangingEventArgs("Name"));
            // PropertyChanging fires while _name still holds the old value, so handlers can still
            // find things stored under the old name.
            _name = value;
            PropertyChangedEventHandler propertyChanged = _propertyChangedHandlersList;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs("Name"));
        }
    }

    #endregion Public Instance Properties

    #region INotifyPropertyChanged Members

    [field: NonSerialized]
    private PropertyChangedEventHandler _propertyChangedHandlersList;

    [Browsable(false)]
    public event PropertyChangedEventHandler PropertyChanged
    {
        add
        {
            // Lock-free add: the handler is combined with the list last read, and the result is
            // installed only if the field still holds that list. If another thread changed the
            // field, CompareExchange returns the newer list and the loop retries with it.
            PropertyChangedEventHandler handlersListOld = _propertyChangedHandlersList;
            for (;;)
            {
                PropertyChangedEventHandler handlersListNew = (PropertyChangedEventHandler)
                    Delegate.Combine(handlersListOld, value);
                PropertyChangedEventHandler handlersList = Interlocked.CompareExchange(
                    ref _propertyChangedHandlersList, handlersListNew, handlersListOld);
                if (handlersList == handlersListOld)
                    break;
                handlersListOld = handlersList;
            }
        }
        remove
        {
            // Removal uses the same retry loop with Delegate.Remove; removing a handler that is
            // not in the list leaves the list unchanged.
            PropertyChangedEventHandler handlersListOld = _propertyChangedHandlersList;
            for (;;)
            {
                PropertyChangedEventHandler handlersListNew = (PropertyChangedEventHandler)
                    Delegate.Remove(handlersListOld, value);
                PropertyChangedEventHandler handlersList = Interlocked.CompareExchange(
                    ref _propertyChangedHandlersList, handlersListNew, handlersListOld);
                if (handlersList == handlersListOld)
                    break;
                handlersListOld = handlersList;
            }
        }
    }

    #endregion INotifyPropertyChanged Members

    #region INotifyPropertyChanging Members

    [field: NonSerialized]
    private PropertyChangingEventHandler _propertyChangingHandlersList;

    [Browsable(false)]
    public event PropertyChangingEventHandler PropertyChanging
    {
        add
        {
            // Same compare-and-swap pattern as PropertyChanged, applied to the list of changing
            // handlers.
            PropertyChangingEventHandler handlersListOld = _propertyChangingHandlersList;
            for (;;)
            {
                PropertyChangingEventHandler handlersListNew = (PropertyChangingEventHandler)
                    Delegate.Combine(handlersListOld, value);
                PropertyChangingEventHandler handlersList = Interlocked.CompareExchange(
                    ref _propertyChangingHandlersList, handlersListNew, handlersListOld);
                if (handlersList == handlersListOld)
                    break;
                handlersListOld = handlersList;
            }
        }
        remove
        {
            PropertyChangingEventHandler handlersListOld = _propertyChangingHandlersList;
            for (;;)
            {
                PropertyChangingEventHandler handlersListNew = (PropertyChangingEventHandler)
                    Delegate.Remove(handlersListOld, value);
                PropertyChangingEventHandler handlersList = Interlocked.CompareExchange(
                    ref _propertyChangingHandlersList, handlersListNew, handlersListOld);
                if (handlersList == handlersListOld)
                    break;
                handlersListOld = handlersList;
            }
        }
    }

    #endregion INotifyPropertyChanging Members

    #region Protected Instance Methods

    /// <summary>
    /// True while at least one Lock has not been matched by an Unlock.
    /// </summary>
    protected bool IsLocked
    {
        get
        {
            return (_lockCount >= 1);
        }
    }

    protected virtual void OnFirstUnlock()
    {
    }

    protected virtual void OnLastUnlock()
    {
    }

    #endregion Protected Instance Methods

    #region Fields

    /// <summary>
    /// Nesting depth of Lock calls, changed through Interlocked; the invariant keeps it at zero or
    /// above.
    /// </summary>
    private int _lockCount;
    [NotNull]
    private string _name;

    #endregion Fields


    #region Debug

    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        System.Diagnostics.Contracts.Contract.Invariant(_lockCount >= 0);
        System.Diagnostics.Contracts.Contract.Invariant(_name != null);
    }

    #endregion Debug

}

}
