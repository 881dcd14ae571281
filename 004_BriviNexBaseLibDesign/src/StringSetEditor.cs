namespace BriviNex.BaseLib.Design
{
    using System;

    using BriviNex.BaseLib.Collections;
    using BriviNex.BaseLib.Diagnostics;

    /// <summary>
    /// Editor for <see cref="StringSet"/> type.
    /// </summary>
    public class StringSetEditor : HashSetEditor<string>
    {
        /// <summary>
        /// Creates an instance of the specified collection item type.
        /// </summary>
        /// <param name="itemType">
        /// The type of item to create.
        /// </param>
        /// <returns>
        /// A new instance of the specified object.
        /// </returns>
        protected override object CreateInstance(Type itemType)
        {
            Always.RequiresNotNull(itemType, nameof(itemType));
            // Only string items are accepted; any other item type fails the requirement.
            Always.Requires<ArgumentException>(itemType == typeof(string));

            // New entries start empty. Several unedited new entries collapse into one when
            // HashSetEditor writes the list back into the set.
            return string.Empty;
        }
    }
}
