/*
 * Base for the reactive OPC DA observables and observers. It holds the client selector that
 * decides which pooled EasyDAClient ObtainClient hands out and ReturnClient takes back. The static
 * DefaultClientSelector is used by the internal parameterless constructor and by the factory
 * methods. Its differentiator is this type's full name, so reactive code gets its own selector,
 * separate from selectors made with other differentiators.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.Engine;

// ReSharper disable InheritdocConsiderUsage

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// Common Reactive OPC DA code
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Annotations.Designable]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class DAReactive
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static DAReactive()
        {
            // FullName can be null for some types. The fallback keeps to the non-null
            // differentiator the selector constructor requires.
            DefaultClientSelector = new EasyDAClientSelector(typeof(DAReactive).FullName ?? "");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DAReactive()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal DAReactive([NotNull] EasyDAClientSelector clientSelector)
        {
            // This goes through the property setter, so the non-null contract is checked. The
            // selector reference is captured here, so a later change to the static
            // DefaultClientSelector affects only objects built after it.
            ClientSelector = clientSelector;
        }

        /// <summary>
        /// Default client selector.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public static EasyDAClientSelector DefaultClientSelector { get; set; }
    }
}
