internal partial class Module1
{
    /// <summary>
    /// Zeroes the first eight bytes of the structure at pThis, which leaves its held pointer empty.
    /// It returns pThis so the call can be chained like a constructor.
    /// </summary>
    internal static unsafe global::ATL.ahu* aehs(
      global::ATL.ahu* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Releases the Win32 critical section at lpcrit, which the calling thread must own. The return
    /// value is always 0 and carries no error information.
    /// </summary>
    internal static unsafe int aehv(global::ATL.CComCriticalSection* lpcrit)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)lpcrit);
        return 0;
    }

    /// <summary>
    /// Blocks until the calling thread owns the Win32 critical section at lpcrit. Each call needs a
    /// matching leave, such as aehv, or other threads stay blocked. It always returns 0.
    /// </summary>
    internal static unsafe int aehw(global::ATL.CComCriticalSection* lpcrit)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)lpcrit);
        return 0;
    }

    /// <summary>
    /// Enters the critical section at the start of the wrapper by casting the wrapper pointer
    /// directly to the Win32 structure. It always returns 0.
    /// </summary>
    internal static unsafe int aehx(
      global::ATL.CComSafeDeleteCriticalSection* lpcrit)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)lpcrit);
        return 0;
    }

    /// <summary>
    /// Returns the offset, in UTF-16 code units, of the file-name part of a null-terminated path:
    /// the position just past the last backslash, slash or colon. For "C:\dir\a.txt" the colon
    /// moves the mark to 2 and the backslashes move it to 3 and then 7, so the result is 7.
    /// </summary>
    internal static unsafe uint aehy(char* lpszPathName)
    {
        // A null path gives 0, and through the loop below so does an empty path.
        if (lpszPathName == null)
            return 0;
        // The mark stays at the start when no separator is found, so "a.txt" gives 0. A path that
        // ends in a separator gives its full length.
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            // CharNextW steps over one whole character rather than one code unit, so the walk
            // never lands inside a multi-unit character. Each of the three separators is a single
            // unit.
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        // Subtracting two char pointers counts code units, not bytes.
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Clears the held pointer in the first eight bytes and returns pThis. This must run before
    /// aeii, aeij or aeim read that slot.
    /// </summary>
    internal static unsafe global::ATL.ahy* aeih(
      global::ATL.ahy* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Hands the stored pointer to afmi, then zeroes the slot. A repeated call therefore passes 0
    /// to afmi instead of the old value again.
    /// </summary>
    internal static unsafe void aeii(global::ATL.ahy* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Reads the stored pointer without changing the slot.
    /// </summary>
    internal static unsafe __MIDL___MIDL_itf_opc_ae_0262_0004* aeij(
      global::ATL.ahy* pThis)
    {
        return (__MIDL___MIDL_itf_opc_ae_0262_0004*)*(long*)pThis;
    }

    /// <summary>
    /// Overwrites the slot with p and does not pass the previous value to afmi, so the earlier
    /// value can no longer be reached through pThis.
    /// </summary>
    internal static unsafe void aeil(
      global::ATL.ahy* pThis,
      __MIDL___MIDL_itf_opc_ae_0262_0004* p)
    {
        *(long*)pThis = (long)p;
    }

    /// <summary>
    /// Takes the stored pointer out: it reads the value, zeroes the slot and returns the value. A
    /// later aeii or aein then passes 0 to afmi.
    /// </summary>
    internal static unsafe __MIDL___MIDL_itf_opc_ae_0262_0004* aeim(
      global::ATL.ahy* pThis)
    {
        long num = *(long*)pThis;
        *(long*)pThis = 0L;
        return (__MIDL___MIDL_itf_opc_ae_0262_0004*)num;
    }

    /// <summary>
    /// Follows the same steps as aeii: it passes the stored pointer to afmi and then zeroes the
    /// slot.
    /// </summary>
    internal static unsafe void aein(global::ATL.ahy* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// The body is empty and the argument is not read, so the call has no effect.
    /// </summary>
    internal static unsafe void aeiq(COCKEventLinkParameters* pSource)
    {
    }

    /// <summary>
    /// Same path scan as aehy. It returns the offset just past the last '\\', '/' or ':' and gives
    /// 0 for null, empty or separator-free input.
    /// </summary>
    internal static unsafe uint aeit(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Throws through AfxThrowInvalidArgException when pThis is null and otherwise returns pThis.
    /// rhs is not read, so no field is copied.
    /// </summary>
    internal static unsafe COCKEventMode* aeix(
      COCKEventMode* pThis,
      COCKEventMode* rhs)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return pThis;
    }

    /// <summary>
    /// Another copy of the aehy path scan. For "dir/x" the slash moves the mark to 4, which is the
    /// result.
    /// </summary>
    internal static unsafe uint aeiz(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Checks only that pThis is not null, throwing if it is. rhs is not read, and pThis is
    /// returned unchanged for chaining.
    /// </summary>
    internal static unsafe COCKEventModeParameters* aeje(
      COCKEventModeParameters* pThis,
      COCKEventModeParameters* rhs)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return pThis;
    }

    /// <summary>
    /// Throws when pThis is null and otherwise returns with no effect, since rhs is not read.
    /// </summary>
    internal static unsafe void aejg(
      COCKEventModeParameters* pThis,
      COCKEventModeParameters* rhs)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// File-name offset of a path, computed as in aehy. For "a:b" the colon sets the mark to 2.
    /// </summary>
    internal static unsafe uint aejh(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Throws when pThis is null and otherwise always returns false. The U1 marshalling passes the
    /// result to native callers as a one-byte boolean.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aejn(COCKEventRequest* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return false;
    }

    /// <summary>
    /// Copy of the aehy path scan; it returns 0 for a null pointer.
    /// </summary>
    internal static unsafe uint aejo(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Returns the same pointer it receives. No conversion or copy happens, so the result shares
    /// the caller's buffer and lifetime.
    /// </summary>
    internal static unsafe char* W2CT(char* lp)
    {
        return lp;
    }

    /// <summary>
    /// Same file-name offset scan as aehy. For two backslashes, "server", one backslash and
    /// "share", the last separator sits at index 8, so the result is 9.
    /// </summary>
    internal static unsafe uint aejy(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Copy of the aehy scan. The mark moves past each separator, and the result is the mark minus
    /// the start.
    /// </summary>
    internal static unsafe uint aekg(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Copy of the aehy scan. A path that is just "/" gives 1.
    /// </summary>
    internal static unsafe uint aekm(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Returns its argument unchanged; no reference count is touched here.
    /// </summary>
    internal static unsafe IOPCDataCallback* aekz(IOPCDataCallback* lp)
    {
        return lp;
    }

    /// <summary>
    /// Returns its argument unchanged, as aekz does.
    /// </summary>
    internal static unsafe IAdviseSink* aela(IAdviseSink* lp)
    {
        return lp;
    }

    /// <summary>
    /// Only validates pThis, throwing on null; OldValue is not read.
    /// </summary>
    internal static unsafe void aemj(
      COCKLink* pThis,
      tagCLIENTSTATE OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Performs the same null check on pThis; the int OldValue is ignored.
    /// </summary>
    internal static unsafe void aemm(COCKLink* pThis, int OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Checks only that pThis is not null; the one-byte boolean OldValue is ignored.
    /// </summary>
    internal static unsafe void aemw(
      COCKLink* pThis,
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Same shape as aemw: it throws on a null pThis and otherwise has no effect.
    /// </summary>
    internal static unsafe void aemy(
      COCKLink* pThis,
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Same as aemw: it throws on a null pThis and ignores OldValue.
    /// </summary>
    internal static unsafe void aemz(
      COCKLink* pThis,
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Same as aemw; nothing happens beyond the null check.
    /// </summary>
    internal static unsafe void aena(
      COCKLink* pThis,
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Reads the interface pointer stored in the holder's first eight bytes. The result is null
    /// after the holder has been cleared.
    /// </summary>
    internal static unsafe IStream* aepi(global::ATL.kk* pThis)
    {
        return (IStream*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the holder's own address, typed as a pointer to its slot, so a call that fills an
    /// out-parameter writes the interface pointer straight into the holder. This method does not
    /// clear the slot first.
    /// </summary>
    internal static unsafe IStream** aepj(global::ATL.kk* pThis)
    {
        return (IStream**)pThis;
    }

    /// <summary>
    /// Returns the same stored value as aepi, cast to a different pointer type.
    /// </summary>
    internal static unsafe global::ATL.aio* aepk(global::ATL.kk* pThis)
    {
        return (global::ATL.aio*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the holder's slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aip* aepm(global::ATL.aip* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Passes the held value to afmi, then zeroes the slot so it never keeps a value that has
    /// already been handed off.
    /// </summary>
    internal static unsafe void aepn(global::ATL.aip* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Reads the held value as a CHResult pointer without taking it out of the slot.
    /// </summary>
    internal static unsafe CHResult* aepo(global::ATL.aip* pThis)
    {
        return (CHResult*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis. nNull is not read, so the slot is cleared whatever value
    /// is passed.
    /// </summary>
    internal static unsafe global::ATL.ael* acmr(
      global::ATL.ael* pThis,
      int nNull)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Throws when pThis is null, and also when aety returns false for Handle. It returns normally
    /// only when both checks pass.
    /// </summary>
    internal static unsafe void aept(aal* pThis, uint Handle)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        if (!aety(pThis, Handle))
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Clears the held pointer in the first eight bytes and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aic* aepw(global::ATL.aic* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCItemMgt pointer held at offset 0.
    /// </summary>
    internal static unsafe IOPCItemMgt* aepz(global::ATL.aiq* pThis)
    {
        return (IOPCItemMgt*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address for out-parameter use, as aepj does.
    /// </summary>
    internal static unsafe IOPCItemMgt** aeqa(global::ATL.aiq* pThis)
    {
        return (IOPCItemMgt**)pThis;
    }

    /// <summary>
    /// Returns the same slot value as aepz, typed as a different pointer.
    /// </summary>
    internal static unsafe global::ATL.air* aeqb(global::ATL.aiq* pThis)
    {
        return (global::ATL.air*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aid* aeqf(global::ATL.aid* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCGroupStateMgt pointer stored at offset 0.
    /// </summary>
    internal static unsafe IOPCGroupStateMgt* aeqi(global::ATL.ais* pThis)
    {
        return (IOPCGroupStateMgt*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the address of the slot itself rather than its contents.
    /// </summary>
    internal static unsafe IOPCGroupStateMgt** aeqj(global::ATL.ais* pThis)
    {
        return (IOPCGroupStateMgt**)pThis;
    }

    /// <summary>
    /// Returns the value that aeqi reads, cast to another pointer type.
    /// </summary>
    internal static unsafe global::ATL.ait* aeqk(global::ATL.ais* pThis)
    {
        return (global::ATL.ait*)*(long*)pThis;
    }

    /// <summary>
    /// Clears the first eight bytes and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aie* aeqn(global::ATL.aie* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCGroupStateMgt2 pointer from the slot.
    /// </summary>
    internal static unsafe IOPCGroupStateMgt2* aeqq(global::ATL.aiu* pThis)
    {
        return (IOPCGroupStateMgt2*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address so an out-parameter can fill it.
    /// </summary>
    internal static unsafe IOPCGroupStateMgt2** aeqr(global::ATL.aiu* pThis)
    {
        return (IOPCGroupStateMgt2**)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aif* aequ(global::ATL.aif* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCPublicGroupStateMgt pointer from offset 0.
    /// </summary>
    internal static unsafe IOPCPublicGroupStateMgt* aeqx(global::ATL.aiv* pThis)
    {
        return (IOPCPublicGroupStateMgt*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address for out-parameter use.
    /// </summary>
    internal static unsafe IOPCPublicGroupStateMgt** aeqy(global::ATL.aiv* pThis)
    {
        return (IOPCPublicGroupStateMgt**)pThis;
    }

    /// <summary>
    /// Clears the held pointer and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aig* aerb(global::ATL.aig* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCSyncIO pointer held at offset 0.
    /// </summary>
    internal static unsafe IOPCSyncIO* aere(global::ATL.aiw* pThis)
    {
        return (IOPCSyncIO*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the address of the slot.
    /// </summary>
    internal static unsafe IOPCSyncIO** aerf(global::ATL.aiw* pThis)
    {
        return (IOPCSyncIO**)pThis;
    }

    /// <summary>
    /// Returns the value that aere reads, under another pointer type.
    /// </summary>
    internal static unsafe global::ATL.aix* aerg(global::ATL.aiw* pThis)
    {
        return (global::ATL.aix*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aih* aerj(global::ATL.aih* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCSyncIO2 pointer stored in the slot.
    /// </summary>
    internal static unsafe IOPCSyncIO2* aerm(global::ATL.aiy* pThis)
    {
        return (IOPCSyncIO2*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address for out-parameter use.
    /// </summary>
    internal static unsafe IOPCSyncIO2** aern(global::ATL.aiy* pThis)
    {
        return (IOPCSyncIO2**)pThis;
    }

    /// <summary>
    /// Returns the value that aerm reads, recast.
    /// </summary>
    internal static unsafe global::ATL.aiz* aero(global::ATL.aiy* pThis)
    {
        return (global::ATL.aiz*)*(long*)pThis;
    }

    /// <summary>
    /// Clears the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aii* aerr(global::ATL.aii* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCAsyncIO pointer at offset 0.
    /// </summary>
    internal static unsafe IOPCAsyncIO* aeru(global::ATL.aja* pThis)
    {
        return (IOPCAsyncIO*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the address of the slot.
    /// </summary>
    internal static unsafe IOPCAsyncIO** aerv(global::ATL.aja* pThis)
    {
        return (IOPCAsyncIO**)pThis;
    }

    /// <summary>
    /// Returns the value that aeru reads, under another pointer type.
    /// </summary>
    internal static unsafe global::ATL.ajb* aerw(global::ATL.aja* pThis)
    {
        return (global::ATL.ajb*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aij* aerz(global::ATL.aij* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCAsyncIO2 pointer from the slot.
    /// </summary>
    internal static unsafe IOPCAsyncIO2* aesc(global::ATL.ajc* pThis)
    {
        return (IOPCAsyncIO2*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address.
    /// </summary>
    internal static unsafe IOPCAsyncIO2** aesd(global::ATL.ajc* pThis)
    {
        return (IOPCAsyncIO2**)pThis;
    }

    /// <summary>
    /// Returns the value that aesc reads, recast.
    /// </summary>
    internal static unsafe global::ATL.ajd* aese(global::ATL.ajc* pThis)
    {
        return (global::ATL.ajd*)*(long*)pThis;
    }

    /// <summary>
    /// Clears the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aik* aesh(global::ATL.aik* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCAsyncIO3 pointer at offset 0.
    /// </summary>
    internal static unsafe IOPCAsyncIO3* aesk(global::ATL.aje* pThis)
    {
        return (IOPCAsyncIO3*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the address of the slot.
    /// </summary>
    internal static unsafe IOPCAsyncIO3** aesl(global::ATL.aje* pThis)
    {
        return (IOPCAsyncIO3**)pThis;
    }

    /// <summary>
    /// Returns the value that aesk reads, under another pointer type.
    /// </summary>
    internal static unsafe global::ATL.ajf* aesm(global::ATL.aje* pThis)
    {
        return (global::ATL.ajf*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ail* aesp(global::ATL.ail* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCItemDeadbandMgt pointer held at offset 0.
    /// </summary>
    internal static unsafe IOPCItemDeadbandMgt* aess(global::ATL.ajg* pThis)
    {
        return (IOPCItemDeadbandMgt*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address for out-parameter use.
    /// </summary>
    internal static unsafe IOPCItemDeadbandMgt** aest(global::ATL.ajg* pThis)
    {
        return (IOPCItemDeadbandMgt**)pThis;
    }

    /// <summary>
    /// Clears the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aim* aesw(global::ATL.aim* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCItemSamplingMgt pointer from the slot.
    /// </summary>
    internal static unsafe IOPCItemSamplingMgt* aesz(global::ATL.ajh* pThis)
    {
        return (IOPCItemSamplingMgt*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the address of the slot.
    /// </summary>
    internal static unsafe IOPCItemSamplingMgt** aeta(global::ATL.ajh* pThis)
    {
        return (IOPCItemSamplingMgt**)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ain* aetd(global::ATL.ain* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IDataObject pointer stored at offset 0.
    /// </summary>
    internal static unsafe IDataObject* aetg(global::ATL.aji* pThis)
    {
        return (IDataObject*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address so a call can write an IDataObject pointer into it.
    /// </summary>
    internal static unsafe IDataObject** aeth(global::ATL.aji* pThis)
    {
        return (IDataObject**)pThis;
    }

    /// <summary>
    /// Returns the value that aetg reads, cast to another pointer type.
    /// </summary>
    internal static unsafe global::ATL.ajj* aeti(
      global::ATL.aji* pThis)
    {
        return (global::ATL.ajj*)*(long*)pThis;
    }

    /// <summary>
    /// Clears the slot and returns pThis; aetm and aeuy expect this before their first use.
    /// </summary>
    internal static unsafe global::ATL.ajk* aetl(global::ATL.ajk* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Passes the stored pointer to afmi, then zeroes the slot.
    /// </summary>
    internal static unsafe void aetm(global::ATL.ajk* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Reads the slot as a pointer to an array of COCKTopic pointers without taking it out.
    /// </summary>
    internal static unsafe COCKTopic** aetn(global::ATL.ajk* pThis)
    {
        return (COCKTopic**)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajl* aetp(global::ATL.ajl* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Passes the stored value to afmi and clears the slot, as aetm does.
    /// </summary>
    internal static unsafe void aetq(global::ATL.ajl* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Reads the slot as an int pointer without changing it.
    /// </summary>
    internal static unsafe int* aetr(global::ATL.ajl* pThis)
    {
        return (int*)*(long*)pThis;
    }

    /// <summary>
    /// Clears the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajm* aett(global::ATL.ajm* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the slot as a COPCItemVQT pointer.
    /// </summary>
    internal static unsafe COPCItemVQT* aetv(global::ATL.ajm* pThis)
    {
        return (COPCItemVQT*)*(long*)pThis;
    }

    /// <summary>
    /// Performs the same steps as aepn on the same holder type: it passes the value to afmi and
    /// then zeroes the slot.
    /// </summary>
    internal static unsafe void aetx(global::ATL.aip* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis; nNull is ignored.
    /// </summary>
    internal static unsafe global::ATL.afd* actf(
      global::ATL.afd* pThis,
      int nNull)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Clears the IOPCItemMgt holder's slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aiq* aeub(global::ATL.aiq* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ais* aeuc(
      global::ATL.ais* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aiu* aeue(global::ATL.aiu* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aiv* aeug(global::ATL.aiv* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aiw* aeui(global::ATL.aiw* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aiy* aeuk(global::ATL.aiy* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aja* aeum(global::ATL.aja* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajc* aeuo(global::ATL.ajc* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aje* aeuq(global::ATL.aje* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajg* aeus(global::ATL.ajg* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajh* aeuu(global::ATL.ajh* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aji* aeuw(global::ATL.aji* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Performs the same steps as aetm: it passes the value to afmi and then zeroes the slot.
    /// </summary>
    internal static unsafe void aeuy(global::ATL.ajk* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Performs the same steps as aetq: it passes the value to afmi and then zeroes the slot.
    /// </summary>
    internal static unsafe void aeuz(global::ATL.ajl* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Stores newValue as a raw eight-byte value at the address that aewv returns for key. No null
    /// check is made on that address.
    /// </summary>
    internal static unsafe void aevp(
      aao* pThis,
      uint key,
      COCKTransaction* newValue)
    {
        *(long*)aewv(pThis, key) = (long)newValue;
    }

    /// <summary>
    /// Writes newValue into the eight bytes that aewz returns for key.
    /// </summary>
    internal static unsafe void aewa(ajn* pThis, long key, aan* newValue)
    {
        *(long*)aewz(pThis, key) = (long)newValue;
    }

    /// <summary>
    /// Gets the entry for key from aevd and passes it to acqi together with newValue.
    /// </summary>
    internal static unsafe void aewo(aam* pThis, uint key, COCKResponse* newValue)
    {
        acqi(aevd(pThis, key), newValue);
    }

    /// <summary>
    /// Shifts the key right by 4 after reinterpreting it as unsigned, then keeps the low 32 bits.
    /// For example, 0x1230 gives 0x123, and -16 becomes 0xFFFFFFFFFFFFFFF0, which shifts to
    /// 0x0FFFFFFFFFFFFFFF and truncates to 0xFFFFFFFF.
    /// </summary>
    internal static uint aexd(long key)
    {
        return (uint)((ulong)key >> 4);
    }

    /// <summary>
    /// Throws if either pointer is null. Otherwise it returns 1 when the two 64-bit values are
    /// equal and 0 when they differ.
    /// </summary>
    internal static unsafe int aexe(long* pElement1, long* pElement2)
    {
        if (pElement1 == null || pElement2 == null)
            AfxThrowInvalidArgException();
        return *pElement1 == *pElement2 ? 1 : 0;
    }

    /// <summary>
    /// Gets the entry for key through aewh and throws if it is null; only a non-null entry reaches
    /// acam.
    /// </summary>
    internal static unsafe void aexh(ajo* pThis, uint key, CVTQ* newValue)
    {
        CVTQ* cvtq = aewh(pThis, key);
        if (cvtq == null)
            AfxThrowInvalidArgException();
        acam(cvtq, newValue);
    }

    /// <summary>
    /// Treats the association node as a pair and passes it to aexp.
    /// </summary>
    internal static unsafe void aexn(aam.CAssoc* p)
    {
        aexp((aam.CPair*)p);
    }

    /// <summary>
    /// Passes the node, viewed as a pair, to aexu with key, then returns the original node pointer.
    /// </summary>
    internal static unsafe ajo.CAssoc* aexs(ajo.CAssoc* p, uint key)
    {
        aexu((ajo.CPair*)p, key);
        return p;
    }

    /// <summary>
    /// Writes the 32-bit key into the node's first four bytes and returns the node.
    /// </summary>
    internal static unsafe aao.CAssoc* aexy(aao.CAssoc* p, uint key)
    {
        *(int*)p = (int)key;
        return p;
    }

    /// <summary>
    /// Writes the 64-bit key into the node's first eight bytes and returns it.
    /// </summary>
    internal static unsafe ajn.CAssoc* aexz(ajn.CAssoc* p, long key)
    {
        *(long*)p = key;
        return p;
    }

    /// <summary>
    /// Stores keyval in the pair's first four bytes.
    /// </summary>
    internal static unsafe aao.CPair* aeya(aao.CPair* p, uint keyval)
    {
        *(int*)p = (int)keyval;
        return p;
    }

    /// <summary>
    /// Stores keyval in the pair's first eight bytes.
    /// </summary>
    internal static unsafe ajn.CPair* aeyb(ajn.CPair* p, long keyval)
    {
        *(long*)p = keyval;
        return p;
    }

    /// <summary>
    /// Copy of the aehy path scan; "x:" gives 2.
    /// </summary>
    internal static unsafe uint aeyc(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// The body is empty and pSource is not read.
    /// </summary>
    internal static unsafe void aeyu(COCKLinkParameters* pSource)
    {
    }

    /// <summary>
    /// Copy of the aehy path scan.
    /// </summary>
    internal static unsafe uint aezb(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Zeroes the first eight bytes and returns pThis.
    /// </summary>
    internal static unsafe CComFreeThreadPtr* aezw(CComFreeThreadPtr* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Throws when pThis is null and then delegates to afaj.
    /// </summary>
    internal static unsafe void afai(COCKMachine* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        afaj(pThis);
    }

    /// <summary>
    /// Throws when pThis is null, then calls afab with the fixed argument 0.
    /// </summary>
    internal static unsafe void afal(COCKMachine* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        afab(pThis, 0L);
    }

    /// <summary>
    /// Clears the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajx* afba(global::ATL.ajx* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCServerList pointer from offset 0.
    /// </summary>
    internal static unsafe IOPCServerList* afbd(global::ATL.akb* pThis)
    {
        return (IOPCServerList*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the slot's address for out-parameter use.
    /// </summary>
    internal static unsafe IOPCServerList** afbe(global::ATL.akb* pThis)
    {
        return (IOPCServerList**)pThis;
    }

    /// <summary>
    /// Returns the value that afbd reads, recast.
    /// </summary>
    internal static unsafe global::ATL.akc* afbf(global::ATL.akb* pThis)
    {
        return (global::ATL.akc*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajy* afbj(global::ATL.ajy* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Reads the IOPCServerList2 pointer from the slot.
    /// </summary>
    internal static unsafe IOPCServerList2* afbm(global::ATL.akd* pThis)
    {
        return (IOPCServerList2*)*(long*)pThis;
    }

    /// <summary>
    /// Returns the address of the slot.
    /// </summary>
    internal static unsafe IOPCServerList2** afbn(global::ATL.akd* pThis)
    {
        return (IOPCServerList2**)pThis;
    }

    /// <summary>
    /// Returns the value that afbm reads, under another pointer type.
    /// </summary>
    internal static unsafe global::ATL.ake* afbo(global::ATL.akd* pThis)
    {
        return (global::ATL.ake*)*(long*)pThis;
    }

    /// <summary>
    /// Stores p directly as the held GUID pointer and returns pThis; unlike the zeroing
    /// initializers, the slot starts out holding p.
    /// </summary>
    internal static unsafe global::ATL.akf* afbs(global::ATL.akf* pThis, _GUID* p)
    {
        *(long*)pThis = (long)p;
        return pThis;
    }

    /// <summary>
    /// Passes the held GUID pointer to afmi, then zeroes the slot.
    /// </summary>
    internal static unsafe void afbt(global::ATL.akf* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Reads the held GUID pointer without changing the slot.
    /// </summary>
    internal static unsafe _GUID* afbu(global::ATL.akf* pThis)
    {
        return (_GUID*)*(long*)pThis;
    }

    /// <summary>
    /// Clears the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.ajz* afbv(global::ATL.ajz* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Returns the slot's address so an IEnumGUID pointer can be written into it.
    /// </summary>
    internal static unsafe IEnumGUID** afbx(global::ATL.akg* pThis)
    {
        return (IEnumGUID**)pThis;
    }

    /// <summary>
    /// Reads the slot value under another pointer type.
    /// </summary>
    internal static unsafe global::ATL.akh* afby(global::ATL.akg* pThis)
    {
        return (global::ATL.akh*)*(long*)pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aka* afbz(global::ATL.aka* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Returns the slot's address for an IOPCEnumGUID out-parameter.
    /// </summary>
    internal static unsafe IOPCEnumGUID** afcb(global::ATL.aki* pThis)
    {
        return (IOPCEnumGUID**)pThis;
    }

    /// <summary>
    /// Reads the slot value, recast.
    /// </summary>
    internal static unsafe global::ATL.akj* afcc(global::ATL.aki* pThis)
    {
        return (global::ATL.akj*)*(long*)pThis;
    }

    /// <summary>
    /// Clears the IOPCServerList holder and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.akb* afcd(global::ATL.akb* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Clears the IOPCServerList2 holder and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.akd* afce(global::ATL.akd* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Performs the same steps as afbt: it passes the value to afmi and then zeroes the slot.
    /// </summary>
    internal static unsafe void afcf(global::ATL.akf* pThis)
    {
        afmi(*(long*)pThis);
        *(long*)pThis = 0L;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.akg* afcg(global::ATL.akg* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Zeroes the slot and returns pThis.
    /// </summary>
    internal static unsafe global::ATL.aki* afch(global::ATL.aki* pThis)
    {
        *(long*)pThis = 0L;
        return pThis;
    }

    /// <summary>
    /// Copy of the aehy path scan.
    /// </summary>
    internal static unsafe uint afcm(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Copy of the aehy path scan; both separator kinds count, so "a/b\c" gives 4.
    /// </summary>
    internal static unsafe uint afcx(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Throws on a null pThis, then passes both pointers to afdk after casting them to
    /// COCKModeParameters*. afdk therefore sees the same addresses as the COCKMode objects. It
    /// returns pThis.
    /// </summary>
    internal static unsafe COCKMode* afdb(
      COCKMode* pThis,
      COCKMode* rhs)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        afdk((COCKModeParameters*)pThis, (COCKModeParameters*)rhs);
        return pThis;
    }

    /// <summary>
    /// Copy of the aehy path scan.
    /// </summary>
    internal static unsafe uint afdd(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Throws on a null pThis, copies through afdk, and returns pThis for chaining.
    /// </summary>
    internal static unsafe COCKModeParameters* afdi(
      COCKModeParameters* pThis,
      COCKModeParameters* rhs)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        afdk(pThis, rhs);
        return pThis;
    }

    /// <summary>
    /// Copy of the aehy path scan.
    /// </summary>
    internal static unsafe uint afdl(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Passes the node to afns after casting it to the ATL.eh pointer type.
    /// </summary>
    internal static unsafe void afeb(xs.CAssoc* p)
    {
        afns((global::ATL.eh*)p);
    }

    /// <summary>
    /// Copy of the aehy path scan.
    /// </summary>
    internal static unsafe uint afef(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Copy of the aehy path scan.
    /// </summary>
    internal static unsafe uint afep(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Copy of the aehy path scan.
    /// </summary>
    internal static unsafe uint afez(char* lpszPathName)
    {
        if (lpszPathName == null)
            return 0;
        char* pFileName = lpszPathName;
        for (char* pIn = lpszPathName; *pIn != '\0'; )
        {
            char* pOut = CharNextW(pIn);
            char c = *pIn;
            if (c == '\\' || c == '/' || c == ':')
                pFileName = pOut;
            pIn = pOut;
        }
        return (uint)(pFileName - lpszPathName);
    }

    /// <summary>
    /// Returns the negation of acag, so a true from acag becomes false here. The result is
    /// marshalled as a one-byte boolean.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool affa(CComVariantPlus* pThis, tagVARIANT* varSrc)
    {
        return !acag(pThis, varSrc);
    }

    /// <summary>
    /// Checks only that pThis is not null; OldValue is ignored.
    /// </summary>
    internal static unsafe void afgg(COCKTopic* pThis, tagOCKLINKSTATE OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Throws on a null pThis; OldVTQ and OldErrorCode are not read.
    /// </summary>
    internal static unsafe void afgj(COCKTopic* pThis, CVTQ* OldVTQ, int OldErrorCode)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }

    /// <summary>
    /// After the null check it calls afgn, afgo, afgq and afgp in that order, with afgq running
    /// before afgp. OldValue is not read.
    /// </summary>
    internal static unsafe void afgm(COCKTopic* pThis, tagOCKTOPICSTATE OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        afgn(pThis);
        afgo(pThis);
        afgq(pThis);
        afgp(pThis);
    }

    /// <summary>
    /// Throws on a null pThis, otherwise returns afgv's result converted to uint.
    /// </summary>
    internal static unsafe uint afgw(COCKTopic* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return (uint)afgv(pThis);
    }

    /// <summary>
    /// Throws on a null pThis, otherwise returns afgx's result as uint.
    /// </summary>
    internal static unsafe uint afgy(COCKTopic* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return (uint)afgx(pThis);
    }

    /// <summary>
    /// Throws on a null pThis, otherwise returns afgz's result as uint.
    /// </summary>
    internal static unsafe uint afha(COCKTopic* pThis)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
        return (uint)afgz(pThis);
    }

    /// <summary>
    /// Checks only that pThis is not null; the 64-bit OldValue is ignored.
    /// </summary>
    internal static unsafe void afhc(COCKTopic* pThis, long OldValue)
    {
        if (pThis == null)
            AfxThrowInvalidArgException();
    }
}
