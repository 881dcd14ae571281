using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Factory;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Names of assemblies used by the product.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    static class AssemblyNames
    {
        /// <summary>
        /// Identifier of the &quot;BaseLib&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="AssemblyInfoList"/> class, specifically its <see cref="AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        // Do not point to BriviNex.BaseLib.BaseLibAssembly.Identity here! Otherwise, that type causes the BaseLib
        // assembly itself to be recognized as a dependency by the factory.
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLib = "BriviNex.BaseLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;BaseLibDesign&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="AssemblyInfoList"/> class, specifically its <see cref="AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibDesign = "BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;BaseLibExtensions&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="AssemblyInfoList"/> class, specifically its <see cref="AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibExtensions = "BriviNex.BaseLibExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;BaseLibFactory&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="AssemblyInfoList"/> class, specifically its <see cref="AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibFactory = "BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;BaseLibForms&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="AssemblyInfoList"/> class, specifically its <see cref="AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibForms = "BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;BaseLibToolbox&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="AssemblyInfoList"/> class, specifically its <see cref="AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibToolbox = "BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;UnitTestLib&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="AssemblyInfoList"/> class, specifically its <see cref="AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string UnitTestLib = "BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
