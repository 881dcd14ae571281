using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib
{
    partial class ResourceDescriptor
    {
        /// <summary>
        /// Invariants of the object for CodeContracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_urlString != null);
            // -1 stands for "no port"; otherwise the value must fit the 0 to 65535 TCP/UDP range.
            Contract.Invariant(-1 <= _port && _port <= 0xFFFF);
            Contract.Invariant(UpdatingUri >= 0);
            Contract.Invariant(UpdatingUrlString >= 0);
        }

        /// <summary>
        /// Updates <see cref="UrlString"/> when one of the URI-building properties has changed.
        /// </summary>
        private void UpdateUrlString()
        {
            // While the parts are being refilled from UrlString, the string is not rebuilt from them.
            if (UpdatingUrlString > 0)
                return;

            // UriBuilder needs a scheme, so an empty scheme falls back to InitialScheme and then
            // to "void". The leading '?' and '#' are stripped because the .NET Framework
            // UriBuilder adds them itself, which would otherwise produce "??" or "##". A password
            // is passed only with a non-empty user name.
            var uriBuilder = new UriBuilder
            {
                Scheme = !string.IsNullOrEmpty(_scheme) ? (_scheme ?? "") : InitialScheme ?? VoidScheme,
                Host = _host ?? "",
                Port = _port,
                UserName = _userName ?? "",
                Password = !string.IsNullOrEmpty(_userName) ? (_password ?? "") : "",
                Path = _path ?? "",
                Query = _query == null ? "" : (_query.StartsWith("?", StringComparison.Ordinal) ? _query.Mid(1) : _query),
                Fragment = _fragment == null ? "" : (_fragment.StartsWith("#", StringComparison.Ordinal) ? _fragment.Mid(1) : _fragment),
            };
            // This goes through the UrlString property rather than the field, so its setter logic
            // applies to the rebuilt string.
            string urlString = uriBuilder.ToString();
            // With no authority and no path, UriBuilder still writes a root path ("scheme:/");
            // the URL string is then just the scheme and a colon.
            if (string.IsNullOrEmpty(_host) && string.IsNullOrEmpty(_path) && string.IsNullOrEmpty(_userName) &&
                string.IsNullOrEmpty(_query) && string.IsNullOrEmpty(_fragment) && urlString == uriBuilder.Scheme + ":/")
                urlString = uriBuilder.Scheme + ":";
            UrlString = urlString;
        }

        /// <summary>
        /// Updates <see cref="Uri"/> and the properties related to URI-building when <see cref="UrlString"/> has changed.
        /// </summary>
        private void UpdateUriFromUrlString()
        {
            System.Uri uri;
            // When the string does not parse, uri stays null and every part below is reset to its
            // default.
            UriUtilities.TryNew(UrlString, out uri);

            _uri = uri;
            // The event is raised before the part fields are refreshed, so handlers reading parts
            // at this point see the old values.
            OnPropertyChanged(nameof(Uri));

            _scheme = uri == null ? null : uri.Scheme;
            _host = uri == null ? null : uri.Host;
            // An unparseable string yields port -1, which keeps the port invariant.
            _port = uri == null ? -1 : uri.Port;

            if (uri == null)
            {
                _userName = null;
                _password = null;
            }
            else
            {
                string userInfo = uri.UserInfo;
                int colonIndex = userInfo.IndexOf(':');
                // User info with no colon sets the password to "", not null, so UserInfo then
                // reads back as the user name alone.
                if (colonIndex < 0)
                {
                    _userName = userInfo;
                    _password = "";
                }
                else
                {
                    _userName = userInfo.Substring(0, colonIndex);
                    _password = userInfo.Substring(colonIndex + 1);
                }
            }

            // AbsolutePath is the escaped form and is "/" for a bare host, so Path may differ from
            // the text that was typed.
            _path = uri == null ? null : uri.AbsolutePath;

            if (uri == null)
            {
                _query = null;
                _fragment = null;
            }
            else
            {
                // Uri.Query keeps its '?' and Uri.Fragment keeps its '#', matching the prefixes
                // the PathAndQuery setter leaves on Query.
                _query = uri.Query;
                _fragment = uri.Fragment;
            }
        }

        /// <summary>
        /// This explicit implementation exposes the runtime type to COM clients through the
        /// _ResourceDescriptor interface.
        /// </summary>
        Type _ResourceDescriptor.GetType()
        {
            return GetType();
        }
    }
}
