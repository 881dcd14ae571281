using System;
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// UA qualified name.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////
    public partial class UAQualifiedName
	{
        #region // Public methods
        //
        // Public methods
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines whether an object is equal to the current <see cref="UAQualifiedName"/>
        /// </summary>
        /// <param name="obj">Object to use for comparison.</param>
        /// <returns>
        /// true if the current object is equal to the parameter; otherwise, false.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public override bool Equals([CanBeNull] object obj)
        {
            // Anything that is not a UAQualifiedName, including null, is never equal.
            var otherQualifiedName = obj as UAQualifiedName;
            if (otherQualifiedName == null)
                return false;

            return this.Equals(otherQualifiedName);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines whether a <see cref="UAQualifiedName"/> is equal to the current <see cref="UAQualifiedName"/>.
        /// </summary>
        /// <param name="other">The <see cref="UAQualifiedName"/> to compare.</param>
        /// <returns>
        /// true if the current object is equal to the parameter; otherwise, false.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public bool Equals([CanBeNull] UAQualifiedName other)
        {
            // This null check uses the overloaded == operator, which calls Equals(object) for a
            // non-null left operand and never recurses back into this method.
            if (other == null)
                return false;

            // Two names are equal exactly when their formatted expanded texts match, using ordinal
            // string equality.
            return ExpandedText == other.ExpandedText;
        }
        #endregion


        #region // Public methods
        //
        // Public methods
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public override int GetHashCode()
        {
            // This hash matches Equals because both use only ExpandedText; changing a part
            // afterwards changes the hash, so a name must not be mutated while it is a key in a
            // hash-based collection.
            return ExpandedText.GetHashCode();
        }
        #endregion
    }
}
