/*
 * Abstract binder base that gives each instance its own OPC server descriptor template and selects
 * both the Da and Ae server families. Construct runs the base construction, then resets the
 * template from a shared static default, then sets the families. The template setter rejects null,
 * and the ShouldSerialize method compares the current template with that shared default.
 */
namespace BriviNex.EasyOpc.LiveBinding
{
	#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;

using JetBrains.Annotations;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;

#endregion

	/// <include file='LiveBinding/XmlDocs.xml' path='BriviNex.EasyOpc.LiveBinding/CommonBinder/Class/*'/>
	[Serializable]
	[CLSCompliant(true)]
	[ToolboxItem(false)]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
	public abstract class CommonBinder : MappingBinder
	{
		#region Overridden methods

		/// <summary>
		/// The base construction runs first, then the template is reset so the NotNull property
		/// holds a value, then the families are set.
		/// </summary>
		[ContractVerification(false)]
		protected override void Construct()
		{
			base.Construct();
			ResetServerDescriptorTemplate();
			// Combines the Da and Ae flags with bitwise OR so both families are selected at once.
			ServerFamilies = BriviNex.EasyOpc.ServerFamilies.Da | BriviNex.EasyOpc.ServerFamilies.Ae;
		}
		#endregion

		#region Constructors and destructor

	/// <include file='LiveBinding/XmlDocs.xml' path='BriviNex.EasyOpc.LiveBinding/CommonBinder/Constructor/*'/>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected CommonBinder()
		{

		}

	/// <include file='LiveBinding/XmlDocs.xml' path='BriviNex.EasyOpc.LiveBinding/CommonBinder/Constructor_AddingToContainer/*'/>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected CommonBinder([NotNull] IContainer container)
			: base(container)
		{
			// A null container raises ArgumentNullException here, but only after base(container)
			// has already run.
			Contract.Requires<ArgumentNullException>(container != null, "container");
		}
	#endregion


	#region Public properties

	/// <include file='LiveBinding/XmlDocs.xml' path='BriviNex.EasyOpc.LiveBinding/CommonBinder/Property[@name="ServerDescriptorTemplate"]/*'/>
	[InvalidValue(null, typeof(ArgumentNullException))]
	[Category("Templates")]
	[Description("Template for OPC server descriptor in newly added bindings.")]
	[SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
	[DefaultValue(typeof(ServerDescriptor), "")]
	[NotNull]
	public ServerDescriptor ServerDescriptorTemplate
	{
		[ContractVerification(false)]
		get { return _serverDescriptorTemplate; }
		[ContractVerification(false)]
		set { Contract.Requires(value != null);
		_serverDescriptorTemplate = value; }
	}

	/// <include file='LiveBinding/XmlDocs.xml' path='BriviNex.EasyOpc.LiveBinding/CommonBinder/Property[@name="ServerFamilies"]/*'/>
		[Category("Source")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected ServerFamilies ServerFamilies
		{
			get;
			set;
		}

		/// <summary>
		/// One shared instance for all binders, used as the source for resets and as the comparison
		/// value for serialization.
		/// </summary>
		[NotNull]
		private static readonly ServerDescriptor DefaultServerDescriptorTemplate = ServerDescriptor.Null;

		private ServerDescriptor _serverDescriptorTemplate;

		#endregion

		#region Protected methods

	/// <include file='LiveBinding/XmlDocs.xml' path='BriviNex.EasyOpc.LiveBinding/CommonBinder/ResetServerDescriptorTemplate/*'/>
		protected void ResetServerDescriptorTemplate()
		{
			// Builds a new ServerDescriptor from the shared default instead of assigning the
			// shared instance itself.
			ServerDescriptorTemplate = new ServerDescriptor(DefaultServerDescriptorTemplate);
		}

	/// <include file='LiveBinding/XmlDocs.xml' path='BriviNex.EasyOpc.LiveBinding/CommonBinder/ShouldSerializeServerDescriptorTemplate/*'/>
		protected bool ShouldSerializeServerDescriptorTemplate()
		{
			// Under the designer's ShouldSerialize naming convention, the template is written out
			// only when this returns true.
			return ServerDescriptorTemplate != DefaultServerDescriptorTemplate;
		}

	#endregion

}}
