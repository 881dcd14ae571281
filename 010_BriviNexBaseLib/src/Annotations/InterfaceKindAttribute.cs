using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// How the type is exposed to COM.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class InterfaceKindAttribute : Attribute
    {
        public InterfaceKindAttribute(ComInterfaceKind kind)
        {
            Kind = kind;
        } // InterfaceKindAttribute


        public ComInterfaceKind Kind { get; }

        public bool AllowWiderInputs { get; set; }
    } // InterfaceKindAttribute
} // BriviNex.BaseLib.Annotations
