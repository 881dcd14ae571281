using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.Engine;
using BriviNex.EasyOpc.Engine;

namespace BriviNex.EasyOpc.DataAccess
{

/// <summary>
/// Provides corresponding methods and properties on behalf of <see cref="EasyDAClient"/> object
/// for the design-time configuration in containers that support it (e.g. Windows Forms and WPF forms).
/// </summary>
[ToolboxItem("BriviNex.EasyOpc.Toolbox.ExtensionsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[System.Drawing.ToolboxBitmap(typeof(EasyDAClientConfiguration))]
[Description("Allows static configuration of the EasyDAClient object.")]
[Serializable]
public class EasyDAClientConfiguration : Component
{
    /// <summary>
    /// Created by InitializeComponent in both constructors, so Dispose finds it set unless
    /// construction failed before that call.
    /// </summary>
    [NotNull]
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Initializes a new instance of the <see cref="EasyDAClientConfiguration"/> class.
    /// </summary>
    public EasyDAClientConfiguration()
    {
        // The parameterless constructor does not join any container; only the container overload
        // registers this component.
        InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EasyDAClientConfiguration"/> class
    /// with the specified container.
    /// </summary>
    /// <param name="container">The container.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public EasyDAClientConfiguration([NotNull] System.ComponentModel.IContainer container)
    {
        // Checked before the component is added, so a null container leaves no partial
        // registration behind.
        if (container == null)
            throw new ArgumentNullException("container");
        Contract.EndContractBlock();

        // Joining the container first means disposing the container also disposes this component.
        container.Add(this);
        InitializeComponent();
    }

    #region Wrappers

    #region User-visible properties

    /// <summary>
    /// Gets or sets the adaptable parameters default set for clients created by the component.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Contains default adaptable parameters for non-isolated clients.
    /// Used to initialize each newly created non-isolated client.
    /// When a newly created client is married to the engine, the engine applies its own settings.
    /// </para>
    /// </remarks>
    /// <value>
    /// The adaptable parameters default set for clients created by the component.
    /// </value>
    [Description("Contains default adaptable parameters for non-isolated clients.")]
    [Category("Parameters")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyDAAdaptableParameters AdaptableParameters
    {
        // Instance properties forward to static members of EasyDAClient, so every instance of this
        // component reads and writes the same process-wide settings.
        get { return EasyDAClient.AdaptableParameters; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            // Replaces the shared default for every non-isolated client created after this point;
            // clients that already exist keep the values they were given.
            EasyDAClient.AdaptableParameters = value;
        }
    }

    /// <summary>
    /// Gets or sets the default parameter set for isolated clients.
    /// Resides on the company-wide level of hierarchy of parameter sets.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Used to initialize each newly created client. Value of a parameter that matters more
    /// (i.e. resides in a parameter set residing lower in hierarchy) overrides those of lower-priority ones.
    /// </para>
    /// </remarks>
    /// <value>The parameter set residing on the company-wide level.</value>
    [Category("Parameters")]
    [Description("For isolated clients, contains default adaptable parameters.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyDAAdaptableParameters DefaultIsolatedAdaptableParameters
    {
        // Same shared static storage as every other instance; two components on different forms
        // edit one value.
        get { return EasyDAClient.DefaultIsolatedAdaptableParameters; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            // Only the value seen by isolated clients created later changes.
            EasyDAClient.DefaultIsolatedAdaptableParameters = value;
        }
    }

    /// <summary>
    /// Gets or sets the shared (singleton default) client object.
    /// </summary>
    /// <value>
    /// The client object.
    /// </value>
    [Description("A default, shared instance of the client object.")]
    [Category("Utility")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyDAClient SharedInstance
    {
        // Exposed with Content serialization so the designer can persist the shared client's
        // settings, not a replacement object.
        get { return EasyDAClient.SharedInstance; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // The setter exists only so the designer can assign the same object back; any other
            // instance is rejected and the shared client is never replaced.
            if (value != EasyDAClient.SharedInstance)
                throw new ArgumentException("Changing the value of EasyDAClient shared instance is not supported.", "value");
            // Nothing is assigned, because the only accepted value is already the current one.
            Contract.EndContractBlock();
        }
    }

    /// <summary>
    /// Gets or sets parameters that influence the behavior of the component on the shared (global) level.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Used to initialize the static parameter set that is used for the common shared (global) layer of parameter hierarchy.
    /// </para>
    /// </remarks>
    /// <value>
    /// Parameters that influence the behavior of the component on the shared (global) level.
    /// </value>
    [Category("Parameters")]
    [Description("Contains parameters that influence the behavior of the component on the shared (global) level.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyDASharedParameters SharedParameters
    {
        // Shared-level parameters live in EasyDAClient statics, so changes reach every client in
        // the process.
        get { return EasyDAClient.SharedParameters; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            // The whole parameter object is swapped, not merged with the old one.
            EasyDAClient.SharedParameters = value;
        }
    }

    #endregion // User-visible properties

    #region Design support

    #region AdaptableParameters

    /// <summary>
    /// Resets the value of <see cref="AdaptableParameters"/> property.
    /// </summary>
    protected void ResetAdaptableParameters()
    {
        // Resets the shared object in place instead of assigning a new one, so anything holding a
        // reference sees the reset.
        AdaptableParameters.Reset();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="AdaptableParameters"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeAdaptableParameters()
    {
        // Compared against the Default instance; equality semantics come from
        // EasyDAAdaptableParameters, so persistence depends on its != operator.
        return AdaptableParameters != EasyDAAdaptableParameters.Default;
    }

    #endregion // AdaptableParameters

    #region DefaultIsolatedAdaptableParameters

    /// <summary>
    /// Resets the value of <see cref="DefaultIsolatedAdaptableParameters"/> property.
    /// </summary>
    protected void ResetDefaultIsolatedAdaptableParameters()
    {
        // Resets in place; the same object stays installed as the isolated default.
        DefaultIsolatedAdaptableParameters.Reset();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="DefaultIsolatedAdaptableParameters"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeDefaultIsolatedAdaptableParameters()
    {
        // If this returns false, the designer writes nothing for the property and the object keeps
        // the values it was constructed with.
        return DefaultIsolatedAdaptableParameters != EasyDAAdaptableParameters.Default;
    }

    #endregion // DefaultIsolatedAdaptableParameters

    #region SharedInstance

    /// <summary>
    /// Resets the value of <see cref="SharedInstance"/> property.
    /// </summary>
    protected void ResetSharedInstance()
    {
        // Resets the existing shared client; the SharedInstance setter would reject a new object
        // anyway.
        SharedInstance.Reset();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="SharedInstance"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeSharedInstance()
    {
        // A fresh client serves as the reference default; it is disposed right after the
        // comparison so each call leaves no live client behind.
        using (var client = new EasyDAClient())
        {
            // Returns true when the shared client differs from a newly constructed one, as judged
            // by EasyDAClient's != operator.
            return SharedInstance != client;
        }
    }

    #endregion // SharedInstance

    #region SharedParameters

    /// <summary>
    /// Resets the value of <see cref="SharedParameters"/> property.
    /// </summary>
    protected void ResetSharedParameters()
    {
        // Resets in place rather than assigning, keeping the same instance visible to all clients.
        SharedParameters.Reset();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="SharedParameters"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeSharedParameters()
    {
        // Only settings that differ from EasyDASharedParameters.Default are written to designer
        // code.
        return SharedParameters != EasyDASharedParameters.Default;
    }

    #endregion // SharedParameters

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on explicit disposal, not from a finalizer.
        if (disposing)
        {
            // Guards against Dispose running when construction threw before InitializeComponent.
            if (components != null)
                components.Dispose();
        }
        // Base disposal removes this component from its site and raises Disposed.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Called by both constructors; the container goes unused by this class except for disposal.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

    #endregion // Design support

    #endregion // Wrappers

    #region Obsolete API

    /// <summary>
    /// Gets or sets the parameter set used for client creation. Resides on the company-wide level of hierarchy of parameter sets.
    /// </summary>
    /// <value>The parameter set residing on the company-wide level.</value>
    [Obsolete("The ClientParameters property is obsolete. Use SharedParameters.Client instead.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Description("Contains parameters that influence operations that target a specific OPC server a whole.")]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyDAClientParameters ClientParameters
    {
        // Obsolete forwarders to the older static EasyDAClient properties; hidden from designers
        // and never serialized because of Hidden visibility.
        get { return EasyDAClient.ClientParameters; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            // Assigning here replaces the whole object used for client-level parameters.
            EasyDAClient.ClientParameters = value;
        }
    }

    /// <summary>
    /// The engine parameters.
    /// </summary>
    [Obsolete("The EngineParameters property is obsolete. Use SharedParameters.Engine instead.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Description("Contains parameters that influence the behavior of the component on the engine (global) level.")]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyDAEngineParameters EngineParameters
    {
        get { return EasyDAClient.EngineParameters; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            // Replaces the engine parameter object for the process.
            EasyDAClient.EngineParameters = value;
        }
    }

    /// <summary>
    /// Gets or sets the parameter set used for machine-level browsers.
    /// </summary>
    /// <value>The parameter set used for machine-level browsers.</value>
    [Obsolete("The MachineParameters property is obsolete. Use SharedParameters.Machine instead.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Description("Contains parameters related to operations that target a specific computer but not a specific OPC server, such as browsing for OPC servers using various methods.")]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyMachineParameters MachineParameters
    {
        get { return EasyDAClient.MachineParameters; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            // Replaces machine-level parameters shared by all clients.
            EasyDAClient.MachineParameters = value;
        }
    }

    /// <summary>
    /// Gets or sets the topic parameters.
    /// </summary>
    [Obsolete("The TopicParameters property is obsolete. Use SharedParameters.Topic instead.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Description("Contains parameters that influence operations that target a specific OPC item.")]
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public EasyDATopicParameters TopicParameters
    {
        get { return EasyDAClient.TopicParameters; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            // Replaces topic parameters shared by all clients.
            EasyDAClient.TopicParameters = value;
        }
    }
    #region Design support

    #region ClientParameters

    /// <summary>
    /// Resets the value of <see cref="ClientParameters"/> property.
    /// </summary>
    protected void ResetClientParameters()
    {
        // Obsolete members reset by assigning a newly constructed object, unlike the current ones
        // that reset in place.
        ClientParameters = new EasyDAClientParameters();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="ClientParameters"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeClientParameters()
    {
        // A new default-constructed object is the baseline; the result depends on the type's !=
        // operator.
        return ClientParameters != new EasyDAClientParameters();
    }

    #endregion // ClientParameters

    #region EngineParameters

    /// <summary>
    /// Resets the value of <see cref="EngineParameters"/> property.
    /// </summary>
    protected void ResetEngineParameters()
    {
        EngineParameters = new EasyDAEngineParameters();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="EngineParameters"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeEngineParameters()
    {
        return EngineParameters != new EasyDAEngineParameters();
    }

    #endregion // EngineParameters

    #region MachineParameters

    /// <summary>
    /// Resets the value of <see cref="MachineParameters"/> property.
    /// </summary>
    protected void ResetMachineParameters()
    {
        MachineParameters = new EasyMachineParameters();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="MachineParameters"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeMachineParameters()
    {
        return MachineParameters != new EasyMachineParameters();
    }

    #endregion // MachineParameters

    #region TopicParameters

    /// <summary>
    /// Resets the value of <see cref="TopicParameters"/> property.
    /// </summary>
    protected void ResetTopicParameters()
    {
        TopicParameters = new EasyDATopicParameters();
    }

    /// <summary>
    /// Determines whether the value of the <see cref="TopicParameters"/> property needs to be persisted.
    /// </summary>
    protected bool ShouldSerializeTopicParameters()
    {
        return TopicParameters != new EasyDATopicParameters();
    }

    #endregion // TopicParameters

    #endregion // Design support

    #endregion // Obsolete API
}

}
