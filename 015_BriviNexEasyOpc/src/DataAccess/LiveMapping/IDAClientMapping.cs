using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Represents a mapping between a client method and DA (Data Access) features used to implement this method.
    /// </summary>
    public interface IDAClientMapping
    {
        /// <summary>
        /// Performs the <i>Get...()</i> operation.
        /// </summary>
        /// <param name="clientOperationContext">Operation context for the client operation.</param>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Get")]
        void Get([NotNull] DAClientOperationContext clientOperationContext);

        /// <summary>
        /// Performs the Read operation.
        /// </summary>
        /// <param name="clientOperationContext">Operation context for the client operation.</param>
        void Read([NotNull] DAClientOperationContext clientOperationContext);

        /// <summary>
        /// Performs the Subscribe operation.
        /// </summary>
        /// <param name="clientOperationContext">Operation context for the client operation.</param>
        /// <param name="active">A Boolean value indicating whether the subscription should be created in the active state.</param>
        void Subscribe([NotNull] DAClientOperationContext clientOperationContext, bool active);

        /// <summary>
        /// Performs the Write operation.
        /// </summary>
        /// <param name="clientOperationContext">Operation context for the client operation.</param>
        void Write([NotNull] DAClientOperationContext clientOperationContext);
    }
}
