/*
 * Lets the component model convert NetworkSecurity values, mainly into InstanceDescriptor objects
 * that name the public constructor and arguments that recreate a value in generated code. Its
 * ExpandableObjectConverter base shows the properties as an expandable node. An empty string
 * converts back to a default NetworkSecurity. ConvertTo picks the smallest constructor that still
 * rebuilds the value's state.
 */
namespace BriviNex.BaseLib.Security
{
	#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

	#endregion Using Directives



    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    public class NetworkSecurityConverter : ExpandableObjectConverter
    {
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo(
            [CanBeNull] ITypeDescriptorContext context,
            Type destinationType)
        {
            // InstanceDescriptor support lets designer code serialization emit constructor calls
            // for this type.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }


        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(
            ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only the empty string is handled here, and it gives the same object as the
            // parameterless constructor; any other value, including a non-empty string, goes to
            // the base converter.
            var stringValue = value as string;
            if ((stringValue != null) && (stringValue == String.Empty))
            {
                return new NetworkSecurity();
            }
            return base.ConvertFrom(context, culture, value);
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo(
            [CanBeNull] ITypeDescriptorContext context,
            [CanBeNull] CultureInfo culture,
            [CanBeNull] object value,
            Type destinationType)
        {
            var networkSecurity = value as NetworkSecurity;

            // Null passes this check, and any other type is rejected before the destination type
            // is looked at.
            if (value != null && networkSecurity == null)
            {
                throw new ArgumentException(
                    String.Format(CultureInfo.CurrentCulture,
                    "The value passed to a type converter is not a NetworkSecurity, but a '{0}'.", value.GetType()),
                    "value");
            }

            if (destinationType == typeof(InstanceDescriptor))
            {
                // A null value yields an empty string instead of a descriptor.
                if (value == null)
                {
                    return String.Empty;
                }

                // Constructor choice, e.g. flag true, user user1, domain CORP selects (userName,
                // password, domain); flag true with an empty domain selects (userName, password);
                // flag false selects (bool) and writes no credential strings, since that
                // constructor supplies an empty credential.
                if (!networkSecurity.IsNull)
                {
                    if (networkSecurity.CustomNetworkCredential)
                    {
                        if (!String.IsNullOrEmpty(networkSecurity.NetworkCredential.Domain))
                        {
                            var constructorInfo = typeof(NetworkSecurity).GetConstructor(
                                new[] {typeof (String), typeof (String), typeof (String)});
                            return new InstanceDescriptor(constructorInfo, new[]
                            {
                                networkSecurity.NetworkCredential.UserName,
                                networkSecurity.NetworkCredential.Password,
                                networkSecurity.NetworkCredential.Domain
                            });
                        }
                        // Domain is null or empty here, so it is left out of the generated call.
                        var constructorInfo2 = typeof(NetworkSecurity).GetConstructor(
                            new[] { typeof(String), typeof(String) });
                        return new InstanceDescriptor(constructorInfo2, new[]
                        {
                            networkSecurity.NetworkCredential.UserName,
                            networkSecurity.NetworkCredential.Password
                        });
                    }
                    var constructorInfo3 = typeof(NetworkSecurity).GetConstructor(new[] { typeof(Boolean) });
                    return new InstanceDescriptor(constructorInfo3,
                        new object[] { networkSecurity.CustomNetworkCredential });
                }
                // IsNull values are rebuilt with the parameterless constructor.
                ConstructorInfo constructorInfo4 = typeof(NetworkSecurity).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(constructorInfo4, new object[0]);
            }
            // Other destination types, such as string, go to the base converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
