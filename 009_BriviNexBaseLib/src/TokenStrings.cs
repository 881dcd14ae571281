using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib;

/// <summary>
/// Evaluates tokens against permission strings.
/// </summary>
public static class TokenStrings
{
    /// <summary>
    /// Determines whether the token is allowed by the permissions. A token that no permission decides is allowed.
    /// </summary>
    public static bool IsTokenAllowed([NotNull] string token, [NotNull] string[] permissions)
    {
        Contract.Requires<ArgumentNullException>(token != null);
        Contract.Requires<ArgumentNullException>(permissions != null);
        Contract.Requires<ArgumentException>((permissions == null) || Contract.ForAll(permissions, s => s != null), "At least one String in 'permissions' is a null reference.");

        return IsTokenAllowed(token, permissions, true);
    }

    /// <summary>
    /// Determines whether the token is allowed by the permissions. The first permission that starts with '+' or '-'
    /// and is followed by the token (or by nothing) decides; otherwise, the default is returned.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static bool IsTokenAllowed([NotNull] string token, [NotNull] string[] permissions, bool @default)
    {
        Contract.Requires<ArgumentNullException>(token != null);
        Contract.Requires<ArgumentNullException>(permissions != null);
        Contract.Requires<ArgumentException>((permissions == null) || Contract.ForAll(permissions, s => s != null), "At least one String in 'permissions' is a null reference.");

        // Matching ignores case: both the token and each permission are upper-cased with the
        // invariant culture, so "+abc" and "ABC" match.
        string upperToken = token.ToUpperInvariant();
        foreach (string permission in permissions)
        {
            // Empty entries are skipped, so indexing the first character below cannot go out of
            // range.
            if (permission.IsEmpty())
                continue;
            string upperPermission = permission.ToUpperInvariant();
            // Entries starting with any character other than '+' or '-' decide nothing and are
            // passed over. Order matters: the first deciding entry wins, so { "-X", "+" } denies
            // "X" but allows everything else.
            switch (upperPermission[0])
            {
                case '+':
                    string allowedToken = upperPermission.Mid(1);
                    // A bare "+" is a wildcard that allows every token; no entry after it is
                    // examined.
                    if (allowedToken.IsEmpty() || allowedToken == upperToken)
                        return true;
                    break;
                case '-':
                    string deniedToken = upperPermission.Mid(1);
                    // A bare "-" is a wildcard that denies every token.
                    if (deniedToken.IsEmpty() || deniedToken == upperToken)
                        return false;
                    break;
            }
        }
        // Reached when the list is empty or no entry names the token.
        return @default;
    }
}
