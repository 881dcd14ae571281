using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// The value that the method returns must not be ignored.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DoNotIgnoreValueAttribute : Attribute
    {
    } // DoNotIgnoreValueAttribute
} // BriviNex.BaseLib.Testing
