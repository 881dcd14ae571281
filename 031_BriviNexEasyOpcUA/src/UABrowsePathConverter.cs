/*
 * Lets designer serialization rebuild a UABrowsePath from a constructor call by describing it as
 * an InstanceDescriptor, and turns an empty string back into a default path. ConvertTo chooses
 * among four UABrowsePath constructors based on two tests: whether StartingNodeId differs from
 * UABrowsePath.DefaultStartingNodeId, and whether Length is non-zero. Only the parts that differ
 * from those defaults become constructor arguments, so a fully default path becomes a
 * parameterless constructor call. Every other conversion falls through to
 * ExpandableObjectConverter, which exposes the path's properties as expandable sub-items.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Converts instances of UABrowsePath to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UABrowsePathConverter : ExpandableObjectConverter
    {
        #region 'UABrowsePath Type Converter' Public Methods

        /// <summary>
        /// InstanceDescriptor is reported as supported for any context, since ConvertTo below
        /// builds one itself instead of relying on the base converter.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(global::System.ComponentModel.Design.Serialization.InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            var stringValue = value as string;
            // Only the exact empty string produces a new default path; null and every non-empty
            // string go to the base converter.
            if ((stringValue != null) && (stringValue == string.Empty))
                return new UABrowsePath();

            return base.ConvertFrom(context, culture, value);
        }

        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] global::System.Globalization.CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            var uaBrowsePath = value as UABrowsePath;
            // A null value passes this check, but a non-null value that is not a UABrowsePath is
            // rejected, with its runtime type placed in the message.
            if ((value != null) && (uaBrowsePath == null))
                throw new ArgumentException(string.Format(global::System.Globalization.CultureInfo.CurrentCulture, Resource1.UABrowsePathConverter_ConvertTo_NotAUABrowsePath, value.GetType()), "value");

            if (destinationType == typeof(global::System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                if (value == null)
                    return String.Empty;

                // Example: a custom starting node with three elements takes the two-argument
                // constructor, and the same node with no elements takes the one-argument
                // constructor.
                if (uaBrowsePath.StartingNodeId != UABrowsePath.DefaultStartingNodeId)
                {
                    if (uaBrowsePath.Length != 0)
                    {
                        var ctorWithParameters = typeof(UABrowsePath).GetConstructor(new[] { typeof(UANodeId), typeof(global::System.Collections.Generic.IEnumerable<UABrowsePathElement>)});
                        // ToArray gives the descriptor a fixed argument list that matches the
                        // IEnumerable<UABrowsePathElement> parameter.
                        return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctorWithParameters, new object[] { uaBrowsePath.StartingNodeId, uaBrowsePath.Elements.ToArray() });
                    }
                    else
                    {
                        var ctorWithParameters = typeof(UABrowsePath).GetConstructor(new[] { typeof(UANodeId) });
                        return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctorWithParameters, new object[] { uaBrowsePath.StartingNodeId });
                    }
                }
                else
                {
                    // The starting node is the default here, so it is left out and only the
                    // elements, if there are any, are passed.
                    if (uaBrowsePath.Length != 0)
                    {
                        var ctorWithParameters = typeof(UABrowsePath).GetConstructor(new[] { typeof(global::System.Collections.Generic.IEnumerable<UABrowsePathElement>) });
                        return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctorWithParameters, new object[] { uaBrowsePath.Elements.ToArray() });
                    }
                    else
                    {
                        // With the default starting node and no elements there is nothing to pass,
                        // so the parameterless constructor describes the instance.
                        var ctor = typeof(UABrowsePath).GetConstructor(Type.EmptyTypes);
                        return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, new object[] { });
                    }
                }
            }

            // Destinations other than InstanceDescriptor are handled entirely by the base
            // converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
