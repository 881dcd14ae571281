using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// Names a type that provides sample instances of the attributed type.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class InstancesAttribute : Attribute
    {
        public InstancesAttribute()
        {
        } // InstancesAttribute


        public InstancesAttribute(string typeName)
        {
            TypeName = typeName;
        } // InstancesAttribute


        public InstancesAttribute(Type type)
            : this(type.AssemblyQualifiedName)
        {
        } // InstancesAttribute


        public string TypeName { get; set; }

        public string AssemblyName { get; set; }
    } // InstancesAttribute
} // BriviNex.BaseLib.Testing
