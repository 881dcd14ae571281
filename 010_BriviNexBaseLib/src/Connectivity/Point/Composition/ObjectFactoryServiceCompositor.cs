/*
 * Presents a set of object-factory services as one IObjectFactoryService. The list of creatable
 * types joins every composed service's list, in the order of the Interfaces sequence from the base
 * class. A creation request is routed to the first service whose list contains the requested type.
 * Both members read Interfaces on each call, so they reflect the composition as it stands at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point.Composition
{

#pragma warning disable 1591

[CLSCompliant(true)]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComVisible(false)]
[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
public class ObjectFactoryServiceCompositor<TInterface> : DisposableInterfaceCompositorBase<TInterface>, IObjectFactoryService
        where TInterface : IObjectFactoryService
{
    /// <inheritdoc/>
    public IEnumerable<Type> Types
    {
        get
        {
            // Aggregate walks Interfaces and reads each service's Types right away, but Concat is
            // deferred, so the items are pulled only when the result is enumerated. Duplicates are
            // kept: services listing {A, B} and {B, C} give A, B, B, C. With no services the
            // result is empty.
            return Interfaces.Aggregate(Enumerable.Empty<Type>(), (types, service) =>
                types.Concat(service.Types));
        }
    }

    // Empty, so this class adds no invariants beyond its base.
    /// <summary>
    /// Creates an object of the specified type, using the first composed service that lists the type.
    /// </summary>
    public object CreateObject(Type type)
    {
        // Checked before the search, so a null type fails here with ArgumentNullException instead
        // of being passed to Contains.
        if (type == null)
            throw new ArgumentNullException("type");
        // The first match in Interfaces order wins. In the example above, a request for B goes to
        // the first service and the second is never asked. Each service's Types is enumerated only
        // until a match is found.
        TInterface service = Interfaces.FirstOrDefault(@interface => @interface.Types.Contains(type));
        // No service lists the type, so FirstOrDefault returned the default. The message names the
        // type and is formatted with the current culture.
        if (service == null)
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                "No service in the composition can create an object of type \"{0}\".", type), "type");
        // The result is whatever the chosen service returns, and no other service is tried if this
        // call throws.
        return service.CreateObject(type);
    }

    [UsedImplicitly, ContractInvariantMethod]
    private void ObjectInvariant()
    {
    }
}

#pragma warning restore 1591

}
