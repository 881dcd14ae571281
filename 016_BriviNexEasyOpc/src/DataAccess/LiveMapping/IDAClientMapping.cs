using System;
using System.Xml.XPath;
using JetBrains.Annotations;

#region Using Directives

#endregion

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    ///     Provides means to control live translation of DA client operations.
    /// </summary>
    // ReSharper disable once CheckNamespace
    [System.Diagnostics.Contracts.ContractClass(typeof(IDAClientMappingContract))]
    public interface IDAClientMapping
    {
        /// <summary>
        ///     Performs a live translation of the 'Get' client operation.
        /// </summary>
        /// <param name="clientOperationContext">Client operation context.</param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="clientOperationContext" /> is a null reference.
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Get")]
        void Get([NotNull] DAClientOperationContext clientOperationContext);

        /// <summary>
        ///     Performs a live translation of the 'Read' client operation.
        /// </summary>
        /// <param name="clientOperationContext">Client operation context.</param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="clientOperationContext" /> is a null reference.
        /// </exception>
        void Read([NotNull] DAClientOperationContext clientOperationContext);

        /// <summary>
        ///     Performs a live translation of the 'Subscribe' client operation.
        /// </summary>
        /// <param name="clientOperationContext">Client operation context.</param>
        /// <param name="active">If true, the client is activating the subscription.</param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="clientOperationContext" /> is a null reference.
        /// </exception>
        void Subscribe([NotNull] DAClientOperationContext clientOperationContext, bool active);

        /// <summary>
        ///     Performs a live translation of the 'Write' client operation.
        /// </summary>
        /// <param name="clientOperationContext">Client operation context.</param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="clientOperationContext" /> is a null reference.
        /// </exception>
        void Write([NotNull] DAClientOperationContext clientOperationContext);
    }
}
