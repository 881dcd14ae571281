using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// The interface whose members the type exposes.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class MembersFromAttribute : Attribute
    {
        public MembersFromAttribute(Type type)
        {
            Type = type;
        } // MembersFromAttribute


        public Type Type { get; }
    } // MembersFromAttribute
} // BriviNex.BaseLib.Annotations
