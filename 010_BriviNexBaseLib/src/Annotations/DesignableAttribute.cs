using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// Whether the type can be used in a designer.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DesignableAttribute : Attribute
    {
        public DesignableAttribute()
            : this(true)
        {
        } // DesignableAttribute


        public DesignableAttribute(bool designable)
        {
            Designable = designable;
        } // DesignableAttribute


        public DesignableAttribute(string providerName)
            : this(true)
        {
            ProviderName = providerName;
        } // DesignableAttribute


        public bool Designable { get; }

        public string ProviderName { get; }
    } // DesignableAttribute
} // BriviNex.BaseLib.Annotations
