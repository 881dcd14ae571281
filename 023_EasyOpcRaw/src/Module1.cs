/*
 * Collects static helpers that work on unmanaged wrapper structures through raw pointers. Most
 * wrappers keep a pointer or handle in their first eight bytes, and the helpers read, set or clear
 * that slot; CHResult keeps an int instead. Other helpers turn Win32 errors into HRESULTs, raise
 * COM errors for failing codes, and wrap COM startup, variants, SIDs, registry writes and
 * SAFEARRAY calls. The GetFileNameOffset methods all run the same path scan. Many On... hooks
 * either do nothing or only reject a null instance through AfxThrowInvalidArgException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CA1712, CA1707, IDE1006

internal partial class Module1
{
  /// <summary>
  /// Returns true exactly when afou, given str1 and the result of afoc on str2 viewed as ATL.ff*,
  /// returns zero. The bool is marshaled as one byte.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringsEqual(ATL.fg* str1, ATL.fg* str2)
  {
    return (0 == Module1.afou(str1, Module1.afoc((ATL.ff*) str2)) ? 1 : 0) != 0;
  }

  /// <summary>
  /// Same pattern for the ATL.eh overload: afnj receives str2 viewed as ATL.fh*, afmw compares str1
  /// with that result, and zero means equal.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringsEqual(ATL.eh* str1, ATL.eh* str2)
  {
    return (0 == Module1.afmw(str1, Module1.afnj((ATL.fh*) str2)) ? 1 : 0) != 0;
  }

  /// <summary>
  /// Returns, in characters, where the file-name part of a path begins, which is just after the
  /// last '\\', '/' or ':'. For "C:\dir\file.txt" the last separator is at index 6, so the result
  /// is 7. "file.txt" gives 0, "dir\" gives 4 (its end), and a null or empty string gives 0.
  /// </summary>
  internal static unsafe uint GetFileNameOffset1(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      // Stepping with CharNextW rather than ++ lets the OS decide how far one character extends.
      // The separator test still reads the first UTF-16 unit at current.
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    // Pointer difference on char* counts UTF-16 units, not bytes.
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Writes p into the first eight bytes of the wrapper and returns the wrapper so calls can chain.
  /// GetAuthInfoPtr reads the same slot back without a check.
  /// </summary>
  internal static unsafe ATL.nj* InitAuthInfoPtr(ATL.nj* a, global::CAuthInfo* p)
  {
    *(long*) a = (long) p;
    return a;
  }

  internal static unsafe global::CAuthInfo* GetAuthInfoPtr(ATL.nj* a) => *(global::CAuthInfo**) a;

  /// <summary>
  /// Same scan as GetFileNameOffset1, with the same results for the same input.
  /// </summary>
  internal static unsafe uint GetFileNameOffset2(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Puts the CHResult into the zero state, which IsSuccess counts as success because it only tests
  /// for a non-negative value.
  /// </summary>
  internal static unsafe global::CHResult* InitHResult(global::CHResult* a)
  {
    *(int*) a = 0;
    return a;
  }

  /// <summary>
  /// Empty hook, so a change of completion result triggers nothing here.
  /// </summary>
  internal static unsafe void OnCompletionResultChanged(global::CCompletionObject* a, global::CHResult* OldValue)
  {
  }

  /// <summary>
  /// Clears the object slot to null. SetObjectPtr writes the slot and GetObjectPtr reads it
  /// unchecked, so a Get before any Set yields null.
  /// </summary>
  internal static unsafe ATL.nl* InitObjectPtr(ATL.nl* a)
  {
    *(long*) a = 0L;
    return a;
  }

  internal static unsafe global::CObject* GetObjectPtr(ATL.nl* a) => *(global::CObject**) a;

  internal static unsafe void SetObjectPtr(ATL.nl* a, global::CObject* p)
  {
    *(long*) a = (long) p;
  }

  /// <summary>
  /// Identical copy of the GetFileNameOffset1 path scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset3(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Starts the CHResult with a given code. AssignHResult writes the same field later and
  /// GetHResult reads it back.
  /// </summary>
  internal static unsafe global::CHResult* InitHResult(global::CHResult* a, int hr)
  {
    *(int*) a = hr;
    return a;
  }

  internal static unsafe global::CHResult* AssignHResult(global::CHResult* a, int hr)
  {
    *(int*) a = hr;
    return a;
  }

  internal static unsafe int GetHResult(global::CHResult* a) => *(int*) a;

  /// <summary>
  /// Copies a SID into a new malloc'ed buffer returned through ppSIDDest and returns 0 on success.
  /// The caller then owns the buffer and must release it with free.
  /// </summary>
  internal static unsafe int DuplicateSid(void** ppSIDDest, void* pSIDSrc)
  {
    // A null output pointer fails at once with a failure HRESULT, and nothing is written.
    if (ppSIDDest == null)
      return -2147467261;
    // The destination must start out null. A non-null value is rejected and left as it is rather
    // than overwritten.
    if (*ppSIDDest != null)
      return -2147024809;
    *ppSIDDest = (void*) 0;
    if (Module1.IsValidSid(pSIDSrc) == 0)
      return -2147024809;
    // GetLengthSid sizes the buffer exactly for this SID, and it is reached only after IsValidSid
    // has accepted the source.
    uint uint32 = Module1.GetLengthSid(pSIDSrc);
    void* voidPtr = Module1.malloc(uint32);
    *ppSIDDest = voidPtr;
    // On malloc failure the slot already holds null, so only the error code goes back.
    if (voidPtr == null)
      return -2147024882;
    int num = 0;
    if (Module1.CopySid(uint32, voidPtr, pSIDSrc) == 0)
    {
      // The last error is read right after CopySid fails, before free runs. Only then is the
      // buffer released and the output nulled.
      num = Module1.HResultFromLastError();
      Module1.free(*ppSIDDest);
      *ppSIDDest = (void*) 0;
    }
    return num;
  }

  /// <summary>
  /// Returns the first pointer-sized field of the security descriptor wrapper without a null check.
  /// </summary>
  internal static unsafe void* GetSecurityDescriptor(ATL.CSecurityDescriptor* a) => *(void**) a;

  /// <summary>
  /// Returns the negation of vlp(a, rhs). A null a reaches AfxThrowInvalidArgException first.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ComSupportDiffers(global::CComSupport* a, global::CComSupport* rhs)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    return !Module1.vlp(a, rhs);
  }

  /// <summary>
  /// Calls CoInitializeEx with a null reserved pointer and a zero flag set, which selects the
  /// multithreaded apartment. Its HRESULT is returned unchanged. A successful call is balanced by
  /// UninitializeCom on the same thread.
  /// </summary>
  internal static unsafe int InitializeCom(global::CComSupport* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    return Module1.CoInitializeEx((void*) 0, 0U);
  }

  internal static unsafe void UninitializeCom(global::CComSupport* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    Module1.CoUninitialize();
  }

  /// <summary>
  /// After the null check this returns the constant 3, whatever the instance holds.
  /// </summary>
  internal static unsafe uint GetComSupportFlags(global::CComSupport* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    return 3;
  }

  /// <summary>
  /// Maps GetLastError with the same rule as HResultFromWin32. Call it directly after the failing
  /// API, since later calls can overwrite the thread's last error.
  /// </summary>
  internal static int HResultFromLastError()
  {
    uint lastError = Module1.GetLastError();
    return (int) ((int) lastError <= 0 ? lastError : lastError & (uint) ushort.MaxValue | 2147942400U);
  }

  /// <summary>
  /// Values that are zero or negative as int pass through unchanged, so 0 stays 0 and an existing
  /// HRESULT is kept. Positive codes keep their low 16 bits under 0x80070000: error 5 becomes
  /// 0x80070005 and 0x12345 becomes 0x80072345.
  /// </summary>
  internal static int HResultFromWin32(uint nError) => (int) ((int) nError <= 0 ? nError : nError & (uint) ushort.MaxValue | 2147942400U);

  /// <summary>
  /// Another copy of the GetFileNameOffset1 scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset4(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Copy of the path scan, returning the offset after the last separator.
  /// </summary>
  internal static unsafe uint GetFileNameOffset5(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  internal static unsafe void SetAuthIdentityData(global::CAuthInfo* a, global::_COAUTHIDENTITY* pAuthIdentityData)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pAuthIdentityData != null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void SetServerPrincName(global::CAuthInfo* a, sbyte* pServerPrincName)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pServerPrincName != null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void SetServerPrincName(global::CAuthInfo* a, char* pServerPrincName)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pServerPrincName != null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// Same separator scan as GetFileNameOffset1.
  /// </summary>
  internal static unsafe uint GetFileNameOffset6(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// The six CRT start and stop methods here have empty bodies, so calling them in any order has no
  /// effect.
  /// </summary>
  internal static void StartCrtHeap()
  {
  }

  internal static void StopCrtHeap()
  {
  }

  internal static void StartCrtReport()
  {
  }

  internal static void StopCrtReport()
  {
  }

  internal static void StartCrtDebugging()
  {
  }

  internal static void StopCrtDebugging()
  {
  }

  /// <summary>
  /// Copy of the GetFileNameOffset1 scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset7(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Same path scan again, with identical results.
  /// </summary>
  internal static unsafe uint GetFileNameOffset8(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// The name and description change hooks here have empty bodies, and the old value is ignored.
  /// </summary>
  internal static unsafe void OnNameChanged(global::CNamed* a, char* OldValue)
  {
  }

  internal static unsafe void OnAnsiNameChanged(global::CNamedA* a, sbyte* OldValue)
  {
  }

  internal static unsafe void OnDescriptionChanged(global::CDescribed* a, char* OldValue)
  {
  }

  internal static unsafe void ExchangeDescribedProperties(global::CDescribed* a, global::jv* pPropertyMap)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pPropertyMap == null)
      Module1.AfxThrowInvalidArgException();
    Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// Only validates the instance; the previous flag value is not used.
  /// </summary>
  internal static unsafe void OnDirtyChanged(global::CDirtyFlag* a, [MarshalAs(UnmanagedType.U1)] bool OldValue)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// Returns true for any non-null instance; a null one throws instead of returning.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsRequestable(global::CRequestable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    return true;
  }

  /// <summary>
  /// This and the following hooks through OnResumed only throw on a null instance and otherwise do
  /// nothing.
  /// </summary>
  internal static unsafe void OnRequested(global::CRequestable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLocked(global::CLockable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnUnlocked(global::CLockable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnFixed(global::CFixable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnUnfixed(global::CFixable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnReset(global::CResetable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnCompleted(global::CCompletable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnSuspended(global::CSuspendable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnResumed(global::CResumable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// The index, counter and finishing hooks through OnFinished have empty bodies and do not check
  /// the instance.
  /// </summary>
  internal static unsafe void OnIndexAssigned(global::CIndexed* a)
  {
  }

  internal static unsafe void OnIndexReleased(global::CIndexed* a)
  {
  }

  internal static unsafe void OnCountersReset(global::CCounters* a)
  {
  }

  internal static unsafe void OnFinishing(global::CFinishable* a)
  {
  }

  internal static unsafe void OnFinished(global::CFinishable* a)
  {
  }

  /// <summary>
  /// The execution and inhibit hooks through OnUninhibited only reject a null instance.
  /// </summary>
  internal static unsafe void OnExecuted(global::CExecutable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnRun(global::CRunnable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnPerformed(global::CPerformable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnInhibited(global::CInhibitCountable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnUninhibited(global::CInhibitCountable* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// Both the object and the property map must be non-null. After validation nothing is read from
  /// or written to the map; SaveToPropertyMap behaves the same way.
  /// </summary>
  internal static unsafe void LoadFromPropertyMap(global::CPropertyMapPersistable* a, global::jv* pPropertyMap)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pPropertyMap == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void SaveToPropertyMap(global::CPropertyMapPersistable* a, global::jv* pPropertyMap)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pPropertyMap == null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// Copy of the GetFileNameOffset1 scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset9(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Same separator scan as the other GetFileNameOffset methods.
  /// </summary>
  internal static unsafe uint GetFileNameOffset10(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Identical path scan; null gives 0.
  /// </summary>
  internal static unsafe uint GetFileNameOffset11(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Empty hook; the old managed flag is ignored.
  /// </summary>
  internal static unsafe void OnManagedChanged(global::CLRUManaged* a, [MarshalAs(UnmanagedType.U1)] bool OldValue)
  {
  }

  internal static unsafe void OnLruHolderInitialized(global::nq* a)
  {
  }

  /// <summary>
  /// The LRU add, remove and touch notifications require both the list and the element to be
  /// non-null, and change nothing.
  /// </summary>
  internal static unsafe void OnLruAdded(global::CLRU* a, global::CLRUManaged* pObject)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pObject == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLruRemoved(global::CLRU* a, global::CLRUManaged* pObject)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pObject == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLruTouched(global::CLRU* a, global::CLRUManaged* pObject)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
    if (pObject == null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// The trim, clear and count-change hooks only check the list pointer.
  /// </summary>
  internal static unsafe void OnLruTrimmed(global::CLRU* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLruCleared(global::CLRU* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLruCountChanged(global::CLRU* a, int OldCount)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// The holder hooks check only the holder; the old list pointer is ignored.
  /// </summary>
  internal static unsafe void OnLruChanged(global::nq* a, global::CLRU* pOldValue)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLruHolderAttached(global::nq* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLruHolderDetached(global::nq* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnLruHolderReleased(global::nq* a)
  {
  }

  /// <summary>
  /// Compares the two stored element pointers by identity and returns 1 or 0 as an int. Two
  /// distinct slots that point at the same object compare equal, and a null slot address throws.
  /// </summary>
  internal static unsafe int LruElementsEqual(global::CLRUManaged** pElement1, global::CLRUManaged** pElement2)
  {
    if (pElement1 == null || pElement2 == null)
      Module1.AfxThrowInvalidArgException();
    return *(long*) pElement1 == *(long*) pElement2 ? 1 : 0;
  }

  /// <summary>
  /// Copy of the GetFileNameOffset1 scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset12(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// With bCaseSensitive zero, a character that iswlower reports as lowercase is shifted down by
  /// 32, so 'a' (97) becomes 'A' (65). Any nonzero bCaseSensitive returns c unchanged.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U2)]
  internal static char ConvertCase([MarshalAs(UnmanagedType.U2)] char c, int bCaseSensitive) => bCaseSensitive == 0 ? (Module1.iswlower(c) != 0 ? (char) ((uint) c - 32U) : c) : c;

  /// <summary>
  /// Same path scan as GetFileNameOffset1.
  /// </summary>
  internal static unsafe uint GetFileNameOffset13(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Another identical copy of the separator scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset14(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Non-negative HRESULTs, positive success codes included, return normally. A negative one is
  /// handed to _com_issue_error.
  /// </summary>
  internal static void CheckHResult(int hr)
  {
    if (hr >= 0)
      return;
    Module1._com_issue_error(hr);
  }

  /// <summary>
  /// Passes the stored data pointer to waj and zeroes the field. A second call, or DestroyBstr
  /// after FreeBstr, then finds zero and does nothing.
  /// </summary>
  internal static unsafe void FreeBstr(global::_bstr_t* a)
  {
    ulong data = (ulong) *(long*) a;
    if (data != 0UL)
    {
      Module1.waj(data);
      *(long*) a = 0L;
    }
  }

  /// <summary>
  /// Same steps as FreeBstr: skip when the field is zero, otherwise call waj and clear the field.
  /// </summary>
  internal static unsafe void DestroyBstr(global::_bstr_t* a)
  {
    ulong data = (ulong) *(long*) a;
    if (data != 0UL)
    {
      Module1.waj(data);
      *(long*) a = 0L;
    }
  }

  /// <summary>
  /// Reinterprets the Data_t as the address of its first field, which is treated as a char pointer.
  /// </summary>
  internal static unsafe char** GetBstrAddress(global::_bstr_t.Data_t* a) => (char**) a;

  internal static unsafe void* Allocate(ulong sz) => Module1.@new(sz);

  /// <summary>
  /// Puts the variant into the empty state with VariantInit.
  /// </summary>
  internal static unsafe global::_variant_t* InitVariant(global::_variant_t* a)
  {
    Module1.VariantInit((global::tagVARIANT*) a);
    return a;
  }

  /// <summary>
  /// Copy-initializes a variant. VariantInit first gives the destination the defined empty state
  /// VariantCopy expects, and a negative HRESULT from VariantCopy is then raised through
  /// _com_issue_error.
  /// </summary>
  [SpecialName]
  internal static unsafe global::_variant_t* InitVariant(global::_variant_t* a, global::_variant_t* varSrc)
  {
    Module1.VariantInit((global::tagVARIANT*) a);
    int error = Module1.VariantCopy((global::tagVARIANT*) a, (global::tagVARIANT*) varSrc);
    if (error < 0)
      Module1._com_issue_error(error);
    return a;
  }

  /// <summary>
  /// The HRESULT returned by VariantClear is discarded.
  /// </summary>
  internal static unsafe void ClearVariant(global::_variant_t* a) => Module1.VariantClear((global::tagVARIANT*) a);

  /// <summary>
  /// Extracts a 16-bit code from HRESULTs in the range 0x80040200 to 0x8004FFFF. Adding 2147220992
  /// wraps to hr minus 0x80040200, so 0x80040200 gives 0 and 0x80040205 gives 5. Anything where the
  /// unsigned sum exceeds 65023 also gives 0.
  /// </summary>
  internal static ushort HResultToWCode(int hr)
  {
    return (uint) (hr + 2147220992) <= 65023U ? (ushort) (hr + 2147220992) : (ushort) 0;
  }

  /// <summary>
  /// Copy of the GetFileNameOffset1 scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset15(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Raises hr through ComRaiseError whenever b is false, regardless of hr's sign.
  /// </summary>
  internal static void _com_check([MarshalAs(UnmanagedType.U1)] bool b, int hr)
  {
    if (!b)
      Module1.ComRaiseError(hr);
  }

  /// <summary>
  /// Like CheckHResult, but negative codes go to ComRaiseError instead of _com_issue_error.
  /// </summary>
  internal static void _com_check_success(int hr)
  {
    if (hr >= 0)
      return;
    Module1.ComRaiseError(hr);
  }

  /// <summary>
  /// Stores the instance in the shared static gComErrorResourceInstance, which every later reader
  /// of that field sees.
  /// </summary>
  internal static unsafe void SetComErrorResourceInstance(global::HINSTANCE__* hInstance) => Module1.gComErrorResourceInstance = hInstance;

  /// <summary>
  /// Clears the error-info slot to null.
  /// </summary>
  internal static unsafe global::oa* InitErrorInfoPtr(global::oa* a)
  {
    *(long*) a = 0L;
    return a;
  }

  /// <summary>
  /// Returns the stored pointer and nulls the slot in one step. The wrapper no longer refers to it,
  /// and a second detach returns null.
  /// </summary>
  internal static unsafe global::IErrorInfo* DetachErrorInfo(global::oa* a)
  {
    long p = *(long*) a;
    *(long*) a = 0L;
    return (global::IErrorInfo*) p;
  }

  internal static unsafe global::IErrorInfo* GetErrorInfoPtr(global::oa* a) => *(global::IErrorInfo**) a;

  /// <summary>
  /// The second argument must be zero; any other value raises an error through _com_issue_error
  /// before the slot is tested.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsErrorInfoNull(global::oa* a, int @null)
  {
    if (@null != 0)
      Module1._com_issue_error(-2147467261);
    return *(long*) a == 0L;
  }

  /// <summary>
  /// The opposite test of IsErrorInfoNull, with the same zero-argument rule.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsErrorInfoSet(global::oa* a, int @null)
  {
    if (@null != 0)
      Module1._com_issue_error(-2147467261);
    return *(long*) a != 0L;
  }

  /// <summary>
  /// Clears the create-error-info slot to null.
  /// </summary>
  internal static unsafe global::ob* InitCreateErrorInfoPtr(global::ob* a)
  {
    *(long*) a = 0L;
    return a;
  }

  /// <summary>
  /// Unlike GetErrorInfoPtr, this accessor refuses an empty slot and raises an error through
  /// _com_issue_error instead of returning null.
  /// </summary>
  internal static unsafe global::ICreateErrorInfo* GetCreateErrorInfoPtr(global::ob* a)
  {
    ulong num = (ulong) *(long*) a;
    if (num == 0UL)
      Module1._com_issue_error(-2147467261);
    return (global::ICreateErrorInfo*) num;
  }

  /// <summary>
  /// Same zero-argument rule as IsErrorInfoNull, then tests the slot for non-null.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsCreateErrorInfoSet(global::ob* a, int @null)
  {
    if (@null != 0)
      Module1._com_issue_error(-2147467261);
    return *(long*) a != 0L;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsCreateErrorInfoNull(global::ob* a, int @null)
  {
    if (@null != 0)
      Module1._com_issue_error(-2147467261);
    return *(long*) a == 0L;
  }

  /// <summary>
  /// Passes the result of afos for this map and key to afnq together with newValue.
  /// </summary>
  internal static unsafe void SetMapValue(global::CMapStringToString* a, char* key, char* newValue)
  {
    Module1.afnq(Module1.afos(a, key), newValue);
  }

  /// <summary>
  /// Copy of the GetFileNameOffset1 scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset16(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// The provider start and stop hooks have empty bodies.
  /// </summary>
  internal static unsafe void OnSynProviderStarted(global::CAbstractSynProvider* a)
  {
  }

  internal static unsafe void OnSynProviderStopped(global::CAbstractSynProvider* a)
  {
  }

  /// <summary>
  /// Empty hook; it does not check the holder.
  /// </summary>
  internal static unsafe void OnReducingProviderHolderInitialized(global::oe* a)
  {
  }

  /// <summary>
  /// The reducing-provider change, attach and detach hooks only reject a null holder.
  /// </summary>
  internal static unsafe void OnReducingProviderChanged(global::oe* a, global::CReducingSynProvider* pOldValue)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnReducingProviderAttached(global::oe* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnReducingProviderDetached(global::oe* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnReducingProviderHolderReleased(global::oe* a)
  {
  }

  /// <summary>
  /// The first field of CRegKey is used as the key handle, and the Win32 code from RegDeleteValueW
  /// is returned as is.
  /// </summary>
  internal static unsafe int DeleteRegistryValue(ATL.CRegKey* a, char* lpszValue) => Module1.RegDeleteValueW(*(IntPtr*) a, lpszValue);

  /// <summary>
  /// Writes a null-terminated wide string, and the byte count includes the terminator: for "abc",
  /// lstrlenW gives 3, so (3 + 1) * 2 = 8 bytes. A null value is not written and returns 13
  /// instead.
  /// </summary>
  internal static unsafe int SetRegistryStringValue(ATL.CRegKey* a, char* pszValueName, char* pszValue, uint dwType)
  {
    return pszValue == null ? 13 : Module1.RegSetValueExW(*(IntPtr*) a, pszValueName, 0U, dwType, (byte*) pszValue, (uint) (((long) Module1.lstrlenW(pszValue) + 1L) * 2L));
  }

  /// <summary>
  /// Same separator scan as GetFileNameOffset1.
  /// </summary>
  internal static unsafe uint GetFileNameOffset17(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// The registry open and close hooks are empty.
  /// </summary>
  internal static unsafe void OnRegistryOpened(global::CAbstractRegistry* a)
  {
  }

  internal static unsafe void OnRegistryClosed(global::CAbstractRegistry* a)
  {
  }

  /// <summary>
  /// Stores p in the first eight bytes. GetRegistryPtr and GetRegistry both read that same slot
  /// back.
  /// </summary>
  internal static unsafe ATL.og* InitRegistryPtr(ATL.og* a, global::CAbstractRegistry* p)
  {
    *(long*) a = (long) p;
    return a;
  }

  internal static unsafe global::CAbstractRegistry* GetRegistryPtr(ATL.og* a) => *(global::CAbstractRegistry**) a;

  internal static unsafe global::CAbstractRegistry* GetRegistry(ATL.og* a) => *(global::CAbstractRegistry**) a;

  /// <summary>
  /// Copy of the GetFileNameOffset1 scan.
  /// </summary>
  internal static unsafe uint GetFileNameOffset18(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// The response-processing hooks only check the instance.
  /// </summary>
  internal static unsafe void OnResponseProcessingStarted(global::CResponseProcessor* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnResponseProcessed(global::CResponseProcessor* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  internal static unsafe void OnResponseProcessingFinished(global::CResponseProcessor* a)
  {
    if (a == null)
      Module1.AfxThrowInvalidArgException();
  }

  /// <summary>
  /// Last copy of the path scan, with the same offset rules.
  /// </summary>
  internal static unsafe uint GetFileNameOffset19(char* lpszPathName)
  {
    if (lpszPathName == null)
      return 0;
    char* fileName = lpszPathName;
    char* current = lpszPathName;
    while (*current != '\0')
    {
      char* next = Module1.CharNextW(current);
      char ch = *current;
      if (ch == '\\' || ch == '/' || ch == ':')
        fileName = next;
      current = next;
    }
    return (uint) (fileName - lpszPathName);
  }

  /// <summary>
  /// Success means the stored code is non-negative, so positive codes count too.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsSuccess(global::CHResult* a) => 0 <= *(int*) a;

  /// <summary>
  /// Reads the array pointer from the first field and calls AfxThrowInvalidArgException when it is
  /// zero; the helpers below follow the same pattern. The API's HRESULT is returned unchanged.
  /// </summary>
  internal static unsafe int AccessSafeArrayData(global::CSafeArray* a, void** pvData)
  {
    ulong num = (ulong) *(long*) a;
    if (num == 0UL)
      Module1.AfxThrowInvalidArgException();
    return Module1.SafeArrayAccessData(num, pvData);
  }

  internal static unsafe int AllocSafeArrayData(global::CSafeArray* a)
  {
    ulong num = (ulong) *(long*) a;
    if (num == 0UL)
      Module1.AfxThrowInvalidArgException();
    return Module1.SafeArrayAllocData(num);
  }

  /// <summary>
  /// The reverse precondition: the slot must be empty, so an existing descriptor is not
  /// overwritten. The slot's address goes to SafeArrayAllocDescriptor, which writes the new
  /// descriptor pointer into it.
  /// </summary>
  internal static unsafe int AllocSafeArrayDescriptor(global::CSafeArray* a, uint cDims)
  {
    if (*(long*) a != 0L)
      Module1.AfxThrowInvalidArgException();
    return Module1.SafeArrayAllocDescriptor(cDims, (global::tagSAFEARRAY**) a);
  }

  /// <summary>
  /// The copy goes to psaOut, and the wrapped pointer is left unchanged.
  /// </summary>
  internal static unsafe int CopySafeArray(global::CSafeArray* a, global::tagSAFEARRAY** psaOut)
  {
    ulong num = (ulong) *(long*) a;
    if (num == 0UL)
      Module1.AfxThrowInvalidArgException();
    return Module1.SafeArrayCopy(num, psaOut);
  }

  internal static unsafe int CopySafeArrayData(global::CSafeArray* a, global::tagSAFEARRAY* saTarget)
  {
    ulong num = (ulong) *(long*) a;
    if (num == 0UL)
      Module1.AfxThrowInvalidArgException();
    return Module1.SafeArrayCopyData(num, saTarget);
  }

  internal static unsafe int DestroySafeArrayData(global::CSafeArray* a)
  {
    ulong num = (ulong) *(long*) a;
    if (num == 0UL)
      Module1.AfxThrowInvalidArgException();
    return Module1.SafeArrayDestroyData(num);
  }

  /// <summary>
  /// Returns the dimension count straight from SafeArrayGetDim.
  /// </summary>
  internal static unsafe uint GetSafeArrayDim(global::CSafeArray* a)
  {
    ulong num = (ulong) *(long*) a;
    if (num == 0UL)
      Module1.AfxThrowInvalidArgException();
    return Module1.SafeArrayGetDim(num);
  }
}
