using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// Whether the member can be used from Visual Basic 6.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class VB6CompatibleAttribute : Attribute
    {
        public VB6CompatibleAttribute(bool compatible)
        {
            Compatible = compatible;
        } // VB6CompatibleAttribute


        public bool Compatible { get; }
    } // VB6CompatibleAttribute
} // BriviNex.BaseLib.Annotations
