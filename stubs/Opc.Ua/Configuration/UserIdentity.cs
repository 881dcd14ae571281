// Stand-in for the OPC UA .NET stack (Opc.Ua.IUserIdentity, UserIdentity and the identity tokens): the user a
// session is activated with (anonymous, user name and password, X.509 certificate, or an issued token).
using System;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua
{
    public interface IUserIdentity
    {
        string DisplayName { get; }
        UserTokenType TokenType { get; }
        UserIdentityToken GetIdentityToken();
    } // IUserIdentity

    public class UserIdentityToken
    {
        public string PolicyId { get; set; }
    }

    public class AnonymousIdentityToken : UserIdentityToken { }

    public class UserNameIdentityToken : UserIdentityToken
    {
        public string UserName { get; set; }
        public string DecryptedPassword { get; set; }
    }

    public class X509IdentityToken : UserIdentityToken
    {
        public byte[] CertificateData { get; set; }
    }

    public class IssuedIdentityToken : UserIdentityToken
    {
    }

    public class UserIdentity : IUserIdentity
    {
        private readonly UserIdentityToken _token;

        public UserIdentity() : this(new AnonymousIdentityToken()) { }

        public UserIdentity(string username, string password)
            : this(new UserNameIdentityToken { UserName = username, DecryptedPassword = password }) { }

        public UserIdentity(X509Certificate2 certificate)
            : this(new X509IdentityToken { CertificateData = certificate == null ? null : certificate.RawData }) { }

        /// <summary>Takes the token that the System.IdentityModel security token stands for.</summary>
        public UserIdentity(SecurityToken token)
        {
            switch (token)
            {
                case null: _token = new AnonymousIdentityToken(); break;
                case UserNameSecurityToken userName:
                    _token = new UserNameIdentityToken { UserName = userName.UserName, DecryptedPassword = userName.Password }; break;
                case X509SecurityToken x509:
                    _token = new X509IdentityToken { CertificateData = x509.Certificate.RawData }; break;
                default:
                    _token = new IssuedIdentityToken(); break;
            }
        }

        public UserIdentity(UserIdentityToken token) { _token = token ?? new AnonymousIdentityToken(); }

        public string DisplayName
        {
            get
            {
                switch (_token)
                {
                    case UserNameIdentityToken userName: return userName.UserName;
                    case X509IdentityToken _: return "X509 certificate";
                    case IssuedIdentityToken _: return "Issued token";
                    default: return "Anonymous";
                }
            }
        }

        public UserTokenType TokenType
        {
            get
            {
                switch (_token)
                {
                    case UserNameIdentityToken _: return UserTokenType.UserName;
                    case X509IdentityToken _: return UserTokenType.Certificate;
                    case IssuedIdentityToken _: return UserTokenType.IssuedToken;
                    default: return UserTokenType.Anonymous;
                }
            }
        }

        public UserIdentityToken GetIdentityToken() { return _token; }

        public override string ToString() { return DisplayName; }
    } // UserIdentity
}
