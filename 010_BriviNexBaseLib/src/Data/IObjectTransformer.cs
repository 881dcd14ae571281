using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
namespace BriviNex.BaseLib.Data
{
    /// <summary>
    /// Common part of the object transformer interface.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(IObjectTransformerContract))]
    public interface IObjectTransformer
    {
        /// <summary>
        /// Transforms object back.
        /// </summary>
        /// <param name="obj">Transformed object.</param>
        /// <returns>Transformed back object.</returns>
        [NotNull,
         SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        object TransformBackObject([NotNull] object obj);

        /// <overloads>
        /// <summary>
        /// Transforms object.
        /// </summary>
        /// </overloads>
        /// <summary>
        /// Transforms object.
        /// </summary>
        /// <param name="obj">Object to transform.</param>
        /// <returns>Transformed object.</returns>
        [NotNull,
         SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        object TransformObject([NotNull] object obj);

        /// <summary>
        /// Transforms type back.
        /// </summary>
        /// <param name="type">Transformed type.</param>
        /// <returns>Transformed back type.</returns>
        [NotNull]
        Type TransformBackType([NotNull] Type type);

        /// <summary>
        /// Transforms type.
        /// </summary>
        /// <param name="type">Type to transform.</param>
        /// <returns>Transformed type.</returns>
        [NotNull]
        Type TransformType([NotNull] Type type);
    }
}
