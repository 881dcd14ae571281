using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Design
{

public static class DesignUtilities
{
	// PropertyDescriptorGridEntry is a .NET internal class, so we must use reflection to get the source

	/// <summary>
	/// Finds a value of a property in the design context given by a property descriptor grid entry.
	/// </summary>
	/// <remarks>
	/// The search starts at the object containing the designed property itself and continues upwards
	/// in the containment hierarchy. Thus, e.g., an OleDbDataSourceExtender on a Form can easily find
	/// the form's ConnectionString just by calling the <see cref="FindPropertyValueInContext{T}"/>
	/// static method at the design time.
	/// </remarks>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
	public static bool FindPropertyValueInContext<T>(
		[NotNull]
		object propertyDescriptorGridEntry,
		[NotNull]
		string name,
		[CanBeNull] ref T value
		)
	{
		Contract.Requires<System.ArgumentNullException>(propertyDescriptorGridEntry != null, "propertyDescriptorGridEntry");
		Contract.Requires<System.ArgumentNullException>(name != null, "name");

		object currentEntry = propertyDescriptorGridEntry;
		do
		{
			// Entries are read through their public Value and Parent properties by name. If a
			// level lacks Value, the search stops with false.
			System.Reflection.PropertyInfo valueProperty = currentEntry.GetType().GetProperty("Value", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
			if (valueProperty == null)
				return false;
			object valueAsObject = valueProperty.GetValue(currentEntry, null);
			if (valueAsObject != null)
			{
				// The named property may be non-public.
				System.Reflection.PropertyInfo namedProperty = valueAsObject.GetType().GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
				if (namedProperty != null)
				{
					object namedPropertyValueAsObject = namedProperty.GetValue(valueAsObject, null);
					// Finding the property is enough to return true. When its value is null or not
					// a T, value keeps what the caller passed in.
					if (namedPropertyValueAsObject is T)
						value = (T)namedPropertyValueAsObject;
					return true;
				}
			}
			// If a level lacks Parent, the search stops with false. A null parent ends the walk at
			// the root.
			System.Reflection.PropertyInfo parentProperty = currentEntry.GetType().GetProperty("Parent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
			if (parentProperty == null)
				return false;
			currentEntry = parentProperty.GetValue(currentEntry, null);
		} while (currentEntry != null);
		return false;
	}

	/// <summary>
	/// Finds a value of a property in the design context given by a property descriptor grid entry.
	/// </summary>
	/// <remarks>
	/// This is a general overload that tries all the names that are returned by the <paramref name="names"/>
	/// parameter.
	/// </remarks>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
	public static bool FindPropertyValueInContext<T>(
		[NotNull]
		object propertyDescriptorGridEntry,
		[NotNull]
		System.Collections.Generic.IEnumerable<string> names,
		[CanBeNull] ref T value
		)
	{
		Contract.Requires<System.ArgumentNullException>(propertyDescriptorGridEntry != null, "propertyDescriptorGridEntry");
		Contract.Requires<System.ArgumentNullException>(names != null, "names");
		Contract.Requires((names == null) || Contract.ForAll(names, s => s != null));

		// Names are tried in order. The first name whose property exists at any level stops the
		// search, even if its value was not a T.
		foreach (var name in names)
		{
			if (FindPropertyValueInContext<T>(propertyDescriptorGridEntry, name, ref value))
				return true;
		}
		return false;
	}
}

}
