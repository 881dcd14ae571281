/*
 * Connects native engine, client, item and algorithm objects to managed code through raw pointer
 * helpers. It declares the Win32 routines CharNextW and VariantCopyInd and the MFC routine
 * AfxThrowInvalidArgException. Many identical routines return the offset where the file-name part
 * of a wide path starts. Most wrappers check their object pointer, raise the invalid-argument
 * exception on null, and then do nothing or pass the call to a native routine. Map and pair
 * helpers write keys or pointer values into raw memory, and two factories allocate fixed-size
 * blocks and release them if construction throws.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns a pointer to the next character position, so the path scanners step by whole
	/// characters rather than by single UTF-16 units.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "CharNextW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe char* CharNextW(char* p0);

	/// <summary>
	/// Throws an MFC invalid-argument exception; the wrappers below use it as their only failure
	/// signal for null or rejected arguments.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void AfxThrowInvalidArgException();

	/// <summary>
	/// Assigns a zero-terminated wide string to an eh string object and returns that object;
	/// AddString relies on this overload.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe ATL.eh* AssignString(ATL.eh* p0, char* p1);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe ATL.eh* AssignString(ATL.eh* p0, ATL.eh* p1);

	/// <summary>
	/// Copies a VARIANT, following a by-reference VARIANT so the destination receives the
	/// referenced value; the result is an HRESULT.
	/// </summary>
	[DllImport("oleaut32.dll", EntryPoint = "VariantCopyInd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int VariantCopyInd(tagVARIANT* p0, tagVARIANT* p1);

	/// <summary>
	/// Counts UTF-16 units before the last '\\', '/' or ':', e.g. "C:\dir/a.txt" gives 7, "a.txt"
	/// gives 0, "dir\" gives 4 (the terminator), and a null or empty string gives 0.
	/// </summary>
	internal static unsafe uint GetFileNameIndex1(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		// Starting at the string itself makes a path with no separator map to offset 0.
		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			// The candidate start is the position after the separator, so a trailing separator
			// leaves fileName on the terminator.
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		// The byte distance is halved because each wide char is two bytes, e.g. 14 bytes become 7
		// chars.
		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Empty handler: a counter reset is accepted and ignored.
	/// </summary>
	internal static unsafe void OnActivityCountersReset(CEasyAbstractActivityCounters* a)
	{
	}

	internal static unsafe void RegisterCleanup()
	{
		// Queues Cleanup to run at shutdown through the CRT managed atexit list; Cleanup has an
		// empty body, so this changes no state.
		_atexit_m((delegate*<void>)(&Cleanup));
	}

	internal static void Cleanup()
	{
	}

	/// <summary>
	/// Only checks a for null; *pPump is never written, so the caller's pump pointer keeps whatever
	/// value it held before.
	/// </summary>
	internal static unsafe void GetActivityPump(CEasyAbstractActivity* a, CEasyAbstractPump** pPump)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Same scan as GetFileNameIndex1; for "\\srv\share\f.bin" the last backslash is at 10, so the
	/// result is 11.
	/// </summary>
	internal static unsafe uint GetFileNameIndex2(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Empty handler; parameter changes are not reacted to here.
	/// </summary>
	internal static unsafe void OnEngineParametersChanged(CEasyAbstractEngineParameters* a)
	{
	}

	internal static unsafe void OnPumpParametersChanged(CEasyAbstractPumpParameters* a)
	{
	}

	/// <summary>
	/// This and the engine lifecycle hooks after it only reject a null engine and otherwise do
	/// nothing.
	/// </summary>
	internal static unsafe void OnEngineStarting(CEasyAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	internal static unsafe void OnEngineStarted(CEasyAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	internal static unsafe void OnEngineStopping(CEasyAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	internal static unsafe void OnEngineStopped(CEasyAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	internal static unsafe void OnEngineIdle(CEasyAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// The engine pointer is only checked; the copy itself depends only on the two VARIANT
	/// pointers, and VariantCopyInd's HRESULT is returned unchanged.
	/// </summary>
	internal static unsafe int CopyVariant(CEasyAbstractEngine* a, tagVARIANT* pvargDest, tagVARIANT* pvarSrc)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return VariantCopyInd(pvargDest, pvarSrc);
	}

	internal static unsafe void OnEngineCycleStarting(CEasyAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	internal static unsafe void OnEngineCycleFinished(CEasyAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Marshals as a one-byte bool; every class id is reported as supported once a is non-null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsServerClassSupported(CEasyAbstractEngine* a, _GUID* clsid)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return true;
	}

	/// <summary>
	/// Both failure paths raise the same exception: a null object, or ywv returning false for
	/// Handle.
	/// </summary>
	internal static unsafe void CheckHandle(sc* a, uint Handle)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		if (!ywv(a, Handle))
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Copies eight bytes from *newValue into the slot yxj returns for key, so the map stores the
	/// pointer value, not the pointed-to activity.
	/// </summary>
	internal static unsafe void SetAt(sp* a, uint key, CEasyAbstractActivity** newValue)
	{
		*(long*)yxj(a, key) = *(long*)newValue;
	}

	/// <summary>
	/// Stores the key in the first 32-bit field, leaves the other fields as they are, and returns
	/// the same pointer for chaining.
	/// </summary>
	internal static unsafe sp.CAssoc* InitializeAssoc(sp.CAssoc* a, uint key)
	{
		*(int*)a = (int)key;
		return a;
	}

	/// <summary>
	/// Same first-field key store as InitializeAssoc, for the pair type.
	/// </summary>
	internal static unsafe sp.CPair* InitializePair(sp.CPair* a, uint keyval)
	{
		*(int*)a = (int)keyval;
		return a;
	}

	/// <summary>
	/// Same scan as GetFileNameIndex1; "x:y" stops after the colon at index 1, giving 2.
	/// </summary>
	internal static unsafe uint GetFileNameIndex3(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; "a/b/c" moves the start twice, to 2 and then 4, giving 4.
	/// </summary>
	internal static unsafe uint GetFileNameIndex4(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Only rejects a null module pointer.
	/// </summary>
	internal static unsafe void OnModuleTerminating(CEasyAbstractModule* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Same scan; "/" alone gives 1, the offset of the terminator.
	/// </summary>
	internal static unsafe uint GetFileNameIndex5(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Rejects a null pump; the event pointer itself is not checked or used.
	/// </summary>
	internal static unsafe void OnPumpEvent(CEasyAbstractPump* a, CEasyEvent* Event)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Empty handler; the previous state value is ignored.
	/// </summary>
	internal static unsafe void OnStateChanged(yw* a, [MarshalAs(UnmanagedType.U1)] bool OldValue)
	{
	}

	internal static unsafe void OnQueueStateChanged(yx* a, [MarshalAs(UnmanagedType.U1)] bool OldValue)
	{
	}

	/// <summary>
	/// Rejects a null queue, then returns zat's result for the given timeout unchanged.
	/// </summary>
	internal static unsafe int WaitForQueue(yx* a, uint Timeout)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return zat(a, Timeout);
	}

	internal static unsafe void OnElementAdded(yx* a, CEasyEvent* Element)
	{
	}

	internal static unsafe void OnElementRemoved(yx* a, CEasyEvent* Element)
	{
	}

	/// <summary>
	/// Passes the auto-reset event type and the value 1 to zdb on the event.
	/// </summary>
	internal static unsafe void InitializeEvent(CEasyEvent* a)
	{
		zdb(a, tagEASYEVENTTYPE.EASYEVENTTYPE_AUTORESET, 1);
	}

	/// <summary>
	/// Same scan; "dir\sub\" ends in a separator, so the result 8 is the full length.
	/// </summary>
	internal static unsafe uint GetFileNameIndex6(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; a path starting with "\" and nothing else after it gives 1.
	/// </summary>
	internal static unsafe uint GetFileNameIndex7(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Only rejects a null server; Initial is ignored.
	/// </summary>
	internal static unsafe void OnServerConnected(CEasyAbstractServer* a, [MarshalAs(UnmanagedType.U1)] bool Initial)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Only rejects a null server; Reason is not read, so null is accepted.
	/// </summary>
	internal static unsafe void OnServerShutdown(CEasyAbstractServer* a, char* Reason)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Only rejects a null server; the FieldsChanged bits are ignored.
	/// </summary>
	internal static unsafe void OnServerInfoChanged(CEasyAbstractServer* a, uint FieldsChanged)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Same scan; "abc" has no separator, so the result is 0.
	/// </summary>
	internal static unsafe uint GetFileNameIndex8(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Returns 0xFFFFFFFF, the value Win32 waits use for INFINITE, for every non-null algorithm.
	/// </summary>
	internal static unsafe uint GetAlgorithmTimeout(CEasyAlgorithmBase* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return uint.MaxValue;
	}

	/// <summary>
	/// Same scan; "C:" gives 2 because the colon counts as a separator.
	/// </summary>
	internal static unsafe uint GetFileNameIndex9(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; "a\\b" with two adjacent backslashes gives 3.
	/// </summary>
	internal static unsafe uint GetFileNameIndex10(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; mixed separators such as "a/b\c" are treated alike, giving 4.
	/// </summary>
	internal static unsafe uint GetFileNameIndex11(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Allocates a normal GCHandle whose target is null and stores it in the first pointer-sized
	/// field; the handle remains allocated until something frees it.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe wo* CreateEmptyGcRoot(wo* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = intPtr.ToPointer();
		return a;
	}

	/// <summary>
	/// Same scan; "x/" gives 2, the terminator offset.
	/// </summary>
	internal static unsafe uint GetFileNameIndex12(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Either null raises; the result is IsEqualGUID's nonzero-when-equal flag, an equality test,
	/// not an ordering.
	/// </summary>
	internal static unsafe int CompareGuidElements(_GUID* pElement1, _GUID* pElement2)
	{
		if (pElement1 == null || pElement2 == null)
		{
			AfxThrowInvalidArgException();
		}

		return IsEqualGUID(pElement1, pElement2);
	}

	/// <summary>
	/// Unlike the uint-keyed SetAt overloads, this stores newValue itself rather than reading
	/// through a pointer-to-pointer.
	/// </summary>
	internal static unsafe void SetAt(yz* a, _GUID* key, CEasyServerElement* newValue)
	{
		*(CEasyServerElement**)zeo(a, key) = newValue;
	}

	/// <summary>
	/// No null check, unlike CompareGuidElements, so both pointers must be valid.
	/// </summary>
	internal static unsafe int GuidsEqual(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther);
	}

	/// <summary>
	/// Same scan; "dir/file.ext" gives 4.
	/// </summary>
	internal static unsafe uint GetFileNameIndex13(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; ":a" gives 1.
	/// </summary>
	internal static unsafe uint GetFileNameIndex14(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Rejects a null list, gets an eh string slot from uzy for rValue, and assigns rValue into
	/// that slot.
	/// </summary>
	internal static unsafe void AddString(ky* a, char* rValue)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		AssignString(uzy((la*)a, rValue), rValue);
	}

	/// <summary>
	/// Same scan; "a\b\c\d" gives 6.
	/// </summary>
	internal static unsafe uint GetFileNameIndex15(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; "name" gives 0.
	/// </summary>
	internal static unsafe uint GetFileNameIndex16(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Group, client, link, topic and engine parameter change handlers from here on have empty
	/// bodies.
	/// </summary>
	internal static unsafe void OnGroupUpdateRateChanged(COPCGroupParameters* a, uint OldValue)
	{
	}

	internal static unsafe void OnGroupKeepAliveChanged(COPCGroupParameters* a, uint OldValue)
	{
	}

	internal static unsafe void OnGroupPercentDeadbandChanged(COPCGroupParameters* a, float OldValue)
	{
	}

	internal static unsafe void OnClientParametersChanged(COCKClientParameters* a)
	{
	}

	internal static unsafe void OnLinkParametersChanged(COCKLinkParameters* a)
	{
	}

	internal static unsafe void OnTopicParametersChanged(COCKTopicParameters* a)
	{
	}

	internal static unsafe void OnDAEngineParametersChanged(CEDAEngineParameters* a)
	{
	}

	/// <summary>
	/// Only rejects a null engine.
	/// </summary>
	internal static unsafe void OnDAEngineStarting(CEDAAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Allocates a 296-byte block and constructs it with zqj; a null allocation returns null
	/// without construction.
	/// </summary>
	internal static unsafe CEDAAbstractMode* CreateDAMode(CEDAAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		void* ptr = @new(296uL);
		try
		{
			if (ptr != null)
			{
				return zqj((CEDAAbstractMode*)ptr, 1);
			}

			return null;
		}
		catch
		{
			// If construction throws, the block is released through the unwind helper with uqo
			// before rethrowing, so a failed construction leaks nothing.
			___CxxCallUnwindDelDtor((delegate*<void*, void>)(&uqo), ptr);
			throw;
		}
	}

	/// <summary>
	/// Only rejects a null engine.
	/// </summary>
	internal static unsafe void OnDAEngineStopping(CEDAAbstractEngine* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Zeroes the eight-byte slot so GetMode and DereferenceMode return null until AttachMode
	/// stores a pointer.
	/// </summary>
	internal static unsafe ATL.zf* InitializeModePointer(ATL.zf* a)
	{
		*(long*)a = 0L;
		return a;
	}

	/// <summary>
	/// Reads the raw pointer held in the first field; DereferenceMode below reads the same slot.
	/// </summary>
	internal static unsafe CEDAAbstractMode* GetMode(ATL.zf* a)
	{
		return *(CEDAAbstractMode**)a;
	}

	internal static unsafe CEDAAbstractMode* DereferenceMode(ATL.zf* a)
	{
		return *(CEDAAbstractMode**)a;
	}

	/// <summary>
	/// Overwrites the slot without touching the mode pointer it held before.
	/// </summary>
	internal static unsafe void AttachMode(ATL.zf* a, CEDAAbstractMode* p)
	{
		*(CEDAAbstractMode**)a = p;
	}

	/// <summary>
	/// The container and the object are checked separately, but both raise the same exception.
	/// </summary>
	internal static unsafe void ValidateManagedObject(wp* a, CLRUManaged* pObject)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		if (pObject == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Same two-step check as the sc overload, using zlg to validate the handle.
	/// </summary>
	internal static unsafe void CheckHandle(wq* a, uint Handle)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		if (!zlg(a, Handle))
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Reads the pointer held in the first field of a; DereferencePropertyValueCoordinator returns
	/// the same value.
	/// </summary>
	internal static unsafe CEDAGetItemPropertyValueAlgorithmCoordinator* GetPropertyValueCoordinator(zg* a)
	{
		return *(CEDAGetItemPropertyValueAlgorithmCoordinator**)a;
	}

	/// <summary>
	/// Copies eight bytes from *newValue into the slot zlw returns for key.
	/// </summary>
	internal static unsafe void SetAt(wu* a, uint key, CEDAAbstractItem** newValue)
	{
		*(long*)zlw(a, key) = *(long*)newValue;
	}

	/// <summary>
	/// Writes the key into the first 32-bit field and returns a.
	/// </summary>
	internal static unsafe wu.CAssoc* InitializeAssoc(wu.CAssoc* a, uint key)
	{
		*(int*)a = (int)key;
		return a;
	}

	internal static unsafe wu.CPair* InitializePair(wu.CPair* a, uint keyval)
	{
		*(int*)a = (int)keyval;
		return a;
	}

	/// <summary>
	/// Same scan; "p:\q" gives 3.
	/// </summary>
	internal static unsafe uint GetFileNameIndex17(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Empty handlers for item id, access path and requested data type changes.
	/// </summary>
	internal static unsafe void OnItemIdChanged(COPCItemParameters* a, char* OldValue)
	{
	}

	internal static unsafe void OnAccessPathChanged(COPCItemParameters* a, char* OldValue)
	{
	}

	internal static unsafe void OnRequestedDataTypeChanged(COPCItemParameters* a, ushort OldValue)
	{
	}

	/// <summary>
	/// Writes 1 for true and 0 for false into the first byte.
	/// </summary>
	internal static unsafe void SetFound(COCKFindTopicData* a, [MarshalAs(UnmanagedType.U1)] bool Value)
	{
		*(byte*)a = (byte)(((!Value) ? false : true) ? 1 : 0);
	}

	/// <summary>
	/// Only rejects a null item; *pPump is left unchanged.
	/// </summary>
	internal static unsafe void GetItemPump(CEDAAbstractItem* a, CEasyAbstractPump** pPump)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Only rejects a null item; neither VARIANT is read.
	/// </summary>
	internal static unsafe void OnItemDataChange(CEDAAbstractItem* a, tagVARIANT* varTag, tagVARIANT* varVTQ)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	internal static unsafe void OnItemWriteValue(CEDAAbstractItem* a, tagVARIANT* varTag, tagVARIANT* varValue)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	internal static unsafe void OnItemWriteComplete(CEDAAbstractItem* a, tagVARIANT* varTag, tagVARIANT* varResult)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Calls zog, then zoi; a negative result, a failed HRESULT, makes zoh run before that same
	/// code is returned, e.g. 0 skips zoh.
	/// </summary>
	internal static unsafe int ActivateItem(CEDAAbstractItem* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		zog(a);
		int num = zoi(a);
		if (num < 0)
		{
			zoh(a);
		}

		return num;
	}

	/// <summary>
	/// Only rejects a null item; VTQ and Error are not read.
	/// </summary>
	internal static unsafe void OnItemUpdated(CEDAAbstractItem* a, CVTQ* VTQ, CComError* Error)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}
	}

	/// <summary>
	/// Same scan; "/a" gives 1.
	/// </summary>
	internal static unsafe uint GetFileNameIndex18(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; "ab/cd" gives 3.
	/// </summary>
	internal static unsafe uint GetFileNameIndex19(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; "::" gives 2.
	/// </summary>
	internal static unsafe uint GetFileNameIndex20(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Rejects null, then passes the objects and their count to aabb on the server algorithm base
	/// view.
	/// </summary>
	internal static unsafe void AttachObjects(CEDABrowseAccessPathsAlgorithm* a, CAbstractSynObject** pObjects, uint ObjectCount)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		aabb((CEDAServerAlgorithmBase*)a, pObjects, ObjectCount);
	}

	/// <summary>
	/// Rejects null and returns aabc's value for the tick count unchanged.
	/// </summary>
	internal static unsafe uint Tick(CEDABrowseAccessPathsAlgorithm* a, long LongTickCount)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return aabc((CEDAServerAlgorithmBase*)a, LongTickCount);
	}

	/// <summary>
	/// Same scan; "k\" gives 2.
	/// </summary>
	internal static unsafe uint GetFileNameIndex21(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same forwarding to aabb as the access-path overload.
	/// </summary>
	internal static unsafe void AttachObjects(CEDABrowseNodesAlgorithm* a, CAbstractSynObject** pObjects, uint ObjectCount)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		aabb((CEDAServerAlgorithmBase*)a, pObjects, ObjectCount);
	}

	/// <summary>
	/// Same forwarding to aabc as the access-path overload.
	/// </summary>
	internal static unsafe uint Tick(CEDABrowseNodesAlgorithm* a, long LongTickCount)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return aabc((CEDAServerAlgorithmBase*)a, LongTickCount);
	}

	/// <summary>
	/// Same scan; "w/x/y/z" gives 6.
	/// </summary>
	internal static unsafe uint GetFileNameIndex22(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same forwarding to aabb for the properties algorithm.
	/// </summary>
	internal static unsafe void AttachObjects(CEDABrowsePropertiesAlgorithm* a, CAbstractSynObject** pObjects, uint ObjectCount)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		aabb((CEDAServerAlgorithmBase*)a, pObjects, ObjectCount);
	}

	/// <summary>
	/// Same forwarding to aabc for the properties algorithm.
	/// </summary>
	internal static unsafe uint Tick(CEDABrowsePropertiesAlgorithm* a, long LongTickCount)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return aabc((CEDAServerAlgorithmBase*)a, LongTickCount);
	}

	/// <summary>
	/// Same scan; "file" gives 0.
	/// </summary>
	internal static unsafe uint GetFileNameIndex23(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Empty handler for topic parameter changes.
	/// </summary>
	internal static unsafe void OnDATopicParametersChanged(CEDATopicParameters* a)
	{
	}

	/// <summary>
	/// Runs zsf on the client before xbw on its base view; the two steps are done in this order.
	/// </summary>
	internal static unsafe void CloseClient(CEDAClient* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		zsf(a);
		xbw((CAbstractClient*)a);
	}

	/// <summary>
	/// Rejects null, then returns acgp's HRESULT with the client viewed as its base type.
	/// </summary>
	internal static unsafe int CreateServerInstance(CEDAClient* a, _GUID* rclsid, uint dwClsCtx, _COSERVERINFO* pServerInfo, IUnknown** ppUnknown)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		return acgp((COCKClient*)a, rclsid, dwClsCtx, pServerInfo, ppUnknown);
	}

	/// <summary>
	/// Reads the topic pointer held in the first field.
	/// </summary>
	internal static unsafe COCKTopic* GetTopic(vd* a)
	{
		return *(COCKTopic**)a;
	}

	/// <summary>
	/// Same scan; "\x" gives 1.
	/// </summary>
	internal static unsafe uint GetFileNameIndex24(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; "d:/e" gives 3.
	/// </summary>
	internal static unsafe uint GetFileNameIndex25(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Allocates 576 bytes and constructs them with zdr, releasing the block through the unwind
	/// helper if that throws.
	/// </summary>
	internal static unsafe CMachine* CreateMachine(CEDAConsumer* a)
	{
		if (a == null)
		{
			AfxThrowInvalidArgException();
		}

		void* ptr = @new(576uL);
		try
		{
			if (ptr != null)
			{
				return (CMachine*)zdr((CEasyMachine*)ptr, 1);
			}

			return null;
		}
		catch
		{
			___CxxCallUnwindDelDtor((delegate*<void*, void>)(&uqo), ptr);
			throw;
		}
	}

	/// <summary>
	/// Plain pointer cast with no type or null check.
	/// </summary>
	internal static unsafe CEDAClient* ToDAClient(CAbstractClient* p)
	{
		return (CEDAClient*)p;
	}

	/// <summary>
	/// Same scan; "m/n" gives 2.
	/// </summary>
	internal static unsafe uint GetFileNameIndex26(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same scan; "a:b/c" gives 4.
	/// </summary>
	internal static unsafe uint GetFileNameIndex27(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0U;
		}

		char* fileName = lpszPathName;
		char* current = lpszPathName;
		while (*current != '\0')
		{
			char* next = CharNextW(current);
			char ch = *current;
			if (ch == '\\' || ch == '/' || ch == ':')
			{
				fileName = next;
			}

			current = next;
		}

		return (uint)(((long)fileName - (long)lpszPathName) >> 1);
	}

	/// <summary>
	/// Same read of the first field as GetPropertyValueCoordinator.
	/// </summary>
	internal static unsafe CEDAGetItemPropertyValueAlgorithmCoordinator* DereferencePropertyValueCoordinator(zg* a)
	{
		return *(CEDAGetItemPropertyValueAlgorithmCoordinator**)a;
	}
}
