using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Persistence
{
    // The cloning of the instances the store saves and loads.
    public partial class DictionaryInstanceStore
    {
        /// <summary>
        /// Clones the instance: a value type by copying it, a cloneable object by <see cref="ICloneable.Clone"/>,
        /// else through a copy constructor taking the instance; an object that none of these applies to is kept
        /// as it is. The <see cref="InstanceCloning"/> event tells the method used.
        /// </summary>
        [CanBeNull]
        private object CloneInstance([CanBeNull] object instance)
        {
            if (instance == null)
                return null;
            Type instanceType = instance.GetType();
            if (instanceType.IsValueType)
            {
                RaiseInstanceCloning(new InstanceCloningEventArgs(CloneInstanceMethod.ValueType, instanceType));
                return instance;
            }
            var cloneable = instance as ICloneable;
            if (cloneable != null)
            {
                RaiseInstanceCloning(new InstanceCloningEventArgs(CloneInstanceMethod.Cloneable, instanceType));
                return cloneable.Clone();
            }
            System.Reflection.ConstructorInfo copyConstructor = instanceType.GetConstructor(new[] { instanceType });
            if (copyConstructor != null)
            {
                RaiseInstanceCloning(new InstanceCloningEventArgs(CloneInstanceMethod.Constructor, instanceType));
                return copyConstructor.Invoke(new[] { instance });
            }
            RaiseInstanceCloning(new InstanceCloningEventArgs(CloneInstanceMethod.None, instanceType));
            return instance;
        }
    } // DictionaryInstanceStore
}
