using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;

using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Extensions
{

/// <summary>
/// Extension methods for the type.
/// </summary>
[ComVisible(false)]
public static class TypeExtensionR
{
	#region Type Name (as Description)

	/// <summary>
	///     Gets a description of the type as a simple text string, possibly with
	///     the parameters of delegates, if the type is a delegate.
	/// </summary>
	/// <param name="type">The Type to get a textual description of.</param>
	/// <param name="nullTypeText">A text to use if the type is null.</param>
	/// <param name="withDelegateParameters">
	///     if <b>true</b>, parameters of delegates will be separately listed;
	///     else <b>null</b> will be returned instead for the delegate parameters.
	/// </param>
	/// <param name="typeNameFormatInfo">The namespace usage information for type naming; can be null.</param>
	/// <returns>A textual description of the type.</returns>
	[NotNull]
	[LocalizationRequired(false)]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public static string TypeToString([CanBeNull] Type type, [LocalizationRequired(true), NotNull] string nullTypeText, bool withDelegateParameters, [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
	{
		// The type may be null, in which case nullTypeText is meant to be shown, so only that text
		// must be non-null.
		ContractUtils.RequiresNotNull(nullTypeText, "nullTypeText");
		// Callers such as ParameterInfoExtensionR put the result straight into String.Format,
		// which relies on this promise.
		ContractUtils.EnsuresNotNullResult<string>();

		if (type == null)
			return nullTypeText;
		type = type.WithoutRef();
		string result;
		if (type.IsArray)
			result = TypeToString(type.GetElementType(), nullTypeText, false, typeNameFormatInfo) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
		else if (type.IsGenericType)
		{
			string name = FormatElementaryTypeName(type.Namespace == null ? type.Name : type.Namespace + "." + type.Name, typeNameFormatInfo);
			int backtickIndex = name.IndexOf('`');
			if (backtickIndex >= 0)
				name = name.Substring(0, backtickIndex);
			result = name + "<" + String.Join(", ", Array.ConvertAll(type.GetGenericArguments(),
				t => TypeToString(t, nullTypeText, false, typeNameFormatInfo))) + ">";
		}
		else
			result = FormatElementaryTypeName(type.FullName ?? type.Name, typeNameFormatInfo);

		// A delegate type can show the types of its parameters.
		if (withDelegateParameters)
		{
			Type[] parameterTypes = type.GetDelegateParameterTypes();
			if (parameterTypes != null)
				result += "(" + String.Join(", ", Array.ConvertAll(parameterTypes,
					t => TypeToString(t, nullTypeText, false, typeNameFormatInfo))) + ")";
		}
		return result;
	} // TypeToString

	/// <summary>
	///     Gets the formatted textual description of the specified type name, using the type name format information.
	/// </summary>
	/// <param name="typeName">The qualified name of a type in its XML form.</param>
	/// <param name="typeNameFormatInfo">The type name format information.</param>
	/// <returns>The name of the type in the format.</returns>
	[NotNull]
	public static string FormatTypeName([NotNull] string typeName, [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
	{
		// The type name must be non-null, while the format information may be null.
		ContractUtils.RequiresNotNull(typeName, "typeName");
		ContractUtils.EnsuresNotNullResult<string>();

		// The generic arguments in brackets are formatted one by one.
		int bracketIndex = typeName.IndexOf('[');
		if (bracketIndex < 0)
			return FormatElementaryTypeName(typeName, typeNameFormatInfo);
		return FormatElementaryTypeName(typeName.Substring(0, bracketIndex), typeNameFormatInfo) + typeName.Substring(bracketIndex);
	}

	/// <summary>
	///     Gets a description of the type as a simple text string including parameter names and their types,
	///		with separators compatible with the overall arrangement of permutations.
	/// </summary>
	/// <param name="typeName">The type name.</param>
	/// <param name="typeNameFormatInfo">The type name format information.</param>
	/// <returns>The formatted name of the elementary type.</returns>
	[NotNull]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public static string FormatElementaryTypeName([NotNull] string typeName, [CanBeNull] TypeNameFormatInfo typeNameFormatInfo)
	{
		// Both type name methods share the same rules: a required name, optional format
		// information and a non-null result.
		ContractUtils.RequiresNotNull(typeName, "typeName");
		ContractUtils.EnsuresNotNullResult<string>();

		TypeNameFormat typeNameFormat = (typeNameFormatInfo == null) ? TypeNameFormat.FullyQualified : typeNameFormatInfo.TypeNameFormat;
		int dotIndex = typeName.LastIndexOf('.');
		string namespaceName = (dotIndex < 0) ? "" : typeName.Substring(0, dotIndex);
		string unqualifiedName = typeName.Substring(dotIndex + 1).Replace('+', '.');
		switch (typeNameFormat)
		{
			case TypeNameFormat.None:
				return "";
			case TypeNameFormat.Unqualified:
				return unqualifiedName;
			case TypeNameFormat.QualifiedAsNeeded:
				// Unqualified when the namespace has been imported.
				if ((namespaceName.Length == 0) || System.Linq.Enumerable.Contains(typeNameFormatInfo.ImportedNamespaces, namespaceName))
					return unqualifiedName;
				return namespaceName + "." + unqualifiedName;
			default:
				return typeName.Replace('+', '.');
		}
	}

	#endregion // Type Name (as Description)

	#region Various

	/// <summary>
	///     Gets the type that represents enumerable collection of elements of this type.
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>The type of enumerable collection.</returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public static Type GetEnumerableType([NotNull] this Type type)
	{
		// A null result means there is no enumerable type for this one.
		ContractUtils.RequiresNotNull(type, "type");

		// The element type of the IEnumerable<T> the type is or implements.
		if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>)))
			return type.GetGenericArguments()[0];
		foreach (Type interfaceType in type.GetInterfaces())
			if (interfaceType.IsGenericType && (interfaceType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>)))
				return interfaceType.GetGenericArguments()[0];
		return null;
	}

	/// <summary>
	///     Gets a value indicating whether the type is a structure (i.e., a value type excluding the primitive ones
	///     and/or enumerations).
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>True if the type is a structure; false otherwise.</returns>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public static bool IsStruct([NotNull] this Type type)
	{
		// Only a non-null type may be passed.
		ContractUtils.RequiresNotNull(type, "type");

		return type.IsValueType && !type.IsPrimitive && !type.IsEnum;
	}


	#region GetDefault and TryCreateInstance

	/// <summary>
	///     Creates an instance of this type if possible.
	/// </summary>
	/// <param name="type">The type.</param>
	/// <param name="createRefTypes">Create reference types as well as value types.</param>
	/// <returns>An instance of the requested type, if it is possible to create it.</returns>
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public static object GetDefault([NotNull] this Type type, bool createRefTypes)
	{
		ContractUtils.RequiresNotNull(type, "type");

		// Value types give their default value; reference types give null, or a new instance
		// when createRefTypes is set and one can be created.
		if (type.IsValueType)
			return Activator.CreateInstance(type);
		if (!createRefTypes)
			return null;
		if (type == typeof(string))
			return "";
		object instance;
		Exception catchException;
		return type.TryCreateInstance(out instance, out catchException) ? instance : null;
	} // GetDefault

	/// <summary>
	///     Tries to create an instance of the type.
	/// </summary>
	/// <param name="type">The type.</param>
	/// <param name="instance">The instance, on success; null otherwise.</param>
	/// <param name="catchException">The catched exception, or null.</param>
	/// <returns>True in case of success, false otherwise.</returns>
	[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
	[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
	public static bool TryCreateInstance([NotNull] this Type type, [CanBeNull] out object instance, [CanBeNull] out Exception catchException)
	{
		// The type is checked before the try block, so a null type throws and is not returned as
		// catchException.
		ContractUtils.RequiresNotNull(type, "type");

		// Every exception from creation is caught and handed back through catchException, so
		// nothing escapes the call.
		try
		{
			// Try to create with the default constructor
			instance = Activator.CreateInstance(type);
			// No exception - a result was got
			catchException = null;
			// Activator.CreateInstance gives null for a Nullable type, so that case returns false
			// while catchException stays null.
			return (instance != null);
		}
		catch (Exception exception)
		{
			// Failed, return the exception
			instance = null;
			// On failure the instance is always null, and the exception is the one Activator
			// threw.
			catchException = exception;
		}

		// Unable to create an instance
		return false;
	} // TryCreateInstance

	/// <summary>
	///     Gets the default value that would be assigned by compiler to an uninitialized variable of the specified type
	///     (null for reference types, zero-filled for value types).
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>The default value.</returns>
	[CanBeNull]
	public static object GetDefaultGeneric([NotNull] this Type type)
	{
		ContractUtils.RequiresNotNull(type, "type");

		// Calls GetDefaultGeneric<T> for the type.
		MethodInfo methodInfo = typeof(TypeExtensionR).GetMethod("GetDefaultGeneric", Type.EmptyTypes);
		return methodInfo.MakeGenericMethod(type).Invoke(null, null);
	} // GetDefaultGeneric

	/// <summary>
	///     Gets the default value that would be assigned by compiler to a variable of the specified type
	///     (null for reference types, zero-filled for value types).
	/// </summary>
	/// <typeparam name="T">The type.</typeparam>
	/// <returns>The default value.</returns>
	[CanBeNull]
	public static T GetDefaultGeneric<T>()
	{
		// This gives null for reference types and a zero-filled value for value types.
		return default(T);
	}


	/// <summary>
	///     Gets an instance in an uninitialized state, which can be used as an empty collection of the specific type,
	///     whenever the specified type is the IEnumerable interface.
	///     (null otherwise)
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>The default value.</returns>
	[CanBeNull]
	public static object GetEmptyIEnumerable([NotNull] this Type type)
	{
		// A null result is allowed, and the summary ties a non-null one to an IEnumerable type.
		ContractUtils.RequiresNotNull(type, "type");

		Type elementType = type.GetEnumerableType();
		if (elementType == null)
			return null;
		return Array.CreateInstance(elementType, 0);
	}

	#endregion // GetDefault and TryCreateInstance

	#region Type Manipulation

	/// <summary>
	///     Gets the type without a real C# "ref" modifier - i.e. the referenced type.
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>The type when "ref" modifier is removed (i.e. applied to it).</returns>
	[NotNull]
	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
	public static Type WithoutRef([NotNull] this Type type)
	{
		// The result is promised non-null, so a type with no ref must come back as itself.
		ContractUtils.RequiresNotNull(type, "type");
		// ParameterInfoExtensionR uses this result right away, so it relies on the promise.
		ContractUtils.EnsuresNotNullResult<Type>();

		return type.IsByRef ? type.GetElementType() : type;
	}
	#endregion // Type Manipulation

	#region Event Handler Delegate Type

	/// <summary>
	///     Gets all the parameters of the delegate that this type specifies.
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>All the parameters, or null if there is no delegate.</returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
	public static ParameterInfo[] GetDelegateParameters([NotNull] this Type type)
	{
		// A null result means the type is not a delegate.
		ContractUtils.RequiresNotNull(type, "type");

		if (!typeof(Delegate).IsAssignableFrom(type))
			return null;
		MethodInfo invokeMethod = type.GetMethod("Invoke");
		return (invokeMethod == null) ? null : invokeMethod.GetParameters();
	}

	/// <summary>
	///     Gets all the types of parameters of the delegate that this type specifies.
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>Array of all parameter types, or null if there is no delegate.</returns>
	[CanBeNull]
	public static Type[] GetDelegateParameterTypes([NotNull] this Type type)
	{
		// As with GetDelegateParameters, null means there is no delegate.
		ContractUtils.RequiresNotNull(type, "type");

		ParameterInfo[] parameters = type.GetDelegateParameters();
		return (parameters == null) ? null : Array.ConvertAll(parameters, parameter => parameter.ParameterType);
	}

	/// <summary>
	///     Gets the return type of the delegate that this type specifies.
	/// </summary>
	/// <param name="type">The type.</param>
	/// <returns>Type of the return value, or null if there is no delegate of void if there is one.</returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public static Type GetDelegateReturnType([NotNull] this Type type)
	{
		// A null result means there is no delegate.
		ContractUtils.RequiresNotNull(type, "type");

		if (!typeof(Delegate).IsAssignableFrom(type))
			return null;
		MethodInfo invokeMethod = type.GetMethod("Invoke");
		return (invokeMethod == null) ? null : invokeMethod.ReturnType;
	}

	#region Value Type Cloning
	/// <summary>
	///     Gets an independent clone of the value type instance.
	/// </summary>
	/// <param name="value">The value type instance to clone.</param>
	/// <returns>The cloned instance. null if the object is not a value type.</returns>
	/// <remarks>
	///     The method should be used carefully, because obvious cloned type is lost,
	///     i.e. clone of MyStruct cast to System.Object is cloned as MyStruct (boxed).
	/// </remarks>
	[CanBeNull]
	public static object GetValueTypeClone([CanBeNull] object value)
	{
		// No object -> no clone
		if (value == null)
			return null;

		// Get the type of the object
		var valueType = value.GetType();

		// The clone subroutine
		var methodInfo = typeof(TypeExtensionR).GetMethod("GetValueTypeCloneInternal");
		// The method is looked up by name and must stay public and static, or GetMethod finds
		// nothing and the clone is null.
		if (methodInfo == null)
			return null;

		// Get the generic method
		var genericMethodInfo = methodInfo.MakeGenericMethod(new Type[] { valueType });
		// Call it with a parameter
		var result = genericMethodInfo.Invoke(null, new object[] { value });
		// Passing the value through a T parameter unboxes and then reboxes it, so a value type
		// comes back as a separate boxed copy, while a reference type comes back as the same
		// object.
		return result;
	} // GetValueTypeClone

	/// <summary>
	///     A internal method to clone a value type.
	/// </summary>
	/// <typeparam name="T">The value type param to clone.</typeparam>
	/// <param name="value">The value to clone.</param>
	/// <returns>The clone.</returns>
	[CanBeNull]
	public static T GetValueTypeCloneInternal<T>([CanBeNull] T value)
	{
		// The value is passed by value, so returning it is enough to copy a value type.
		return value;
	} // GetValueTypeCloneInternal

	#endregion // Value Type Cloning
	#endregion // Event Handler Delegate Type

	#region Hierarchical

	/// <summary>
	///     Gets the derivation level of the specified, relative to the specified base type.
	/// </summary>
	/// <param name="type">The type of which its level to get.</param>
	/// <param name="baseType">The base type to which the level is to be related to.</param>
	/// <returns>The derivation level of the type relative to the base type (0 if the types are the same).</returns>
	public static int GetDerivedLevel([NotNull] this Type type, [NotNull] Type baseType)
	{
		// Both types must be non-null, and the same type gives level 0.
		ContractUtils.RequiresNotNull(type, "type");
		ContractUtils.RequiresNotNull(baseType, "baseType");

		return GetDerivedLevel(type, baseType, int.MaxValue);
	}

	/// <summary>
	///     Gets the derivation level of the specified, relative to the specified base type.
	/// </summary>
	/// <param name="type">The type of which its level to get.</param>
	/// <param name="baseType">The base type to which the level is to be related to.</param>
	/// <param name="maxLevel">Maximum level to go.</param>
	/// <returns>The derivation level of the type relative to the base type (0 if the types are the same).</returns>
	public static int GetDerivedLevel([NotNull] this Type type, [NotNull] Type baseType, int maxLevel)
	{
		// maxLevel is not checked here.
		ContractUtils.RequiresNotNull(type, "type");
		ContractUtils.RequiresNotNull(baseType, "baseType");

		// The number of steps from the type up to the base type; -1 when the base type is not
		// reached within maxLevel steps.
		int level = 0;
		for (Type current = type; current != null; current = current.BaseType, level++)
		{
			if (level > maxLevel)
				break;
			if (current == baseType)
				return level;
		}
		return -1;
	}

	#endregion // Hierarchical

	#endregion

	/// <summary>
	///     Gets a description of the type as a simple text string (empty for a null type), without delegate parameters.
	/// </summary>
	[NotNull]
	public static string TypeToString([CanBeNull] Type type)
	{
		return TypeToString(type, String.Empty, false, null);
	}

	/// <summary>
	///     Gets the one public member of the type that has the given name, or null if there is none or more than one.
	/// </summary>
	[CanBeNull]
	public static MemberInfo GetSingleMember([NotNull] this Type type, [NotNull] string name)
	{
		ContractUtils.RequiresNotNull(type, "type");
		ContractUtils.RequiresNotNull(name, "name");

		MemberInfo[] members = type.GetMember(name);
		return (members.Length == 1) ? members[0] : null;
	}

} // class TypeExtensionR
} // namespace BriviNex.BaseLib.Extensions
