using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ATL;
using std;

internal partial class Module1
{
    #region Functions

    /// <summary>
    /// Reads the specified position.
    /// </summary>
    internal static unsafe int wih(CSafeArray* pThis, int* rgIndices, void* pv)
    {
        // The first field of CSafeArray holds the SAFEARRAY pointer. Zero means nothing is
        // attached, and every accessor below rejects that case.
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayGetElement(hmem, rgIndices, pv);
    }

    /// <summary>
    /// Gets the element size.
    /// </summary>
    internal static unsafe uint wii(CSafeArray* pThis)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayGetElemsize(hmem);
    }

    /// <summary>
    /// Gets the lower bound for any dimension of an array.
    /// </summary>
    internal static unsafe int wij(CSafeArray* pThis, uint nDim, int* Lbound)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayGetLBound(hmem, nDim, Lbound);
    }

    /// <summary>
    /// Gets the length.
    /// </summary>
    internal static unsafe uint wil(CSafeArray* pThis)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        uint cbElementSize = SafeArrayGetElemsize(hmem);
        // Total byte length is the element count times the element size. For example, 10 elements
        // of 8 bytes give 80.
        return (wik(pThis) * cbElementSize);
    }

    /// <summary>
    /// Gets the upper bound for any dimension of an array.
    /// </summary>
    internal static unsafe int wim(CSafeArray* pThis, uint nDim, int* Ubound)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayGetUBound(hmem, nDim, Ubound);
    }

    /// <summary>
    /// Gets the value stored in the vartype.
    /// </summary>
    internal static unsafe int win(CSafeArray* pThis, ushort* vt)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayGetVartype(hmem, vt);
    }

    /// <summary>
    /// Gets the lower bound for a single-dimension SafeArray.
    /// </summary>
    internal static unsafe int wip(CSafeArray* pThis, int* Lbound)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        // Only one-dimensional arrays are accepted, because the bound is always read for dimension
        // 1.
        if (SafeArrayGetDim(hmem) != 1)
            AfxThrowInvalidArgException();
        // The pointer is read and checked again before the bound query, matching the single-array
        // accessor path.
        hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayGetLBound(hmem, 1, Lbound);
    }

    /// <summary>
    /// Gets the upper bound for a single-dimension SafeArray.
    /// </summary>
    internal static unsafe int wiq(CSafeArray* pThis, int* Ubound)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        if (SafeArrayGetDim(hmem) != 1)
            AfxThrowInvalidArgException();
        hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayGetUBound(hmem, 1, Ubound);
    }

    /// <summary>
    /// Indicates whether this instance represents a single-dimension SafeArray.
    /// </summary>
    internal static unsafe int wir(CSafeArray* pThis)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return ((SafeArrayGetDim(hmem) == 1) ? 1 : 0);
    }

    /// <summary>
    /// Locks the safe array.
    /// </summary>
    internal static unsafe int wis(CSafeArray* pThis)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayLock(hmem);
    }

    /// <summary>
    /// Returns the pointer to the element specified by an array of indices.
    /// </summary>
    /// <param name="rgIndices">The indices.</param>
    /// <param name="pvData">The pv data.</param>
    internal static unsafe int wit(CSafeArray* pThis, int* rgIndices, void** pvData)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayPtrOfIndex(hmem, rgIndices, pvData);
    }

    /// <summary>
    /// Writes the specified position.
    /// </summary>
    internal static unsafe int wiu(CSafeArray* pThis, int* rgIndices, void* pv)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayPutElement(hmem, rgIndices, pv);
    }

    /// <summary>
    /// Changes the number of elements in the most significant array dimension.
    /// </summary>
    internal static unsafe int wiw(CSafeArray* pThis, tagSAFEARRAYBOUND* saboundNew)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayRedim(hmem, saboundNew);
    }

    /// <summary>
    /// Unaccesses the data.
    /// </summary>
    internal static unsafe int wiy(CSafeArray* pThis)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayUnaccessData(hmem);
    }

    /// <summary>
    /// Unlocks the array.
    /// </summary>
    internal static unsafe int wiz(CSafeArray* pThis)
    {
        ulong hmem = *(ulong*) pThis;
        if (hmem == 0)
            AfxThrowInvalidArgException();
        return SafeArrayUnlock(hmem);
    }

    /// <summary>
    /// Returns 1 if the CSafeArray object wraps a non-NULL SAFEARRAY* pointer; 0 otherwise.
    /// </summary>
    internal static unsafe int wja(CSafeArray* pThis)
    {
        // Does not throw on an empty wrapper. This is the one way to test for an attached array
        // without an exception.
        return ((*(ulong*) pThis == 0) ? 0 : 1);
    }

    #endregion // Functions

    #region Functions

    /// <summary>
    /// Initializes the variant from the source, either by copying it, or by taking it over and leaving the source empty.
    /// </summary>
    internal static unsafe _variant_t* wap(_variant_t* pThis, tagVARIANT* varSrc, [MarshalAs(UnmanagedType.U1)] bool fCopy)
    {
        // Copy mode: VariantCopy expects an initialized destination, so this variant is set to
        // empty first.
        if (fCopy)
        {
            VariantInit((tagVARIANT*) pThis);
            int hr = VariantCopy((tagVARIANT*) pThis, varSrc);
            if (hr < 0)
                _com_issue_error(hr);
        }
        else
        {
            // Move mode: the 24 raw bytes are taken over and the source type is set to VT_EMPTY.
            // This keeps the owned resources from being released twice.
            memcpy_s(pThis, 24, varSrc, 24);
            *(ushort*) varSrc = 0;  // VT_EMPTY
        }
        return pThis;
    }

    /// <summary>
    /// Copies the source variant into this variant.
    /// </summary>
    internal static unsafe _variant_t* wjb(_variant_t* pThis, _variant_t* varSrc)
    {
        // VariantCopy clears the previous contents of the destination before copying.
        int hr = VariantCopy((tagVARIANT*) pThis, (tagVARIANT*) varSrc);
        if (hr < 0)
            _com_issue_error(hr);
        return pThis;
    }

    /// <summary>
    /// Clears this instance.
    /// </summary>
    internal static unsafe void wjc(_variant_t* pThis)
    {
        int hr = VariantClear((tagVARIANT*) pThis);
        if (hr < 0)
            _com_issue_error(hr);
    }

    /// <summary>
    /// Changes the type.
    /// </summary>
    internal static unsafe void wjd(_variant_t* pThis, ushort vartype, _variant_t* pSrc)
    {
        // A null source means the conversion happens in place.
        if (pSrc == null)
            pSrc = pThis;
        // An in-place conversion to the type already held is skipped as a no-op.
        if (pThis != pSrc || vartype != *(ushort*) pThis)
        {
            int hr = VariantChangeType((tagVARIANT*) pThis, (tagVARIANT*) pSrc, 0, vartype);
            if (hr < 0)
                _com_issue_error(hr);
        }
    }

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wjk(char* lpszPathName)
    {
        // A null path gives offset 0, the same as a path with no separator.
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            // CharNextW steps by character rather than by UTF-16 unit, so the returned offset
            // always lands on a character boundary.
            char* next = CharNextW(current);
            char c = *current;
            // A backslash, slash or drive colon each end a directory part. The offset points just
            // past the last one. For example, "C:\dir\a.txt" gives 7 and "C:a.txt" gives 2.
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        // The offset is counted in wide characters, not bytes, because the pointer difference is
        // on char*.
        return (uint) (baseName - lpszPathName);
    }

    #endregion // Functions

    #region Functions

    /// <summary>
    /// Obtains the value from the variant.
    /// </summary>
    /// <returns>HRESULT.</returns>
    internal static unsafe int VariantGetValue(tagVARIANT* varSrc, tagVARIANT* varDest, [MarshalAs(UnmanagedType.U1)] bool bAllowMissing)
    {
        // VT_ERROR usually marks an omitted optional argument. It returns S_FALSE (1) only when
        // the caller allows missing values. Otherwise the error variant is copied like any other.
        if (*(ushort*) varSrc == 10)             // VT_ERROR
            if (bAllowMissing)
                return 1;                        // Could not get value, but it is allowed.

        // Copy the source variant, dereferencing it if needed.
        int hr = VariantCopyInd(varDest, varSrc);

        // All success codes are collapsed to S_OK, and failure HRESULTs pass through unchanged.
        return (hr < 0 ? hr : 0);
    }

    /// <summary>
    /// Appends a path component to the path.
    /// </summary>
    internal static unsafe int wkf(ATL.eh* Path, char* More)
    {
        // The buffer is requested with capacity 260 (MAX_PATH), because the shell path functions
        // assume a buffer of at least that size.
        int ret = PathAppendW(afno((fh*) Path, 260), More);
        // Length -1 makes the string recompute its length from the terminator after the in-place
        // edit.
        afpa((fh*) Path, -1);
        return ret;
    }

    /// <summary>
    /// Removes the trailing file name from the path.
    /// </summary>
    internal static unsafe int wkh(ATL.eh* Path)
    {
        // The buffer is requested at 260 characters and released with length -1 afterwards, as for
        // appending.
        int ret = PathRemoveFileSpecW(afno((fh*) Path, 260));
        afpa((fh*) Path, -1);
        return ret;
    }

    /// <summary>
    /// Removes the directory part from the path, leaving the file name.
    /// </summary>
    internal static unsafe void wki(ATL.eh* Path)
    {
        // Edits the buffer in place, so the length must be recomputed afterwards.
        PathStripPathW(afno((fh*) Path, 260));
        afpa((fh*) Path, -1);
    }

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wkj(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    #endregion // Functions

    #region Functions

    internal static unsafe void wkm(CSuspendAndResumeTarget* pThis, [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
    }

    #endregion // Functions

    #region Functions

    internal static unsafe void wle(CSimpleSuspensionRule* pThis)
    {
        wlf(pThis);
    }

    #endregion // Functions

    #region Functions

    internal static unsafe void wlm(pa* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wls(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    #endregion // Functions

    #region Functions

    internal static unsafe CComObjectRootBase* wlt(CComObjectRootBase* pThis)
    {
        *(int*) pThis = 0;
        return pThis;
    }

    internal static unsafe void wlu(ATL.CComObjectRootBase* pThis)
    {
    }

    internal static unsafe void wlv(ATL.nd* pThis)
    {
    }

    internal static unsafe ATL.nd* wlx(ATL.nd* pThis)
    {
        *(int*) pThis = 0;
        return pThis;
    }

    internal static unsafe IStream* wly(IStream* pThis)
    {
        return pThis;
    }

    internal static unsafe ISequentialStream* wlz(ISequentialStream* pThis)
    {
        return pThis;
    }

    internal static unsafe IUnknown* wma(IUnknown* pThis)
    {
        return pThis;
    }

    internal static unsafe int wmg(CStreamOnFile* pThis, IStream* pstm, _ULARGE_INTEGER cb, _ULARGE_INTEGER* pcbRead, _ULARGE_INTEGER* pcbWritten)
    {
        return -2147467263;  // E_NOTIMPL
    }

    internal static unsafe int wmh(CStreamOnFile* pThis, uint grfCommitFlags)
    {
        return -2147467263;  // E_NOTIMPL
    }

    internal static unsafe int wmi(CStreamOnFile* pThis)
    {
        return -2147467263;  // E_NOTIMPL
    }

    internal static unsafe int wmj(CStreamOnFile* pThis, _ULARGE_INTEGER libOffset, _ULARGE_INTEGER cb, uint dwLockType)
    {
        return -2147467263;  // E_NOTIMPL
    }

    internal static unsafe int wmk(CStreamOnFile* pThis, _ULARGE_INTEGER libOffset, _ULARGE_INTEGER cb, uint dwLockType)
    {
        return -2147467263;  // E_NOTIMPL
    }

    internal static unsafe int wml(CStreamOnFile* pThis, tagSTATSTG* pstatstg, uint grfStatFlag)
    {
        return -2147467263;  // E_NOTIMPL
    }

    internal static unsafe int wmm(CStreamOnFile* pThis, IStream** ppstm)
    {
        return -2147467263;  // E_NOTIMPL
    }

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wmn(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    #endregion // Functions

    #region Functions

    internal static unsafe void wni()
    {
        _atexit_m((delegate*<void>) &wnj);
    }

    internal static void wnj()
    {
    }

    internal static unsafe void wnl(CSynProvider* pThis)
    {
    }

    internal static unsafe void wnn(CSynProvider* pThis)
    {
    }

    internal static unsafe void woz(CSynLock* pThis)
    {
        // The lock field points to an object whose critical section starts 8 bytes in. A null lock
        // pointer means nothing is held, so there is nothing to leave.
        ulong pCS = *(ulong*) pThis;
        if (pCS != 0)
            LeaveCriticalSection(pCS + 8);
    }

    #endregion // Functions

    #region Functions

    internal static unsafe _Aux_cont* wpp(_Aux_cont* pThis, _Container_base_aux* _Pcont)
    {
        *(ulong*) pThis = (ulong) _Pcont;
        return pThis;
    }

    /// <summary>
    /// Gets the container pointer.
    /// </summary>
    internal static unsafe _Container_base_aux* wpq(_Aux_cont* pThis)
    {
        return (_Container_base_aux*) *(ulong*) pThis;
    }

    internal static unsafe _Container_base_aux* uno(_Container_base_aux* pThis)
    {
        return pThis;
    }

    internal static unsafe void wpr(_Container_base_aux* pThis)
    {
    }

    internal static unsafe _Iterator_base_aux* wps(_Iterator_base_aux* pThis)
    {
        *(ulong*) pThis = 0;
        return pThis;
    }

    internal static unsafe void wpt(_Iterator_base_aux* pThis, _Container_base_aux* _Pcont)
    {
        *(ulong*) pThis = *(ulong*) _Pcont;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wpv(_Iterator_base_aux* pThis, _Iterator_base_aux* _Other)
    {
        // Iterators compare equal when they reference the same container proxy.
        return (*(ulong*) pThis == *(ulong*) _Other);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wpw(_Iterator_base_aux* pThis)
    {
        // An iterator is attached only when its container pointer is non-null.
        return (*(ulong*) pThis != 0);
    }

    #endregion // Functions

    #region Functions

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wqa(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    /// <summary>
    /// Gets the tick count (a wrapper method for Win32). The method is used for timeout handling.
    /// </summary>
    internal static uint GetTickCount2()
    {
        return GetTickCount();
    }

    /// <summary>
    /// Gets the tick count as a 64-bit value.
    /// </summary>
    /// <returns>The tick count.</returns>
    internal static long GetLongTickCount()
    {
        // Uses the 64-bit tick count, so this value does not wrap.
        return System.Environment.TickCount64;
    }

    /// <summary>
    /// Checks if the interval is over, given the start tick, interval, and current tick count.
    /// </summary>
    /// <param name="StartTick">The start tick.</param>
    /// <param name="Interval">The interval.</param>
    /// <param name="TickCount">The current tick count.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsIntervalOver(uint StartTick, uint Interval, uint TickCount)
    {
        // All-ones interval means "wait forever", so the interval is never reported as over.
        if (Interval == 0xffffffff)
            return false;
        // The sum may wrap past 0xFFFFFFFF. For example, StartTick 0xFFFFFF00 plus Interval 0x200
        // gives FinishTick 0x100, which is below StartTick.
        uint FinishTick = StartTick + Interval;
        // No wrap: the interval is still running only while TickCount is in [StartTick,
        // FinishTick). A tick below StartTick counts as over.
        if (FinishTick >= StartTick)
        {
            if (TickCount >= StartTick && TickCount < FinishTick)
                return false;
        }
        else
        {
            // Wrapped window: the running range is [StartTick, max] plus [0, FinishTick), so only
            // the gap [FinishTick, StartTick) means over.
            if (TickCount >= FinishTick && TickCount < StartTick)
                return true;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Checks if the interval is over, given the start long tick, interval, and long current tick count.
    /// </summary>
    /// <param name="LongStartTick">The start long tick.</param>
    /// <param name="Interval">The interval.</param>
    /// <param name="LongTickCount">The current long tick count.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLongIntervalOver(long LongStartTick, uint Interval, long LongTickCount)
    {
        if (Interval == 0xffffffff)
            return false;
        // The 64-bit count is not expected to wrap. A sum below the start means the start tick was
        // close to the type's limit, and that input is rejected.
        long LongFinishTick = ((long) Interval) + LongStartTick;
        if (LongFinishTick < LongStartTick)
            AfxThrowInvalidArgException();
        // Over means the current tick has reached the finish tick. A TickCount earlier than the
        // start is never treated as over.
        return (LongTickCount >= LongFinishTick);
    }

    /// <summary>
    /// Calculates the number of ticks remaining until the interval that began at the start tick is over;
    /// zero if it is already over. The method is wrap-around aware.
    /// </summary>
    /// <param name="StartTick">The start tick.</param>
    /// <param name="Interval">The interval.</param>
    /// <param name="TickCount">The tick count.</param>
    internal static uint TimeoutSince(uint StartTick, uint Interval, uint TickCount)
    {
        // An all-ones interval returns all-ones remaining, the same "infinite" value that callers
        // pass on as a wait time.
        if (Interval == 0xffffffff)
            return unchecked((uint) 0xffffffff);
        uint ret;
        // FinishTick may wrap. Unsigned subtraction FinishTick - TickCount still gives the right
        // remainder across the wrap. For example, FinishTick 0x100 and TickCount 0xFFFFFFF0 give
        // 0x110.
        uint FinishTick = StartTick + Interval;
        if (FinishTick >= StartTick)
        {
            if (TickCount >= StartTick && TickCount < FinishTick)
                ret = FinishTick - TickCount;
            else
                ret = 0;
        }
        else
        {
            // In the wrapped case, ticks outside the gap [FinishTick, StartTick) are still inside
            // the interval, so the wrapped difference is the remainder.
            if (TickCount >= FinishTick && TickCount < StartTick)
                ret = 0;
            else
                ret = FinishTick - TickCount;
        }
        // The remainder can never exceed the interval when the inputs are consistent. A larger
        // value means TickCount was outside every expected range, so it is rejected.
        if (ret > Interval)
            AfxThrowInvalidArgException();
        return ret;
    }

    /// <summary>
    /// Calculates the number of ticks remaining until the interval that began at the start tick is over;
    /// zero if it is already over.
    /// </summary>
    internal static uint TimeoutSinceLong(long LongStartTick, uint Interval, long LongTickCount)
    {
        if (Interval == 0xffffffff)
            return unchecked((uint) 0xffffffff);
        // Kept symmetric with the 32-bit version. With non-wrapping 64-bit ticks, only the first
        // branch is normally taken.
        long ret, LongFinishTick = ((long) Interval) + LongStartTick;
        if (LongFinishTick >= LongStartTick)
        {
            if (LongTickCount >= LongStartTick && LongTickCount < LongFinishTick)
                ret = LongFinishTick - LongTickCount;
            else
                ret = 0;
        }
        else
        {
            if (LongTickCount >= LongFinishTick && LongTickCount < LongStartTick)
                ret = 0;
            else
                ret = LongFinishTick - LongTickCount;
        }
        // Rejects a negative remainder or one beyond the interval before narrowing to 32 bits.
        // This guarantees the cast cannot truncate.
        if (ret < 0 || ret > (long) Interval)
            AfxThrowInvalidArgException();
        return (uint) ret;
    }

    /// <summary>
    /// Determines whether two arguments are equal.
    /// </summary>
    /// <param name="lhs">The left-hand-side argument.</param>
    /// <param name="rhs">The right-hand-side argument.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wqd(_FILETIME* lhs, _FILETIME* rhs)
    {
        // The two 32-bit halves are read as one 64-bit value. The low part comes first on
        // little-endian Windows, so plain integer comparison orders times correctly.
        ulong lhs_64 = *(ulong*) lhs;
        ulong rhs_64 = *(ulong*) rhs;
        return (lhs_64 == rhs_64);
    }

    /// <summary>
    /// Determines whether two arguments are not equal.
    /// </summary>
    /// <param name="lhs">The left-hand-side argument.</param>
    /// <param name="rhs">The right-hand-side argument.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wqe(_FILETIME* lhs, _FILETIME* rhs)
    {
        ulong lhs_64 = *(ulong*) lhs;
        ulong rhs_64 = *(ulong*) rhs;
        return (lhs_64 != rhs_64);
    }

    /// <summary>
    /// Determines whether the left-hand-side argument is less than the right-hand-side argument.
    /// </summary>
    /// <param name="lhs">The left-hand-side value.</param>
    /// <param name="rhs">The right-hand-side value.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wqf(_FILETIME* lhs, _FILETIME* rhs)
    {
        ulong lhs_64 = *(ulong*) lhs;
        ulong rhs_64 = *(ulong*) rhs;
        return (lhs_64 < rhs_64);
    }

    /// <summary>
    /// Determines whether the left-hand-side argument is less than or equal to the right-hand-side argument.
    /// </summary>
    /// <param name="lhs">The left-hand-side value.</param>
    /// <param name="rhs">The right-hand-side value.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wqg(_FILETIME* lhs, _FILETIME* rhs)
    {
        ulong lhs_64 = *(ulong*) lhs;
        ulong rhs_64 = *(ulong*) rhs;
        return (lhs_64 <= rhs_64);
    }

    /// <summary>
    /// Determines whether the left-hand-side argument is greater than the right-hand-side argument.
    /// </summary>
    /// <param name="lhs">The left-hand-side value.</param>
    /// <param name="rhs">The right-hand-side value.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wqh(_FILETIME* lhs, _FILETIME* rhs)
    {
        ulong lhs_64 = *(ulong*) lhs;
        ulong rhs_64 = *(ulong*) rhs;
        return (lhs_64 > rhs_64);
    }

    /// <summary>
    /// Determines whether the left-hand-side argument is greater than or equal to the right-hand-side argument.
    /// </summary>
    /// <param name="lhs">The left-hand-side value.</param>
    /// <param name="rhs">The right-hand-side value.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wqi(_FILETIME* lhs, _FILETIME* rhs)
    {
        ulong lhs_64 = *(ulong*) lhs;
        ulong rhs_64 = *(ulong*) rhs;
        return (lhs_64 >= rhs_64);
    }

    /// <summary>
    /// Returns the difference between the two arguments.
    /// </summary>
    /// <param name="lhs">The left-hand-side value (the minuend).</param>
    /// <param name="rhs">The right-hand-side value (the subtrahend).</param>
    internal static unsafe long wqj(_FILETIME* lhs, _FILETIME* rhs)
    {
        // The difference is signed, in 100-nanosecond units. It is negative when lhs is earlier
        // than rhs.
        return ((*(long*) lhs) - (*(long*) rhs));
    }

    #endregion // Functions

    #region Functions

    internal static unsafe void wqy(pl* pThis)
    {
        delete((void*) *(ulong*) pThis);
    }

    internal static unsafe void wqz(pm* pThis)
    {
        delete((void*) *(ulong*) pThis);
    }

    internal static unsafe void wra(pn* pThis)
    {
        delete((void*) *(ulong*) pThis);
    }

    internal static unsafe void wrb(po* pThis)
    {
        delete((void*) *(ulong*) pThis);
    }

    internal static unsafe void wrh(py* pThis)
    {
        delete((void*) *(ulong*) pThis);
    }

    internal static unsafe pq* wri(pq* pThis)
    {
        return pThis;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wrj(pi* pThis, double* _Left, double* _Right)
    {
        return (*_Left < *_Right);
    }

    internal static unsafe pn._Node** wrr(pn._Node* _Pnode)
    {
        return (pn._Node**) _Pnode;
    }

    /// <summary>
    /// Returns a simple pointer to the value.
    /// </summary>
    /// <returns>
    /// Pointer to the object.
    /// </returns>
    internal static unsafe double* wsd(pk* _Val)
    {
        return (double*) _Val;
    }

    /// <summary>
    /// Override for operator=.
    /// </summary>
    [SpecialName]
    internal static unsafe pq* wri(pq* pThis, pq* other)
    {
        return pThis;
    }

    internal static unsafe void wse(qa* pThis, _Aux_cont* _Ptr, ulong __unnamed001)
    {
        delete((void*) _Ptr);
    }

    internal static unsafe void wsf(qb* pThis, pn._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*) _Ptr);
    }

    internal static unsafe void wsg(qc* pThis, pn._Node** _Ptr)
    {
    }

    internal static unsafe pg.const_iterator* wsi(pg.const_iterator* pThis)
    {
        wsx(pThis);
        return pThis;
    }

    internal static unsafe pg.const_iterator* wsj(pg.const_iterator* pThis)
    {
        wsw(pThis);
        return pThis;
    }

    internal static unsafe qd* wsk(qd* pThis)
    {
        *(ulong*) pThis = 0;
        return pThis;
    }

    internal static unsafe qe* wsl(qe* pThis)
    {
        *(ulong*) pThis = 0;
        return pThis;
    }

    internal static unsafe ulong wso(pg* pThis)
    {
        // The constant is 2^60 - 1, the maximum element count reported for this container.
        return 1152921504606846975;
    }

    internal static unsafe pg.iterator* wsy(pg.iterator* pThis)
    {
        wsw((pg.const_iterator*) pThis);
        return pThis;
    }

    internal static unsafe pn* wtd(pn* pThis, pi* _Parg, pq* _Al)
    {
        // Allocates an 8-byte proxy that points back to the owning object. The owner stores the
        // proxy pointer in its first field.
        void* memory = @new(8);
        _Aux_cont* proxy = (_Aux_cont*) memory;
        _Aux_cont* result;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(ulong*) memory = (ulong) pThis;
                result = proxy;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            // The proxy is freed only if setup did not complete, so a failure cannot leak the
            // allocation.
            if (!constructed)
                delete(proxy, memory);
        }
        *(ulong*) pThis = (ulong) result;
        return pThis;
    }

    internal static unsafe ulong wte(pq* pThis)
    {
        // Same maximum count as the container, 2^60 - 1.
        return 1152921504606846975;
    }

    internal static unsafe void wtg(qb* pThis, pn._Node* _Ptr)
    {
    }

    internal static unsafe void wth(qc* pThis, pn._Node** _Ptr, pn._Node** _Val)
    {
        if (_Ptr != null)
            *(ulong*) _Ptr = *(ulong*) _Val;
    }

    internal static unsafe po* wtj(po* pThis, pi _Parg, pq* _Al)
    {
        void* memory = @new(8);
        _Aux_cont* proxy = (_Aux_cont*) memory;
        _Aux_cont* result;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(ulong*) memory = (ulong) pThis;
                result = proxy;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(proxy, memory);
        }
        *(ulong*) pThis = (ulong) result;
        return pThis;
    }

    internal static unsafe py* wtk(py* pThis, pq* _Al)
    {
        void* memory = @new(8);
        _Aux_cont* proxy = (_Aux_cont*) memory;
        _Aux_cont* result;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(ulong*) memory = (ulong) pThis;
                result = proxy;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(proxy, memory);
        }
        *(ulong*) pThis = (ulong) result;
        return pThis;
    }

    internal static unsafe void wtm(pn._Node** _Ptr)
    {
    }

    /// <summary>
    /// Swaps the two values.
    /// </summary>
    /// <param name="_Left">The left-hand value.</param>
    /// <param name="_Right">The right-hand value.</param>
    internal static unsafe void wtn(sbyte* _Left, sbyte* _Right)
    {
        // Swapping a value with itself is skipped.
        if (_Left != _Right)
        {
            sbyte _Tmp = *_Left;
            *_Left = *_Right;
            *_Right = _Tmp;
        }
    }

    internal static unsafe qc* wto(qc* pThis, pq* allocator)
    {
        return pThis;
    }

    internal static unsafe qb* wtp(qb* pThis, pq* allocator)
    {
        return pThis;
    }

    internal static unsafe void wtr(pn._Node* _Ptr)
    {
    }

    internal static unsafe void wts(pn._Node** _Ptr, pn._Node** _Val)
    {
        if (_Ptr != null)
            *(ulong*) _Ptr = *(ulong*) _Val;
    }

    internal static unsafe qa* wtt(qa* pThis, pq* allocator)
    {
        return pThis;
    }

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wtv(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    #endregion // Functions

    #region Functions

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wuc(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    internal static unsafe uint wun(CTransitionDelayer* pThis, int DesiredState)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return 0;
    }

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wuu(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    #endregion // Functions

    #region Functions

    /// <summary>
    /// Gets the string value with the given name, if the information can be obtained.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wvl(CVersionInfo* pThis, char* StringName, ATL.eh* Value)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        // Returns false without reading when the request cannot be acquired. On success, the
        // request is always released after the read.
        if (!vpv((CRequestable*) pThis))
            return false;

        bool ret = wvh(pThis, StringName, Value);

        // Released whatever the read returned, so every successful acquire is paired with one
        // release.
        vpw((CRequestable*) pThis);

        return ret;
    }

    /// <summary>
    /// Returns the offset of the file name part within the full path.
    /// </summary>
    internal static unsafe uint wvo(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* baseName = lpszPathName;
        char* current = lpszPathName;
        while (*current != 0)
        {
            char* next = CharNextW(current);
            char c = *current;
            if (c == '\\' || c == '/' || c == ':')
                baseName = next;
            current = next;
        }
        return (uint) (baseName - lpszPathName);
    }

    #endregion // Functions

    #region Functions

    internal static unsafe void wvs(CAbstractWorkerThread* pThis)
    {
    }

    internal static unsafe void wvv(CAbstractWorkerThread* pThis)
    {
    }

    internal static unsafe uint wwo(void* lpParameter)
    {
        if (lpParameter == null)
            AfxThrowInvalidArgException();
        // Thread entry point. The parameter must be the worker object, and the thread exit code is
        // always 0.
        wwp((CBasicWorkerThread*) lpParameter);
        return 0;
    }

    internal static unsafe void wwq(CBasicWorkerThread* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    internal static unsafe void wwr(CBasicWorkerThread* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    internal static void wws()
    {
        // Fixed half-second pause.
        Sleep(500);
    }

    internal static unsafe void wwt(CBasicWorkerThread* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        Sleep(500);
    }

    internal static unsafe void wwv(CBasicWorkerThread* pThis, char* msg)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        if (msg == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Uses Win32's CoInitializeEx to initialize COM for the thread.
    /// </summary>
    internal static unsafe void wxc()
    {
        // Each successful CoInitializeEx on a thread must be matched by one CoUninitialize on that
        // same thread.
        CoInitializeEx(null, fgr);
    }

    internal static void wxd()
    {
        CoUninitialize();
    }

    /// <summary>
    /// Uses Microsoft's CoInitializeEx to initialize COM for the thread.
    /// </summary>
    internal static unsafe void wxe(CWorkerThread* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        // Must be paired with the uninitialize routine on the same worker thread.
        CoInitializeEx(null, fgr);
    }

    internal static unsafe void wxf(CWorkerThread* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        // Balances the initialization made by the matching routine on this thread.
        CoUninitialize();
    }

    /// <summary>
    /// Sets the element referenced by the given value to that value.
    /// </summary>
    internal static unsafe void wxo(qk* pThis, CBasicWorkerThread* rValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        *(ulong*) wyc((jw*) pThis, rValue) = (ulong) rValue;
    }

    internal static unsafe void wxq(qk* pThis, CBasicWorkerThread* rValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        // Removing a worker that is not in the map is treated as an invalid argument.
        if (wxw((jw*) pThis, rValue) == 0)
            AfxThrowInvalidArgException();
    }

    internal static unsafe void wxs(qk* pThis, CBasicWorkerThread* rValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        *(ulong*) wyc((jw*) pThis, rValue) = (ulong) rValue;
    }

    internal static unsafe int wxt(qk* pThis, CBasicWorkerThread* rValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return wxw((jw*) pThis, rValue);
    }

    /// <summary>
    /// Sets the element referenced by `key` to the new value.
    /// </summary>
    internal static unsafe void wxv(jw* pThis, CBasicWorkerThread* key, CBasicWorkerThread* newValue)
    {
        *(ulong*) wyc(pThis, key) = (ulong) newValue;
    }

    /// <summary>
    /// Compares for equality.
    /// </summary>
    internal static unsafe int wyg(CBasicWorkerThread** pElement1, CBasicWorkerThread** pElement2)
    {
        if (pElement1 == null || pElement2 == null)
            AfxThrowInvalidArgException();
        // Elements are equal only when they hold the same worker pointer, not an equal worker.
        return (*(ulong*) pElement1 == *(ulong*) pElement2 ? 1 : 0);
    }

    internal static unsafe jw.CAssoc* wyl(jw.CAssoc* pThis, CBasicWorkerThread* key)
    {
        *(ulong*) pThis = (ulong) key;
        return pThis;
    }

    internal static unsafe jw.CPair* wym(jw.CPair* pThis, CBasicWorkerThread* keyval)
    {
        *(ulong*) pThis = (ulong) keyval;
        return pThis;
    }

    #endregion // Functions

    #region Functions

    /// <summary>
    /// Returns nonzero if the message was dispatched; 0 otherwise
    /// </summary>
    /// <param name="lpMsg">The message.</param>
    internal static unsafe long DispatchMessage(tagMSG* lpMsg)
    {
        return DispatchMessageW(lpMsg);
    }

    #endregion // Functions
}
