using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// A service that creates objects of the types it lists.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(ObjectFactoryServiceContract))]
    public interface IObjectFactoryService
    {
        /// <summary>
        /// Gets the types of objects that can be created.
        /// </summary>
        [NotNull]
        IEnumerable<Type> Types { get; }

        /// <summary>
        /// Creates an object of the specified type.
        /// </summary>
        [NotNull]
        object CreateObject([NotNull] Type type);
    } // IObjectFactoryService

    /// <summary>
    /// A service that creates points.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [BriviNex.BaseLib.Composition.InterfaceCompositor(typeof(Composition.CreatePointServiceCompositor))]
    public interface ICreatePointService : IObjectFactoryService
    {
    } // ICreatePointService

    /// <summary>
    /// A service that creates parameters objects for point operations.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [BriviNex.BaseLib.Composition.InterfaceCompositor(typeof(Composition.CreateParametersServiceCompositor))]
    public interface ICreateParametersService : IObjectFactoryService
    {
    } // ICreateParametersService
}
