/*
 * Lets designer serialization turn a BindingBag into an InstanceDescriptor that names the
 * constructor to rebuild it with, and hands every other conversion to ExpandableObjectConverter.
 * CanConvertTo adds InstanceDescriptor as a target, and ConvertTo chooses a constructor by whether
 * the bag holds any bindings.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// A type converter to convert binding bags to and from various other representations. Specialized for binding bags.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class BindingBagConverter : ExpandableObjectConverter
    {
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // Null destination types are rejected up front, before the base converter is
            // consulted.
            PublicNoContract.RequiresNotNull(destinationType, "destinationType");

            // InstanceDescriptor is the extra target this converter adds to what the base
            // converter supports.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            PublicNoContract.RequiresNotNull(destinationType, "destinationType");

            // The value must be null or a BindingBag; anything else raises ArgumentException with
            // the value's type in the message, whatever the destination type.
            var bindingBag = value as BindingBag;
            if ((value != null) && (bindingBag == null))
                throw new ArgumentException(string.Format(
                    CultureInfo.CurrentCulture, Resource1.BindingBagConverter_ConvertTo_NotABindingBag, value.GetType()), "value");

            if (destinationType == typeof(InstanceDescriptor))
            {
                // A null value yields an empty string here, not a descriptor.
                if (value == null)
                    return String.Empty;

                // Note: SecuritySafeCritical required due to GetConstructor, but VS 2010 types are not annotated in a required way.
                if (bindingBag.Bindings.Length == 0)
                {
                    // An empty bag maps to the parameterless constructor with no arguments, so
                    // generated code just creates a new bag.
                    ConstructorInfo emptyConstructorInfo = typeof(BindingBag).GetConstructor(Type.EmptyTypes);
                    return new InstanceDescriptor(emptyConstructorInfo, null);
                }
                else
                {
                    // A non-empty bag maps to a public constructor taking an IAbstractBinding
                    // array; the descriptor carries the bag's Bindings array as that single
                    // argument.
                    ConstructorInfo constructorInfo = 
                        typeof(BindingBag).GetConstructor(new Type[] {typeof(IAbstractBinding[])});
                    return new InstanceDescriptor(constructorInfo, new object[] { bindingBag.Bindings });
                }
            }

            // Destination types other than InstanceDescriptor, such as string, go to the base
            // converter, which still gets the value after the type check above.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
