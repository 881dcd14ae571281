/*
 * Contract class for _ObjectDescriptor. The getters of six string properties (ClsidString,
 * Location, MachineName, ObjectId, ProgId and ServerClass) must return non-null, while their
 * setters carry no condition. Every other member, including the URL parts, Port, NetworkSecurity
 * and the Guid-typed Clsid, is declared abstract, so this class adds no checks to them. The empty
 * setters and default returns exist only so the class compiles.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Security;

namespace BriviNex.BaseLib
{
    [ContractClassFor(typeof(_ObjectDescriptor))]
    internal abstract class _ObjectDescriptorContract : _ObjectDescriptor
    {
        public abstract string DisplayString { get; }
        public abstract string Authority { get; set; }
        public abstract string PathAndQuery { get; set; }
        public abstract string SchemeAndAuthority { get; set; }
        public abstract string UserInfo { get; set; }
        public abstract string UrlString { get; set; }
        public abstract string Fragment { get; set; }
        public abstract string Host { get; set; }
        public abstract bool IsNull { get; }
        public abstract string Password { get; set; }
        public abstract string Path { get; set; }
        public abstract int Port { get; set; }
        public abstract string Prefix { get; }
        public abstract string Query { get; set; }
        public abstract string Scheme { get; set; }
        public abstract string UserName { get; set; }
        /// <summary>
        /// Declared abstract, so this class states no null checks on NetworkSecurity.
        /// </summary>
        public abstract NetworkSecurity NetworkSecurity { get; set; }

        public abstract Guid Clsid { get; set; }

        /// <summary>
        /// Clsid is abstract and unconstrained here; only this string form gets the non-null result
        /// promise.
        /// </summary>
        public string ClsidString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public string Location
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public string MachineName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public string ObjectId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public string ProgId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public string ServerClass
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        Type _ObjectDescriptor.GetType()
        {
            // Binds to object.GetType rather than this explicit member, so it returns the runtime
            // type without recursing.
            return GetType();
        }
    }

}
