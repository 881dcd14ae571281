using System.Collections.Generic;

namespace BriviNex.BaseLib.IdentityModel.User
{
    // The default constructor that the copy constructor chains to.
    public partial class TokenSelectionPolicy
    {
        /// <summary>
        /// Creates a policy with no token profile priorities.
        /// </summary>
        public TokenSelectionPolicy()
        {
            _tokenProfilePriorityDictionary = new Dictionary<string, int>();
        }
    } // TokenSelectionPolicy
}
