/*
 * Turns a ValueTarget into its display string, and hands every other conversion to
 * ExpandableObjectConverter. Before returning the string it passes the context, the value and a
 * set owned by this converter to TypeConverterUtilities.AutoExpand.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Provides a type converter to convert <see cref="ValueTarget"/> instances
    /// between different types.
    /// </summary>
    internal class ValueTargetConverter : ExpandableObjectConverter
    {
        #region Public and Internal Methods

        /// <summary>
        /// Picks the text in order: the target component's own ToString when a component is set,
        /// ignoring the path; "{} ?" when IsNull holds; otherwise the fixed marker below. For
        /// example, a null component with path "Name", or with only an extender provider set, gets
        /// the marker.
        /// </summary>
        [CanBeNull]
        private static object ConvertToString([NotNull] ValueTarget valueTarget)
        {
            ContractUtils.RequiresNotNull(valueTarget, nameof(valueTarget));

            if (valueTarget.TargetComponent is not null)
                return valueTarget.TargetComponent.ToString();

            if (valueTarget.IsNull)
                return "{} ?";

            return "{} \x25cf";
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
            [CanBeNull] object value, Type destinationType)
        {
            PublicNoContract.RequiresNotNull(destinationType, nameof(destinationType));

            // Only a string request for an actual ValueTarget is handled here; a null value or
            // another target type goes to the base class.
            if ((destinationType == typeof(string)) && (value is ValueTarget valueTarget))
            {
                TypeConverterUtilities.AutoExpand(context, value, this._autoExpandedObjects);
                return ConvertToString(valueTarget);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion

        #region Contracts

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(this._autoExpandedObjects is not null);
        }

        #endregion

        /// <summary>
        /// One set per converter instance, shared by every ConvertTo call on it.
        /// </summary>
        [NotNull]
        private readonly HashSet<object> _autoExpandedObjects = new HashSet<object>();
    }
}
