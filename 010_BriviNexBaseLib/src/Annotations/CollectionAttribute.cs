using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// The type is a collection of the given element type.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class CollectionAttribute : Attribute
    {
        public CollectionAttribute(Type elementType)
        {
            ElementType = elementType;
        } // CollectionAttribute


        public Type ElementType { get; }
    } // CollectionAttribute
} // BriviNex.BaseLib.Annotations
