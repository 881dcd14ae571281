using System;


namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// Whether the member can be used from VBScript.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class VBScriptCompatibleAttribute : Attribute
    {
        public VBScriptCompatibleAttribute(bool compatible)
        {
            Compatible = compatible;
        } // VBScriptCompatibleAttribute


        public bool Compatible { get; }
    } // VBScriptCompatibleAttribute
} // BriviNex.BaseLib.Annotations
