using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.EasyOpc;

namespace BriviNex.EasyOpc.Toolbox
{
    /// <summary>
    /// Provides access to assembly reference dependencies needed for various toolbox item types.
    /// </summary>
    /// <remarks>
    /// <para>
    /// For Toolbox Explorer and the .NET form designer to work properly, it may be necessary to add
    /// extra assemblies that would get added by default. Typically, this will address a use case
    /// when toolbox item component will have a hidden, non-control dependency on some other control
    /// (e.g. a component), and will thus won't load the right assemblies automatically. Or a control
    /// or component will depend on a control that has a custom icon, and both WinForm designer
    /// and toolbox explorer will not be able to show the icon without these assemblies.
    /// </para>
    /// <para>
    /// This provides a solution by adding the needed assemblies explicitly to the
    /// constructors of toolbox items.
    /// </para>
    /// <para>
    /// When read from code provided by examples, base library and extensions have their version,
    /// culture and public key token already specified for correctness.
    /// </para>
    /// </remarks>
    public static class Dependencies
    {
        /// <summary>
        /// Gets the dependencies needed for toolbox items that work with this product.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Common
        {
            // A new array is built on every read, so callers may enumerate or keep the result
            // without affecting later reads.
            get
            {
                // These are the assemblies every toolbox item of this product registers. The names
                // carry full version, culture and token, so the designer loads that exact
                // strong-named build.
                return new[]
                           {
                               new AssemblyName(AssemblyNames.EasyOpcClassic),
                               new AssemblyName(AssemblyNames.EasyOpcClassicInternal),
                           };
            }
        }

        /// <summary>
        /// Gets the dependencies needed for toolbox items that use extensions directly, e.g. by providing link methods.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Extensions
        {
            get
            {
                // Only items whose components call into the extensions assembly add this set.
                // CommonToolboxItem leaves it out.
                return new[]
                           {
                               new AssemblyName(AssemblyNames.EasyOpcClassicExtensions)
                           };
            }
        }

        /// <summary>
        /// Gets the dependencies needed for toolbox items that use forms directly, e.g. by using connection dialog.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Forms
        {
            get
            {
                // Only FormsToolboxItem adds this set, together with the base library forms set.
                return new[]
                           {
                               new AssemblyName(AssemblyNames.EasyOpcClassicForms)
                           };
            }
        }
    }
}
