using System;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.BaseLib.Testing;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

#pragma warning disable 618


namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{

/// <summary>
/// Represents a group of bindings, of which at least one is an OPC-DA binding, that share some of their binding management parameters.
/// </summary>
[Serializable]
[DesignTimeVisible(false)]
[BriviNex.BaseLib.Annotations.Designable]
[Obsolete("This class is only made available to assist in migrating older code.")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ToolboxItem(false)]
[CLSCompliant(true)]
public class DABindingGroup: AbstractBindingGroup
{

    

    /// <summary>
    /// Instantiates a new instance of this class, using default property values.
    /// </summary>
    public DABindingGroup()
    {
    }

    #region Properties

    /// <summary>
    /// Default value of the <see cref="AutoGet" /> property.
    /// </summary>
    public const bool DefaultAutoGet = false;

    /// <summary>
    /// Determines whether "Get" is executed on OPC-DA property bindings when entering the online mode.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(DefaultAutoGet)]
    [Description("Determines whether \"Get\" is executed on OPC-DA property bindings when entering the online mode.")]
    public Boolean AutoGet { get; set; }

    /// <summary>
    /// Default value of the <see cref="AutoRead" /> property.
    /// </summary>
    public const bool DefaultAutoRead = false;

    /// <summary>
    /// Determines whether "Read" is executed on OPC-DA item bindings when entering the online mode.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(DefaultAutoRead)]
    [Description("Determines whether \"Read\" is executed on OPC-DA item bindings when entering the online mode.")]
    public Boolean AutoRead { get; set; }

    /// <summary>
    /// Default value of the <see cref="AutoSubscribe" /> property.
    /// </summary>
    public const bool DefaultAutoSubscribe = true;

    /// <summary>
    /// Determines whether the OPC-DA item bindings are subscribed/unsubscribed when entering/leaving the online mode.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(DefaultAutoSubscribe)]
    [Description("Determines whether the OPC-DA item bindings are subscribed/unsubscribed when entering/leaving the online mode.")]
    public Boolean AutoSubscribe { get; set; }

    /// <summary>
    /// Default value of the <see cref="AutoWrite" /> property.
    /// </summary>
    public const bool DefaultAutoWrite = false;

    /// <summary>
    /// Determines whether "Write" is executed on OPC-DA item bindings when leaving the online mode.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(DefaultAutoWrite)]
    [Description("Determines whether \"Write\" is executed on OPC-DA item bindings when leaving the online mode.")]
    public Boolean AutoWrite { get; set; }

    /// <summary>
    /// Event source that is used to trigger the <i>Get</i> event.
    /// </summary>
    private EventSource getEventSource;

    /// <summary>
    /// Event triggered by this source executes "Get" on associated OPC-DA property bindings.
    /// </summary>
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Get\" on associated OPC-DA property bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    [InvalidValue(null, typeof (ArgumentNullException))]
    public EventSource GetEventSource
    {
        // Never null once construction has run, because Construct assigns a new EventSource
        // through the setter, which requires a non-null value.
        get { return getEventSource; }
        set
        {
            // Null is rejected here so that MakeLinks and ShouldSerializeGetEventSource can
            // dereference the source without a check.
            Contract.Requires(value != null);
            getEventSource = value;
        }
    }

    /// <summary>
    /// A binder instance currently servicing this binding group.
    /// </summary>
    /// <returns>
    /// Object of type <see cref="DABinder"/>, or <c>null</c> (<c>Nothing</c> in Visual Basic) if there is no such binder.
    /// </returns>
    [CanBeNull]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DABinder OnlineBinder { get { return (DABinder) base.OnlineBinder; } }

    /// <summary>
    /// Event source that is used to trigger the <i>Read</i> event.
    /// </summary>
    private EventSource readEventSource;

    /// <summary>
    /// Event triggered by this source executes "Read" on associated OPC-DA item bindings.
    /// </summary>
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Read\" on associated OPC-DA item bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    [InvalidValue(null, typeof (ArgumentNullException))]
    public EventSource ReadEventSource
    {
        // Never null once construction has run, because Construct assigns a new EventSource
        // through the setter.
        get { return readEventSource; }
        set
        {
            // Null is rejected here so that MakeLinks and ShouldSerializeReadEventSource can
            // dereference the source without a check.
            Contract.Requires(value != null);
            readEventSource = value;
        }
    }

    /// <summary>
    /// Event source that is used to trigger the <i>Write</i> event.
    /// </summary>
    private EventSource writeEventSource;

    /// <summary>
    /// Event triggered by this source executes "Write" on associated OPC-DA item bindings.
    /// </summary>
    [Category("Event Links")]
    [Description("Event triggered by this source executes \"Write\" on associated OPC-DA item bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    [InvalidValue(null, typeof (ArgumentNullException))]
    public EventSource WriteEventSource
    {
        // Never null once construction has run, because Construct assigns a new EventSource
        // through the setter.
        get { return writeEventSource; }
        set
        {
            // Null is rejected here so that MakeLinks and ShouldSerializeWriteEventSource can
            // dereference the source without a check.
            Contract.Requires(value != null);
            writeEventSource = value;
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Commands the bindings bound to the current online binder to do "Get".
    /// </summary>
    public void ExecuteGet()
    {
        // Only valid between the making and the breaking of links; a group with no online binder
        // throws InvalidOperationException instead of dereferencing null below.
        Contract.Requires<InvalidOperationException>(OnlineBinder != null, Resource1.DABindingGroup_ExecuteGet_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Get on the OPC-DA binding group.");

        // Note: The default binding group will be supplied as null to avoid its accidental split from the "all" binding group.
        DABindingGroup bindingGroup = ReferenceEquals(this, OnlineBinder.DefaultBindingGroup) ? null : this;

        // A null group means the binder acts on the default bindings rather than on a separate
        // group equal to the default one.
        OnlineBinder.Get(bindingGroup);
    }

    /// <summary>
    /// Commands the bindings bound to the current online binder to do "Read".
    /// </summary>
    public void ExecuteRead()
    {
        // Only valid while an online binder services this group; without one the call throws
        // InvalidOperationException.
        Contract.Requires<InvalidOperationException>(OnlineBinder != null, Resource1.DABindingGroup_ExecuteRead_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Read on the OPC-DA binding group.");

        // Note: The default binding group will be supplied as null to avoid its accidental split from the "all" binding group.
        DABindingGroup bindingGroup = ReferenceEquals(this, OnlineBinder.DefaultBindingGroup) ? null : this;

        // A null group means the binder reads the default bindings rather than a separate group
        // equal to the default one.
        OnlineBinder.Read(bindingGroup);
    }

    /// <summary>
    /// Sets the "active" state in all the bindings bound to the current online binder to the specified value.
    /// </summary>
    /// <param name="active">
    /// The new state of the "active" flag.
    /// </param>
    public void ExecuteSubscribe(Boolean active)
    {
        // Only valid while an online binder services this group; without one the call throws
        // InvalidOperationException.
        Contract.Requires<InvalidOperationException>(OnlineBinder != null, Resource1.DABindingGroup_ExecuteSubscribe_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Subscribe on the OPC-DA binding group.");

        // Note: The default binding group will be supplied as null to avoid its accidental split from the "all" binding group.
        DABindingGroup bindingGroup = ReferenceEquals(this, OnlineBinder.DefaultBindingGroup) ? null : this;

        // The active flag is passed straight through, so the same call both subscribes (true) and
        // unsubscribes (false).
        OnlineBinder.Subscribe(active, bindingGroup);
    }

    /// <summary>
    /// Commands the bindings bound to the current online binder to do "Write".
    /// </summary>
    public void ExecuteWrite()
    {
        // Only valid while an online binder services this group; without one the call throws
        // InvalidOperationException.
        Contract.Requires<InvalidOperationException>(OnlineBinder != null, Resource1.DABindingGroup_ExecuteWrite_OnlineBinder_Null);
        Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Write on the OPC-DA binding group.");

        // Note: The default binding group will be supplied as null to avoid its accidental split from the "all" binding group.
        DABindingGroup bindingGroup = ReferenceEquals(this, OnlineBinder.DefaultBindingGroup) ? null : this;

        // A null group means the binder writes the default bindings rather than a separate group
        // equal to the default one.
        OnlineBinder.Write(bindingGroup);
    }

    /// <summary>
    /// Does construction, assuming all necessary services are already available, but without accessing them.
    /// </summary>
    protected override void Construct()
    {
        // The base part is constructed first, before this class sets its own property defaults.
        base.Construct();

        // The Default constants are the same values named in the DefaultValue attributes, so the
        // designer treats the freshly constructed state as unchanged.
        AutoGet = DefaultAutoGet;
        AutoRead = DefaultAutoRead;
        AutoSubscribe = DefaultAutoSubscribe;
        AutoWrite = DefaultAutoWrite;
        // The event sources are assigned through their setters, which establishes the non-null
        // invariant that the getters and ShouldSerialize methods rely on.
        ResetGetEventSource();
        ResetReadEventSource();
        ResetWriteEventSource();
    }

    /// <summary>
    /// Makes or breaks links between this binding group and an online binder.
    /// </summary>
    /// <param name="make">
    /// <c>true</c> (<c>True</c> in Visual Basic, <c>true</c> in C++ and C#) means "make links", <c>false</c> (<c>False</c> in Visual Basic) means "break links".
    /// </param>
    protected override void MakeLinks(Boolean make)
    {
        // The Execute methods below need an online binder, so linking without one would fail part
        // way through.
        Contract.Requires<InvalidOperationException>(base.OnlineBinder != null);

        // The base links are made or broken before the automatic operations, and these operations
        // require OnlineBinder.Online.
        base.MakeLinks(make);

        // 1st phase
        if (make)
        {
            // Get and Read run only when going online. Write runs only when going offline, so
            // values are pushed out while the binder is still online.
            if (AutoGet)
                ExecuteGet();

            if (AutoRead)
                ExecuteRead();
        }
        else
        {
            // On the way offline, the write happens before unsubscribing in the second phase.
            if (AutoWrite)
                ExecuteWrite();
        }

        // 2nd phase
        if (AutoSubscribe)
            ExecuteSubscribe(make);

        // 3rd phase
        OnlineBinder.LinkEventSource(make, GetEventSource, GetEventHandler);
        // The same make flag links the event sources on entry and unlinks them on exit, so each
        // handler is attached only while online.
        OnlineBinder.LinkEventSource(make, ReadEventSource, ReadEventHandler);
        OnlineBinder.LinkEventSource(make, WriteEventSource, WriteEventHandler);
    }

    /// <summary>
    /// Resets the <see cref="GetEventSource"/> property to its default value.
    /// </summary>
    protected void ResetGetEventSource()
    {
        // A fresh instance is created on every reset, so event sources are never shared between
        // groups.
        GetEventSource = new EventSource();
    }

    /// <summary>
    /// Resets the <see cref="ReadEventSource"/> property to its default value.
    /// </summary>
    protected void ResetReadEventSource()
    {
        ReadEventSource = new EventSource();
    }

    /// <summary>
    /// Resets the <see cref="WriteEventSource"/> property to its default value.
    /// </summary>
    protected void ResetWriteEventSource()
    {
        WriteEventSource = new EventSource();
    }

    /// <summary>
    /// Determines whether the <see cref="GetEventSource"/> property should be serialized in the designer-generated code.
    /// </summary>
    /// <returns>
    /// <c>true</c> (<c>True</c> in Visual Basic, <c>true</c> in C++ and C#) if the property should be serialized; <c>false</c> (<c>False</c> in Visual Basic) otherwise.
    /// </returns>
    protected Boolean ShouldSerializeGetEventSource()
    {
        // A source whose IsNull is true is left out of designer-generated code, so a default group
        // serializes no event links.
        return !GetEventSource.IsNull;
    }

    /// <summary>
    /// Determines whether the <see cref="ReadEventSource"/> property should be serialized in the designer-generated code.
    /// </summary>
    /// <returns>
    /// <c>true</c> (<c>True</c> in Visual Basic, <c>true</c> in C++ and C#) if the property should be serialized; <c>false</c> (<c>False</c> in Visual Basic) otherwise.
    /// </returns>
    protected Boolean ShouldSerializeReadEventSource()
    {
        return !ReadEventSource.IsNull;
    }

    /// <summary>
    /// Determines whether the <see cref="WriteEventSource"/> property should be serialized in the designer-generated code.
    /// </summary>
    /// <returns>
    /// <c>true</c> (<c>True</c> in Visual Basic, <c>true</c> in C++ and C#) if the property should be serialized; <c>false</c> (<c>False</c> in Visual Basic) otherwise.
    /// </returns>
    protected Boolean ShouldSerializeWriteEventSource()
    {
        return !WriteEventSource.IsNull;
    }

    /// <summary>
    /// The handlers run the operation whenever the linked source fires, so they carry the same
    /// online-binder precondition as ExecuteGet, ExecuteRead and ExecuteWrite.
    /// </summary>
    private void GetEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
    {
        ExecuteGet();
    }

    private void ReadEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
    {
        ExecuteRead();
    }

    private void WriteEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
    {
        ExecuteWrite();
    }

    #endregion

}

}
