namespace BriviNex.BaseLib.Annotations
{
    /// <summary>
    /// How a type or interface is exposed to COM (the spellings used across the tree).
    /// </summary>
    public enum ComInterfaceKind
    {
        Default,
        AutoDual,
        Automation,
        AutomationInterface,
        Class,
        ClassInterfaceEmulationTarget,
        Collection,
        CustomVisibleDual,
        DataContainer,
        Dispatch,
        DispatchAsReflection,
        Dual,
        DualAsReflection,
        DualCollection,
        DualEx,
        DualInterface,
        DualOrDispatch,
        DualWithEvents,
        EnhancedArray,
        EnhancedCustomInterface,
        EventInterface,
        ImplicitOnly,
        Interface,
        InterfaceIsIDispatch,
        Internal,
        LegacyDispatch,
        LegacyHybridDispatch,
        Normal,
        NotCreatable,
        NotManaged,
        Pure,
        Read,
        Set,
        SupportsEvents,
    } // ComInterfaceKind
} // BriviNex.BaseLib.Annotations
