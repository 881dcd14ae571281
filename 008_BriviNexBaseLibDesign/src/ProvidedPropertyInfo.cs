/*
 * Presents a property that an extender provider adds to another object as a reflection
 * PropertyInfo, backed by the provider's Get and Set methods for that name.
 * MakeProvidedPropertyInfo scans the provider's public methods and groups getters and setters by
 * property type, returning one instance per distinct type. Reads and writes invoke the stored
 * method on the object passed in and put the stored extendee first in the argument list.
 * Attributes come from the getter, or from the setter when there is no getter.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Reflection.Extensions;

namespace BriviNex.BaseLib.Design
{

[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
public class ProvidedPropertyInfo : System.Reflection.PropertyInfo
{
	/// <summary>
	/// Private, so instances come only from MakeProvidedPropertyInfo, which assigns _getMethod and
	/// _setMethod after construction.
	/// </summary>
	private ProvidedPropertyInfo(
		[NotNull, JetBrains.Annotations.LocalizationRequired(false)]
		string name,
		[NotNull]
		System.ComponentModel.IExtenderProvider extenderProvider,
		[NotNull]
		object extendee,
		[NotNull]
		System.Type propertyType
		)
	{
		_name = name;
		_extenderProvider = extenderProvider;
		_extendee = extendee;
		_propertyType = propertyType;
	}
	public override string ToString()
	{
		return TypeExtensionR.TypeToString(PropertyType) +
			" " +
			_name;
	}
	/// <summary>
	/// Two instances are equal when name and property type match and they hold the very same
	/// extendee and provider objects; == on object and on the interface compares references here.
	/// </summary>
	public override bool Equals([CanBeNull] object obj)
	{
		// Initial references checks
		if (null == obj)
			return false;
		if (ReferenceEquals(this, obj))
			return true;
		// Type check
		ProvidedPropertyInfo objAsProvidedPropertyInfo = obj as ProvidedPropertyInfo;
		if (objAsProvidedPropertyInfo == null)
			return false;
		// Value check - base (declared)
		return
			string.Equals(_name, objAsProvidedPropertyInfo.Name) &&
			_propertyType == objAsProvidedPropertyInfo.PropertyType &&
			_extendee == objAsProvidedPropertyInfo._extendee &&
			_extenderProvider == objAsProvidedPropertyInfo._extenderProvider;
	}
	public override int GetHashCode()
	{
		// The identity hash for the extendee keeps the hash in step with the reference comparison
		// in Equals, even if the extendee overrides GetHashCode.
		return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(_extendee) ^
			_name.GetHashCode() ^
			_propertyType.GetHashCode() ^
			_extenderProvider.GetHashCode();
	}

	public override object[] GetCustomAttributes(bool inherit)
	{
		// Takes attributes from the getter first. The setter is used only when there is no getter,
		// and with neither accessor the result is an empty array.
		var methodInfo = this.GetGetMethod(true);
		if (methodInfo != null)
			return methodInfo.GetCustomAttributes(inherit);
		methodInfo = this.GetSetMethod(true);
		if (methodInfo != null)
			return methodInfo.GetCustomAttributes(inherit);
		return new object[0];
	}

	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override bool IsDefined(System.Type attributeType, bool inherit)
	{
		Contract.Requires(attributeType != null);
		// Matches the exact attribute type only, unlike GetCustomAttributes(Type, bool) below,
		// which also accepts subclasses.
		foreach (var attribute in GetCustomAttributes(inherit))
			if (attribute.GetType() == attributeType)
				return true;
		return false;
	}


	[CanBeNull]
	public override object GetValue([CanBeNull] object obj, System.Reflection.BindingFlags invokeAttr, [CanBeNull] System.Reflection.Binder binder,
		[CanBeNull] object[] index, [CanBeNull] System.Globalization.CultureInfo culture)
	{
		var methodInfo = this.GetGetMethod(true);
		if (methodInfo == null)
			throw new System.InvalidOperationException();
		// obj is the invocation target, not the stored provider, so callers pass the provider
		// instance; index is ignored and the extendee becomes the getter's only argument. Throws
		// InvalidOperationException when no getter was found.
		return methodInfo.Invoke(obj, invokeAttr, binder, new object[] { _extendee }, culture);
	}

	public override void SetValue([CanBeNull] object obj, [CanBeNull] object value, System.Reflection.BindingFlags invokeAttr, [CanBeNull] System.Reflection.Binder binder,
		[CanBeNull] object[] index, [CanBeNull] System.Globalization.CultureInfo culture)
	{
		var methodInfo = this.GetSetMethod(true);
		if (methodInfo == null)
			throw new System.InvalidOperationException();
		// As in GetValue, the setter is invoked on obj with the extendee first and the new value
		// second.
		methodInfo.Invoke(obj, invokeAttr, binder, new object[] { _extendee, value }, culture);
	}

	public override System.Reflection.MethodInfo[] GetAccessors(bool nonPublic)
	{
		// Returns an empty array even when a getter or setter exists; the accessors are reachable
		// only through GetGetMethod and GetSetMethod.
		return new System.Reflection.MethodInfo[0];
	}

	[CanBeNull]
	public override System.Reflection.MethodInfo GetGetMethod(bool nonPublic)
	{
		return _getMethod;
	}

	[CanBeNull]
	public override System.Reflection.MethodInfo GetSetMethod(bool nonPublic)
	{
		return _setMethod;
	}

	public override System.Reflection.ParameterInfo[] GetIndexParameters()
	{
		return new System.Reflection.ParameterInfo[0];
	}

	public override string Name
	{
		get
		{
			return _name;
		}
	}

	public override System.Type DeclaringType
	{
		get
		{
			// The property is synthesized, so there is no declaring type; ReflectedType reports
			// the provider's runtime type instead.
			return null;
		}
	}

	[NotNull]
	public override System.Type ReflectedType
	{
		get
		{
			return _extenderProvider.GetType();
		}
	}

	public override System.Type PropertyType
	{
		get
		{
			return _propertyType;
		}
	}

	public override System.Reflection.PropertyAttributes Attributes
	{
		get
		{
			return System.Reflection.PropertyAttributes.None;
		}
	}

	public override bool CanRead
	{
		get
		{
			return GetGetMethod(true) != null;
		}
	}

	public override bool CanWrite
	{
		get
		{
			return GetSetMethod(true) != null;
		}
	}

	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override object[] GetCustomAttributes(System.Type attributeType, bool inherit)
	{
		Contract.Requires(attributeType != null);
		Contract.Requires(attributeType != null);
		var result = new List<System.Attribute>();
		foreach (var attribute in GetCustomAttributes(inherit))
		{
			var attributeAsType = attribute.GetType();
			if (attributeAsType.IsSubclassOf(attributeType) || attributeAsType == attributeType)
				result.Add((System.Attribute)attribute);
		}
		return result.ToArray();
	}

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	[NotNull, JetBrains.Annotations.LocalizationRequired(false)]
	private readonly string _name;
	[NotNull]
	private readonly System.ComponentModel.IExtenderProvider _extenderProvider;
	[NotNull]
	private readonly object _extendee;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	[NotNull]
	private readonly System.Type _propertyType;

	[CanBeNull]
	private System.Reflection.MethodInfo _getMethod;
	[CanBeNull]
	private System.Reflection.MethodInfo _setMethod;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
	[NotNull]
	public static System.Collections.Generic.IEnumerable<System.Reflection.MemberInfo> MakeProvidedPropertyInfo(
		[NotNull, JetBrains.Annotations.LocalizationRequired(false)]
		string name,
		[NotNull]
		System.ComponentModel.IExtenderProvider extenderProvider,
		[NotNull]
		object extendee
		)
	{
		Contract.Requires<System.ArgumentNullException>(name != null, "name");
		Contract.Requires<System.ArgumentNullException>(extenderProvider != null, "extenderProvider");
		Contract.Requires<System.ArgumentNullException>(extendee != null, "extendee");

		var result = new List<ProvidedPropertyInfo>();
		// GetMethods() without flags yields only public methods, instance and static, so
		// non-public Get or Set methods are never considered.
		var methods = extenderProvider.GetType().GetMethods();
		foreach (var method in methods)
		{
			if (string.Equals(method.Name, "Get" + name, System.StringComparison.Ordinal))
			{
				// Method is a "getter"; a candidate for a property implementation

				// Reflect the signature (first parameter should be the extender)
				var parameters = method.GetParameters();
				// A getter qualifies only with exactly one parameter whose type can hold the
				// extendee, e.g. GetTip(Control) for a Button extendee. GetDataType then supplies
				// the property type, and null or void results are skipped.
				if (parameters.Length != 1 || !parameters[0].ParameterType.IsInstanceOfType(extendee))
					continue;
				var propertyType = method.GetDataType();
				if (propertyType == null || propertyType == typeof(void))
					continue;

				// Find existing ProvidedPropertyInfo (if any)
				ProvidedPropertyInfo providedProperty = null;
				// Reuses an entry whose GetReturnedType equals this type. So GetTip and SetTip
				// over string join one instance, while an overload over another type gets its own.
				// A second getter of the same type replaces the first.
				foreach (ProvidedPropertyInfo candidateProperty in result)
				{
					if (candidateProperty.GetReturnedType() == propertyType)
					{
						providedProperty = candidateProperty;
						break;
					}
				}

				// Determine if none or found
				if (providedProperty == null)
				{
					providedProperty = new ProvidedPropertyInfo(name, extenderProvider, extendee, propertyType);
					providedProperty._getMethod = method;
					result.Add(providedProperty);
				}
				else
				{
					// Provide the property method
					providedProperty._getMethod = method;
				}
			}
			else if (string.Equals(method.Name, "Set" + name, System.StringComparison.Ordinal))
			{
				// Method is a "setter"; a candidate for a property implementation

				// Reflect the signature (first parameter should be the extender; second - value)
				var parameters = method.GetParameters();
				if (parameters.Length != 2 || !parameters[0].ParameterType.IsInstanceOfType(extendee))
					continue;
				// A setter's property type is its second parameter, matched against existing
				// entries as for getters. GetMethods returns methods in no set order, so either
				// accessor may be the one that creates the entry.
				var propertyType = parameters[1].ParameterType;

				// Find existing ProvidedPropertyInfo (if any)
				ProvidedPropertyInfo providedProperty = null;
				foreach (ProvidedPropertyInfo candidateProperty in result)
				{
					if (candidateProperty.GetReturnedType() == propertyType)
					{
						providedProperty = candidateProperty;
						break;
					}
				}

				// Determine if none or found
				if (providedProperty == null)
				{
					providedProperty = new ProvidedPropertyInfo(name, extenderProvider, extendee, propertyType);
					providedProperty._setMethod = method;
					result.Add(providedProperty);
				}
				else
				{
					// Provide the property method
					providedProperty._setMethod = method;
				}
			}
		}
		// Empty when the provider has no matching methods; never null.
		return result;
	}
}

}
