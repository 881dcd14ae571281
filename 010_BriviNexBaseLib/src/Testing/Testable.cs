using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// Marks, for the testers, which standard tests apply to the attributed type.
    /// </summary>
    public static class Testable
    {
        /// <summary>Its properties behave as their <see cref="PropertyBehaviorAttribute"/> says.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class PropertyBehaviorAttribute : Attribute { } // PropertyBehaviorAttribute

        /// <summary>Its data members accept their valid values.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class ValidDataMemberAttribute : Attribute { } // ValidDataMemberAttribute

        /// <summary>Its data members reject their invalid values.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class InvalidDataMemberAttribute : Attribute { } // InvalidDataMemberAttribute

        /// <summary>It round-trips through XML serialization.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class XmlSerializationAttribute : Attribute { } // XmlSerializationAttribute

        /// <summary>It round-trips through binary serialization.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class BinarySerializationAttribute : Attribute { } // BinarySerializationAttribute

        /// <summary>It round-trips through data contract serialization.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class DataContractSerializationAttribute : Attribute { } // DataContractSerializationAttribute

        /// <summary>It has a working default constructor.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class DefaultCtorAttribute : Attribute { } // DefaultCtorAttribute

        /// <summary>Its equality members agree.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class EquivalenceAttribute : Attribute { } // EquivalenceAttribute

        /// <summary>Its copy constructor gives an equal object.</summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
        public sealed class CopyCtorAttribute : Attribute { } // CopyCtorAttribute
    } // Testable
} // BriviNex.BaseLib.Testing
