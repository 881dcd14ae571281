using System;

namespace BriviNex.BaseLib.Persistence
{
    // The loading members of the injector: a deferred instance is created when it is first loaded.
    public partial class DeferredInstanceInjector
    {
        public Type GetInstanceType(string instanceName)
        {
            DeferredInstance deferredInstance;
            if (_deferredInstanceDictionary.TryGetValue(instanceName, out deferredInstance))
                return deferredInstance.Type;
            return BaseInstanceStore.GetInstanceType(instanceName);
        }

        public object LoadInstance(string instanceName)
        {
            // A deferred instance is created once, and saved to the base store, which holds it from
            // then on.
            DeferredInstance deferredInstance;
            if (_deferredInstanceDictionary.TryGetValue(instanceName, out deferredInstance))
            {
                object instance = deferredInstance.Creator();
                _deferredInstanceDictionary.Remove(instanceName);
                BaseInstanceStore.SaveInstance(instanceName, instance);
                return instance;
            }
            return BaseInstanceStore.LoadInstance(instanceName);
        }
    } // DeferredInstanceInjector
}
