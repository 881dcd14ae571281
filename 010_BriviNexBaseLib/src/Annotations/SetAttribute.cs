using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// The type is a set of the given element type.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SetAttribute : Attribute
    {
        public SetAttribute(Type elementType)
        {
            ElementType = elementType;
        } // SetAttribute


        public Type ElementType { get; }
    } // SetAttribute
} // BriviNex.BaseLib.Annotations
