using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComplexEventProcessing;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{

// === Class DAReactive ===========================================================================

/// <summary>
/// Class that provides reactive extensions for OPC Data Access (OPC-DA).
/// </summary>
///
/// <threadsafety static="true" instance="true" />
[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
public class DAReactive
    {
    static DAReactive()
    {
        // The static constructor sets DefaultClientSelector before any instance can be created, so
        // the parameterless constructor never reads an unset selector.
        DefaultClientSelector = new EasyDAClientSelector(typeof(DAReactive).FullName);
    }

    /// <summary>
    /// DefaultClientSelector is read once, at construction; reassigning the static property later
    /// does not change instances already created.
    /// </summary>
    internal DAReactive() : this(DefaultClientSelector)
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    internal DAReactive([NotNull] EasyDAClientSelector clientSelector)
    {
        // This goes through the property setter, so the non-null contract on the selector applies
        // during construction too.
        ClientSelector = clientSelector;
    }

    /// <summary>
    /// Client selector to use for methods of this class and other methods using
    /// these methods.
    /// </summary>
    [NotNull]
    public static EasyDAClientSelector DefaultClientSelector { get; set; }

    /// <summary>
    /// Checks EasyDAClient license.
    /// </summary>
    /// <param name="client">Client to check the license on.</param>
    /// <returns>True is OPC-DA client is licensed.</returns>
    private static bool CheckLicense([NotNull] EasyDAClient client)
    {
        // StreamInsight addon
        if (StreamInsightUtilities.CalledFromStreamInsight())
        {
            // When called from StreamInsight, only the "StreamInsight" option is consulted, and a
            // "Reactive" licence alone does not pass.
            return client.IsOptionAllowed("StreamInsight");
        }

        return client.IsOptionAllowed("Reactive");
    }

    /// <summary>
    /// OPC-DA client selector.
    /// </summary>
    [NotNull]
    public EasyDAClientSelector ClientSelector
    {
        get
        {
            return _clientSelector;
        }
        set
        {
            Contract.Requires(value != null);
            _clientSelector = value;
        }
    }

    // === Method ObtainClient ================================================================

    /// <summary>
    /// Obtains an OPC-DA client.
    /// </summary>
    /// <returns>An OPC-DA client.</returns>
    /// <remarks>
    /// After use, the object should be returned by calling <see cref="ReturnClient"/>.
    /// </remarks>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [NotNull]
    public EasyDAClient ObtainClient()
    {
        // The client is requested first because the licence check is made on the client instance
        // itself.
        EasyDAClient client = EasyDAClientProvider.Instance.RequestObject(ClientSelector);
        // The licence is checked on every call, not once per instance.
        if (!CheckLicense(client))
        {
            throw new LicenseException(GetType(), this,
                "OPC Reactive Extensions (Rx/OPC) for OPC Data Access (OPC-DA) license is not granted. Obtain and install proper license to resolve this error.");
        }
        return client;
    }

    // === Method ReturnClient ================================================================

    /// <summary>
    /// Returns an OPC-DA client.
    /// </summary>
    /// <param name="client">OPC-DA client.</param>
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public void ReturnClient([NotNull] EasyDAClient client)
    {
        Contract.Requires<ArgumentNullException>(client != null, "client");
        // This hands the client back to the shared provider; each client from ObtainClient is
        // meant to be returned once after use.
        EasyDAClientProvider.Instance.ReleaseObject(client);
    }

    // === Private Fields ================================================================

    /// <summary>
    /// OPC-DA client selector.
    /// </summary>
    private EasyDAClientSelector _clientSelector;
}

}
