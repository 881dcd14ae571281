using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Parameters that influence the behavior of just one instance of <see cref="EasyUAClient"/>.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains parameters that influence the behavior of just this instance of the component.")]
    public class EasyUAInstanceParameters
    {
        /// <summary>
        /// Creates parameters with default values.
        /// </summary>
        public EasyUAInstanceParameters()
        {
        }

        /// <summary>
        /// Creates a copy of other parameters.
        /// </summary>
        public EasyUAInstanceParameters([NotNull] EasyUAInstanceParameters instanceParameters)
        {
            Contract.Requires<ArgumentNullException>(instanceParameters != null, "instanceParameters");
        }

        /// <summary>
        /// A new instance with default values.
        /// </summary>
        [NotNull]
        public static EasyUAInstanceParameters Default
        {
            get { return new EasyUAInstanceParameters(); }
        }

        /// <summary>
        /// All instances are equal, as there is no member yet.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj != null) && (obj.GetType() == GetType());
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return 0;
        }
    } // EasyUAInstanceParameters
}
