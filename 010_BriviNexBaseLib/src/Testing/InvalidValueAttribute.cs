using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// A value that the member must refuse, and the exception it then throws.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class InvalidValueAttribute : Attribute
    {
        public InvalidValueAttribute(object value, Type exceptionType)
        {
            Value = value;
            ExceptionTypeName = exceptionType?.AssemblyQualifiedName;
        } // InvalidValueAttribute


        /// <summary>
        /// The invalid value is null; setting it throws the given exception type.
        /// </summary>
        public InvalidValueAttribute(Type exceptionType)
            : this(null, exceptionType)
        {
        } // InvalidValueAttribute


        public InvalidValueAttribute(object value, string exceptionTypeName)
        {
            Value = value;
            ExceptionTypeName = exceptionTypeName;
        } // InvalidValueAttribute


        public object Value { get; }

        public string ExceptionTypeName { get; }
    } // InvalidValueAttribute
} // BriviNex.BaseLib.Testing
