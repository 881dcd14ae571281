using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// Whether the testers of the base type apply to the attributed type.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class InheritTestersAttribute : Attribute
    {
        public InheritTestersAttribute(bool inherit)
        {
            Inherit = inherit;
        } // InheritTestersAttribute


        public bool Inherit { get; }
    } // InheritTestersAttribute
} // BriviNex.BaseLib.Testing
