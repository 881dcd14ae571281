using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Globalization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComInterop
{
    // Members that _VarType and IStandardNamed ask of VarType.
    public sealed partial class VarType
    {
        private const string ArrayOfPrefix = "ArrayOf";

        /// <summary>
        /// The symbolic name of the data type, such as "I4" or "ArrayOfI4"; empty when the value has no
        /// standard name. Setting an empty string leaves the value as it is.
        /// </summary>
        [Description("A symbolic name of the current value if it has a standard name. Empty otherwise.")]
        [NotNull]
        public string StandardName
        {
            get
            {
                int baseValue = NumericalValue & ~(int) VarTypes.Array;
                if (!StandardNamedValues.FindName((VarTypes) baseValue, out string name) || name == null)
                    return "";
                return IsArray ? ArrayOfPrefix + name : name;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                if (value.Length == 0)
                    return;
                bool isArray = value.StartsWith(ArrayOfPrefix, StringComparison.Ordinal);
                string baseName = isArray ? value.Substring(ArrayOfPrefix.Length) : value;
                if (!StandardNamedValues.FindValue(baseName, out object baseValue) || !(baseValue is VarTypes))
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                        "\"{0}\" is not a standard name of a data type.", value), nameof(value));
                NumericalValue = (int) (VarTypes) baseValue | (isArray ? (int) VarTypes.Array : 0);
            }
        }

        /// <summary>
        /// Returns the element type of an array type (the type without the array flag).
        /// </summary>
        [NotNull]
        public VarType GetElementType()
        {
            Contract.Requires<InvalidOperationException>(IsArray);
            return new VarType(NumericalValue & ~(int) VarTypes.Array);
        }
    } // VarType
}
