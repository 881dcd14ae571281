using System;
using System.ComponentModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// A <see cref="DisplayNameAttribute"/> that can also be put on fields (such as enumeration members), where
    /// the standard attribute is not allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DisplayNameExAttribute : DisplayNameAttribute
    {
        public DisplayNameExAttribute([NotNull] string displayName)
            : base(displayName)
        {
        } // DisplayNameExAttribute
    } // DisplayNameExAttribute
}
