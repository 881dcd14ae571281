/*
 * Static helpers over raw native pointers for the program's hash maps, sets, event queues,
 * interface holders and client objects. Map helpers work as a group: Construct writes a key into a
 * fresh association or pair, HashKey and CompareElements hash and compare keys, SetAt writes a
 * value into the slot returned for a key, and Destruct tears down string keys. Receive and
 * ReceiveElement turn a wait result into a 0 or 1 return and fetch the element only on success.
 * Holder helpers read or write the single pointer a holder stores. Null or invalid arguments end
 * in AfxThrowInvalidArgException rather than a return code.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Empty hook for ResponseList: removing an element runs no extra code here.
    /// </summary>
    internal static void OnRemoved(ResponseList* a, ResponsePtr* Element) {
    }

    /// <summary>
    /// newValue is a pointer to the value, so it is dereferenced once and the COCKLink pointer is
    /// written into the slot that adal returns for key.
    /// </summary>
    internal static void SetAt(HandleToLinkMap* a, uint key, COCKLink** newValue) {
        *(COCKLink**)adal(a, key) = *newValue;
    }

    /// <summary>
    /// Unlike the link maps, the value goes in as a plain pointer, and zsq does the write into the
    /// slot that adaq returns.
    /// </summary>
    internal static void SetAt(HandleToTopicMap* a, uint key, COCKTopic* newValue) {
        zsq(adaq(a, key), newValue);
    }

    internal static void SetAt(TopicMap* a, COCKTopic* key, COCKTopic* newValue) {
        zsq(adav(a, key), newValue);
    }

    /// <summary>
    /// Both key and newValue arrive by address; adbj finds the slot for the key, and the
    /// dereferenced newValue is stored there.
    /// </summary>
    internal static void SetAt(LinkMap* a, COCKLink** key, COCKLink** newValue) {
        *(COCKLink**)adbj(a, key) = *newValue;
    }

    internal static void SetAt(RequestMap* a, COCKRequest* key, COCKRequest* newValue) {
        acqc(adbw(a, key), newValue);
    }

    /// <summary>
    /// String-keyed map: key is a wide-character string, and the element pointer is stored as is in
    /// the slot that adcf returns.
    /// </summary>
    internal static void SetAt(NameToNodeElementMap* a, char* key, COCKNodeElement* newValue) {
        *(COCKNodeElement**)adcf(a, key) = newValue;
    }

    internal static void SetAt(NameToElementMap* a, char* key, NamedElement* newValue) {
        *(NamedElement**)adcn(a, key) = newValue;
    }

    /// <summary>
    /// Reinterprets the pointer with no check or offset, so p must already point at a COCKConsumer.
    /// </summary>
    internal static COCKConsumer* AsOckConsumer(CConsumer* p) {
        return (COCKConsumer*)p;
    }

    /// <summary>
    /// The InitNull overloads write null over the holder's single pointer and call nothing on any
    /// value stored there before, so an earlier pointer is not released by these calls.
    /// </summary>
    internal static void InitNull(TopicPtr* a) {
        *(void**)a = null;
    }

    internal static void InitNull(RequestPtr* a) {
        *(void**)a = null;
    }

    internal static void InitNull(LinkCallbackPtr* a) {
        *(void**)a = null;
    }

    internal static void InitNull(ResponsePtr* a) {
        *(void**)a = null;
    }

    /// <summary>
    /// The association is handed to adak viewed as a RequestMap pair.
    /// </summary>
    internal static void Destruct(RequestMap.CAssoc* a) {
        adak((RequestMap.CPair*)a);
    }

    /// <summary>
    /// Returns 1 when both point to the same topic object and 0 otherwise; this is identity, not a
    /// comparison of contents. A null argument throws before either pointer is read.
    /// </summary>
    internal static int CompareElements(TopicPtr* pElement1, COCKTopic** pElement2) {
        if (pElement1 == null || pElement2 == null)
            AfxThrowInvalidArgException();

        // The holder is read as a raw COCKTopic pointer so that it can be compared with the
        // pointer that pElement2 refers to.
        return (*(COCKTopic**)pElement1 == *pElement2) ? 1 : 0;
    }

    internal static void SetAt(NameToTopicMap* a, char* key, COCKTopic* newValue) {
        zsq(acvz(a, key), newValue);
    }

    /// <summary>
    /// Hashes a link by its address. The low four bits are shifted away because they stay zero for
    /// 16-byte-aligned objects; 0x1230 hashes to 0x123. The cast to uint drops any higher bits.
    /// </summary>
    internal static uint HashKey(COCKLink** key) {
        return (uint)((ulong)*key >> 4);
    }

    /// <summary>
    /// Identity test on two link pointers: 1 if equal, 0 if not, and an exception if either address
    /// is null.
    /// </summary>
    internal static int CompareElements(COCKLink** pElement1, COCKLink** pElement2) {
        if (pElement1 == null || pElement2 == null)
            AfxThrowInvalidArgException();

        return (*pElement1 == *pElement2) ? 1 : 0;
    }

    internal static int CompareElements(RequestPtr* pElement1, COCKRequest** pElement2) {
        if (pElement1 == null || pElement2 == null)
            AfxThrowInvalidArgException();

        return (*(COCKRequest**)pElement1 == *pElement2) ? 1 : 0;
    }

    /// <summary>
    /// Same pattern as the RequestMap overload, but keyed by a numeric handle; acxx finds the slot
    /// and acqc does the write.
    /// </summary>
    internal static void SetAt(HandleToRequestMap* a, uint key, COCKRequest* newValue) {
        acqc(acxx(a, key), newValue);
    }

    internal static void SetAt(NameToStringMap* a, char* key, StringMap* newValue) {
        *(StringMap**)aczm(a, key) = newValue;
    }

    internal static void Destruct(HandleToRequestMap.CAssoc* a) {
        addo((HandleToRequestMap.CPair*)a);
    }

    /// <summary>
    /// The Destruct overloads for string-keyed maps treat the start of the association or pair as
    /// its CStringW key and pass it to afns.
    /// </summary>
    internal static void Destruct(NameToElementMap.CAssoc* a) {
        afns((ATL.CStringW*)a);
    }

    internal static void Destruct(NameToStringMap.CAssoc* a) {
        afns((ATL.CStringW*)a);
    }

    internal static void Destruct(NameToNodeElementMap.CPair* a) {
        afns((ATL.CStringW*)a);
    }

    internal static void Destruct(NameToElementMap.CPair* a) {
        afns((ATL.CStringW*)a);
    }

    internal static void Destruct(NameToStringMap.CPair* a) {
        afns((ATL.CStringW*)a);
    }

    /// <summary>
    /// The AddressOf overloads return the holder's own address, retyped, so a caller can write a
    /// new pointer straight into it.
    /// </summary>
    internal static COCKRequest** AddressOf(RequestPtr* a) {
        return (COCKRequest**)a;
    }

    internal static COCKResponse** AddressOf(ResponsePtr* a) {
        return (COCKResponse**)a;
    }

    internal static COCKLinkCallback** AddressOf(LinkCallbackPtr* a) {
        return (COCKLinkCallback**)a;
    }

    /// <summary>
    /// The Construct overloads for string keys build the CStringW key at the start of the node from
    /// key through afnr. They return the same node pointer so that calls can be chained.
    /// </summary>
    internal static NameToStringMap.CAssoc* Construct(NameToStringMap.CAssoc* a, char* key) {
        afnr((ATL.CStringW*)a, key);
        return a;
    }

    internal static NameToStringMap.CPair* Construct(NameToStringMap.CPair* a, char* keyval) {
        afnr((ATL.CStringW*)a, keyval);
        return a;
    }

    /// <summary>
    /// For numeric keys the node is set up by writing the handle into its first field; no other
    /// field is touched here.
    /// </summary>
    internal static HandleToLinkMap.CAssoc* Construct(HandleToLinkMap.CAssoc* a, uint key) {
        *(uint*)a = key;
        return a;
    }

    /// <summary>
    /// The link pointer itself, not its address, becomes the key stored at the start of the node.
    /// </summary>
    internal static LinkMap.CAssoc* Construct(LinkMap.CAssoc* a, COCKLink** key) {
        *(COCKLink**)a = *key;
        return a;
    }

    /// <summary>
    /// RequestMap nodes are set up by adfi, with the node treated as a RequestMap pair.
    /// </summary>
    internal static RequestMap.CAssoc* Construct(RequestMap.CAssoc* a, COCKRequest* key) {
        adfi((RequestMap.CPair*)a, key);
        return a;
    }

    internal static NameToNodeElementMap.CAssoc* Construct(NameToNodeElementMap.CAssoc* a, char* key) {
        afnr((ATL.CStringW*)a, key);
        return a;
    }

    internal static NameToElementMap.CAssoc* Construct(NameToElementMap.CAssoc* a, char* key) {
        afnr((ATL.CStringW*)a, key);
        return a;
    }

    internal static HandleToLinkMap.CPair* Construct(HandleToLinkMap.CPair* a, uint keyval) {
        *(uint*)a = keyval;
        return a;
    }

    internal static LinkMap.CPair* Construct(LinkMap.CPair* a, COCKLink** keyval) {
        *(COCKLink**)a = *keyval;
        return a;
    }

    internal static NameToNodeElementMap.CPair* Construct(NameToNodeElementMap.CPair* a, char* keyval) {
        afnr((ATL.CStringW*)a, keyval);
        return a;
    }

    internal static NameToElementMap.CPair* Construct(NameToElementMap.CPair* a, char* keyval) {
        afnr((ATL.CStringW*)a, keyval);
        return a;
    }

    /// <summary>
    /// The ToPointer overloads return the stored interface pointer with no AddRef and no null
    /// check.
    /// </summary>
    internal static IUnknown* ToPointer(ATL.UnknownPtr* a) {
        return *(IUnknown**)a;
    }

    /// <summary>
    /// Returns the character offset where the file name starts, just past the last '\\', '/' or
    /// ':'. For "C:\dir\file.txt" the last separator is at index 6, so the result is 7. A path with
    /// no separator, an empty string and a null pointer all give 0. A trailing separator gives the
    /// full length, so "a/" yields 2.
    /// </summary>
    internal static uint GetFileNameOffset(char* lpszPathName) {
        // A null path is treated like a path without separators, giving offset 0 rather than an
        // error.
        if (lpszPathName == null)
            return 0;

        // presult starts at the path's start, so when no separator is found the whole string
        // counts as the file name.
        char* presult = lpszPathName;
        char* p = lpszPathName;
        // CharNextW moves the cursor forward one character at a time until the terminator is
        // reached.
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            // The drive colon also counts as a separator, so "C:file" yields 2.
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        // Pointer subtraction on char* counts UTF-16 code units, not bytes.
        return (uint)(presult - lpszPathName);
    }

    /// <summary>
    /// The AsShutdown and AsEventSink overloads return their argument unchanged.
    /// </summary>
    internal static IOPCShutdown* AsShutdown(IOPCShutdown* a) {
        return a;
    }

    /// <summary>
    /// Keeps the low 10 bits of the LCID, which in the Windows LANGID layout hold the primary
    /// language. For example, 1033 &amp; 1023 gives 9. The client pointer is only checked for null.
    /// </summary>
    internal static int GetPrimaryLanguageId(COCKClientBase* a, uint LCID) {
        if (a == null) AfxThrowInvalidArgException();
        return (int)(LCID & 1023U);
    }

    /// <summary>
    /// The U1 return marshalling makes the bool cross the native boundary as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsClientReady(COCKClientBase* a) {
        // Rejects a null client, then reads the answer from xic with the base pointer
        // reinterpreted as CClient.
        if (a == null) AfxThrowInvalidArgException();
        return xic((CClient*)a);
    }

    /// <summary>
    /// Rejects a null client, then calls xid on the same object viewed as CClient.
    /// </summary>
    internal static void ResetClient(COCKClientBase* a) {
        if (a == null) AfxThrowInvalidArgException();
        xid((CClient*)a);
    }

    /// <summary>
    /// This InitNull overload and the others that return a pointer hand back the holder itself, so
    /// a caller can use it in the same expression.
    /// </summary>
    internal static ATL.EnumStringPtr* InitNull(ATL.EnumStringPtr* a) {
        *(void**)a = null;
        return a;
    }

    /// <summary>
    /// The Dereference overloads read the same stored pointer as ToPointer but type it as a view
    /// that does not allow AddRef or Release.
    /// </summary>
    internal static ATL.NoAddRefConnectionPointContainer* Dereference(ATL.ConnectionPointContainerPtr* a) {
        return *(ATL.NoAddRefConnectionPointContainer**)a;
    }

    internal static ATL.EnumStringPtrBase* InitNull(ATL.EnumStringPtrBase* a) {
        *(void**)a = null;
        return a;
    }

    internal static ATL.NoAddRefEnumConnectionPoints* Dereference(ATL.EnumConnectionPointsPtr* a) {
        return *(ATL.NoAddRefEnumConnectionPoints**)a;
    }

    internal static ATL.ConnectionPointPtr* InitNull(ATL.ConnectionPointPtr* a) {
        *(void**)a = null;
        return a;
    }

    /// <summary>
    /// Copies lp's interface pointer into a, returning the pointer now held.
    /// </summary>
    internal static IConnectionPoint* Assign(ATL.ConnectionPointPtr* a, ATL.ConnectionPointPtr* lp) {
        IConnectionPoint* presult = *(IConnectionPoint**)a;
        var ptr = *(IConnectionPoint**)lp;
        // When both holders already refer to the same interface the call returns early, so that
        // object does not get an AddRef and a Release from assigning to itself.
        if (presult != ptr) {
            // AtlComPtrAssign adds a reference to the new pointer, releases the old one and stores
            // the new one in a.
            return (IConnectionPoint*)AtlComPtrAssign((IUnknown**)a, (IUnknown*)ptr);
        }

        return presult;
    }

    internal static IConnectionPoint* ToPointer(ATL.ConnectionPointPtrBase* a) {
        return *(IConnectionPoint**)a;
    }

    /// <summary>
    /// Writing through this address replaces the holder's pointer without releasing the old one.
    /// </summary>
    internal static IConnectionPoint** AddressOf(ATL.ConnectionPointPtrBase* a) {
        return (IConnectionPoint**)a;
    }

    internal static ATL.NoAddRefConnectionPoint* Dereference(ATL.ConnectionPointPtrBase* a) {
        return *(ATL.NoAddRefConnectionPoint**)a;
    }

    /// <summary>
    /// A HandleSet is used as a HandleMap in which each handle maps to itself, so adding the same
    /// handle twice writes the same value into the same slot.
    /// </summary>
    internal static void Add(HandleSet* a, uint* rValue) {
        if (a == null) AfxThrowInvalidArgException();
        *(uint*)adin((HandleMap*)a, rValue) = *rValue;
    }

    internal static ATL.ConnectionPointContainerPtr* InitNull(ATL.ConnectionPointContainerPtr* a) {
        *(void**)a = null;
        return a;
    }

    internal static ATL.EnumConnectionPointsPtr* InitNull(ATL.EnumConnectionPointsPtr* a) {
        *(void**)a = null;
        return a;
    }

    internal static ATL.ConnectionPointPtrBase* InitNull(ATL.ConnectionPointPtrBase* a) {
        *(void**)a = null;
        return a;
    }

    /// <summary>
    /// The value is copied from newValue into the slot that adin returns for the key.
    /// </summary>
    internal static void SetAt(HandleMap* a, uint* key, uint* newValue) {
        *(uint*)adin(a, key) = *newValue;
    }

    /// <summary>
    /// Copies the handle that key points to into the node's first field.
    /// </summary>
    internal static HandleMap.CAssoc* Construct(HandleMap.CAssoc* a, uint* key) {
        *(uint*)a = *key;
        return a;
    }

    internal static HandleMap.CPair* Construct(HandleMap.CPair* a, uint* keyval) {
        *(uint*)a = *keyval;
        return a;
    }

    /// <summary>
    /// Drops the low four bits of the handle, so handles 16 through 31 all hash to 1.
    /// </summary>
    internal static uint HashKey(uint* key) {
        return *key >> 4;
    }

    /// <summary>
    /// Same path scan as GetFileNameOffset, with the same results for null, empty and
    /// separator-free input.
    /// </summary>
    internal static uint GetFileNameOffset2(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static uint GetFileNameOffset3(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static uint GetFileNameOffset4(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static uint GetFileNameOffset5(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    /// <summary>
    /// Reinterprets the pointer with no offset, as do AsOckClientBase and AsOckMachine, so the
    /// caller must know the object's actual type.
    /// </summary>
    internal static COCKClient* AsOckClient(CAbstractClient* p) {
        return (COCKClient*)p;
    }

    internal static uint GetFileNameOffset6(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    /// <summary>
    /// Allocates 552 bytes, runs aezr(pp, 1) on them and returns the result as a CMachine. A null
    /// allocation gives a null result instead of an exception.
    /// </summary>
    internal static CMachine* CreateMachine(COCKConsumerBase* a) {
        if (a == null)
            AfxThrowInvalidArgException();

        COCKMachine* pp = (COCKMachine*)@new(552ul);
        // flag is set only after the set-up step returns, so the finally block can tell a normal
        // exit from an exception.
        bool flag = false;
        COCKMachine* presult;
        try {
            // Set-up runs only on a successful allocation; presult is then whatever aezr returns.
            if (pp != null)
                presult = aezr(pp, 1);
            else
                presult = null;
            flag = true;
        } finally {
            // If aezr threw, the memory from @new is handed back to uqo through the unwind helper
            // so that it is not leaked.
            if (!flag)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&uqo), (void*)pp);
        }

        return (CMachine*)presult;
    }

    internal static COCKClientBase* AsOckClientBase(CAbstractClient* p) {
        return (COCKClientBase*)p;
    }

    internal static COCKMachine* AsOckMachine(CMachine* p) {
        return (COCKMachine*)p;
    }

    internal static uint GetFileNameOffset7(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    /// <summary>
    /// The element pointer is stored in the slot that admv returns for the numeric key.
    /// </summary>
    internal static void SetAt(EventAttributeMap* a, uint key, COCKEventAttributeElement* newValue) {
        *(COCKEventAttributeElement**)admv(a, key) = newValue;
    }

    internal static EventAttributeMap.CAssoc* Construct(EventAttributeMap.CAssoc* a, uint key) {
        *(uint*)a = key;
        return a;
    }

    internal static EventAttributeMap.CPair* Construct(EventAttributeMap.CPair* a, uint keyval) {
        *(uint*)a = keyval;
        return a;
    }

    internal static uint GetFileNameOffset8(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static uint GetFileNameOffset9(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    /// <summary>
    /// The time-change hook only checks its client; OldValue is not used.
    /// </summary>
    internal static void OnTimeChanged(COCKEventClient* a, _FILETIME OldValue) {
        if (a == null) AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Both the client and the new link must be non-null before aefy is called on the link.
    /// </summary>
    internal static void OnEventLinkAdded(COCKEventClient* a, COCKEventLink* pEventLink) {
        if (a == null) AfxThrowInvalidArgException();
        if (pEventLink == null) AfxThrowInvalidArgException();
        aefy(pEventLink);
    }

    internal static ATL.EventServerPtrBase* InitNull(ATL.EventServerPtrBase* a) {
        *(void**)a = null;
        return a;
    }

    internal static IOPCEventServer* ToPointer(ATL.EventServerPtr* a) {
        return *(IOPCEventServer**)a;
    }

    internal static IOPCEventServer** AddressOf(ATL.EventServerPtr* a) {
        return (IOPCEventServer**)a;
    }

    internal static ATL.NoAddRefEventServer* Dereference(ATL.EventServerPtr* a) {
        return *(ATL.NoAddRefEventServer**)a;
    }

    /// <summary>
    /// Removing a handle that advx does not report as removed counts as an invalid argument and
    /// throws.
    /// </summary>
    internal static void RemoveHandle(EventHandleList* a, uint Handle) {
        if (a == null) AfxThrowInvalidArgException();
        if (!advx(a, Handle)) AfxThrowInvalidArgException();
    }

    /// <summary>
    /// The OnActiveChanged, OnAdded, OnRemoved and OnDiscarded hooks for these queues are empty, so
    /// queue events run no extra code here.
    /// </summary>
    internal static void OnActiveChanged(EventRequestQueueBase* a, [MarshalAs(UnmanagedType.U1)] bool OldValue) {
    }

    internal static void OnActiveChanged(EventRequestQueue* a, [MarshalAs(UnmanagedType.U1)] bool OldValue) {
    }

    /// <summary>
    /// Waits on the queue for up to Timeout, then takes one element into Element.
    /// </summary>
    internal static int Receive(EventRequestQueue* a, uint Timeout, EventRequestPtr* Element) {
        if (a == null) AfxThrowInvalidArgException();
        int presult;
        // adxk gives the wait result; 0 means nothing is taken and Element is left as it was.
        int waitResult = adxk(a, Timeout);
        if (waitResult == 0) {
            presult = 0;
        } else {
            // Any result other than 0 or 1 throws instead of returning.
            if (waitResult != 1)
                AfxThrowInvalidArgException();
            // adxl takes the element into Element only after a result of 1.
            adxl(a, Element);
            presult = 1;
        }

        return presult;
    }

    internal static void OnAdded(EventRequestQueue* a, EventRequestPtr* Element) {
    }

    internal static void OnRemoved(EventRequestQueue* a, EventRequestPtr* Element) {
    }

    internal static ATL.EventServer2PtrBase* InitNull(ATL.EventServer2PtrBase* a) {
        *(void**)a = null;
        return a;
    }

    internal static IOPCEventServer2* ToPointer(ATL.EventServer2Ptr* a) {
        return *(IOPCEventServer2**)a;
    }

    /// <summary>
    /// Set membership is a map entry whose value is the link itself, written into the slot that
    /// aeai returns for that key.
    /// </summary>
    internal static void Add(EventLinkSet* a, COCKEventLink** rValue) {
        if (a == null) AfxThrowInvalidArgException();
        *(COCKEventLink**)aeai((EventLinkMap*)a, rValue) = *rValue;
    }

    /// <summary>
    /// Removing a link that adyt reports as missing (result 0) throws; TryRemove returns that
    /// result instead.
    /// </summary>
    internal static void Remove(EventLinkSet* a, COCKEventLink** rValue) {
        if (a == null) AfxThrowInvalidArgException();
        if (adyt((EventLinkMap*)a, rValue) == 0) AfxThrowInvalidArgException();
    }

    internal static void OnActiveChanged(EventLinkCallbackQueueBase* a, [MarshalAs(UnmanagedType.U1)] bool OldValue) {
    }

    internal static void OnActiveChanged(EventLinkCallbackQueue* a, [MarshalAs(UnmanagedType.U1)] bool OldValue) {
    }

    /// <summary>
    /// Same wait-then-take logic as the request queue, using adxo for the wait and adxp to take the
    /// element.
    /// </summary>
    internal static int Receive(EventLinkCallbackQueue* a, uint Timeout, EventLinkCallbackPtr* Element) {
        if (a == null) AfxThrowInvalidArgException();
        int presult;
        int waitResult = adxo(a, Timeout);
        if (waitResult == 0) {
            presult = 0;
        } else {
            if (waitResult != 1)
                AfxThrowInvalidArgException();
            adxp(a, Element);
            presult = 1;
        }

        return presult;
    }

    internal static void OnAdded(EventLinkCallbackQueue* a, EventLinkCallbackPtr* Element) {
    }

    internal static void OnRemoved(EventLinkCallbackQueue* a, EventLinkCallbackPtr* Element) {
    }

    internal static void OnActiveChanged(EventResponseQueueBase* a, [MarshalAs(UnmanagedType.U1)] bool OldValue) {
    }

    internal static void OnActiveChanged(EventResponseQueue* a, [MarshalAs(UnmanagedType.U1)] bool OldValue) {
    }

    /// <summary>
    /// Same pattern again for event responses, with adxs as the wait and adxt as the take.
    /// </summary>
    internal static int Receive(EventResponseQueue* a, uint Timeout, EventResponsePtr* Element) {
        if (a == null) AfxThrowInvalidArgException();
        int presult;
        int waitResult = adxs(a, Timeout);
        if (waitResult == 0) {
            presult = 0;
        } else {
            if (waitResult != 1)
                AfxThrowInvalidArgException();
            adxt(a, Element);
            presult = 1;
        }

        return presult;
    }

    internal static void OnAdded(EventResponseQueue* a, EventResponsePtr* Element) {
    }

    internal static void OnRemoved(EventResponseQueue* a, EventResponsePtr* Element) {
    }

    /// <summary>
    /// ToPointer and Dereference return the same stored pointer for these element holders.
    /// </summary>
    internal static COCKEventRequest* ToPointer(EventRequestPtr* a) {
        return *(COCKEventRequest**)a;
    }

    internal static COCKEventRequest* Dereference(EventRequestPtr* a) {
        return *(COCKEventRequest**)a;
    }

    internal static COCKEventResponse* ToPointer(EventResponsePtr* a) {
        return *(COCKEventResponse**)a;
    }

    internal static COCKEventResponse* Dereference(EventResponsePtr* a) {
        return *(COCKEventResponse**)a;
    }

    internal static ATL.EventAreaBrowserPtrBase* InitNull(ATL.EventAreaBrowserPtrBase* a) {
        *(void**)a = null;
        return a;
    }

    internal static IOPCEventAreaBrowser* ToPointer(ATL.EventAreaBrowserPtr* a) {
        return *(IOPCEventAreaBrowser**)a;
    }

    internal static ATL.NoAddRefEventAreaBrowser* Dereference(ATL.EventAreaBrowserPtr* a) {
        return *(ATL.NoAddRefEventAreaBrowser**)a;
    }

    /// <summary>
    /// Stores p as it is; the previous value is overwritten and nothing is called on it, and no
    /// reference is added to p.
    /// </summary>
    internal static ATL.EventConditionStatePtr* Assign(ATL.EventConditionStatePtr* a, COCKEventConditionState* p) {
        *(COCKEventConditionState**)a = p;
        return a;
    }

    internal static COCKEventConditionState* ToPointer(ATL.EventConditionStatePtr* a) {
        return *(COCKEventConditionState**)a;
    }

    /// <summary>
    /// Returns the held pointer and leaves the holder null, so the holder no longer refers to the
    /// object.
    /// </summary>
    internal static COCKEventConditionState* Detach(ATL.EventConditionStatePtr* a) {
        COCKEventConditionState* presult = *(COCKEventConditionState**)a;
        *(void**)a = null;
        return presult;
    }

    internal static COCKEventLinkCallback* ToPointer(EventLinkCallbackPtr* a) {
        return *(COCKEventLinkCallback**)a;
    }

    internal static COCKEventLinkCallback* Dereference(EventLinkCallbackPtr* a) {
        return *(COCKEventLinkCallback**)a;
    }

    internal static ATL.EventServerPtr* InitNull(ATL.EventServerPtr* a) {
        *(void**)a = null;
        return a;
    }

    /// <summary>
    /// Same behaviour as Receive for this queue, written with early returns: 0 when the wait gives
    /// 0, 1 once the element is taken, and an exception for any other wait result.
    /// </summary>
    internal static int ReceiveElement(EventRequestQueue* a, uint Timeout, EventRequestPtr* Element) {
        if (a == null) AfxThrowInvalidArgException();
        int waitResult = adxk(a, Timeout);
        if (waitResult == 0)
            return 0;
        if (waitResult != 1)
            AfxThrowInvalidArgException();
        adxl(a, Element);
        return 1;
    }

    internal static ATL.EventServer2Ptr* InitNull(ATL.EventServer2Ptr* a) {
        *(void**)a = null;
        return a;
    }

    internal static void Insert(EventLinkSet* a, COCKEventLink** rValue) {
        if (a == null) AfxThrowInvalidArgException();
        *(COCKEventLink**)aeai((EventLinkMap*)a, rValue) = *rValue;
    }

    /// <summary>
    /// Returns adyt's result directly, so a missing link yields 0 without throwing; a null set
    /// still throws.
    /// </summary>
    internal static int TryRemove(EventLinkSet* a, COCKEventLink** rValue) {
        if (a == null) AfxThrowInvalidArgException();
        return adyt((EventLinkMap*)a, rValue);
    }

    internal static int ReceiveElement(EventLinkCallbackQueue* a, uint Timeout, EventLinkCallbackPtr* Element) {
        if (a == null) AfxThrowInvalidArgException();
        int waitResult = adxo(a, Timeout);
        if (waitResult == 0)
            return 0;
        if (waitResult != 1)
            AfxThrowInvalidArgException();
        adxp(a, Element);
        return 1;
    }

    internal static int ReceiveElement(EventResponseQueue* a, uint Timeout, EventResponsePtr* Element) {
        if (a == null) AfxThrowInvalidArgException();
        int waitResult = adxs(a, Timeout);
        if (waitResult == 0)
            return 0;
        if (waitResult != 1)
            AfxThrowInvalidArgException();
        adxt(a, Element);
        return 1;
    }

    internal static ATL.EventAreaBrowserPtr* InitNull(ATL.EventAreaBrowserPtr* a) {
        *(void**)a = null;
        return a;
    }

    internal static void OnDiscarded(EventRequestQueue* a, EventRequestPtr* Element) {
    }

    internal static void OnDiscarded(EventLinkCallbackQueue* a, EventLinkCallbackPtr* Element) {
    }

    internal static void OnDiscarded(EventResponseQueue* a, EventResponsePtr* Element) {
    }

    /// <summary>
    /// The handle is the key and the dereferenced link pointer is the value written into adzz's
    /// slot.
    /// </summary>
    internal static void SetAt(HandleToEventLinkMap* a, uint key, COCKEventLink** newValue) {
        *(COCKEventLink**)adzz(a, key) = *newValue;
    }

    internal static void SetAt(EventLinkMap* a, COCKEventLink** key, COCKEventLink** newValue) {
        *(COCKEventLink**)aeai(a, key) = *newValue;
    }

    internal static void InitNull(EventRequestPtr* a) {
        *(void**)a = null;
    }

    internal static void InitNull(EventLinkCallbackPtr* a) {
        *(void**)a = null;
    }

    internal static void InitNull(EventResponsePtr* a) {
        *(void**)a = null;
    }

    /// <summary>
    /// Address-based hash like the COCKLink version: for example, 0x4A0 becomes 0x4A.
    /// </summary>
    internal static uint HashKey(COCKEventLink** key) {
        return (uint)((ulong)*key >> 4);
    }

    internal static int CompareElements(COCKEventLink** pElement1, COCKEventLink** pElement2) {
        if (pElement1 == null || pElement2 == null)
            AfxThrowInvalidArgException();

        return (*pElement1 == *pElement2) ? 1 : 0;
    }

    internal static COCKEventRequest** AddressOf(EventRequestPtr* a) {
        return (COCKEventRequest**)a;
    }

    internal static COCKEventResponse** AddressOf(EventResponsePtr* a) {
        return (COCKEventResponse**)a;
    }

    internal static COCKEventLinkCallback** AddressOf(EventLinkCallbackPtr* a) {
        return (COCKEventLinkCallback**)a;
    }

    internal static HandleToEventLinkMap.CAssoc* Construct(HandleToEventLinkMap.CAssoc* a, uint key) {
        *(uint*)a = key;
        return a;
    }

    internal static EventLinkMap.CAssoc* Construct(EventLinkMap.CAssoc* a, COCKEventLink** key) {
        *(COCKEventLink**)a = *key;
        return a;
    }

    internal static HandleToEventLinkMap.CPair* Construct(HandleToEventLinkMap.CPair* a, uint keyval) {
        *(uint*)a = keyval;
        return a;
    }

    internal static EventLinkMap.CPair* Construct(EventLinkMap.CPair* a, COCKEventLink** keyval) {
        *(COCKEventLink**)a = *keyval;
        return a;
    }

    /// <summary>
    /// Both the input and the output are wide-character pointers, so the pointer is returned
    /// unchanged and no copy is made.
    /// </summary>
    internal static char* T2CW(char* lp) {
        return lp;
    }

    internal static uint GetFileNameOffset10(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static uint GetFileNameOffset11(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static uint GetFileNameOffset12(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static COCKEventClient* AsOckEventClient(CAbstractClient* p) {
        return (COCKEventClient*)p;
    }

    internal static uint GetFileNameOffset13(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    /// <summary>
    /// Construct and Destruct for the enrollment parameters do nothing.
    /// </summary>
    internal static void Construct(COCKEventEnrollmentParameters* a) {
    }

    internal static void Destruct(COCKEventEnrollmentParameters* a) {
    }

    internal static uint GetFileNameOffset14(char* lpszPathName) {
        if (lpszPathName == null)
            return 0;

        char* presult = lpszPathName;
        char* p = lpszPathName;
        while (*p != '\0') {
            char* next = CharNextW(p);
            char ch = *p;
            if (ch == '\\' || ch == '/' || ch == ':')
                presult = next;
            p = next;
        }

        return (uint)(presult - lpszPathName);
    }

    internal static IOPCEventSink* AsEventSink(IOPCEventSink* a) {
        return a;
    }

    /// <summary>
    /// The error-change hook only checks the link; the old code and error info are ignored.
    /// </summary>
    internal static void OnErrorChanged(COCKEventLink* a, int OldErrorCode, IErrorInfo* pOldErrorInfo) {
        if (a == null) AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Only validates both pointers; the response is not used further here.
    /// </summary>
    internal static void OnEventResponse(COCKEventLink* a, COCKEventResponse* pEventResponse) {
        if (a == null) AfxThrowInvalidArgException();
        if (pEventResponse == null) AfxThrowInvalidArgException();
    }

    /// <summary>
    /// nNull only selects this overload; its value is not read.
    /// </summary>
    internal static ATL.EventServerPtrBase* InitNull(ATL.EventServerPtrBase* a, int nNull) {
        *(void**)a = null;
        return a;
    }

    internal static ATL.EventSubscriptionMgtPtrBase* InitNull(ATL.EventSubscriptionMgtPtrBase* a) {
        *(void**)a = null;
        return a;
    }

    internal static IOPCEventSubscriptionMgt* ToPointer(ATL.EventSubscriptionMgtPtr* a) {
        return *(IOPCEventSubscriptionMgt**)a;
    }

    internal static IOPCEventSubscriptionMgt** AddressOf(ATL.EventSubscriptionMgtPtr* a) {
        return (IOPCEventSubscriptionMgt**)a;
    }

    internal static ATL.NoAddRefEventSubscriptionMgt* Dereference(ATL.EventSubscriptionMgtPtr* a) {
        return *(ATL.NoAddRefEventSubscriptionMgt**)a;
    }

    internal static ATL.EventSubscriptionMgt2PtrBase* InitNull(ATL.EventSubscriptionMgt2PtrBase* a) {
        *(void**)a = null;
        return a;
    }

    internal static IOPCEventSubscriptionMgt2* ToPointer(ATL.EventSubscriptionMgt2Ptr* a) {
        return *(IOPCEventSubscriptionMgt2**)a;
    }

    internal static IOPCEventSubscriptionMgt2** AddressOf(ATL.EventSubscriptionMgt2Ptr* a) {
        return (IOPCEventSubscriptionMgt2**)a;
    }

    internal static IConnectionPointContainer** AddressOf(ATL.ConnectionPointContainerPtr* a) {
        return (IConnectionPointContainer**)a;
    }

    /// <summary>
    /// Leaves the critical section found 8 bytes into the object that the lock refers to. A null
    /// pointer in the lock means there is nothing to leave.
    /// </summary>
    internal static void Unlock(ATL.CriticalSectionLock* a) {
        // The lock's first field is read as a byte pointer so that the fixed offset to the
        // critical section can be added.
        byte* p = *(byte**)a;
        if (p != null)
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(p + 8));
    }

    internal static ATL.EventServerPtr* InitNull(ATL.EventServerPtr* a, int nNull) {
        *(void**)a = null;
        return a;
    }

    internal static ATL.EventSubscriptionMgtPtr* InitNull(ATL.EventSubscriptionMgtPtr* a) {
        *(void**)a = null;
        return a;
    }
}
