using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents a target object that can be mapped by a live mapper.
    /// </summary>
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class MappedObject
    {
        #region Definition included from "ByProperty_MetaMembers.txt"

        /// <summary>
        /// An enumeration of mappings defined directly on the target object.
        /// </summary>
        [MetaMember("Mappings")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [DefaultValue(null)]
        [CanBeNull]
        [Description("An enumeration of mappings defined directly on the target object.")]
        public IEnumerable<AbstractMapping> Mappings { get; set; }

        /// <summary>
        /// A reference to the parent target object; null if none.
        /// </summary>
        [MetaMember("Parent")]
        [DefaultValue(null)]
        [CanBeNull]
        [Description("A reference to the parent target object; null if none.")]
        public object Parent { get; set; }
        #endregion
    }
}
