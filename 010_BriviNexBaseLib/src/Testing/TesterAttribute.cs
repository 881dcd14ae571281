using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// Names a class that tests the member or type (in a test library).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TesterAttribute : Attribute
    {
        public TesterAttribute(string typeName)
        {
            TypeName = typeName;
        } // TesterAttribute


        public TesterAttribute(Type type)
            : this(type.AssemblyQualifiedName)
        {
        } // TesterAttribute


        public string TypeName { get; }

        public int TestLevel { get; set; }

        public string TestSet { get; set; }
    } // TesterAttribute
} // BriviNex.BaseLib.Testing
