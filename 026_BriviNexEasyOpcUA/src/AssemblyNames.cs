using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Names of assemblies used by the product.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    // ReSharper disable once CheckNamespace
    static class AssemblyNames
    {
        /// <summary>
        /// Identifier of the &quot;EasyUA&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList"/> class, specifically its
        /// <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUA = "BriviNex.EasyOpcUA, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;EasyUADesign&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList"/> class, specifically its
        /// <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUADesign = "BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;EasyUAExtensions&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList"/> class, specifically its
        /// <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAExtensions = "BriviNex.EasyOpcUAExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;EasyUAFactory&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList"/> class, specifically its
        /// <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAFactory = "BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;EasyUAInternal&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList"/> class, specifically its
        /// <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAInternal = "BriviNex.EasyOpcUAInternal, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;EasyUAForms&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList"/> class, specifically its
        /// <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAForms = "BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Identifier of the &quot;EasyUAToolbox&quot; assembly. See Remarks.
        /// </summary>
        /// <remarks>
        /// <para>This constant provides the assembly name string that can be used with
        /// the <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList"/> class, specifically its
        /// <see cref="BriviNex.BaseLib.Factory.AssemblyInfoList.Add()"/> method.</para>
        /// <para>The value is considered a constant that identifies the specific version of the product by itself.</para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAToolbox = "BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
