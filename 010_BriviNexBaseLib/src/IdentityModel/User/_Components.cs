/*
 * Declares Code Contracts classes for four interfaces: one for the user identity and one each for
 * the Kerberos, user name and X.509 certificate token infos. ContractClassFor makes the Code
 * Contracts tools attach the conditions written here to every implementation of the named
 * interface. Getters promise non-null results, and some setters require a non-null value. Members
 * left abstract carry no conditions. These classes are abstract and internal, so they are never
 * instantiated.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Security;


namespace BriviNex.BaseLib.IdentityModel.User
{


#region Contract class

/// <summary>
/// For each of the four token-info properties, the getter must return non-null and the setter must
/// reject null. UserIdentity keeps the same rule in its constructors and its ObjectInvariant.
/// </summary>
[ContractClassFor(typeof(_UserIdentity))]
internal abstract class _UserIdentityContract : _UserIdentity
{
    public abstract string DisplayString { get; }
    public abstract string StandardName { get; set; }

    #region Implementation of _UserIdentity

    public AnonymousTokenInfo AnonymousTokenInfo
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<AnonymousTokenInfo>();
            return null;
        }
        // This precondition applies to a null assigned through the interface, before the value
        // reaches the implementing class's backing field.
        [param: NotNull]
        set { ContractUtils.RequiresNotNull(value, nameof(value)); }
    }

    public KerberosTokenInfo KerberosTokenInfo
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<KerberosTokenInfo>();
            return null;
        }
        [param: NotNull]
        set { ContractUtils.RequiresNotNull(value, nameof(value)); }
    }

    public UserNameTokenInfo UserNameTokenInfo
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<UserNameTokenInfo>();
            return null;
        }
        [param: NotNull]
        set { ContractUtils.RequiresNotNull(value, nameof(value)); }
    }

    public X509CertificateTokenInfo X509CertificateTokenInfo
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<X509CertificateTokenInfo>();
            return null;
        }
        [param: NotNull]
        set { ContractUtils.RequiresNotNull(value, nameof(value)); }
    }

    /// <summary>
    /// An explicit implementation, so that the interface's own GetType member maps to
    /// object.GetType.
    /// </summary>
    Type _UserIdentity.GetType()
    {
        return GetType();
    }

    #endregion // Properties Implementation of _UserIdentity
}

#endregion


#region Contract class

[ContractClassFor(typeof(_KerberosTokenInfo))]
internal abstract class _KerberosTokenInfoContract : _KerberosTokenInfo
{
    public abstract string DisplayString { get; }
    public abstract string StandardName { get; set; }
    public abstract string TokenProfile { get; }

    #region Implementation of _KerberosTokenInfo

    public abstract bool IsConfigured { get; }

    public abstract bool IsNull { get; }

    /// <summary>
    /// NetworkSecurity is non-null in both directions. UserIdentity.CreateKerberosIdentity builds
    /// one either from the current thread identity or from a credential's name, password and
    /// domain.
    /// </summary>
    public NetworkSecurity NetworkSecurity
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<NetworkSecurity>();
            return null;
        }
        [param: NotNull]
        set { ContractUtils.RequiresNotNull(value, nameof(value)); }
    }

    Type _KerberosTokenInfo.GetType()
    {
        return GetType();
    }

    #endregion // Implementation of _KerberosTokenInfo
}

#endregion


#region Contract class

[ContractClassFor(typeof(_UserNameTokenInfo))]
internal abstract class _UserNameTokenInfoContract : _UserNameTokenInfo
{
    public abstract string DisplayString { get; }
    public abstract string StandardName { get; set; }

    #region Implementation of _UserNameTokenInfo

    public abstract string TokenProfile { get; }

    public abstract bool IsConfigured { get; }

    public abstract bool IsNull { get; }

    /// <summary>
    /// Only the getters of Password and UserName carry a condition, a non-null result. Their
    /// setters have empty bodies, so assigning them through the interface attaches no precondition.
    /// </summary>
    public string Password
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return null;
        }
        [param: NotNull]
        set { }
    }

    public string UserName
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return null;
        }
        [param: NotNull]
        set { }
    }

    Type _UserNameTokenInfo.GetType()
    {
        return GetType();
    }

    #endregion // Implementation of _UserNameTokenInfo
}

#endregion


#region Contract class

[ContractClassFor(typeof(_X509CertificateTokenInfo))]
internal abstract class _X509CertificateTokenInfoContract : _X509CertificateTokenInfo
{
    public abstract string DisplayString { get; }
    public abstract string StandardName { get; set; }

    #region Implementation of _X509CertificateTokenInfo

    public abstract string TokenProfile { get; }

    /// <summary>
    /// As for the user name token, FileName and Password promise non-null reads, while their
    /// setters carry no condition.
    /// </summary>
    public string FileName
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return null;
        }
        set { }
    }

    public abstract bool IsConfigured { get; }

    public abstract bool IsNull { get; }

    public string Password
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return null;
        }
        set { }
    }

    Type _X509CertificateTokenInfo.GetType()
    {
        return GetType();
    }

    #endregion // Implementation of _X509CertificateTokenInfo
}

#endregion
}
