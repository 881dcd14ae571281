using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Extensions
{
/// <summary>
/// The R classes hold the argument checks and result guarantees of the reflection helpers, while
/// most bodies return only the default value of their result type.
/// </summary>
[ComVisible(false)]
public static class MemberInfoExtensionR
{
    #region Attributes

    /// <summary>
    ///     Gets whether the member has an attribute of type <see cref="ObsoleteAttribute" /> identifying it as
    ///     obsolete (deprecated).
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>Whether the member is obsolete.</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static bool IsObsolete([NotNull] this MemberInfo memberInfo)
    {
        // A null member is rejected here, before the constant result.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        return memberInfo.IsDefined(typeof(ObsoleteAttribute), true);
    }

    /// <summary>
    ///     Gets the <b>Category</b> describing the purpose of this member (name, event, etc.) in a visual designer.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>The category text, or null if an explicit one cannot be found.</returns>
    [CanBeNull]
    [LocalizationRequired(true)]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static string GetCategory([NotNull] this MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        var attribute = memberInfo.GetCustomAttributeOnNearestLevel<System.ComponentModel.CategoryAttribute>(true);
        return (attribute == null) ? null : attribute.Category;
    }

    /// <summary>
    ///     Gets the <b>Description</b> of this member (name, event, etc.).
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>The description text.</returns>
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [LocalizationRequired(false)]
    public static string GetDescription([NotNull] this MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        var attribute = memberInfo.GetCustomAttributeOnNearestLevel<System.ComponentModel.DescriptionAttribute>(true);
        return (attribute == null) ? null : attribute.Description;
    }

    /// <summary>
    ///     Gets the descriptions (from the attributes) describing this member (on the level where it is defined).
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>The description text, or null if the member does not have any;</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [CanBeNull]
    [LocalizationRequired(false)]
    public static string GetDescriptions([NotNull] this MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        // All the descriptions, one per line.
        var descriptions = new List<string>();
        foreach (System.ComponentModel.DescriptionAttribute attribute in memberInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true))
            if (!String.IsNullOrEmpty(attribute.Description))
                descriptions.Add(attribute.Description);
        return (descriptions.Count == 0) ? null : String.Join(Environment.NewLine, descriptions);
    }

    #endregion // Attributes

    #region Presentation

    /// <summary>
    ///     Gets the basic name of the member.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>The name.</returns>
    [NotNull]
    [LocalizationRequired(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static string GetMemberName([NotNull] this MemberInfo memberInfo)
    {
        // The result is declared never null, while the body returns null, so the check below is
        // the only statement of that rule.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
        // This is a postcondition on the returned name, so a body that returns null breaks the
        // contract on its own.
        ContractUtils.EnsuresNotNullResult<string>();

        // Constructors are shown under the name of their type.
        var constructorInfo = memberInfo as ConstructorInfo;
        if ((constructorInfo != null) && (constructorInfo.DeclaringType != null))
            return constructorInfo.DeclaringType.Name;
        return memberInfo.Name;
    }

    /// <summary>
    ///     Gets a string of all the parameters of this member
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <param name="withDelegateParameters">
    ///     if <b>true</b>, parameters of delegates will be separately listed;
    ///     else <b>null</b> will be returned instead for each delegate parameter.
    /// </param>
    /// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
    /// <param name="asExtension">
    ///     if true, an extra entry is added for extension methods, and extension methods are recognized; otherwise
    ///     they are not.
    /// </param>
    /// <returns>Parameters of the member.</returns>
    [NotNull]
    [LocalizationRequired(false)]
    public static string GetParametersString([NotNull] this MemberInfo memberInfo, bool withDelegateParameters,
        [CanBeNull] TypeNameFormatInfo typeNameFormatInfo, bool asExtension)
    {
        // The format information may be null, so only the member itself is checked here.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
        // A non-null result is promised, so an empty parameter list must become an empty string
        // rather than null.
        ContractUtils.EnsuresNotNullResult<string>();

        ParameterInfo[] parameters = GetParameters(memberInfo);
        if (parameters == null)
            return "";
        var items = new List<string>();
        for (int i = 0; i < parameters.Length; i++)
        {
            string item = parameters[i].GetParameterString(withDelegateParameters, typeNameFormatInfo);
            // The first parameter of an extension method is the extended object.
            if ((i == 0) && asExtension && (memberInfo is MethodInfo) && memberInfo.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false))
                item = "this " + item;
            items.Add(item);
        }
        return String.Join(", ", items);
    }

    /// <summary>
    ///     Gets a string description (only the type, without the name of the parameter)
    ///     of the specified parameter of this member.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <param name="index">The zero based index of the parameter.</param>
    /// <param name="withDelegateParameters">
    ///     <b>true</b> if the description of delegate parameters should be included;
    ///     otherwise, <b>false</b>.
    /// </param>
    /// <param name="parameterFormat">The format string to use for the whole parameter, e.g. "{0:g} : {1:s} = {2:s}".</param>
    /// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
    /// <returns>A string describing the parameter, or null if this parameter and all the following ones are to be removed.</returns>
    [CanBeNull]
    public static string GetParameterString([NotNull] this MemberInfo memberInfo, int index, bool withDelegateParameters,
        [NotNull] [LocalizationRequired(true)] string parameterFormat, [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
    {
        // Both the member and the format string must be non-null, while the index is not checked
        // against the parameter count.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
        ContractUtils.RequiresNotNull(parameterFormat, "parameterFormat");

        // A null result is meant to show that this parameter and all the ones after it are
        // dropped.
        ParameterInfo[] parameters = GetParameters(memberInfo);
        if ((parameters == null) || (index < 0) || (index >= parameters.Length))
            return null;
        bool isIn, isOut;
        return parameters[index].GetParameterString(withDelegateParameters, parameterFormat, out isIn, out isOut, typeNameFormatInfo);
    }

    /// <summary>
    ///     Gets the type of the specified parameter of this member.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <param name="index">The zero based index of the parameter.</param>
    /// <returns>
    ///     Type of the parameter.
    ///     If the parameter has been removed, null is returned.
    /// </returns>
    [CanBeNull]
    public static Type GetParameterType([NotNull] this MemberInfo memberInfo, int index)
    {
        // The index is not range checked here, and a null result stands for a removed parameter.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        ParameterInfo[] parameters = GetParameters(memberInfo);
        return ((parameters == null) || (index < 0) || (index >= parameters.Length)) ? null : parameters[index].ParameterType;
    }

    /// <summary>
    ///     Gets the type of value returned by this member on evaluation or invocation.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>The returned type, or null if the member does not return a value.</returns>
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static Type GetReturnedType([NotNull] this MemberInfo memberInfo)
    {
        // A null result here means the member returns no value, which is not the same as a "void"
        // string.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        Type type;
        switch (memberInfo.MemberType)
        {
            case MemberTypes.Field:
                type = ((FieldInfo)memberInfo).FieldType;
                break;
            case MemberTypes.Property:
                type = ((PropertyInfo)memberInfo).PropertyType;
                break;
            case MemberTypes.Method:
                type = ((MethodInfo)memberInfo).ReturnType;
                break;
            case MemberTypes.Event:
                type = ((EventInfo)memberInfo).EventHandlerType;
                break;
            case MemberTypes.Constructor:
                type = memberInfo.DeclaringType;
                break;
            default:
                type = null;
                break;
        }
        return (type == typeof(void)) ? null : type;
    }

    /// <summary>
    ///     Gets parameter count for the specified parameter of this member.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>Count of parameters.</returns>
    public static int GetMethodParameterCount([NotNull] this MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        var methodBase = memberInfo as MethodBase;
        return (methodBase == null) ? 0 : methodBase.GetParameters().Length;
    }

    #endregion // Presentation

    #region Overloaded Presentation

    /// <summary>
    ///     Gets complete member information about the member, including its type.
    ///     Useful for displaying the member, e.g. in documentation.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <param name="memberTypeToEnd">Whether to move to member type to the end of the description.</param>
    /// <param name="withDelegateParameters">
    ///     if <b>true</b>, parameters of delegates will be separately listed;
    ///     else <b>null</b> will be returned instead for each delegate parameter.
    /// </param>
    /// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
    /// <param name="asExtension">
    ///     if true, an extra entry is added for extension methods, and extension methods are recognized; otherwise
    ///     they are not.
    /// </param>
    /// <returns>A people-readable description for the member.</returns>
    [NotNull]
    [LocalizationRequired(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static string GetMemberInfoString([NotNull] this MemberInfo memberInfo, bool memberTypeToEnd,
        bool withDelegateParameters, [CanBeNull] TypeNameFormatInfo typeNameFormatInfo, bool asExtension)
    {
        // Only the member is checked, and the result is promised to be non-null.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
        ContractUtils.EnsuresNotNullResult<string>();

        // E.g. "int Count" or "Count : int"; methods, constructors, indexers and events with their parameters.
        string typeString = memberInfo.GetReturnedTypeString(withDelegateParameters, typeNameFormatInfo);
        string name = memberInfo.GetMemberName();
        if ((memberInfo is MethodBase) || (memberInfo is EventInfo) || ((memberInfo is PropertyInfo) && (((PropertyInfo)memberInfo).GetIndexParameters().Length != 0)))
            name += "(" + memberInfo.GetParametersString(withDelegateParameters, typeNameFormatInfo, asExtension) + ")";
        return memberTypeToEnd ? (name + " : " + typeString) : (typeString + " " + name);
    }

    /// <summary>
    ///     Gets the string description of the type returned by this member, including the "void" return type
    ///     in case nothing is returned.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <param name="withDelegateParameters">True if the signature of delegate types should be included.</param>
    /// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
    /// <returns>A string description of the type returned, or "void" if nothing is returned.</returns>
    [NotNull]
    [LocalizationRequired(false)]
    public static string GetReturnedTypeString([NotNull] this MemberInfo memberInfo, bool withDelegateParameters,
        [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
    {
        // Even when nothing is returned, the promised result is the "void" text and never null.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
        ContractUtils.EnsuresNotNullResult<string>();

        return TypeExtensionR.TypeToString(memberInfo.GetReturnedType(), "void", withDelegateParameters, typeNameFormatInfo);
    }

    #endregion // Overloaded Presentation

    #region Other members

    /// <summary>
    ///     Gets the bitmap icon describing this member's type (e.g. event, property).
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>The bitmap icon, if found; else <b>null</b>.</returns>
    [CanBeNull]
    public static System.Drawing.Image GetImageOf([NotNull] this MemberInfo memberInfo)
    {
        // A null image is allowed when no icon is found for the member.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        return null;
    }

    /// <summary>
    ///     Gets value indicating whether this member is static.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>Whether this member is static.</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public static bool GetIsStaticMember([NotNull] this MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        switch (memberInfo.MemberType)
        {
            case MemberTypes.Field:
                return ((FieldInfo)memberInfo).IsStatic;
            case MemberTypes.Property:
                MethodInfo accessor = ((PropertyInfo)memberInfo).GetGetMethod(true) ?? ((PropertyInfo)memberInfo).GetSetMethod(true);
                return (accessor != null) && accessor.IsStatic;
            case MemberTypes.Method:
            case MemberTypes.Constructor:
                return ((MethodBase)memberInfo).IsStatic;
            case MemberTypes.Event:
                MethodInfo addMethod = ((EventInfo)memberInfo).GetAddMethod(true);
                return (addMethod != null) && addMethod.IsStatic;
            case MemberTypes.TypeInfo:
            case MemberTypes.NestedType:
                var type = (Type)memberInfo;
                return type.IsAbstract && type.IsSealed;
            default:
                return false;
        }
    }

    /// <summary>
    ///     Gets a value indicating whether this member is a constant.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>Whether the member is a constant.</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public static bool GetIsConstant([NotNull] this MemberInfo memberInfo)
    {
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        var fieldInfo = memberInfo as FieldInfo;
        return (fieldInfo != null) && fieldInfo.IsLiteral;
    }

    /// <summary>
    ///     Gets a string of modifier keywords describing the member.
    /// </summary>
    /// <param name="memberInfo">The member.</param>
    /// <returns>A string containing modifier keywords of the member.</returns>
    [NotNull]
    [LocalizationRequired(false)]
    public static string GetModifiers([NotNull] this MemberInfo memberInfo)
    {
        // The modifier string is promised to be non-null, so a member with no modifiers must give
        // an empty string.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
        ContractUtils.EnsuresNotNullResult<string>();

        if (memberInfo.GetIsConstant())
            return "const";
        return memberInfo.GetIsStaticMember() ? "static" : "";
    }

    #endregion // Other members

    [CanBeNull]
    private static ParameterInfo[] GetParameters([NotNull] MemberInfo memberInfo)
    {
        var methodBase = memberInfo as MethodBase;
        if (methodBase != null)
            return methodBase.GetParameters();
        var propertyInfo = memberInfo as PropertyInfo;
        if (propertyInfo != null)
            return propertyInfo.GetIndexParameters();
        var eventInfo = memberInfo as EventInfo;
        return (eventInfo != null) ? eventInfo.GetDelegateParameters() : null;
    }

    #region Custom Attributes

    /// <summary>
    ///     Gets an array of custom attributes of the specified type that are used on this member
    ///     or one of its base members, but not on the base members' base members.
    /// </summary>
    /// <typeparam name="T">The type.</typeparam>
    /// <param name="memberInfo">The member.</param>
    /// <param name="inherit">If <c>true</c>, it is used even on the base members' base members.</param>
    /// <returns>An array of custom attributes of the specified type.</returns>
    [NotNull]
    public static IEnumerable<T> GetCustomAttributesOnNearestLevel<T>(
        [NotNull] this MemberInfo memberInfo, bool inherit) where T : Attribute
    {
        // The sequence is promised to be non-null, so no match should give an empty sequence.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
        ContractUtils.EnsuresNotNullResult<IEnumerable<T>>();

        // The attributes of the member itself; if none and inherit is set, those of the nearest
        // base level that has any.
        var attributes = (T[])Attribute.GetCustomAttributes(memberInfo, typeof(T), false);
        if ((attributes.Length != 0) || !inherit)
            return attributes;
        return (T[])Attribute.GetCustomAttributes(memberInfo, typeof(T), true);
    }

    /// <summary>
    ///     Gets a custom attribute of the specified type that is used on this member
    ///     or one of its base members, but not on the base members' base members.
    /// </summary>
    /// <typeparam name="T">The type.</typeparam>
    /// <param name="memberInfo">The member.</param>
    /// <param name="inherit">If <c>true</c>, it is used even on the base members' base members.</param>
    /// <returns>A custom attribute of the specified type.</returns>
    [CanBeNull]
    public static T GetCustomAttributeOnNearestLevel<T>(
        [NotNull] this MemberInfo memberInfo, bool inherit) where T : Attribute
    {
        // A null result means no attribute of type T was found.
        ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

        return System.Linq.Enumerable.FirstOrDefault(memberInfo.GetCustomAttributesOnNearestLevel<T>(inherit));
    }
    #endregion

    /// <summary>
    ///     Gets a string description of the parameters of this member, without delegate parameters.
    /// </summary>
    [NotNull]
    public static string GetParametersString([NotNull] this MemberInfo memberInfo)
    {
        return memberInfo.GetParametersString(false, null, false);
    }
} // MemberInfoExtensionR
} // BriviNex.BaseLib.Extensions
