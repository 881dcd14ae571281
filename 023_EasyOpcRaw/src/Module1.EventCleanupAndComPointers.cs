/*
 * Static helpers over raw unmanaged memory for an OPC client. They clamp and validate OPC
 * alarm-and-event values (severity up to 1000, event type bits 1, 2 and 4, state in the low three
 * bits), sort OPC quality words by their top two status bits, scan wide-character paths for the
 * file-name offset, and move VARIANT values and COM interface pointers. Many methods treat the
 * struct they receive as one pointer-sized slot at offset zero, which they read, null or
 * overwrite, so the matching Init call must run before the getters or release helpers touch that
 * slot. Release helpers null the slot after passing the old pointer on, so a second release sees
 * null. Bad arguments in the clamp, container and wait helpers raise AfxThrowInvalidArgException,
 * while the Try variants return the underlying result unchanged.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{

    /// <summary>
    /// Returns the character offset where the file name starts in a null-terminated wide path: the
    /// position just after the last '\\', '/' or ':'. Example "C:\\dir\\a.txt": ':' at 1 sets the
    /// start to 2, '\\' at 2 sets it to 3, '\\' at 6 sets it to 7, so the result is 7. A path with
    /// no separator gives 0. A path ending in a separator gives its full length, which points at
    /// the terminator.
    /// </summary>
    internal static uint GetFileNameOffset(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        // A null path is answered with offset 0, the same as a path with no separator, so callers
        // cannot tell the two apart from the result.
        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            // CharNextW steps one character at a time, and the start is set to that next position,
            // so the separator itself is never part of the returned name.
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        // The pointer difference counts chars, not bytes, because both pointers are char*.
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Clamps the severity in place to [minimum, 1000], where the minimum is 1 unless AllowZero is
    /// true. Examples with AllowZero false: 0 becomes 1, 1500 becomes 1000, 500 stays 500. With
    /// AllowZero true, 0 stays 0.
    /// </summary>
    internal static void CleanUpOPCEventSeverity(uint* Severity, [MarshalAs(UnmanagedType.U1)] bool AllowZero)
    {
        uint minimum;
        uint value;

        if (!AllowZero)
        {
            minimum = 1;
        }
        else
        {
            minimum = 0;
        }
        // Takes the larger of the stored value and the minimum. The 1000 ceiling is applied
        // afterwards, so the order of the two steps does not matter for any input.
        if (minimum < *Severity)
        {
            value = *Severity;
        }
        else
        {
            value = minimum;
        }
        if (1000u < value)
        {
            value = 1000;
        }
        *Severity = value;
        // Range check on the clamped value; any failure here is raised as an exception, not
        // returned.
        if (((!AllowZero) && (*Severity < 1u)) || (1000u < *Severity))
        {
            AfxThrowInvalidArgException();
        }
        return;
    }


    /// <summary>
    /// Keeps only the low three bits of the state word, so every result lies in 0..7. Example: 0x0D
    /// becomes 5, and 0x08 becomes 0.
    /// </summary>
    internal static void CleanUpOPCEventState(ushort* State)
    {
        *State = (ushort)(*State & 7);
        return;
    }

    /// <summary>
    /// Reduces an event-type bit set to the single lowest of the bits 1, 2 and 4, tested in that
    /// order. Example: 6 (bits 2 and 4) becomes 2, and 7 becomes 1. A value with none of these
    /// bits, such as 0 or 8, is left unchanged and then fails the check below.
    /// </summary>
    internal static void CleanUpOPCEventType(uint* EventType)
    {
        if ((*EventType & 1) != 0)
        {
            *EventType = 1;
        }
        else
        {
            if ((*EventType & 2) != 0)
            {
                *EventType = 2;
            }
            else
            {
                if ((*EventType & 4) != 0)
                {
                    *EventType = 4;
                }
            }
        }
        // After the reduction only 1, 2 or 4 are accepted. Any other value throws and leaves the
        // caller's word unreduced.
        if (((*EventType != 1) && (*EventType != 2)) && (*EventType != 4))
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    /// <summary>
    /// Runs Done before Init so anything the condition state holds is released first, and the
    /// struct is then left initialized and ready for reuse.
    /// </summary>
    internal static void ClearOPCEventConditionState(__MIDL___MIDL_itf_opc_ae_0262_0006* ConditionState)
    {
        DoneOPCEventConditionState(ConditionState);
        InitOPCEventConditionState(ConditionState);
        return;
    }

    /// <summary>
    /// True only for exactly 1, 2 or 4. Unlike CleanUpOPCEventType, combined bit sets such as 3 are
    /// rejected instead of reduced.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidOPCEventType(uint EventType)
    {
        if ((EventType != 1) && (EventType != 2))
        {
            return EventType == 4;
        }
        return true;
    }

    /// <summary>
    /// A filter may combine the type bits 1, 2 and 4 but no higher bit. Example: 5 is valid, while
    /// 9 is not, because 9 &amp; 0xfffffff8 is 8. A filter of 0 is valid only when AllowEmpty is
    /// true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidOPCEventTypeFilter(uint EventTypeFilter, [MarshalAs(UnmanagedType.U1)] bool AllowEmpty)
    {
        if ((EventTypeFilter == 0) && (!AllowEmpty))
        {
            return false;
        }
        return (EventTypeFilter & 0xfffffff8) == 0;
    }

    /// <summary>
    /// Pure check with the same bounds that CleanUpOPCEventSeverity clamps to: 1..1000, or 0..1000
    /// when AllowZero is true. It never modifies the value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidOPCEventSeverity(uint EventSeverity, [MarshalAs(UnmanagedType.U1)] bool AllowZero)
    {
        if ((AllowZero || ((EventSeverity != 0))) && (EventSeverity <= 1000))
        {
            return true;
        }
        return false;
    }



    /// <summary>
    /// Same separator scan as GetFileNameOffset, giving the char offset after the last '\\', '/' or
    /// ':', or 0 for a null path.
    /// </summary>
    internal static uint GetFileNameOffset2(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Throws when the left-hand pointer is null, and otherwise returns the negation of abyi
    /// applied to both parameter blocks. rhs is passed through without any null check here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GroupParametersDiffer(COPCGroupParameters* __that, COPCGroupParameters* rhs)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return !abyi(__that, rhs);
    }

    /// <summary>
    /// Same separator scan as GetFileNameOffset: "a/b:c" yields 4, the position after ':'.
    /// </summary>
    internal static uint GetFileNameOffset3(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same separator scan as GetFileNameOffset, returning 0 for null or for a path with no
    /// separator.
    /// </summary>
    internal static uint GetFileNameOffset4(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same separator scan as GetFileNameOffset. A path ending in '/' returns its own length.
    /// </summary>
    internal static uint GetFileNameOffset5(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Accepts only the three stream format constants OPCSTMFORMATDATA, OPCSTMFORMATDATATIME and
    /// OPCSTMFORMATWRITECOMPLETE. Any other clipboard format returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidOPCClipboardFormat(ushort Format)
    {
        if ((Format != OPCSTMFORMATDATA) && (Format != OPCSTMFORMATDATATIME))
        {
            return Format == OPCSTMFORMATWRITECOMPLETE;
        }
        return true;
    }

    /// <summary>
    /// True for the ALL, BRANCHES and ITEMS filters. Any other value of the enum, including
    /// out-of-range casts, returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidOPCBrowseFilter(tagOPCBROWSEFILTER BrowseFilter)
    {
        if (BrowseFilter == tagOPCBROWSEFILTER.OPC_BROWSE_FILTER_ALL)
        {
        }
        else
        {
            if (BrowseFilter != tagOPCBROWSEFILTER.OPC_BROWSE_FILTER_BRANCHES)
            {
                return BrowseFilter == tagOPCBROWSEFILTER.OPC_BROWSE_FILTER_ITEMS;
            }
        }
        return true;
    }


    /// <summary>
    /// The cast to tagVARIANT* means VariantClear works on the bytes at the start of the struct, so
    /// this relies on the value VARIANT being the first member. Other members are not touched.
    /// </summary>
    internal static void DoneOPCItemVQT(tagOPCITEMVQT* ItemVQT)
    {
        VariantClear((tagVARIANT*)ItemVQT);
        return;
    }



    /// <summary>
    /// Performs no check and always reports success; the item state is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SanitizeOPCItemState(tagOPCITEMSTATE* ItemState)
    {
        return true;
    }

    /// <summary>
    /// Checks that Count * 8 bytes starting at the caller's array pointer are readable. Example:
    /// Count 3 checks 24 bytes. On failure the caller's pointer is set to null and false is
    /// returned, so callers must not free or read the old array through that variable afterwards.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SanitizeOPCItemStatePtr(tagOPCITEMSTATE** pItemStateVector, uint Count)
    {
        if (IsBadReadPtr((void*)(*pItemStateVector), (Count * 8ul)) != 0)
        {
            *pItemStateVector = null;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Performs no check and always reports success; the variant is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SanitizeVariant(tagVARIANT* Variant)
    {
        return true;
    }

    /// <summary>
    /// Same readability check as SanitizeOPCItemStatePtr, over Count * 8 bytes. It nulls the
    /// caller's pointer and returns false when the range is not readable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SanitizeVariantPtr(tagVARIANT** pVariant, uint Count)
    {
        if (IsBadReadPtr((void*)(*pVariant), (Count * 8ul)) != 0)
        {
            *pVariant = null;
            return false;
        }
        return true;
    }



    /// <summary>
    /// Same separator scan as GetFileNameOffset, returning a char offset into the given path.
    /// </summary>
    internal static uint GetFileNameOffset6(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }


    /// <summary>
    /// Reports whether a quality word still carries a usable value. Any quality whose top two
    /// status bits are nonzero (uncertain 0x40 or good 0xC0) returns true. A bad quality (status
    /// bits 0) returns true only when bits 2-5 equal 0x14. Examples: 0x14 gives true, 0x18 gives
    /// false, 0x40 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CarriesOPCValue(ushort Quality)
    {
        if (((Quality & 0xc0) == 0 && ((Quality & 0x3c) != 0x14)))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Treats the numerically smaller quality as worse, so the bad &lt; uncertain &lt; good order
    /// of the status bits decides. Example: A = 0xC0 and B = 0x40 return 0x40. Equal inputs return
    /// B.
    /// </summary>
    internal static ushort OPCQualityWorst(ushort A, ushort B)
    {
        ushort _B;
        if (A < B)
        {
            _B = A;
        }
        else
        {
            _B = B;
        }
        return _B;
    }

    /// <summary>
    /// Mirror of OPCQualityWorst that returns the numerically larger word. On a tie B is returned,
    /// which has the same value.
    /// </summary>
    internal static ushort OPCQualityBest(ushort A, ushort B)
    {
        if (A > B)
        {
            return A;
        }
        else
        {
            return B;
        }
    }

    /// <summary>
    /// Leaves the quality word unchanged.
    /// </summary>
    internal static void CleanUpOPCQuality(ushort* Quality)
    {
        return;
    }

    /// <summary>
    /// Rewrites an error code of exactly 1 to 0 in place; every other code, including negative
    /// failures, passes through unchanged.
    /// </summary>
    internal static void CleanUpOPCItemError(ushort Quality, int* Error)
    {
        if (*Error == 1)
        {
            *Error = 0;
        }
        return;
    }



    /// <summary>
    /// Bad means both status bits (mask 0xC0) are clear, whatever the lower substatus and limit
    /// bits hold. Example: 0x18 is bad.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBadOPCQuality(ushort Quality)
    {
        return (Quality & 0xc0) == 0;
    }

    /// <summary>
    /// Uncertain means the status bits equal 0x40 exactly, so 0x80 is neither uncertain nor good by
    /// these tests.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsUncertainOPCQuality(ushort Quality)
    {
        return (Quality & 0xc0) == 0x40;
    }

    /// <summary>
    /// Good requires both status bits set. Example: 0xD8 &amp; 0xC0 is 0xC0, so it counts as good.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGoodOPCQuality(ushort Quality)
    {
        return (Quality & 0xc0) == 0xc0;
    }



    /// <summary>
    /// Same separator scan as GetFileNameOffset; a null path returns 0.
    /// </summary>
    internal static uint GetFileNameOffset7(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// As in DoneOPCItemVQT, the cast clears the VARIANT stored at the very start of the
    /// COPCItemVQT and leaves the rest of the struct alone.
    /// </summary>
    internal static void ClearItemVQT(COPCItemVQT* itemVQT)
    {
        VariantClear((tagVARIANT*)itemVQT);
        return;
    }

    /// <summary>
    /// Deep-copies DataValue into the VARIANT at the start of the struct through VariantCopy and
    /// returns its HRESULT unchanged. VariantCopy clears the destination before copying.
    /// </summary>
    internal static int CopyValueToItemVQT(COPCItemVQT* itemVQT, tagVARIANT* DataValue)
    {
        return VariantCopy((tagVARIANT*)itemVQT, DataValue);
    }

    /// <summary>
    /// Same separator scan as GetFileNameOffset, used on a wide-character path.
    /// </summary>
    internal static uint GetFileNameOffset8(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Throws when the target is null, and otherwise hands both pointers to acam. rhs is not
    /// checked for null here.
    /// </summary>
    internal static void AssignVTQ(CVTQ* __that, CVTQ* rhs)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        acam(__that, rhs);
        return;
    }

    /// <summary>
    /// Moves a VARIANT from pSrc into pDest without a deep copy. pDest is cleared first, then the
    /// 24 (0x18) raw bytes are copied, then the source's type field (its first short) is zeroed so
    /// it reads as empty. Ownership of any resource thereby passes to pDest, and a later clear of
    /// pSrc frees nothing.
    /// </summary>
    internal static int DetachVariant(ATL.CComVariant* pSrc, tagVARIANT* pDest)
    {
        int copyResult;
        int result;


        // With a null destination a fixed failure code is returned and pSrc is left untouched, so
        // the caller still owns its value.
        if (pDest == null)
        {
            result = -2147467261;
        }
        else
        {
            // When VariantClear fails, its HRESULT is returned and nothing is copied, so the
            // source keeps its value.
            result = VariantClear(pDest);
            if (result >= 0)
            {
                copyResult = memcpy_s((void*)pDest, 0x18ul, (void*)pSrc, 0x18ul);
                if (copyResult != 0)
                {
                    // A memcpy_s result of 0x50 is handled exactly like success: the source is
                    // emptied and 0 is returned.
                    if (copyResult == 0x50)
                    {
                        *(short*)pSrc = 0;
                        result = 0;
                    }
                    else
                    {
                        // Result 0xc raises a memory exception; any other nonzero result raises an
                        // invalid-argument exception. In both cases the source is not emptied.
                        if (copyResult == 0xc)
                        {
                            AfxThrowMemoryException();
                        }
                        else
                        {
                            AfxThrowInvalidArgException();
                        }
                    }
                }
                else
                {
                    *(short*)pSrc = 0;
                    result = 0;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same separator scan as GetFileNameOffset; the result counts chars from the start of the
    /// path.
    /// </summary>
    internal static uint GetFileNameOffset9(char* lpszPathName)
    {
        char* fileName;
        char* current;
        char* next;
        char ch;

        if (lpszPathName == null)
            return 0u;
        fileName = lpszPathName;
        current = lpszPathName;
        while (*current != 0)
        {
            next = CharNextW(current);
            ch = *current;
            if ((ch == '\\') || ((ch == '/') || (ch == ':')))
            {
                fileName = next;
            }
            current = next;
        }
        return (uint)(fileName - lpszPathName);
    }


    /// <summary>
    /// Single-precision base-10 logarithm forwarded to log10f, so inputs of 0 or below follow that
    /// function's rules.
    /// </summary>
    internal static float log10(float _X)
    {
        return log10f(_X);
    }


    /// <summary>
    /// Marshals pUnk for use from another apartment by writing the resulting IStream into the first
    /// slot of __that. The slot must be empty beforehand, otherwise this throws instead of
    /// overwriting a pending stream.
    /// </summary>
    internal static int MarshalToStream(CComMarshalStreamPtr* __that, _GUID* riid, IUnknown* pUnk)
    {
        int result;

        if (*(void**)__that != null)
        {
            AfxThrowInvalidArgException();
        }
        result = CoMarshalInterThreadInterfaceInStream(riid, pUnk, (IStream**)__that);
        // On failure the slot is forced back to null so a later MarshalToStream call is not
        // refused by the empty-slot check.
        if (result < 0)
        {
            *(void**)__that = null;
        }
        return result;
    }

    /// <summary>
    /// CoGetInterfaceAndReleaseStream releases the stream whether or not it succeeds. The slot in
    /// __that still holds the old stream address afterwards, so it must not be unmarshaled or
    /// released again through that slot.
    /// </summary>
    internal static int UnmarshalFromStream(CComMarshalStreamPtr* __that, _GUID* riid, IUnknown** ppUnk)
    {
        return CoGetInterfaceAndReleaseStream(*(IStream**)__that, riid, (void**)ppUnk);
    }

    /// <summary>
    /// Compares the stored int with exactly 0, so positive success codes such as 1 report false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsResultOk(CHResult* __that)
    {
        return *(int*)__that == 0;
    }

    /// <summary>
    /// Reads only the first byte of the struct; any nonzero byte counts as set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFindTopicDataSet(COCKFindTopicData* __that)
    {
        return *(byte*)__that != 0;
    }

    /// <summary>
    /// Nulls the stream slot and returns the same pointer for chaining. MarshalToStream requires
    /// this empty state before it will marshal.
    /// </summary>
    internal static CComMarshalStreamPtr* InitMarshalStreamPtr(CComMarshalStreamPtr* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// No cleanup is performed; the argument is ignored.
    /// </summary>
    internal static void CleanUpClientBrowseNodesEnum(COCKClientBrowseNodesEnum* __that)
    {
        return;
    }

    internal static void CleanUpClientGetItemID30Enum(COCKClientGetItemID30Enum* __that)
    {
        return;
    }



    /// <summary>
    /// Only checks that the client pointer is non-null, throwing if not. OldValue is ignored.
    /// </summary>
    internal static void OnClientValueChanged(COCKClient* __that, uint OldValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    internal static void OnClientValueChanged2(COCKClient* __that, uint OldValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    /// <summary>
    /// Same null check as OnClientValueChanged, for a FILETIME value; nothing else happens.
    /// </summary>
    internal static void OnClientTimeChanged(COCKClient* __that, _FILETIME OldValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    /// <summary>
    /// Computes 10^x as e^(ln 10 · x). Example: x = 2 gives e^(2.302585 · 2) ≈ 100, up to
    /// floating-point rounding.
    /// </summary>
    internal static double exp10(double x)
    {
        return Math.Exp((Math.Log(10) * x));
    }


    /// <summary>
    /// Zeroes the first int of the info struct and returns the same pointer for chaining.
    /// </summary>
    internal static OCKClientEnumNodesInfo* InitClientEnumNodesInfo(OCKClientEnumNodesInfo* __that)
    {
        *(int*)__that = 0;
        return __that;
    }

    /// <summary>
    /// An explicit ItemIDIn takes precedence: it is passed to afnq with the output and 0 is
    /// returned, and pBrowsePath is then ignored. Only when ItemIDIn is null is the browse path
    /// resolved through ackp, whose result is returned. With both null a fixed failure code is
    /// returned and ResolvedItemID is not written.
    /// </summary>
    internal static int ResolveItemID(COCKClient* __that, char* ItemIDIn, CStringListPlus* pBrowsePath, ATL.eh* ResolvedItemID)
    {
        int result;

        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        if (ItemIDIn != null)
        {
            afnq(ResolvedItemID, ItemIDIn);
            result = 0;
        }
        else
        {
            if (pBrowsePath != null)
            {
                result = ackp(__that, pBrowsePath, ResolvedItemID);
            }
            else
            {
                result = -1073442757;
            }
        }
        return result;
    }

    /// <summary>
    /// Nulls the interface slot and returns the same pointer, so the getters see null until
    /// something stores a pointer.
    /// </summary>
    internal static ATL.kg* InitQIPtr(ATL.kg* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// Returns the stored pointer as-is, with no null check.
    /// </summary>
    internal static IConnectionPointContainer* GetConnectionPointContainer(ATL.aez* __that)
    {
        return *(IConnectionPointContainer**)__that;
    }

    internal static IOPCCommon* GetOPCCommon(ATL.afb* __that)
    {
        return *(IOPCCommon**)__that;
    }

    /// <summary>
    /// Throws on a null table, and also when acsn rejects the handle; on return the handle has
    /// passed acsn.
    /// </summary>
    internal static void ValidateEventHandle(ui* __that, uint Handle)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        if (!acsn(__that, Handle))
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    /// <summary>
    /// Same two-stage check as ValidateEventHandle, using acsq for the lookup.
    /// </summary>
    internal static void ValidateHdaEventHandle(uj* __that, uint Handle)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        if (!acsq(__that, Handle))
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    internal static ATL.afc* InitComPtr(ATL.afc* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// Passes the stored pointer to afmi, even when it is null, and then nulls the slot so
    /// GetConnectionPointRaw and later releases see it empty.
    /// </summary>
    internal static void ReleaseConnectionPointPtr(ATL.afc* __that)
    {
        afmi(*(void**)__that);
        *(void**)__that = null;
        return;
    }

    /// <summary>
    /// Returns the stored pointer reinterpreted as uint* with no null check or conversion.
    /// </summary>
    internal static uint* GetConnectionPointRaw(ATL.afc* __that)
    {
        return *(uint**)__that;
    }

    internal static COCKTopic* GetTopic(vd* __that)
    {
        return *(COCKTopic**)__that;
    }

    /// <summary>
    /// Throws on a null container, and otherwise stores rValue into the entry that adav returns for
    /// it, through zsq.
    /// </summary>
    internal static void AddTopic(zt* __that, COCKTopic* rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        zsq(adav((uv*)__that, rValue), rValue);
        return;
    }

    internal static void AddTopic2(zt* __that, COCKTopic* rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        zsq(adav((uv*)__that, rValue), rValue);
        return;
    }

    /// <summary>
    /// Removal must find the topic: a zero result from acvt throws. TryRemoveTopic returns the same
    /// result instead.
    /// </summary>
    internal static void RemoveTopic(zt* __that, COCKTopic* rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        if (acvt((uv*)__that, rValue) == 0)
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    internal static void OnFindTopicDataFlagChanged(wc* __that, [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
        return;
    }

    internal static void OnBrowseNodesEnumFlagChanged(uk* __that, [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
        return;
    }

    /// <summary>
    /// Returns the raw result of acsy for the timeout; WaitBrowseNodesEnumElement interprets that
    /// result.
    /// </summary>
    internal static int WaitBrowseNodesEnum(uk* __that, uint Timeout)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return acsy(__that, Timeout);
    }

    internal static void OnBrowseNodesEnumElement(uk* __that, ul* Element)
    {
        return;
    }

    internal static void OnBrowseNodesEnumElement2(uk* __that, ul* Element)
    {
        return;
    }


    internal static ATL.ael* InitQIPtr(ATL.ael* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// Plain read of the stored interface pointer; no reference counting is done here.
    /// </summary>
    internal static IOPCServer* GetOPCServer(ATL.afd* __that)
    {
        return *(IOPCServer**)__that;
    }

    /// <summary>
    /// Returns the same stored address as GetOPCServer, only typed as ATL.afe*.
    /// </summary>
    internal static ATL.afe* GetOPCServerNoAddRef(ATL.afd* __that)
    {
        return *(ATL.afe**)__that;
    }

    internal static ATL.aem* InitQIPtr(ATL.aem* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static IOPCItemProperties* GetItemProperties(ATL.aff* __that)
    {
        return *(IOPCItemProperties**)__that;
    }

    /// <summary>
    /// Returns the address of the slot itself rather than its contents, so a caller can write a new
    /// interface pointer into it.
    /// </summary>
    internal static IOPCItemProperties** GetItemPropertiesAddress(ATL.aff* __that)
    {
        return (IOPCItemProperties**)__that;
    }

    /// <summary>
    /// Returns the same stored address as GetItemProperties, typed as ATL.afg*.
    /// </summary>
    internal static ATL.afg* GetItemPropertiesNoAddRef(ATL.aff* __that)
    {
        return *(ATL.afg**)__that;
    }

    internal static ATL.aen* InitQIPtr(ATL.aen* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static IOPCBrowse* GetBrowse(ATL.afh* __that)
    {
        return *(IOPCBrowse**)__that;
    }

    /// <summary>
    /// Slot address for callers that fill the pointer in through an out-style parameter.
    /// </summary>
    internal static IOPCBrowse** GetBrowseAddress(ATL.afh* __that)
    {
        return (IOPCBrowse**)__that;
    }

    internal static ATL.afi* GetBrowseNoAddRef(ATL.afh* __that)
    {
        return *(ATL.afi**)__that;
    }

    internal static ATL.aeo* InitQIPtr(ATL.aeo* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static IOPCServerPublicGroups* GetServerPublicGroups(ATL.afj* __that)
    {
        return *(IOPCServerPublicGroups**)__that;
    }

    internal static ATL.aep* InitQIPtr(ATL.aep* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static IOPCBrowseServerAddressSpace* GetBrowseServerAddressSpace(ATL.afk* __that)
    {
        return *(IOPCBrowseServerAddressSpace**)__that;
    }

    internal static IOPCBrowseServerAddressSpace** GetBrowseServerAddressSpaceAddress(ATL.afk* __that)
    {
        // Slot address for writing, as with GetItemPropertiesAddress.
        return (IOPCBrowseServerAddressSpace**)__that;
    }

    internal static ATL.afl* GetBrowseServerAddressSpaceNoAddRef(ATL.afk* __that)
    {
        return *(ATL.afl**)__that;
    }

    internal static ATL.aeq* InitQIPtr(ATL.aeq* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static IOPCItemIO* GetItemIO(ATL.afm* __that)
    {
        return *(IOPCItemIO**)__that;
    }

    internal static ATL.aer* InitQIPtr(ATL.aer* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static IPersistFile* GetPersistFile(ATL.afn* __that)
    {
        return *(IPersistFile**)__that;
    }

    /// <summary>
    /// Throws on a null container, and otherwise writes the link pointer held in *rValue into the
    /// slot that adbj returns for that key.
    /// </summary>
    internal static void AddLink(aes* __that, COCKLink** rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        *(COCKLink**)adbj((uy*)__that, rValue) = *rValue;
        return;
    }

    /// <summary>
    /// Throws both for a null container and when acwq returns 0; TryRemoveLink returns that result
    /// instead of throwing.
    /// </summary>
    internal static void RemoveLink(aes* __that, COCKLink** rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        if (acwq((uy*)__that, rValue) == 0)
        {
            AfxThrowInvalidArgException();
        }
        return;
    }

    internal static void OnClientBrowseNodesEnumFlagChanged(wb* __that, [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
        return;
    }

    internal static void OnBrowseRequestEnumFlagChanged(um* __that, [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
        return;
    }

    /// <summary>
    /// Result 0 from acuz returns 0 and leaves Element untouched. Result 1 fills Element through
    /// acva and returns 1. Any other result throws, so callers only ever see 0 or 1.
    /// </summary>
    internal static int WaitBrowseRequest(um* __that, uint Timeout, un* Element)
    {
        int result;
        int waitResult;

        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        waitResult = acuz(__that, Timeout);
        if (waitResult == 0)
        {
            result = 0;
        }
        else
        {
            if (waitResult != 1)
            {
                AfxThrowInvalidArgException();
            }
            acva(__that, Element);
            result = 1;
        }
        return result;
    }

    internal static void OnBrowseRequestEnumElement(um* __that, un* Element)
    {
        return;
    }

    internal static void OnBrowseRequestEnumElement2(um* __that, un* Element)
    {
        return;
    }

    internal static void OnClientGetItemID30EnumFlagChanged(wa* __that, [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
        return;
    }

    internal static void OnGetItemID30RequestEnumFlagChanged(uo* __that, [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
        return;
    }

    /// <summary>
    /// Same 0/1 contract as WaitBrowseRequest, using acvd to wait and acve to fill Element.
    /// </summary>
    internal static int WaitGetItemID30Request(uo* __that, uint Timeout, up* Element)
    {
        int result;
        int waitResult;

        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        waitResult = acvd(__that, Timeout);
        if (waitResult == 0)
        {
            result = 0;
        }
        else
        {
            if (waitResult != 1)
            {
                AfxThrowInvalidArgException();
            }
            acve(__that, Element);
            result = 1;
        }
        return result;
    }

    internal static void OnGetItemID30RequestEnumElement(uo* __that, up* Element)
    {
        return;
    }

    internal static void OnGetItemID30RequestEnumElement2(uo* __that, up* Element)
    {
        return;
    }

    /// <summary>
    /// Throws on a null container, and otherwise hands rValue with the entry that adbw returns to
    /// acqc.
    /// </summary>
    internal static void AddRequest(aet* __that, COCKRequest* rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        acqc(adbw((vc*)__that, rValue), rValue);
        return;
    }

    /// <summary>
    /// Returns the result of acxq directly, so a missing request is reported through the result
    /// instead of an exception.
    /// </summary>
    internal static int TryRemoveRequest(aet* __that, COCKRequest* rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return acxq((vc*)__that, rValue);
    }

    /// <summary>
    /// Throws when the stored request pointer is null; the unchecked GetRequest returns null in
    /// that case.
    /// </summary>
    internal static COCKRequest* GetRequestChecked(ul* __that)
    {
        COCKRequest* request;

        request = *(COCKRequest**)__that;
        if (request == null)
        {
            AfxThrowInvalidArgException();
        }
        return request;
    }

    internal static COCKRequest* GetRequest(ul* __that)
    {
        return *(COCKRequest**)__that;
    }

    internal static COCKRequest* GetRequest2(ul* __that)
    {
        return *(COCKRequest**)__that;
    }

    /// <summary>
    /// Throws on a null stored response, unlike GetResponse and GetResponse2, which return it
    /// as-is.
    /// </summary>
    internal static COCKResponse* GetResponseChecked(up* __that)
    {
        COCKResponse* response;

        response = *(COCKResponse**)__that;
        if (response == null)
        {
            AfxThrowInvalidArgException();
        }
        return response;
    }

    internal static COCKResponse* GetResponse(up* __that)
    {
        return *(COCKResponse**)__that;
    }

    internal static COCKResponse* GetResponse2(up* __that)
    {
        return *(COCKResponse**)__that;
    }

    internal static ATL.aeu* InitQIPtr(ATL.aeu* __that)
    {
        *(void**)__that = null;
        return __that;
    }


    internal static IEnumString* GetEnumString(ATL.afp* __that)
    {
        return *(IEnumString**)__that;
    }

    internal static IEnumString** GetEnumStringAddress(ATL.afp* __that)
    {
        return (IEnumString**)__that;
    }

    internal static ATL.afq* GetEnumStringNoAddRef(ATL.afp* __that)
    {
        return *(ATL.afq**)__that;
    }

    internal static ATL.afr* InitBstr(ATL.afr* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// Stores p directly without copying the string it points to, so p's lifetime governs the slot.
    /// </summary>
    internal static ATL.afr* InitBstr(ATL.afr* __that, char** p)
    {
        *(char***)__that = p;
        return __that;
    }

    /// <summary>
    /// Passes the stored pointer to afmi and then nulls the slot, so a second FreeBstr passes null.
    /// </summary>
    internal static void FreeBstr(ATL.afr* __that)
    {
        afmi(*(void**)__that);
        *(void**)__that = null;
        return;
    }

    internal static char** GetBstr(ATL.afr* __that)
    {
        return *(char***)__that;
    }

    internal static COCKLinkCallback* GetLinkCallback(un* __that)
    {
        return *(COCKLinkCallback**)__that;
    }

    internal static COCKLinkCallback* GetLinkCallback2(un* __that)
    {

        return *(COCKLinkCallback**)__that;
    }

    internal static ATL.afs* InitComPtr(ATL.afs* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// afrd is called with 3u only for a non-null callback. The slot is nulled in every case, so
    /// repeated calls are harmless.
    /// </summary>
    internal static void ReleaseLinkCallback(ATL.afs* __that)
    {
        ATL.eh* callback;

        callback = *(ATL.eh**)__that;
        if (callback != null)
        {
            afrd(callback, 3u);
        }
        *(void**)__that = null;
        return;
    }

    internal static ATL.eh* GetLinkCallbackObject(ATL.afs* __that)
    {
        return *(ATL.eh**)__that;
    }

    internal static ATL.aft* InitComPtr(ATL.aft* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static aex* GetLink(ATL.aft* __that)
    {
        return *(aex**)__that;
    }

    internal static ATL.afu* InitComPtr(ATL.afu* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static aev* GetLinkUnknown(ATL.afu* __that)
    {
        return *(aev**)__that;
    }

    internal static ATL.kk* InitQIPtr(ATL.kk* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// Same release-and-null sequence as ReleaseConnectionPointPtr.
    /// </summary>
    internal static void ReleaseConnectionPointPtr2(ATL.afc* __that)
    {
        afmi(*(void**)__that);
        *(void**)__that = null;
        return;
    }

    /// <summary>
    /// Non-throwing removal: the acvt result, 0 when nothing is removed, is returned for the caller
    /// to check.
    /// </summary>
    internal static int TryRemoveTopic(zt* __that, COCKTopic* rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return acvt((uv*)__that, rValue);
    }

    internal static ATL.afd* InitComPtr(ATL.afd* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static ATL.aff* InitComPtr(ATL.aff* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static ATL.afh* InitComPtr(ATL.afh* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static ATL.afj* InitComPtr(ATL.afj* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static ATL.afk* InitComPtr(ATL.afk* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static ATL.afm* InitComPtr(ATL.afm* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    internal static ATL.afn* InitComPtr(ATL.afn* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// Same store as AddLink: the value of *rValue goes into the slot that adbj returns.
    /// </summary>
    internal static void AddLink2(aes* __that, COCKLink** rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        *(COCKLink**)adbj((uy*)__that, rValue) = *rValue;
        return;
    }

    /// <summary>
    /// Returns the acwq result, where RemoveLink would throw on 0.
    /// </summary>
    internal static int TryRemoveLink(aes* __that, COCKLink** rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        return acwq((uy*)__that, rValue);
    }

    /// <summary>
    /// Same 0/1 wait contract as WaitBrowseRequest.
    /// </summary>
    internal static int WaitBrowseRequest2(um* __that, uint Timeout, un* Element)
    {
        int result;
        int waitResult;

        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        waitResult = acuz(__that, Timeout);
        if (waitResult == 0)
        {
            result = 0;
        }
        else
        {
            if (waitResult != 1)
            {
                AfxThrowInvalidArgException();
            }
            acva(__that, Element);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same 0/1 wait contract as WaitGetItemID30Request.
    /// </summary>
    internal static int WaitGetItemID30Request2(uo* __that, uint Timeout, up* Element)
    {
        int result;
        int waitResult;

        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        waitResult = acvd(__that, Timeout);
        if (waitResult == 0)
        {
            result = 0;
        }
        else
        {
            if (waitResult != 1)
            {
                AfxThrowInvalidArgException();
            }
            acve(__that, Element);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same insert sequence as AddRequest.
    /// </summary>
    internal static void AddRequest2(aet* __that, COCKRequest* rValue)
    {
        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        acqc(adbw((vc*)__that, rValue), rValue);
        return;
    }

    internal static ATL.afp* InitComPtr(ATL.afp* __that)
    {
        *(void**)__that = null;
        return __that;
    }

    /// <summary>
    /// Same release-and-null sequence as FreeBstr.
    /// </summary>
    internal static void FreeBstr2(ATL.afr* __that)
    {
        afmi(*(void**)__that);
        *(void**)__that = null;
        return;
    }

    /// <summary>
    /// Same null-checked afrd release followed by an unconditional null, as in ReleaseLinkCallback.
    /// </summary>
    internal static void ReleaseLinkCallback2(ATL.afs* __that)
    {
        ATL.eh* callback;

        callback = *(ATL.eh**)__that;
        if (callback != null)
        {
            afrd(callback, 3u);
        }
        *(void**)__that = null;
        return;
    }

    internal static void OnBrowseNodesEnumElement3(uk* __that, ul* Element)
    {
        return;
    }

    /// <summary>
    /// Result 0 from acsy returns 0 and leaves Element untouched. Result 1 fills Element through
    /// acmm and returns 1. Any other wait result throws.
    /// </summary>
    internal static int WaitBrowseNodesEnumElement(uk* __that, uint Timeout, ul* Element)
    {
        int result;
        int waitResult;

        if (__that == null)
        {
            AfxThrowInvalidArgException();
        }
        waitResult = acsy(__that, Timeout);
        if (waitResult == 0)
        {
            result = 0;
        }
        else
        {
            if (waitResult != 1)
            {
                AfxThrowInvalidArgException();
            }
            acmm(__that, Element);
            result = 1;
        }
        return result;
    }

    internal static void OnBrowseRequestEnumElement3(um* __that, un* Element)
    {
        return;
    }




}
