using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveBinding;

namespace BriviNex.EasyOpc.LiveBinding
{
 /// <summary>
 /// Represents a specialized <see cref="MappingBinder"/>
 /// designed to provide design-time and run-time support for OPC source bindings.
 /// Concrete, non-abstract descendants are component-izable and can be dropped onto component container, such as a form.
 /// </summary>
 [Serializable]
 [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
 [ToolboxItem(false)] // Abstract class
 [CLSCompliant(true)] // declared to match base class
 public abstract class CommonBinder : MappingBinder
 {
  /// <summary>
  /// Initializes a new instance of the CommonBinder class
  /// with the specified container.
  /// </summary>
  /// <param name="container">Container to which the new instance should be added.</param>
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  protected CommonBinder([NotNull] IContainer container)
   : base(container)
  {
   // The container is used by the base constructor before this check runs.
   ContractUtils.RequiresNotNull(container, "container");
  }

  [ContractInvariantMethod]
  [UsedImplicitly]
  private static void ClassInvariant()
  {
   Contract.Invariant(DefaultServerDescriptorTemplate != null);
  }

  [NotNull]
  private static readonly ServerDescriptor DefaultServerDescriptorTemplate = ServerDescriptor.Null;

  /// <summary>
  /// Specifies a template for OPC server descriptor in newly added bindings.
  /// </summary>
  [NotNull]
  [DefaultValue(typeof(ServerDescriptor), "")] // Means it's virtually ignored
  [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
  [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
  [Category("Templates")]
  [Description("Template for OPC server descriptor in newly added bindings.")]
  public ServerDescriptor ServerDescriptorTemplate { get; set; }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Category("Source")]
  protected ServerFamilies ServerFamilies { get; set; }

  /// <summary>
  /// Base construction runs first; then the template is reset and the server family is set to
  /// classic.
  /// </summary>
  protected override void Construct()
  {
   base.Construct();

   ResetServerDescriptorTemplate();
   ServerFamilies = ServerFamilies.Classic;
  }

  protected void ResetServerDescriptorTemplate()
  {
   // A copy is stored so that editing the template cannot change the static default.
   ServerDescriptorTemplate = new ServerDescriptor(DefaultServerDescriptorTemplate);
  }

  protected bool ShouldSerializeServerDescriptorTemplate()
  {
   // Written by the designer only when the template differs from ServerDescriptor.Null under the
   // != operator.
   return ServerDescriptorTemplate != DefaultServerDescriptorTemplate;
  }

  [UsedImplicitly]
  [ContractInvariantMethod]
  private void ObjectInvariant()
  {
   Contract.Invariant(ServerDescriptorTemplate != null);
  }
 }
}
