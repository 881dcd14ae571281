using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace JetBrains.Annotations
{
    /// <summary>
    /// This [CanBeNull] attribute can be applied to class fields, which are used in the conjunction with a backing property
    /// that has [NotNull] attribute applied to its body. In particular, [CanBeNull]-attributed field will have
    /// all its usages checked to be in some way guarded or verified with respect tothe null-value
    /// Can also be applied to methods, parameters, delegates and properties
    /// </summary>
    /// <example>
    /// <code>
    ///     [NotNull] public object Result
    ///     {
    ///         get
    ///         {
    ///             if (myResult == null)
    ///                 myResult = new Object();
    ///             return myResult;
    ///         }
    ///     }
    /// 
    ///     [CanBeNull] private object myResult = null;
    /// </code>
    /// </example>
    [ComVisible(false)]
    [AttributeUsage(
        AttributeTargets.Method
        | AttributeTargets.Parameter
        | AttributeTargets.Property
        | AttributeTargets.Delegate
        | AttributeTargets.Field)]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public sealed class CanBeNullAttribute : Attribute { }

    /// <summary>
    /// This NotNull attribute can be applied to parameters, delegates, methods, properties and fields
    /// </summary>
    /// <example>
    /// <code>
    /// public void Foo([NotNull] String value) {
    ///   if (value == null) ...
    /// }
    /// </code>
    /// </example>
    [ComVisible(false)]
    [AttributeUsage(
        AttributeTargets.Method
        | AttributeTargets.Parameter
        | AttributeTargets.Property
        | AttributeTargets.Delegate
        | AttributeTargets.Field)]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>
    /// This annotation is used if some function (usually a <see cref="string.Format(string,object[])" /> one) forms
    /// a composite string and a string format argument is passed in the "template" manner, e.g. like:
    /// <code>
    /// void ZooFormat([NotNull, StringFormatArgument("format")] string format, params object[] args)
    /// { }
    /// 
    /// ZooFormat("{0}, {1}");
    /// </code>
    /// </summary>
    [ComVisible(false)]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        #region Public Constructors

        /// <summary>
        /// Initializes the attribute by specifying the name of a method parameter
        /// that accepts the composite format string.
        /// </summary>
        /// <param name="formatParameterName">The name of the parameter.</param>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            // Stores the name as given. The constructor does not check it against a parameter of
            // the method.
            this.FormatParameterName = formatParameterName;
        }

        #endregion

        /// <summary>
        /// The name of the parameter that accepts the composite format string.
        /// </summary>
        public string FormatParameterName { get; private set; }
    }

    /// <summary>
    /// Use this annotation to specify a type that contains the format template
    /// for a particular string format "template".
    /// This attribute can only be applied to other string format "template" attributes
    /// that have <see cref="StringFormatMethodAttribute"/>.
    /// </summary>
    [ComVisible(false)]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public sealed class StringFormatProviderAttribute : Attribute { }

    /// <summary>
    /// PublicAPIAttribute is used when an API element is possibly to be used by a clients (e.g. other assemblies).
    /// This attribute is aimed to prevent reporting unused elements.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Documentation", "CX5203:AttributeDocNotExpected")]
    [AttributeUsage(AttributeTargets.All)]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public sealed class PublicAPIAttribute : Attribute
    {
        #region Public Constructors

        /// <summary>
        /// Constructs a new instance of the <see cref="PublicAPIAttribute" /> class.
        /// </summary>
        public PublicAPIAttribute() { }

        /// <summary>
        /// Constructs a new instance of the <see cref="PublicAPIAttribute" /> class.
        /// </summary>
        /// <param name="comment">Free-form comment.</param>
        public PublicAPIAttribute(string comment)
        {
            // Free text only. It does not change how the attribute is applied.
            this.Comment = comment;
        }

        #endregion

        /// <summary>
        /// Free-form comment.
        /// </summary>
        public string Comment { get; private set; }
    }

    /// <summary>
    /// Types of implicit use.
    /// </summary>
    [ComVisible(false)]
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default implicit use: the object is accessed and assigned, and instantiated with constructor of
        /// known signature.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Only an explicit access to the object is marked as used.
        /// </summary>
        Access = 1,

        /// <summary>
        /// Only an explicit assignment to the object is marked as used.
        /// </summary>
        Assign = 2,

        /// <summary>
        /// The object is instantiated with constructor of known signature.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// The object is instantiated with constructor of unknown signature.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// Type of element which can be possible used. For a type it means instantiation of it or its inheritance.
    /// For methods, properties, events it is a use of it. For members of instantiated types and inherited subclasses,
    /// their possible use is defined by <see cref="ImplicitUseKindFlags"/>.
    /// </summary>
    /// <seealso cref="ImplicitUseKindFlags"/>
    [ComVisible(false)]
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// With Itself = 1, the default marks only the element itself as used, not its members.
        /// </summary>
        Default = Itself,

        /// <summary>
        /// For classes, it means that class is used (instantiated or inherited) directly (event if it is marked as 
        /// <see cref="ImplicitUseKindFlags.InstantiatedWithFixedConstructorSignature"/>). Any explicit use 
        /// of element is marked as used (not affected by <see cref="ImplicitUseKindFlags"/>)
        /// </summary>
        Itself = 1,

        /// <summary>
        /// For classes, it means that members of class are used in specified way, e.g. their
        /// <see cref="ImplicitUseKindFlags.InstantiatedWithFixedConstructorSignature"/> uses are preserved.
        /// </summary>
        Members = 2,

        /// <summary>
        /// Members of entity marked with attribute are used when entity marked with attribute is used.
        /// E.g. when using <see cref="ImplicitUseKindFlags.InstantiatedWithFixedConstructorSignature"/> for exception
        /// class, it means that inheritors of attributed class are used when used any inheritor whith constructor
        /// signature available in base class, i.e. all inheritors of exception are always used, regardless of 
        /// their usage.
        /// </summary>
        WithMembers = Itself | Members,
    }

    /// <summary>
    /// Should be used on attributes and causes ReSharper to not mark symbols marked with such atributes as unused
    /// (as well as by other usage inspections)
    /// </summary>
    /// <seealso cref="PublicAPIAttribute"/>
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Documentation", "CX5203:AttributeDocNotExpected")]
    [AttributeUsage(AttributeTargets.Class)]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    public sealed class ImplicitUseAttribute : Attribute
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the attribute.
        /// </summary>
        public ImplicitUseAttribute() { }

        #endregion
    }

    /// <summary>
    /// Specifies the condition that a method asserts about its marked parameter.
    /// This attribute can have multiple usages to the same method, if we need to perform several check in its body.
    /// </summary>
    /// <example>
    /// <code>
    /// [AssertionCondition(AssertionConditionType.IS_TRUE)]
    /// public bool IsStringEmpty([NotNull] string str)
    /// {
    ///   return str != null &amp;&amp; str.Length > 0;
    /// }
    /// </code>
    /// </example>
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Documentation", "CX5303:AttributeSinceDocMissing")]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        #region Public Constructors

        /// <summary>
        /// Constructs the attribute with specified condition type.
        /// </summary>
        /// <param name="conditionType">The <see cref="AssertionConditionType"/> value to store in the attribute.</param>
        public AssertionConditionAttribute(AssertionConditionType conditionType)
        {
            // Stores the condition type as given. The attribute is applied once per condition,
            // since AllowMultiple is true.
            this.ConditionType = conditionType;
        }

        #endregion

        /// <summary>
        /// The condition type stored in the attribute.
        /// </summary>
        public AssertionConditionType ConditionType { get; private set; }
    }

    /// <summary>
    /// Determines how <see cref="AssertionConditionAttribute"/> works.
    /// </summary>
    [ComVisible(false)]
    public enum AssertionConditionType
    {
        /// <summary>
        /// Indicates that the marked parameter should be evaluated to true.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        IS_TRUE = 0,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to false.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        IS_FALSE = 1,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to null value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        IS_NULL = 2,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to not null value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        IS_NOT_NULL = 3
    }

    /// <summary>
    /// Instructs ReSharper how a symbol is used even in case when it's explicitly unused.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Documentation", "CX5303:AttributeSinceDocMissing")]
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        #region Public Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public UsedImplicitlyAttribute() { }

        /// <summary>
        /// Constructor which allows to specify how the marked symbol is implicitly used.
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
        {
            // The parameterless constructor leaves UseKindFlags at zero, which matches no named
            // flag, not Default. Default is Access | Assign |
            // InstantiatedWithFixedConstructorSignature = 1 | 2 | 4 = 7.
            this.UseKindFlags = useKindFlags;
        }

        #endregion

        /// <summary>
        /// The kind of implicit use.
        /// </summary>
        public ImplicitUseKindFlags UseKindFlags { get; private set; }
    }
}
