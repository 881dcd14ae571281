using System;


namespace BriviNex.BaseLib
{
    /// <summary>
    /// The parameter is checked for null by the method (for code analysis).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ValidatedNotNullAttribute : Attribute
    {
    } // ValidatedNotNullAttribute
} // BriviNex.BaseLib
