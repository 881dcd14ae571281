namespace BriviNex.EasyOpc.Browsing
{
    #region Using directives

    using JetBrains.Annotations;

    using BriviNex.EasyOpc.Browsing;
    #endregion

    /// <summary>
    ///   Documentation-only class for the BriviNex.EasyOpc.Browsing namespace.</summary>
    /// <remarks>
    ///   The namespace contains classes related to browsing OPC servers.</remarks>
    internal class NamespaceDoc
    {
    }
}
namespace BriviNex.EasyOpc.Browsing
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;

    #region Using directives

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.EasyOpc.Browsing;
    #endregion

    /// <summary>
    ///   A strongly typed resource class, for looking up localized strings, etc.</summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resource1
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Initializes a new instance of the <see cref="Resource1" /> class.</summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1()
        {
        }

        /// <summary>
        ///   Gets the cached ResourceManager instance used by this class.</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BriviNex.EasyOpc.Browsing.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current threads CurrentUICulture property for all 
        ///   resource lookups using this strongly typed resource class.</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        /// <summary>
        ///   Looks up a localized string similar to Specified request for browsing {0} servers is invalid, as there are no OPC servers of this family installed..</summary>
        internal static string NoOpcServerFamily
        {
            get
            {
                return ResourceManager.GetString("NoOpcServerFamily", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Problem browsing OPC AE servers: {0}.</summary>
        internal static string ProblemBrowsingOpcAEServers
        {
            get
            {
                return ResourceManager.GetString("ProblemBrowsingOpcAEServers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Problem browsing OPC DA servers: {0}.</summary>
        internal static string ProblemBrowsingOpcDAServers
        {
            get
            {
                return ResourceManager.GetString("ProblemBrowsingOpcDAServers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to URL ({0}) could not be translated to a specific machine name.</summary>
        internal static string ServerBrowseable_CreateNode_ServerUrlComputerNameMismatch
        {
            get
            {
                return ResourceManager.GetString("ServerBrowseable_CreateNode_ServerUrlComputerNameMismatch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Either server class or server URL needs to be specified..</summary>
        internal static string ServerBrowseable_ServerClassOrUrlCannotBeEmpty
        {
            get
            {
                return ResourceManager.GetString("ServerBrowseable_ServerClassOrUrlCannotBeEmpty", resourceCulture);
            }
        }
    }
}
