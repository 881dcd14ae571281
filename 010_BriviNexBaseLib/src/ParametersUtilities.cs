using System;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Helpers for parameter objects.
    /// </summary>
    [CLSCompliant(true)]
    public static class ParametersUtilities
    {
        /// <summary>
        /// Creates a copy of the parameters object, of the same type: through the copy constructor of its type (the
        /// public constructor taking one argument of that very type) when it has one, otherwise member by member.
        /// </summary>
        [NotNull]
        public static object CreateClone([NotNull] object parameters)
        {
            if (parameters == null) throw new ArgumentNullException("parameters");
            Type type = parameters.GetType();
            ConstructorInfo copyConstructor = type.GetConstructor(new[] { type });
            if (copyConstructor != null)
                return copyConstructor.Invoke(new[] { parameters });
            return MemberwiseCloneMethod.Invoke(parameters, null);
        }

        [NotNull]
        private static readonly MethodInfo MemberwiseCloneMethod =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
    } // ParametersUtilities
}
