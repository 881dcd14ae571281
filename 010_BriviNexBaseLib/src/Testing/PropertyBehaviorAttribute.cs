using System;


namespace BriviNex.BaseLib.Testing
{
    /// <summary>
    /// How a property behaves when it is set, for the testers.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class PropertyBehaviorAttribute : Attribute
    {
        public PropertyBehaviorAttribute(bool testValueSetToValidNonNull = false, bool unattendedOperation = false, 
            bool specialValue = false, bool signalsChange = false, bool hasSetter = false, bool isHandled = false)
        {
            TestValueSetToValidNonNull = testValueSetToValidNonNull;
            UnattendedOperation = unattendedOperation;
            SpecialValue = specialValue;
            SignalsChange = signalsChange;
            HasSetter = hasSetter;
            IsHandled = isHandled;
        } // PropertyBehaviorAttribute


        public bool TestValueSetToValidNonNull { get; }

        public bool UnattendedOperation { get; }

        public bool SpecialValue { get; }

        public bool SignalsChange { get; }

        public bool HasSetter { get; }

        public bool IsHandled { get; }
    } // PropertyBehaviorAttribute
} // BriviNex.BaseLib.Testing
