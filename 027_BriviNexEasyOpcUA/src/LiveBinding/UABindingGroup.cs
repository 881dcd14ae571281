using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveBinding
{

/// <summary>
/// Component storing UA bindings.
/// </summary>
[Serializable]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Designable]
[ToolboxItem(false)]
[DesignTimeVisible(false)]
[Obsolete("This class is only made available to assist in migrating older code.")]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[CLSCompliant(true)]
public class UABindingGroup: AbstractBindingGroup
{
    /// <summary>
    /// Constructs a new component with a container provided.
    /// </summary>
    /// <param name="container"> The container. </param>
    public UABindingGroup([NotNull] IContainer container)
        : base(container)
    {
        // The base constructor runs before this check, so a null container reaches the base class
        // first; the check only turns it into an argument error afterwards.
        ContractUtils.RequiresNotNull(container, "container");
    }

    /// <summary>
    /// Determines whether "Read" is executed on OPC-UA data bindings when entering the online mode.
    /// </summary>
    [DefaultValue(DefaultAutoRead)]
    [Category("Behavior")]
    [Description("Determines whether \"Read\" is executed on OPC-UA data bindings when entering the online mode.")]
    public bool AutoRead
    {
        get;
        set;
    }

    /// <summary>
    /// Determines whether the OPC-UA data bindings are subscribed/unsubscribed when entering/leaving the online mode.
    /// </summary>
    [DefaultValue(DefaultAutoSubscribe)]
    [Category("Behavior")]
    [Description("Determines whether the OPC-UA data bindings are subscribed/unsubscribed when entering/leaving the online mode.")]
    public bool AutoSubscribe
    {
        get;
        set;
    }

    /// <summary>
    /// Determines whether "Write" is executed on OPC-UA data bindings when leaving the online mode.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(DefaultAutoWrite)]
    [Description("Determines whether \"Write\" is executed on OPC-UA data bindings when leaving the online mode.")]
    public bool AutoWrite
    {
        get;
        set;
    }

    /// <summary>
    /// Online binder of this binding group.
    /// </summary>
    [CanBeNull]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new UABinder OnlineBinder
    {
        get
        {
            // The cast throws InvalidCastException if the base binder is not a UABinder; a null
            // base binder passes through as null.
            return (UABinder) base.OnlineBinder;
        }
    }

    /// <summary>
    /// Event triggered by this source executes "Read" on associated OPC-UA data bindings.
    /// </summary>
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Read\" on associated OPC-UA data bindings.")]
    [NotNull]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue((string) null, typeof (ArgumentNullException))]
    public EventSource ReadEventSource
    {
        get;
        set;
    }

    /// <summary>
    /// Event triggered by this source executes "Write" on associated OPC-UA data bindings.
    /// </summary>
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Write\" on associated OPC-UA data bindings.")]
    [NotNull]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue((string) null, typeof (ArgumentNullException))]
    public EventSource WriteEventSource
    {
        get;
        set;
    }

    public void ExecuteRead()
    {
        // Fails with a state error rather than an argument error, because a missing binder means
        // the group is not currently bound, not that the caller passed bad input.
        ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.UABindingGroup_ExecuteRead_OnlineBinder_Null);
        // Checked after the null test, so reading Online cannot dereference a null binder.
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Read on the OPC-UA binding group.");
    }

    public void ExecuteSubscribe(bool active)
    {
        // The active flag is not examined here; both subscribing and unsubscribing require the
        // same online binder.
        ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.UABindingGroup_ExecuteSubscribe_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Subscribe on the OPC-UA binding group.");
    }

    public void ExecuteWrite()
    {
        ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.UABindingGroup_ExecuteWrite_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Write on the OPC-UA binding group.");
    }

    /// <summary>
    /// Called once to do construction related to this instance.
    /// </summary>
    protected override void Construct()
    {
        base.Construct();

        // Keeps the initial values equal to the DefaultValue attributes, so the designer treats a
        // fresh group as unchanged and serializes nothing for these flags.
        AutoRead = DefaultAutoRead;
        AutoSubscribe = DefaultAutoSubscribe;
        AutoWrite = DefaultAutoWrite;

        // Gives each event source a fresh instance, which the object invariant requires to be
        // non-null from construction on.
        this.ResetReadEventSource();
        this.ResetWriteEventSource();
    }

    /// <summary>
    /// Resets the <see cref="ReadEventSource"/> property back to its default value.
    /// </summary>
    protected void ResetReadEventSource()
    {
        this.ReadEventSource = new EventSource();
    }

    /// <summary>
    /// Resets the <see cref="WriteEventSource"/> property back to its default value.
    /// </summary>
    protected void ResetWriteEventSource()
    {
        this.WriteEventSource = new EventSource();
    }

    /// <summary>
    /// Called by the Visual Studio designer to find out whether the &lt;see cref="ReadEventSource"/> property should be serialized.
    /// </summary>
    /// <returns>
    /// true if <see cref="ReadEventSource"/> has been changed from its default value and needs to be serialized; otherwise, false.
    /// </returns>
    // ReSharper disable once UnusedMember.Global
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once InconsistentNaming
    protected bool ShouldSerializeReadEventSource()
    {
        // A source counts as default when IsNull is true, so a source reset by
        // ResetReadEventSource is left out of the designer output.
        return !this.ReadEventSource.IsNull;
    }

    /// <summary>
    /// Called by the Visual Studio designer to find out whether the &lt;see cref="WriteEventSource"/> property should be serialized.
    /// </summary>
    /// <returns>
    /// true if <see cref="WriteEventSource"/> has been changed from its default value and needs to be serialized; otherwise, false.
    /// </returns>
    // ReSharper disable once UnusedMember.Global
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once InconsistentNaming
    protected bool ShouldSerializeWriteEventSource()
    {
        // Same rule as for the Read source: only a non-null source is written by the designer.
        return !this.WriteEventSource.IsNull;
    }

    /// <summary>
    /// Object invariant contracts.
    /// </summary>
    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        // Setting either event source to null breaks this invariant; the InvalidValue attribute on
        // the properties declares that null is rejected with ArgumentNullException.
        Contract.Invariant(this.ReadEventSource != null);
        Contract.Invariant(this.WriteEventSource != null);
    }

    private void ReadEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
    {
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
        // Event handlers use the same ordering as ExecuteRead: argument checks first, then binder
        // presence, then online state.
        ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.UABindingGroup_ReadEventHandler_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online in the Read event handler on the OPC-UA binding group.");
    }

    private void WriteEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
    {
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
        ContractUtils.RequiresNotNullState(OnlineBinder, Resource1.UABindingGroup_WriteEventHandler_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online in the Write event handler on the OPC-UA binding group.");
    }

    #region Declarations

    /// <summary>
    /// Changing any of these constants also changes the DefaultValue attributes and what the
    /// designer persists for existing forms.
    /// </summary>
    public const bool DefaultAutoRead = false;
    public const bool DefaultAutoSubscribe = true;
    public const bool DefaultAutoWrite = false;

    #endregion
}

}
