using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{

/// <summary>
/// Binding group class for OPC-DA.
/// </summary>
/// <remarks>
/// <note type="inheritinfo">
/// This class is designed to be inherited by the users.
/// See the <see cref="BaseLib.LiveBinding.AbstractBindingGroup"/> base class that provides
/// the actual functionality.
/// </note>
/// </remarks>
[Obsolete("This class is only made available to assist in migrating older code.")]
[Serializable]
[CLSCompliant(true)]
[ToolboxItem(false)]
[DesignTimeVisible(false)]
[Designable]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class DABindingGroup : AbstractBindingGroup
{
    #region Public constants

    /// <summary>
    /// Default value of the <see cref="AutoGet"/> property.
    /// </summary>
    public const bool DefaultAutoGet = false;

    /// <summary>
    /// Default value of the <see cref="AutoRead"/> property.
    /// </summary>
    public const bool DefaultAutoRead = false;

    /// <summary>
    /// Default value of the <see cref="AutoSubscribe"/> property.
    /// </summary>
    public const bool DefaultAutoSubscribe = true;

    /// <summary>
    /// Default value of the <see cref="AutoWrite"/> property.
    /// </summary>
    public const bool DefaultAutoWrite = false;

    #endregion

    #region Public constructors

    #endregion

    #region Protected methods

    /// <summary>
    /// Construct/initialize properties.
    /// </summary>
    protected override void Construct()
    {
        // The base class sets up its own state first, so the values below are not overwritten by
        // it.
        base.Construct();

        // These four assignments must match the Default* constants, because the designer compares
        // against them through DefaultValue to decide what to serialize.
        this.AutoGet = DefaultAutoGet;
        this.AutoRead = DefaultAutoRead;
        this.AutoSubscribe = DefaultAutoSubscribe;
        this.AutoWrite = DefaultAutoWrite;
        // Each event source starts as a fresh "null" EventSource rather than a null reference,
        // which keeps the non-null invariant checked in ObjectInvariant.
        this.ResetGetEventSource();
        this.ResetReadEventSource();
        this.ResetWriteEventSource();
    }

    // Event source properties

    /// <summary>
    /// Reset the <see cref="GetEventSource"/> property to the "null" value.
    /// </summary>
    protected void ResetGetEventSource()
    {
        // A new empty EventSource stands for "no event linked"; ShouldSerializeGetEventSource
        // reports false for it, so it is left out of designer output.
        this.GetEventSource = new EventSource();
    }

    /// <summary>
    /// Reset the <see cref="ReadEventSource"/> property to the "null" value.
    /// </summary>
    protected void ResetReadEventSource()
    {
        this.ReadEventSource = new EventSource();
    }

    /// <summary>
    /// Reset the <see cref="WriteEventSource"/> property to the "null" value.
    /// </summary>
    protected void ResetWriteEventSource()
    {
        this.WriteEventSource = new EventSource();
    }

    // Designer serialization

    /// <summary>
    /// Should designer serialize the <see cref="GetEventSource"/> property?
    /// </summary>
    /// <returns>
    /// True if it should be serialized, false if it should not be serialized.
    /// </returns>
    protected bool ShouldSerializeGetEventSource()
    {
        // Only a linked source is written out; an empty one is rebuilt by ResetGetEventSource
        // during Construct.
        return !this.GetEventSource.IsNull;
    }

    /// <summary>
    /// Should designer serialize the <see cref="ReadEventSource"/> property?
    /// </summary>
    /// <returns>
    /// True if it should be serialized, false if it should not be serialized.
    /// </returns>
    protected bool ShouldSerializeReadEventSource()
    {
        // Same rule as for GetEventSource: an empty source is not serialized.
        return !this.ReadEventSource.IsNull;
    }

    /// <summary>
    /// Should designer serialize the <see cref="WriteEventSource"/> property?
    /// </summary>
    /// <returns>
    /// True if it should be serialized, false if it should not be serialized.
    /// </returns>
    protected bool ShouldSerializeWriteEventSource()
    {
        // Same rule as for GetEventSource: an empty source is not serialized.
        return !this.WriteEventSource.IsNull;
    }

    #endregion

    #region Public properties and methods

    // ------------------
    // Behavior
    // ------------------

    /// <summary>
    /// Determines whether "Get" is executed on OPC-DA property bindings
    /// when entering the online mode.
    /// </summary>
    /// <seealso cref="AutoRead"/>
    /// <seealso cref="AutoSubscribe"/>
    /// <seealso cref="AutoWrite"/>
    [Category("Behavior")]
    [Description("Determines whether \"Get\" is executed on OPC-DA property bindings when entering the online mode.")]
    [DefaultValue(DefaultAutoGet)]
    public bool AutoGet
    {
        // Read by DAPropertyBindingTypeConverter, where it becomes AutoRead of the new point
        // binding group.
        get;
        set;
    }

    /// <summary>
    /// Determines whether "Read" is executed on OPC-DA item bindings
    /// when entering the online mode.
    /// </summary>
    /// <seealso cref="AutoGet"/>
    /// <seealso cref="AutoSubscribe"/>
    /// <seealso cref="AutoWrite"/>
    [Category("Behavior")]
    [Description("Determines whether \"Read\" is executed on OPC-DA item bindings when entering the online mode.")]
    [DefaultValue(DefaultAutoRead)]
    public bool AutoRead
    {
        // Copied one to one into the point binding group by DAItemBindingTypeConverter.
        get;
        set;
    }

    /// <summary>
    /// Determines whether the OPC-DA item bindings are subscribed/unsubscribed
    /// when entering/leaving the online mode.
    /// </summary>
    /// <seealso cref="AutoGet"/>
    /// <seealso cref="AutoRead"/>
    /// <seealso cref="AutoWrite"/>
    [Category("Behavior")]
    [Description("Determines whether the OPC-DA item bindings are subscribed/unsubscribed when entering/leaving the online mode.")]
    [DefaultValue(DefaultAutoSubscribe)]
    public bool AutoSubscribe
    {
        // Copied one to one into the point binding group by DAItemBindingTypeConverter; defaults
        // to true, unlike the other three.
        get;
        set;
    }

    /// <summary>
    /// Determines whether "Write" is executed on OPC-DA item bindings
    /// when leaving the online mode.
    /// </summary>
    /// <seealso cref="AutoGet"/>
    /// <seealso cref="AutoRead"/>
    /// <seealso cref="AutoSubscribe"/>
    [Category("Behavior")]
    [Description("Determines whether \"Write\" is executed on OPC-DA item bindings when leaving the online mode.")]
    [DefaultValue(DefaultAutoWrite)]
    public bool AutoWrite
    {
        // Copied one to one into the point binding group by DAItemBindingTypeConverter.
        get;
        set;
    }

    // ------------------
    // Event links
    // ------------------

    /// <summary>
    /// Event triggered by this source executes "Get" on associated OPC-DA property bindings.
    /// </summary>
    [NotNull]
    [InvalidValue((String)null, typeof(ArgumentNullException))]
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Get\" on associated OPC-DA property bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public EventSource GetEventSource
    {
        // Must never be set to null; the InvalidValue attribute expects ArgumentNullException for
        // a null value and ObjectInvariant requires a non-null source.
        get;
        set;
    }

    /// <summary>
    /// Event triggered by this source executes "Read" on associated OPC-DA item bindings.
    /// </summary>
    [NotNull]
    [InvalidValue((String)null, typeof(ArgumentNullException))]
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Read\" on associated OPC-DA item bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public EventSource ReadEventSource
    {
        // Must never be null, as for GetEventSource.
        get;
        set;
    }

    /// <summary>
    /// Event triggered by this source executes "Write" on associated OPC-DA item bindings.
    /// </summary>
    [NotNull]
    [InvalidValue((String)null, typeof(ArgumentNullException))]
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Write\" on associated OPC-DA item bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public EventSource WriteEventSource
    {
        // Must never be null, as for GetEventSource.
        get;
        set;
    }

    /// <summary>
    /// Online binder.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [CanBeNull]
    public new DABinder OnlineBinder
    {
        // Hides the base property to give a typed view; the cast throws InvalidCastException if
        // the base binder is of another type, and null passes through.
        get { return (DABinder)base.OnlineBinder; }
    }

    /// <summary>
    /// Execute "Get" action manually.
    /// </summary>
    public void ExecuteGet()
    {
        // Calling this before an online binder exists fails here, with the resource message naming
        // the Get action.
        ContractUtils.RequiresNotNullState(this.OnlineBinder, Resource1.DABindingGroup_ExecuteGet_OnlineBinder_Null);
        // Being attached is not enough; the binder must also be online, or the contract fails.
        Contract.Requires(this.OnlineBinder.Online, "Internal error. Online binder is not online when executing Get on the OPC-DA binding group.");
    }

    /// <summary>
    /// Execute "Read" action manually.
    /// </summary>
    public void ExecuteRead()
    {
        // Requires an attached binder, and below, one that is online.
        ContractUtils.RequiresNotNullState(this.OnlineBinder, Resource1.DABindingGroup_ExecuteRead_OnlineBinder_Null);
        Contract.Requires(this.OnlineBinder.Online, "Internal error. Online binder is not online when executing Read on the OPC-DA binding group.");
    }

    /// <summary>
    /// Execute "Subscribe" action manually.
    /// </summary>
    /// <param name="active">If true, active mode is used, if false, passive mode is used.</param>
    public void ExecuteSubscribe(bool active)
    {
        // The active flag does not affect these preconditions; both modes need an attached, online
        // binder.
        ContractUtils.RequiresNotNullState(this.OnlineBinder, Resource1.DABindingGroup_ExecuteSubscribe_OnlineBinder_Null);
        Contract.Requires(this.OnlineBinder.Online, "Internal error. Online binder is not online when executing Subscribe on the OPC-DA binding group.");
    }

    /// <summary>
    /// Execute "Write" action manually.
    /// </summary>
    public void ExecuteWrite()
    {
        // Requires an attached binder, and below, one that is online.
        ContractUtils.RequiresNotNullState(this.OnlineBinder, Resource1.DABindingGroup_ExecuteWrite_OnlineBinder_Null);
        Contract.Requires(this.OnlineBinder.Online, "Internal error. Online binder is not online when executing Write on the OPC-DA binding group.");
    }

    #endregion

    #region Private methods

    // ------------------------------------
    // Event handlers
    // ------------------------------------

    private void GetEventHandler([NotNull] Object sender, [NotNull] EventArgs eventArgs)
    {
        // Both handler arguments must be non-null, so the handler cannot be invoked with a null
        // sender or null args.
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(eventArgs, "eventArgs");

        // The event may only fire while the group has an online binder; otherwise the contract
        // fails.
        ContractUtils.RequiresNotNullState(this.OnlineBinder, Resource1.DABindingGroup_GetEventHandler_OnlineBinder_Null);
        Contract.Requires(this.OnlineBinder.Online, "Internal error. Online binder is not online in the Get event handler on the OPC-DA binding group.");
    }

    /// <summary>
    /// Same preconditions as GetEventHandler, for the Read action.
    /// </summary>
    private void ReadEventHandler([NotNull] Object sender, [NotNull] EventArgs eventArgs)
    {
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(eventArgs, "eventArgs");

        ContractUtils.RequiresNotNullState(this.OnlineBinder, Resource1.DABindingGroup_ReadEventHandler_OnlineBinder_Null);
        Contract.Requires(this.OnlineBinder.Online, "Internal error. Online binder is not online in the Read event handler on the OPC-DA binding group.");
    }

    /// <summary>
    /// Same preconditions as GetEventHandler, for the Write action.
    /// </summary>
    private void WriteEventHandler([NotNull] Object sender, [NotNull] EventArgs eventArgs)
    {
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(eventArgs, "eventArgs");

        ContractUtils.RequiresNotNullState(this.OnlineBinder, Resource1.DABindingGroup_WriteEventHandler_OnlineBinder_Null);
        Contract.Requires(this.OnlineBinder.Online, "Internal error. Online binder is not online in the Write event handler on the OPC-DA binding group.");
    }

    /// <summary>
    /// Checked by Code Contracts after public members; UsedImplicitly marks that it has no direct
    /// callers.
    /// </summary>
    [ContractInvariantMethod, UsedImplicitly]
    private void ObjectInvariant()
    {
        Contract.Invariant(this.GetEventSource != null);
        Contract.Invariant(this.ReadEventSource != null);
        Contract.Invariant(this.WriteEventSource != null);
    }

    #endregion
}

}
