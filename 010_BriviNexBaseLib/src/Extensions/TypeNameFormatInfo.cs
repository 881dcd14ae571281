using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Extensions
{
/// <summary>
///     Holds information necessary to display a type name in the scope of a list of specified namespaces,
///     e.g. for showing a method prototype to the user.
/// </summary>
[ComVisible(false)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class TypeNameFormatInfo
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="TypeNameFormatInfo" /> class.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public TypeNameFormatInfo()
    {
        // These defaults meet the invariant, because ImportedNamespaces starts as an empty
        // sequence and never as null.
        this.TypeNameFormat = TypeNameFormat.QualifiedAsNeeded;
        // Enumerable.Empty gives a shared instance, so its hash code is the same across new
        // objects.
        this.ImportedNamespaces = Enumerable.Empty<string>();
    }

    /// <summary>
    ///     Gets or sets a value indicating how type names ARE to be displayed - with the namespace,
    ///     without the namespace, etc.
    /// </summary>
    public TypeNameFormat TypeNameFormat { get; set; }

    /// <summary>
    ///     Gets or sets the namespaces that the user tool has already imported (i.e. class names can be matched in it).
    /// </summary>
    /// <value>The imported namespaces.</value>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public IEnumerable<string> ImportedNamespaces { get; set; }

    /// <summary>Returns a hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
    public override int GetHashCode()
    {
        // The hash uses the reference hash of the sequence, so equal namespace lists in different
        // objects usually hash differently. No Equals override is shown.
        return
			ImportedNamespaces.GetHashCode()
				^ TypeNameFormat.GetHashCode();
    }

    #region Contract Invariants

    /// <summary>
    ///     Defines the invariants of this type.
    /// </summary>
    [ContractInvariantMethod]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        // The setter is annotated to reject null with ArgumentNullException, which this invariant
        // states too.
        Contract.Invariant(this.ImportedNamespaces != null);
    }
    #endregion
}
}
