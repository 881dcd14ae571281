using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.Engine;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// An object designed to select one out of a pool of client objects.
    /// </summary>
    [Serializable]
    [Instances(typeof(EasyDAClientSelector))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.EasyDAClientSelectorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class EasyDAClientSelector : FlyweightSelector<EasyDAInstanceParameters, EasyDAAdaptableParameters>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public EasyDAClientSelector()
            : this(string.Empty, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="differentiator">Differentiator value to use.</param>
        public EasyDAClientSelector([NotNull] string differentiator)
            : this(differentiator, false)
        {
            // Checked after the chained constructor has run with the value.
            Contract.Requires<ArgumentNullException>(differentiator != null);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="differentiator">Differentiator value to use.</param>
        /// <param name="isolated">Whether the client instance is isolated.</param>
        public EasyDAClientSelector([NotNull] string differentiator, bool isolated)
            : base(EasyDAInstanceParameters.Default, isolated, differentiator, EasyDAAdaptableParameters.Default)
        {
            Contract.Requires<ArgumentNullException>(differentiator != null);
        }

        /// <summary>
        /// Default.
        /// </summary>
        [NotNull]
        public static EasyDAClientSelector Default
        {
            get
            {
                // A new instance on every read, so comparisons against Default depend on the
                // selector's equality, not reference identity.
                return new EasyDAClientSelector();
            }
        }

        #region Implementation of Object

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // Prints "(Default)" for any selector equal to a freshly built default one.
            if (this == Default)
                return "(Default)";

            return base.ToString();
        }

        #endregion
    }
}
