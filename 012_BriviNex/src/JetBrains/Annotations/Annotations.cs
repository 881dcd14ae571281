/*
 * Attributes and enums that mark code for nullness and implicit-use analysis by static tools. They
 * carry no runtime behaviour of their own here. NotNull and CanBeNull can be placed on methods,
 * parameters, properties, delegates and fields, as in the annotations used throughout the toolbox
 * code. The enums give fixed numeric values to assertion conditions and to implicit-use kinds and
 * targets.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace JetBrains.Annotations
{
    /// <summary>
    /// Indicates that the value of the marked element could never be <c>null</c>.
    /// </summary>
    /// <example><code>
    /// [NotNull] public object Foo()
    /// {
    ///     return null; // Warning: Possible 'null' assignment
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
                    AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the value of the marked element could be <c>null</c>.
    /// </summary>
    /// <example><code>
    /// [CanBeNull] public object Foo()
    /// {
    ///     return null;
    /// }
    /// </code></example>
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Null", Justification = "Part of external specification")]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
                    AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class CanBeNullAttribute : Attribute { }

    /// <summary>
    /// Describes AssertionCondition type.
    /// </summary>
    [ComVisible(false)]
    public enum AssertionConditionType
    {
        /// <summary>
        /// Each condition has an explicit value from 0 to 3, so the numbers stay fixed if the
        /// members are reordered.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "Part of external API specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Part of external API specification")]
        IS_TRUE = 0,
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "Part of external API specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Part of external API specification")]
        IS_FALSE = 1,
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "Part of external API specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Part of external API specification")]
        IS_NULL = 2,
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "Part of external API specification")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Part of external API specification")]
        IS_NOT_NULL = 3,
    }

    /// <summary>
    /// Marked as Flags, so its values combine bitwise into one value.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Use", Justification = "Part of external API specification")]
    [Flags]
    [ComVisible(false)]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines the first three flags: 1 | 2 | 4 = 7. C# lets it appear before the
        /// members it refers to.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary>
        /// Value 8 is a separate bit and is not part of Default.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Use", Justification = "Part of external API specification")]
    [Flags]
    [ComVisible(false)]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default equals Itself, which is 1.
        /// </summary>
        Default = Itself,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// WithMembers is 1 | 2 = 3, meaning the element itself plus its members.
        /// </summary>
        WithMembers = Itself | Members
    }
}
