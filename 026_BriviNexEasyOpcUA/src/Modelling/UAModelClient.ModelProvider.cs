using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    // The constructor from a model provider, which 027's copy of this class has and CreateWithServerModel calls.
    partial class UAModelClient
    {
        /// <summary>
        /// Initializes a new instance of this class, with the model from the provider and the default client.
        /// </summary>
        /// <param name="modelProvider">Class providing the model of the server to use.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UAModelClient([NotNull] IUAModelProvider modelProvider)
            : this(new UAModel(modelProvider), DefaultClient)
        {
            Contract.Requires<ArgumentNullException>(modelProvider != null, "modelProvider");
        }
    }
}
