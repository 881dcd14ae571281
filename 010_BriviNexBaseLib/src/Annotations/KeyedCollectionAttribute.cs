using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// The type is a keyed collection with the given key and element types.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class KeyedCollectionAttribute : Attribute
    {
        public KeyedCollectionAttribute(Type keyType, Type elementType)
        {
            KeyType = keyType;
            ElementType = elementType;
        } // KeyedCollectionAttribute


        public Type KeyType { get; }

        public Type ElementType { get; }
    } // KeyedCollectionAttribute
} // BriviNex.BaseLib.Annotations
