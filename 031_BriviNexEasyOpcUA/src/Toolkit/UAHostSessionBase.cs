/*
 * Holds a host name, the host parameters created for it and an optional client engine, for
 * UAHostSession to build on.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// UA-specific information on session level.
    /// </summary>
    internal class UAHostSessionBase
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostSessionBase([NotNull] string host)
        {
            this.Host = host;
            // A virtual call made from the constructor: Host is already set when it runs, but an
            // override executes before the derived constructor body and so cannot rely on state
            // that body sets.
            this.HostParameters = this.CreateHostParameters();
        }

        /// <summary>
        /// Null until a caller assigns it; UAHostSession hands it to discovery unchanged.
        /// </summary>
        [CanBeNull]
        public UAClientEngine ClientEngine { get; set; }

        [NotNull, InvalidValue(null, typeof (System.ArgumentNullException))]
        public string Host { get; set; }

        [NotNull, InvalidValue(null, typeof(System.ArgumentNullException))]
        public UAHostParameters HostParameters { get; set; }

        [NotNull]
        protected virtual UAHostParameters CreateHostParameters()
        {
            return UAHostParameters.Default;
        }

    }
}
