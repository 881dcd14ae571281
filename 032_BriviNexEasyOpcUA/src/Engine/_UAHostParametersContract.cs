/*
 * Declares the Code Contracts class for _UAHostParameters; every member except the explicit
 * GetType is abstract, so implementations get no preconditions or postconditions.
 */
namespace BriviNex.EasyOpc.UA.Engine
{
    using BriviNex.BaseLib.Collections.Specialized;
    using BriviNex.BaseLib.Diagnostics.Contracts;

    using System;
    using System.Diagnostics.Contracts;

    [ContractClassFor(typeof(_UAHostParameters))]
    internal abstract class _UAHostParametersContract : _UAHostParameters
    {
        #region Properties

        public abstract StringSet DiscoveryUriTemplateStrings { get; set; }

        public abstract string StandardName { get; set; }

        System.Type _UAHostParameters.GetType()
        {
            return this.GetType();
        }

        #endregion

        public abstract string DisplayString { get; }
    }
}
