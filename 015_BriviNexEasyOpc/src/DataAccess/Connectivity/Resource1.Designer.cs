using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resource1
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resource1()
		{
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("BriviNex.EasyOpc.DataAccess.Connectivity.Resource1", typeof(Resource1).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all
		/// resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string DAItemPointReadParametersTypeConverter_ConvertTo_DAItemPointReadParameters
		{
			get
			{
				return ResourceManager.GetString("DAItemPointReadParametersTypeConverter_ConvertTo_DAItemPointReadParameters", resourceCulture);
			}
		}

		internal static string DAItemPointSubscribeParametersTypeConverter_ConvertTo_DAItemPointSubscribeParameters
		{
			get
			{
				return ResourceManager.GetString("DAItemPointSubscribeParametersTypeConverter_ConvertTo_DAItemPointSubscribeParameters", resourceCulture);
			}
		}

		internal static string DAItemPointWriteParametersTypeConverter_ConvertTo_DAItemPointWriteParameters
		{
			get
			{
				return ResourceManager.GetString("DAItemPointWriteParametersTypeConverter_ConvertTo_DAItemPointWriteParameters", resourceCulture);
			}
		}
	}
}
