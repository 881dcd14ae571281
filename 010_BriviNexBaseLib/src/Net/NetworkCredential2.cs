using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Net
{
    /// <summary>
    /// Credentials (user name, password and domain) for network authentication, whose changes can be
    /// observed, and which compare by value.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NetworkCredential2 : INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes empty credentials.
        /// </summary>
        public NetworkCredential2() : this("", "", "")
        {
        }

        /// <summary>
        /// Initializes credentials with a user name and a password, and an empty domain.
        /// </summary>
        public NetworkCredential2([CanBeNull] string userName, [CanBeNull] string password) : this(userName, password, "")
        {
        }

        /// <summary>
        /// Initializes credentials with a user name, a password and a domain.
        /// </summary>
        public NetworkCredential2([CanBeNull] string userName, [CanBeNull] string password, [CanBeNull] string domain)
        {
            _userName = userName ?? "";
            _password = password ?? "";
            _domain = domain ?? "";
        }

        /// <summary>The user name.</summary>
        [NotNull]
        [DefaultValue("")]
        [Description("The user name associated with the credentials.")]
        public string UserName
        {
            get { return _userName; }
            set { SetField(ref _userName, value ?? ""); }
        }

        /// <summary>The password.</summary>
        [NotNull]
        [DefaultValue("")]
        [PasswordPropertyText(true)]
        [Description("The password for the user name associated with the credentials.")]
        public string Password
        {
            get { return _password; }
            set { SetField(ref _password, value ?? ""); }
        }

        /// <summary>The domain or computer name that verifies the credentials.</summary>
        [NotNull]
        [DefaultValue("")]
        [Description("The domain or computer name that verifies the credentials.")]
        public string Domain
        {
            get { return _domain; }
            set { SetField(ref _domain, value ?? ""); }
        }

        /// <summary>Occurs when a property value changes.</summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Converts to the framework's <see cref="NetworkCredential"/>.
        /// </summary>
        public static explicit operator NetworkCredential([CanBeNull] NetworkCredential2 networkCredential)
        {
            return networkCredential == null
                ? null
                : new NetworkCredential(networkCredential.UserName, networkCredential.Password, networkCredential.Domain);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            return obj is NetworkCredential2 other && other.GetType() == GetType() &&
                   _userName == other._userName && _password == other._password && _domain == other._domain;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (((_userName.GetHashCode() * 397) ^ _password.GetHashCode()) * 397) ^ _domain.GetHashCode();
            }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(_domain) ? _userName : _domain + "\\" + _userName;
        }

        private void SetField([NotNull] ref string field, [NotNull] string value, [CallerMemberName] string propertyName = null)
        {
            if (field == value)
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [NotNull] private string _userName;
        [NotNull] private string _password;
        [NotNull] private string _domain;
    } // NetworkCredential2
}
