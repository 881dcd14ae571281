/*
 * Contract class for _ResourceDescriptor. UrlString and Prefix must return non-null strings, and
 * values set on Port must lie between -1 and 65535. Every other member is abstract and
 * unconstrained here.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
    [ContractClassFor(typeof(_ResourceDescriptor))]
    internal abstract class _ResourceDescriptorContract : _ResourceDescriptor
    {
        public abstract string DisplayString { get; }

        public abstract string Authority { get; set; }

        public abstract string PathAndQuery { get; set; }

        public abstract string SchemeAndAuthority { get; set; }

        public abstract string UserInfo { get; set; }

        /// <summary>
        /// Only reads are promised non-null; the setter has no precondition.
        /// </summary>
        public string UrlString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public abstract string Fragment { get; set; }

        public abstract string Host { get; set; }

        public abstract bool IsNull { get; }

        public abstract string Password { get; set; }

        public abstract string Path { get; set; }

        public int Port
        {
            get { return default(int); }
            // Accepts -1 through 0xFFFF (65535). For example, 80 passes, while 65536 or -2 fail
            // with ArgumentOutOfRangeException. The getter has no range promise.
            set { Contract.Requires<ArgumentOutOfRangeException>(-1 <= value && value <= 0xFFFF, "value"); }
        }

        /// <summary>
        /// Prefix is get-only, so only its result is constrained.
        /// </summary>
        public string Prefix
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
        }

        public abstract string Query { get; set; }

        public abstract string Scheme { get; set; }

        public abstract string UserName { get; set; }

        Type _ResourceDescriptor.GetType()
        {
            return GetType();
        }
    }

}
