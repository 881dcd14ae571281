using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// A set of values (given by a type that provides them) that the member must accept.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ValidValuesAttribute : Attribute
    {
        public ValidValuesAttribute(string instancesTypeName)
        {
            InstancesTypeName = instancesTypeName;
        } // ValidValuesAttribute


        public ValidValuesAttribute(Type type)
            : this(type.AssemblyQualifiedName)
        {
        } // ValidValuesAttribute


        public string InstancesTypeName { get; }
    } // ValidValuesAttribute
} // BriviNex.BaseLib.Testing
