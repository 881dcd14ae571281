using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <seealso href="BriviNex_EasyOpcUA~BriviNex.EasyOpcUA.LiveMapping.UADataChangeFilterAttribute_members.html">UADataChangeFilterAttribute members</seealso>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Event)]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    // ReSharper disable once CSharpWarnings::CS1591
    public sealed class UADataChangeFilterAttribute : Attribute
    {
        // ReSharper disable once CSharpWarnings::CS1591
        public const UADeadbandType DefaultDeadbandType = UADeadbandType.None;

        // ReSharper disable once CSharpWarnings::CS1591
        public const double DefaultDeadbandValue = 0.0;

        // ReSharper disable once CSharpWarnings::CS1591
        public const bool DefaultEnabled = true;

        // ReSharper disable once CSharpWarnings::CS1591
        public const UADataChangeTrigger DefaultTrigger = UADataChangeTrigger.StatusValue;

        // ReSharper disable once CSharpWarnings::CS1591
        public UADataChangeFilterAttribute()
        {
            // All four defaults are assigned in the constructor, so an attribute applied with no
            // named arguments gives no deadband, enabled filtering and a StatusValue trigger.
            DeadbandType = DefaultDeadbandType;
            DeadbandValue = DefaultDeadbandValue;
            Enabled = DefaultEnabled;
            Trigger = DefaultTrigger;
        }

        // ReSharper disable once CSharpWarnings::CS1591
        public UADeadbandType DeadbandType { get; set; }

        // ReSharper disable once CSharpWarnings::CS1591
        public double DeadbandValue { get; set; }

        // ReSharper disable once CSharpWarnings::CS1591
        public bool Enabled { get; set; }

        // ReSharper disable once CSharpWarnings::CS1591
        public UADataChangeTrigger Trigger { get; set; }
    }
}
