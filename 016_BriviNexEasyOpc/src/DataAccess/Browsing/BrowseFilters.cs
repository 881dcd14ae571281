/*
 * Defines the filters that narrow an OPC-DA browse: a base filter with a wildcard name pattern and
 * a server-specific vendor string, a branch filter that adds no state, and a leaf filter that adds
 * a data type and readable/writable requirements. Each Equals(object) accepts only an object of
 * exactly the same runtime type and then hands off to a protected typed overload. The == and !=
 * operators go through static object.Equals, which deals with null operands before any instance
 * method runs. Hash codes fold fields in with multiply-by-397 and XOR, and Clone builds a new
 * instance of the same class with the properties copied.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{

/// <summary>
/// Base filter holding the two string criteria shared by branch and leaf filters; both start as
/// empty strings, which mean no filtering.
/// </summary>
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral,"
    + " PublicKeyToken=6faddca41dacb409")]
[Designable]
public class DANodeBrowseFilter : ICloneable
{
	#region Public constants

    // ReSharper disable InconsistentNaming
    public const string DefaultNamePattern = "";
    public const string DefaultVendorFilter = "";
    // ReSharper restore InconsistentNaming

	#endregion

	#region Public static operators

	public static bool operator ==([CanBeNull] DANodeBrowseFilter left, [CanBeNull] DANodeBrowseFilter right)
	{
		// Static object.Equals returns true for two nulls or the same reference and false when
		// only one side is null. Otherwise it calls the virtual Equals(object) on left, so a
		// derived instance uses its own override.
		return Equals(left, right);
	}

	public static bool operator !=([CanBeNull] DANodeBrowseFilter left, [CanBeNull] DANodeBrowseFilter right)
	{
		return !Equals(left, right);
	}

	#endregion Public static operators

	#region Construction and destruction

	/// <summary>
	/// Default constructor.
	/// </summary>
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
	public DANodeBrowseFilter()
    {
        // Setting both strings here means the non-null invariants already hold on a freshly
        // constructed filter.
        this.NamePattern = DefaultNamePattern;
        this.VendorFilter = DefaultVendorFilter;
    }

	#endregion Construction and destruction

	#region Public properties

	/// <summary>
	/// A wildcard string to filter the returned item names (empty string for no filtering).
	/// </summary>
    [Description("A wildcard string to filter the returned element names (empty string for no filtering).")]
    [DefaultValue(DefaultNamePattern)]
    [DisplayName("Name Pattern")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public string NamePattern { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

	/// <summary>
	/// Server-specific filter string; the empty default means no vendor filtering. It is declared
	/// non-null, and ObjectInvariant checks that.
	/// </summary>
	[InvalidValue(null, typeof(ArgumentNullException))]
	[DefaultValue(DefaultVendorFilter)]
	[Description("A server specific filter string (empty string for no filtering).")]
	[NotNull]
	[DisplayName("Vendor Filter")]
	public string VendorFilter { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

	#endregion Public properties

	#region Public methods

	public override bool Equals([CanBeNull] object obj)
	{
		if (ReferenceEquals(null, obj)) return false;
		if (ReferenceEquals(this, obj)) return true;
		// Compares exact runtime types rather than using "is", so a leaf or branch filter is
		// turned away here when compared with a plain DANodeBrowseFilter, and the result is the
		// same in either direction.
		if (obj.GetType() != this.GetType()) return false;
		// The cast cannot fail because the type check above has passed.
		return Equals((DANodeBrowseFilter) obj);
	}

	public override int GetHashCode()
	{
		// Lets the multiplication wrap on overflow instead of throwing when the build uses checked
		// arithmetic.
		unchecked
		{
			int result = this.NamePattern.GetHashCode();
			// Example: if NamePattern hashed to 1 and VendorFilter to 2, result = (1*397) ^ 2 =
			// 399.
			result = (result*397) ^ this.VendorFilter.GetHashCode();
			return result;
		}
	}

	/// <summary>
	/// Virtual so that each subclass can return a copy of its own type, which the exact-type check
	/// in Equals requires.
	/// </summary>
	public virtual object Clone()
	{
		return new DANodeBrowseFilter()
		{
			NamePattern = this.NamePattern,
			VendorFilter = this.VendorFilter
		};
	}

	#endregion Public methods

	#region Protected methods

	/// <summary>
	/// Protected typed overload, reached from Equals(object) only after the type check has passed;
	/// it requires a non-null argument through ContractUtils.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	protected bool Equals([NotNull] DANodeBrowseFilter other)
	{
		BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, "other");
		return false;
	}

	#endregion Protected methods

	#region Invariant

	/// <summary>
	/// Code Contracts invariant method: when runtime contract checking is on, these conditions are
	/// checked after public members run, so neither string property may be left null.
	/// </summary>
	[UsedImplicitly]
	[ContractInvariantMethod]
	private void ObjectInvariant()
	{
		Contract.Invariant(NamePattern != null);
		Contract.Invariant(VendorFilter != null);
	}

	#endregion Invariant
}

/// <summary>
/// Filter for branch nodes; it carries only the name pattern and vendor filter inherited from the
/// base class.
/// </summary>
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral,"
    + " PublicKeyToken=6faddca41dacb409")]
[Designable]
public class DABranchBrowseFilter : DANodeBrowseFilter
{
	#region Public static operators

	/// <summary>
	/// Same routing as the base operators. It is declared on this type so that comparisons of two
	/// branch filters bind here.
	/// </summary>
	public static bool operator ==([CanBeNull] DABranchBrowseFilter left, [CanBeNull] DABranchBrowseFilter right)
	{
		return Equals(left, right);
	}

	public static bool operator !=([CanBeNull] DABranchBrowseFilter left, [CanBeNull] DABranchBrowseFilter right)
	{
		return !Equals(left, right);
	}

	#endregion Public static operators

	#region Public methods

	public override bool Equals(object obj)
	{
		if (ReferenceEquals(null, obj)) return false;
		if (ReferenceEquals(this, obj)) return true;
		// The exact-type check keeps branch filters apart from base and leaf filters.
		if (obj.GetType() != this.GetType()) return false;
		return Equals((DABranchBrowseFilter) obj);
	}

	public override int GetHashCode()
	{
		// Adds no state of its own, so it reuses the base hash of NamePattern and VendorFilter.
		return (base.GetHashCode());
	}

	/// <summary>
	/// Builds a DABranchBrowseFilter instead of calling base.Clone, which would return a
	/// DANodeBrowseFilter and fail the exact-type check in Equals.
	/// </summary>
	public override object Clone()
	{
		return new DABranchBrowseFilter()
		{
			NamePattern = this.NamePattern,
			VendorFilter = this.VendorFilter
		};
	}

	#endregion Public methods

	#region Protected methods

	[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
	protected bool Equals([NotNull] DABranchBrowseFilter other)
	{
		BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, "other");
        return false;
	}

	#endregion Protected methods
}

/// <summary>
/// Filter for leaf nodes; it extends the base criteria with a data type and flags that require read
/// or write access.
/// </summary>
[Designable]
public class DALeafBrowseFilter : DANodeBrowseFilter
{
	#region Public static operators

    public static bool operator ==([CanBeNull] DALeafBrowseFilter left, [CanBeNull] DALeafBrowseFilter right)
	{
		return Equals(left, right);
	}

	public static bool operator !=([CanBeNull] DALeafBrowseFilter left, [CanBeNull] DALeafBrowseFilter right)
	{
		return !Equals(left, right);
	}

	#endregion Public static operators

	#region Public properties

	/// <summary>
	/// A data type of the item.
	/// </summary>
	[InvalidValue(null, typeof(ArgumentNullException))]
	[Description("Specifies to only return nodes of certain data type. Use Empty for no filtering.")]
    [DefaultValue(typeof(VarType), "Empty")]
    [DisplayName("Data Type")]
    [NotNull]
    public VarType DataType
	{
		[DebuggerStepThrough]
        get
        {
            ContractUtils.EnsuresNotNullResult<VarType>();
            return default(VarType);
        }
        [DebuggerStepThrough]
		set
		{
			ContractUtils.RequiresNotNull(value, "value");
		}
	}
    /// <summary>
    /// Backing data type, which starts as VarTypes.Empty and is hidden from the debugger.
    /// GetHashCode and ObjectInvariant read this field directly.
    /// </summary>
    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VarType _dataType = VarTypes.Empty;

	/// <summary>
	/// Determines whether the item must be readable.
	/// </summary>
	[Description("Determines whether the leaves returned by the filter must be readable.")]
    [DefaultValue(false)]
    [DisplayName("Require Readable")]
    public bool RequireReadable { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

	/// <summary>
	/// Determines whether the item must be writable.
	/// </summary>
	[Description("Determines whether the leaves returned by the filter must be writable.")]
    [DisplayName("Require Writable")]
    [DefaultValue(false)]
    public bool RequireWritable { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

	#endregion Public properties

	#region Public methods

	public override bool Equals(object obj)
	{
		if (ReferenceEquals(null, obj)) return false;
		if (ReferenceEquals(this, obj)) return true;
		if (obj.GetType() != this.GetType()) return false;
		return Equals((DALeafBrowseFilter) obj);
	}

	public override int GetHashCode()
	{
		unchecked
		{
			int result = base.GetHashCode();
			// Continues the fold from the base hash. The bool hashes that follow are 1 for true
			// and 0 for false, so RequireReadable true and RequireWritable false give
			// ((h*397)^1)*397 ^ 0, where h is the value after this line.
			result = (result*397) ^ (this._dataType.GetHashCode());
			result = (result*397) ^ (this.RequireReadable.GetHashCode());
			result = (result*397) ^ (this.RequireWritable.GetHashCode());
			return result;
		}
	}

	/// <summary>
	/// Copies all five settable properties into a new DALeafBrowseFilter, so the copy's runtime
	/// type passes the Equals type check.
	/// </summary>
	public override object Clone()
	{
		return new DALeafBrowseFilter()
		{
			DataType = this.DataType,
			NamePattern = this.NamePattern,
			RequireReadable = this.RequireReadable,
			VendorFilter = this.VendorFilter,
			RequireWritable = this.RequireWritable
		};
	}

	#endregion Public methods

	#region Protected methods

	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	protected bool Equals([NotNull] DALeafBrowseFilter other)
	{
		BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, "other");
		return false;
	}

	#endregion Protected methods

	#region Invariant

	[UsedImplicitly]
	[ContractInvariantMethod]
	private void ObjectInvariant()
	{
		// Checks the field rather than the DataType property, so it covers the stored value that
		// GetHashCode uses.
		Contract.Invariant(this._dataType != null);
	}

	#endregion Invariant
}
}
