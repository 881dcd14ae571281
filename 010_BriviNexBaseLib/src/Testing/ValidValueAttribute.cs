using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// A value that the member must accept.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ValidValueAttribute : Attribute
    {
        public ValidValueAttribute(object value)
        {
            Value = value;
        } // ValidValueAttribute

        /// <summary>
        /// The member must accept null (its default).
        /// </summary>
        public ValidValueAttribute() : this(null)
        {
        } // ValidValueAttribute


        public object Value { get; }
    } // ValidValueAttribute
} // BriviNex.BaseLib.Testing
