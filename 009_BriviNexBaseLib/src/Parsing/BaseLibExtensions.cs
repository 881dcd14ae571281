namespace BriviNex.BaseLib.Parsing
{
	/// <summary>
	/// Exposes members of <see cref="BrowsePathFormatException"/> via COM dual interface.
	/// </summary>
	[System.ComponentModel.Description("Indicates an error in the string form of the browse path.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.Runtime.InteropServices.Guid("2695161C-8F68-4378-AD8A-E73D7828708C")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
	[BriviNex.BaseLib.Annotations.MembersFrom(typeof(System.Runtime.InteropServices._Exception))]
	public interface _BrowsePathFormatException
	{
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.Description("Returns a string that represents the current object.")]
		[JetBrains.Annotations.CanBeNull]
		string ToString();

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
			MessageId = "obj")]
		[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
		bool Equals([JetBrains.Annotations.CanBeNull] object obj);

		/// <summary>
		/// Returns a hash code for the current object.
		/// </summary>
		[System.ComponentModel.Description("Returns a hash code for the current object.")]
		int GetHashCode();

		/// <summary>
		/// Gets the Type of the current instance.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
			MessageId = "GetType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		[JetBrains.Annotations.CanBeNull]
		System.Type GetType();

		/// <summary>
		/// The display string for the current object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[JetBrains.Annotations.CanBeNull]
		string DisplayString
		{
			// This interface is a dual COM interface under a fixed Guid, so its vtable follows
			// member declaration order. Moving, inserting or removing members here breaks
			// early-bound COM clients that were compiled against the current layout.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		/// <summary>
		/// Gets a message that describes the current exception.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		string Message
		{
			// The Description attribute sits on the getter, not on the property. Accessors added
			// to any property here should follow the same placement.
			[System.ComponentModel.Description("Gets a message that describes the current exception.")]
			get;
		}

		/// <summary>
		/// Gets a string representation of the immediate frames on the call stack.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		string StackTrace
		{
			// Read-only here, so COM clients can inspect the stack trace text but cannot replace
			// it.
			[System.ComponentModel.Description("Gets a string representation of the immediate frames on the call stack.")]
			get;
		}

		/// <summary>
		/// Gets or sets a link to the help file associated with this exception.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		string HelpLink
		{
			// HelpLink is one of only two writable members of this exception interface, along with
			// Source. A COM client can attach a help link after catching the error.
			[System.ComponentModel.Description("Gets or sets a link to the help file associated with this exception.")]
			get;
			// Removing this setter would change the vtable layout, because a property setter takes
			// its own slot after the getter.
			set;
		}

		/// <summary>
		/// Gets or sets the name of the application or the object that causes the error.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		string Source
		{
			// Writable so that a COM client can record which application or object raised the
			// error.
			[System.ComponentModel.Description("Gets or sets the name of the application or the object that causes the error.")]
			get;
			// Like the HelpLink setter, this setter occupies a vtable slot, so it must stay in
			// place for layout compatibility.
			set;
		}

		/// <summary>
		/// Gets the Exception instance that caused the current exception.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		System.Exception InnerException
		{
			// This can be null when the exception was raised without a causing exception.
			[System.ComponentModel.Description("Gets the Exception instance that caused the current exception.")]
			get;
		}

		/// <summary>
		/// Gets the method that throws the current exception.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		System.Reflection.MethodBase TargetSite
		{
			// This can be null, as the CanBeNull annotation states, for example when no throwing
			// method is recorded.
			[System.ComponentModel.Description("Gets the method that throws the current exception.")]
			get;
		}

		/// <summary>
		/// Returns the Exception that is the root cause of one or more subsequent exceptions.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.ComponentModel.Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
		[JetBrains.Annotations.CanBeNull]
		System.Exception GetBaseException();

		/// <summary>
		/// Sets the SerializationInfo with information about the exception.
		/// </summary>
		[BriviNex.BaseLib.Annotations.VBScriptCompatible(false)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
			MessageId = "CheckSpelling_SerializationInfo")]
		[System.Security.SecurityCritical]
		[System.ComponentModel.Description("Sets the SerializationInfo with information about the exception.")]
		void GetObjectData([JetBrains.Annotations.NotNull] System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context);

		/// <summary>
		/// The error cause.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		BriviNex.BaseLib.Parsing.StringParsingError FormatError
		{
			// Declared NotNull, so every instance exposed through this interface must carry a
			// parsing error cause, and callers may read it without a null check.
			[System.ComponentModel.Description("The error cause.")]
			get;
		}
	}
}
namespace BriviNex.BaseLib.Parsing
{
	/// <summary>
	/// Exposes individual members of the class BrowsePathParser via COM dual interface.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Runtime.InteropServices.Guid("5887D9FC-816A-4DB5-BD30-807651217EBE")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
	[System.ComponentModel.Description("A parser for browse paths (the result is always an absolute path).")]
	[System.CLSCompliant(false)]
	public interface _BrowsePathParser
	{
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
			MessageId = "obj")]
		[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
		bool Equals([JetBrains.Annotations.CanBeNull] object obj);

		/// <summary>
		/// Returns a hash code for the current object.
		/// </summary>
		[System.ComponentModel.Description("Returns a hash code for the current object.")]
		int GetHashCode();

		/// <summary>
		/// Gets the Type of the current instance.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
			MessageId = "GetType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		[JetBrains.Annotations.CanBeNull]
		System.Type GetType();

		/// <summary>
		/// The display string for the current object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[JetBrains.Annotations.CanBeNull]
		string DisplayString
		{
			// Parser instances are exposed through the same dual-interface layout rules, so member
			// order here is binding for early-bound COM clients.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		/// <summary>
		/// The base path for relative input paths. A <c>null</c> reference if none given.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		BriviNex.BaseLib.Browsing.BrowsePath BasePath
		{
			// A null BasePath means no base was given. Per the interface description, the parser
			// still produces absolute paths only, so relative input has nothing to resolve against
			// in that case.
			[System.ComponentModel.Description("The base path for relative input paths. A <c>null</c> reference if none given.")]
			get;
			// Setting the base path changes how later relative inputs are resolved. Any value of
			// MaximumParentDepth counts levels above this path.
			set;
		}

		/// <summary>
		/// How many levels above the base path can be referenced.
		/// </summary>
		int MaximumParentDepth
		{
			// This limits how many levels above BasePath a parsed path may refer to. The value is
			// interpreted relative to BasePath, so changing the base changes which absolute paths
			// are reachable.
			[System.ComponentModel.Description("How many levels above the base path can be referenced.")]
			get;
			// Writable so callers can widen or narrow the allowed reach above the base path before
			// calling Parse or ParseRelative.
			set;
		}

		/// <summary>
		/// Determines whether a given browse path string determines an absolute browse path.
		/// </summary>
		[System.ComponentModel.Description("Determines whether a given browse path string determines an absolute browse path.")]
		bool IsAbsolute([JetBrains.Annotations.CanBeNull] string value);

		/// <summary>
		/// Parses a string containing an absolute browse path, and returns a corresponding browse path object.
		/// </summary>
		[System.ComponentModel.Description("Parses a string containing an absolute browse path, and returns a corresponding browse path object.")]
		[JetBrains.Annotations.NotNull]
		BriviNex.BaseLib.Browsing.BrowsePath Parse([JetBrains.Annotations.CanBeNull] string value);

		/// <summary>
		/// Parses a string containing a relative browse path, and returns a corresponding browse path element collection.
		/// </summary>
		[System.ComponentModel.Description("Parses a string containing a relative browse path, and returns a corresponding browse path element collection.")]
		[JetBrains.Annotations.NotNull]
		BriviNex.BaseLib.Collections.Specialized.StringCollection ParseRelative([JetBrains.Annotations.CanBeNull] string value);

		/// <summary>
		/// Attempts to parse a string containing an absolute browse path.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
		[System.ComponentModel.Description("Attempts to parse a string containing an absolute browse path.")]
		[JetBrains.Annotations.CanBeNull]
		BriviNex.BaseLib.Parsing.StringParsingError TryParse([JetBrains.Annotations.CanBeNull] string value,
			[JetBrains.Annotations.CanBeNull] out object browsePath);

		/// <summary>
		/// Attempts to parse a string containing a relative browse path.
		/// </summary>
		[System.ComponentModel.Description("Attempts to parse a string containing a relative browse path.")]
		[JetBrains.Annotations.CanBeNull]
		BriviNex.BaseLib.Parsing.StringParsingError TryParseRelative([JetBrains.Annotations.CanBeNull] string value,
			[JetBrains.Annotations.NotNull] object stringCollection);
	}
}
namespace BriviNex.BaseLib.Persistence
{
	/// <summary>
	/// Public enumeration that identifies an instance cloning method.
	/// </summary>
	/// <remarks>
	/// <para>
	/// ComVisible(false).
	/// </para>
	/// </remarks>
	[System.Runtime.InteropServices.ComVisible(false)]
	public enum CloneInstanceMethod
	{
		/// <summary>
		/// Cloning is not possible.
		/// </summary>
		None = 0,
		/// <summary>
		/// Instance is cloneable (implements ICloneable).
		/// </summary>
		Cloneable = 1,
		/// <summary>
		/// Instance is cloned via parameterless constructor.
		/// </summary>
		Constructor = 2,
		/// <summary>
		/// Instance is cloned as value type - assignment copy is made.
		/// </summary>
		ValueType = 3
	}
}
namespace BriviNex.BaseLib.Persistence
{
	/// <summary>
	/// Interface for managing named instances of object types that have been made persistent.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.CLSCompliant(true)]
	public interface IInstanceStore
	{
		/// <summary>
		/// Returns the instance type of an instance given by its name.
		/// </summary>
		/// <param name="instanceName">
		/// A string that contains the name of the instance to get the type of.
		/// </param>
		/// <returns>
		/// Instance type of the instance specified by <paramref name="instanceName"/>.
		/// </returns>
		[JetBrains.Annotations.CanBeNull]
		System.Type GetInstanceType([JetBrains.Annotations.NotNull] string instanceName);

