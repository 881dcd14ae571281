using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// A set of values (given by a type that provides them) that the member must refuse.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class InvalidValuesAttribute : Attribute
    {
        public InvalidValuesAttribute(string instancesTypeName, Type exceptionType)
            : this(instancesTypeName, exceptionType?.AssemblyQualifiedName)
        {
        } // InvalidValuesAttribute


        public InvalidValuesAttribute(string instancesTypeName, string exceptionTypeName)
        {
            InstancesTypeName = instancesTypeName;
            ExceptionTypeName = exceptionTypeName;
        } // InvalidValuesAttribute


        public string InstancesTypeName { get; }

        public string ExceptionTypeName { get; }
    } // InvalidValuesAttribute
} // BriviNex.BaseLib.Testing
