using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>Assembly names referenced from other assembles.</summary>
    /// <remarks>Values include Version, Culture and PublicKeyToken.</remarks>
    static class AssemblyNames
    {
        /// <remarks>
        /// Since the text is a constant, we use + operator instead of a call to String.Concat, so that the Web Laoder in VS 2005 will not crash
        /// with InvalidProgramException (https://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=99730).
        /// </remarks>
        [NotNull] [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLib = "BriviNex.BaseLib, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        /// <summary>
        /// Each name is a compile-time constant, so it can be used in attribute arguments such as
        /// the Tester attributes on UAReactive.
        /// </summary>
        [NotNull] [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibDesign = "BriviNex.BaseLibDesign, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull] [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibExtensions = "BriviNex.BaseLibExtensions, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull] [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibFactory = "BriviNex.BaseLibFactory, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull] [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibForms = "BriviNex.BaseLibForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        /// <summary>
        /// Tester attributes load the unit test assembly by this exact strong name, so a change in
        /// version or token stops them from resolving it.
        /// </summary>
        [NotNull] [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string UnitTestLib = "BriviNex.UnitTestLib, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }
}