		/// <summary>
		/// Determines whether the instance store contains an instance specified by name.
		/// </summary>
		/// <param name="instanceName">
		/// A string that contains the name of the instance to look for.
		/// </param>
		/// <returns>
		/// <c>true</c> if the instance store contains the instance specified by the instance name.
		/// </returns>
		bool InstanceExists([JetBrains.Annotations.NotNull] string instanceName);

		/// <summary>
		/// Loads and returns an instance specified by name.
		/// </summary>
		/// <param name="instanceName">
		/// A string that contains the name of the instance to load and return.
		/// </param>
		[JetBrains.Annotations.CanBeNull]
		object LoadInstance([JetBrains.Annotations.NotNull] string instanceName);

		/// <summary>
		/// Returns an enumerator for all available instances.
		/// </summary>
		/// <returns>
		/// An enumerator for all available instances.
		/// </returns>
		[JetBrains.Annotations.NotNull]
		System.Collections.Generic.IEnumerable<string> ListInstances();

		/// <summary>
		/// Removes an instance specified by its name.
		/// </summary>
		/// <param name="instanceName">
		/// A string that contains the name of the instance to remove.
		/// </param>
		void RemoveInstance([JetBrains.Annotations.NotNull] string instanceName);

		/// <summary>
		/// Saves an instance and assigns it a name.
		/// </summary>
		/// <param name="instanceName">
		/// A string that contains name of the instance to save.
		/// </param>
		/// <param name="instance">
		/// Object representing the instance to be saved. Can be a <c>null</c> reference.
		/// </param>
		void SaveInstance([JetBrains.Annotations.NotNull] string instanceName, [JetBrains.Annotations.CanBeNull] object instance);
	}
}
namespace BriviNex.BaseLib.Security
{
	/// <summary>
	/// Exposes individual members of the class NetworkSecurity via COM dual interface.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
	[System.ComponentModel.Description("Security settings based on a network credential information.")]
	[System.Runtime.InteropServices.Guid("D970048B-393C-41B5-A5D0-A187F5B03D25")]
	public interface _NetworkSecurity
	{
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.Description("Returns a string that represents the current object.")]
		[JetBrains.Annotations.CanBeNull]
		string ToString();

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
			MessageId = "obj")]
		[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
		bool Equals([JetBrains.Annotations.CanBeNull] object obj);

		/// <summary>
		/// Returns a hash code for the current object.
		/// </summary>
		[System.ComponentModel.Description("Returns a hash code for the current object.")]
		int GetHashCode();

		/// <summary>
		/// Gets the Type of the current instance.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords",
			MessageId = "GetType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		[JetBrains.Annotations.CanBeNull]
		System.Type GetType();

		/// <summary>
		/// The display string for the current object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[JetBrains.Annotations.CanBeNull]
		string DisplayString
		{
			// DispId(0) makes DisplayString the default member for late-bound clients. As in the
			// other dual interfaces here, the declaration order is part of the COM contract.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		/// <summary>
		/// Determines whether a client identity specified by NetworkCredential will be used to impersonate the client.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
			MessageId = "CheckSpelling_NetworkCredential")]
		bool CustomNetworkCredential
		{
			// When true, the identity in NetworkCredential is used to impersonate the client. When
			// false, that credential is not used for impersonation.
			[System.ComponentModel.Description("Determines whether a client identity specified by NetworkCredential will be used to impersonate the client.")]
			get;
			// Toggling this does not replace NetworkCredential, which keeps its own value and its
			// own non-null rule.
			set;
		}

		/// <summary>
		/// Determines whether the network security is (sufficiently) configured.
		/// </summary>
		bool IsConfigured
		{
			// Read-only because it is derived from the other settings rather than stored. Callers
			// check it before using the security object.
			[System.ComponentModel.Description("Determines whether the network security is (sufficiently) configured.")]
			get;
		}

		/// <summary>
		/// Determines whether this network security determines a current user.
		/// </summary>
		bool IsCurrentUser
		{
			// Unlike IsConfigured and IsNull, this flag is writable, so a caller can switch the
			// object to denote the current user directly.
			[System.ComponentModel.Description("Determines whether this network security determines a current user.")]
			get;
			// Setting this flag may change what IsConfigured and IsNull report, since those two
			// flags are read-only and reflect the object's state.
			set;
		}

		/// <summary>
		/// Determines whether this network security is a null security.
		/// </summary>
		bool IsNull
		{
			// Read-only, and it reports whether this object represents a null security. There is
			// no setter, so that state cannot be assigned through this interface.
			[System.ComponentModel.Description("Determines whether this network security is a null security.")]
			get;
		}

		/// <summary>
		/// The identity of the security token.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		BriviNex.BaseLib.Net.NetworkCredential2 NetworkCredential
		{
			// Declared NotNull, so the getter always returns a credential object even when no
			// custom credential is in use.
			[System.ComponentModel.Description("The identity of the security token.")]
			get;
			// Per the InvalidValue annotation, assigning null is expected to throw
			// ArgumentNullException. Use a credential object instead of null to express "no
			// credential".
			set;
		}
	}
}
namespace BriviNex.BaseLib.Shell
{
	/// <summary>
	/// Used by pickers to specify a folder filter
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.Guid("C0A651F5-B48B-11d2-B5ED-006097C686F6")]
	public interface IFolderFilterSite
	{
		/// <summary>
		/// Used by pickers to specify a folder filter.
		/// </summary>
		/// <param name="punk"> Pointer to an IFolderFilter object. Must not be a <c>null</c> reference.</param>
		/// <returns>Returns S_OK or an error value.</returns>
		[System.Runtime.InteropServices.PreserveSig]
		int SetFilter([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[JetBrains.Annotations.NotNull] object punk);
	}
}
namespace BriviNex.BaseLib.Shell
{
	/// <summary>
	/// Wraps COM interface IMalloc.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ComImport]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.Guid("00000002-0000-0000-C000-000000000046")]
	public interface IMalloc
	{
		/// <summary>
		/// Allocates a block of memory.
		/// </summary>
		/// <remarks>
		/// C name <c>Alloc</c>.
		/// </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		System.IntPtr Alloc(uint cb);

		/// <summary>
		/// Changes the size of a previously allocated block of memory.
		/// </summary>
		/// <remarks>
		/// C name <c>Realloc</c>.
		/// </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		System.IntPtr Realloc(System.IntPtr pv, uint cb);

		/// <summary>
		/// Frees a block of memory.
		/// </summary>
		/// <remarks>
		/// C name <c>Free</c>.
		/// </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void Free(System.IntPtr pv);

		/// <summary>
		/// Retrieves the size of a previously allocated block of memory.
		/// </summary>
		/// <remarks>
		/// C name <c>GetSize</c>.
		/// </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		uint GetSize(System.IntPtr pv);

		/// <summary>
		/// Determines whether a pointer points to a memory block that was allocated by this allocator.
		/// </summary>
		/// <remarks>
		/// C name <c>DidAlloc</c>.
		/// </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		short DidAlloc(System.IntPtr pv);

		/// <summary>
		/// Minimizes the heap as much as possible by releasing unused memory to the operating system,
		/// coalescing adjacent free blocks and committing free pages, if appropriate.
		/// </summary>
		/// <remarks>
		/// C name <c>HeapMinimize</c>.
		/// </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		void HeapMinimize();
	}
}
