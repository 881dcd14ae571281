/*
 * Connects native alarms-and-events objects to managed code. Pump callbacks find the
 * RawEasyAEClient behind a native pump and pass it single or batched events. The GCRoot helpers
 * keep managed objects (event args, threads, weak references, clients) reachable from native
 * structs through a GCHandle stored in the struct's first eight bytes. Each GCRoot holder must be
 * constructed before it is assigned or read, and destructed exactly once, after which its slot
 * holds zero. Other helpers check native pointers before forwarding to shared routines for
 * subscriptions, server algorithms, clients and engines, build modes and machines with unwind
 * handling, and keep pointer-keyed subscription maps.
 */
#pragma warning disable 0169
#pragma warning disable 0626
#pragma warning disable 1591
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using BriviNex.EasyOpcRaw.AlarmsAndEvents;
using ATL;
internal static partial class Module1
{
    /// <summary>
    /// Advances a wide-string pointer to the next character position; each GetFileNameOffset
    /// routine walks its path with this call rather than by incrementing the pointer directly.
    /// </summary>
    [DllImport("", EntryPoint = "", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern char* CharNextW(
        char* p0);

    /// <summary>
    /// Shared failure path for the argument checks in this class: null self or object pointers, a
    /// null client behind a pump, and failed cookie or subscription removals.
    /// </summary>
    [DllImport("", EntryPoint = "", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void AfxThrowInvalidArgException();

    /// <summary>
    /// Called only by ComCriticalSectionInit, which turns one native exception code raised from it
    /// into an error result.
    /// </summary>
    [DllImport("", EntryPoint = "", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void InitializeCriticalSection(
        _RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Table-driven interface lookup used by ComObjectRootInternalQueryInterface; the entry table,
    /// interface id and result slot are passed through unchanged.
    /// </summary>
    [DllImport("", EntryPoint = "", CharSet = CharSet.None, ExactSpelling = false, PreserveSig = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int AtlInternalQueryInterface(
        void* p0,
        _ATL_INTMAP_ENTRY* p1,
        _GUID* p2,
        void** p3);

    /// <summary>
    /// Delivers one native event to the managed client attached to the pump. The pump pointer is
    /// checked first, then xzk(self) must return a non-null RawEasyAEClient. Either failure ends in
    /// AfxThrowInvalidArgException before RaiseEvent runs.
    /// </summary>
    internal unsafe static void AEInnerPumpRaiseEvent(
        CAEInnerPump* self,
        CEasyEvent* Event)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }

        RawEasyAEClient client = xzk(self);
        // ReferenceEquals skips any overloaded equality on the client type, so only a real null
        // reference fails this check.
        if (object.ReferenceEquals(client, null))
        {
            AfxThrowInvalidArgException();
        }

        // The native event pointer is passed on as is; it is neither copied nor null-checked here.
        client.RaiseEvent(Event);
    }

    /// <summary>
    /// Batched form of AEInnerPumpRaiseEvent. The same two checks guard the pump and its client,
    /// then the event type and the whole native list go to RaiseMultipleEvents in a single call.
    /// </summary>
    internal unsafe static void AEInnerPumpRaiseMultipleEvents(
        CAEInnerPump* self,
        tagEASYEVENTTYPE EventType,
        CEasyEventList* EventList)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }

        RawEasyAEClient client = xzk(self);
        if (object.ReferenceEquals(client, null))
        {
            AfxThrowInvalidArgException();
        }

        client.RaiseMultipleEvents(EventType, EventList);
    }

    /// <summary>
    /// Only the pump pointer is checked; a non-null pump returns at once with no other effect.
    /// </summary>
    internal unsafe static void AEInnerPumpOnException(
        CAEInnerPump* self,
        Exception exception)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// Same shape as AEInnerPumpOnException: a null pump leads to AfxThrowInvalidArgException and
    /// nothing else happens.
    /// </summary>
    internal unsafe static void AEInnerPumpOnUnhandledException(
        CAEInnerPump* self,
        Exception exception)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// Roots a managed EventArgs for a native holder. A new normal GCHandle keeps t alive, and its
    /// IntPtr value is written into the first eight bytes of self. The holder owns that handle, and
    /// GCRootEventArgsDestruct must later free it.
    /// </summary>
    internal unsafe static GCRootEventArgs* GCRootEventArgsConstruct(
        GCRootEventArgs* self,
        EventArgs t)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)intPtr.ToPointer();
        return self;
    }

    internal unsafe static GCRootEventArgs* GCRootEventArgsConstruct(
        GCRootEventArgs* self,
        GCRootEventArgs* r)
    {
        // Copy construction reads the source holder's handle from its first eight bytes to reach
        // its target.
        IntPtr intPtr = new IntPtr(*(long*)r);
        GCHandle source = (GCHandle)intPtr;
        // A fresh handle is allocated for the same target, so the copy and the source each own and
        // free their own handle. Sharing one handle value would make the second destruct free a
        // handle that is already gone.
        IntPtr target = (IntPtr)GCHandle.Alloc(source.Target);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle stored in self and zeroes the slot. Call it once for each constructed
    /// holder, whether it was built from an EventArgs or copied.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GCRootEventArgsDestruct(
        GCRootEventArgs* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Keeps self's existing handle and only retargets it to the object rooted by r, so no handle
    /// is allocated or freed. Afterward both holders root the same EventArgs through separate
    /// handles. Self must already be constructed.
    /// </summary>
    internal unsafe static GCRootEventArgs* GCRootEventArgsAssign(
        GCRootEventArgs* self,
        GCRootEventArgs* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        GCHandle source = (GCHandle)intPtr;
        // The cast throws InvalidCastException if r roots something other than an EventArgs; a
        // null target passes through as null.
        EventArgs eventArgs = (EventArgs)source.Target;
        IntPtr ownPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)ownPtr;
        handle.Target = eventArgs;
        return self;
    }

    /// <summary>
    /// Creates an empty root: a handle with a null target, ready for GCRootThreadAssign. Because
    /// the handle is allocated here, Assign and GetTarget only read or retarget it.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GCRootThread* GCRootThreadConstruct(
        GCRootThread* self)
    {
        IntPtr target = (IntPtr)GCHandle.Alloc(null);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the thread handle and clears the slot to zero; the Thread object itself is not
    /// touched, only its rooting ends.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GCRootThreadDestruct(
        GCRootThread* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Retargets the existing handle to t, replacing any earlier thread. Passing null leaves an
    /// empty handle that still needs GCRootThreadDestruct.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GCRootThread* GCRootThreadAssign(
        GCRootThread* self,
        Thread t)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Reads the handle back from the slot and casts its target to Thread; an empty root yields
    /// null.
    /// </summary>
    internal unsafe static Thread GCRootThreadGetTarget(
        GCRootThread* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        return (Thread)handle.Target;
    }

    /// <summary>
    /// Same empty-root pattern as GCRootThreadConstruct, here for a WeakReference. The handle holds
    /// the WeakReference wrapper strongly, while the object that wrapper refers to stays only
    /// weakly referenced.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GCRootWeakReference* GCRootWeakReferenceConstruct(
        GCRootWeakReference* self)
    {
        IntPtr target = (IntPtr)GCHandle.Alloc(null);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle that holds the WeakReference and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GCRootWeakReferenceDestruct(
        GCRootWeakReference* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Points the existing handle at t without allocating; the slot must hold a live handle from
    /// GCRootWeakReferenceConstruct.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GCRootWeakReference* GCRootWeakReferenceAssign(
        GCRootWeakReference* self,
        WeakReference t)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Returns the rooted WeakReference wrapper itself, not its Target. The referenced object is
    /// reached through the wrapper's Target, which becomes null once that object is collected.
    /// </summary>
    internal unsafe static WeakReference GCRootWeakReferenceGetTarget(
        GCRootWeakReference* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        return (WeakReference)handle.Target;
    }

    /// <summary>
    /// Reads the same handle and returns the same WeakReference as GCRootWeakReferenceGetTarget.
    /// </summary>
    internal unsafe static WeakReference GCRootWeakReferenceDereference(
        GCRootWeakReference* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        return (WeakReference)handle.Target;
    }

    /// <summary>
    /// Reads the first eight bytes of the parameter block as the target pointer. There is no null
    /// check, so self must point to a valid block.
    /// </summary>
    internal unsafe static UserMessageTarget* DispatchParamsGetTarget(
        DispatchUserMessageSyncParams* self)
    {
        return (UserMessageTarget*)*(long*)self;
    }

    /// <summary>
    /// Returns the EventArgs rooted by the holder, or null when the handle's target is null.
    /// </summary>
    internal unsafe static EventArgs GCRootEventArgsGetTarget(
        GCRootEventArgs* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        return (EventArgs)handle.Target;
    }

    /// <summary>
    /// Returns the character offset where the file-name part of a wide path starts, just past the
    /// last backslash, slash or colon. A null path gives 0, and so does a path with no separator.
    /// For C:\logs\a.txt the last separator is the backslash at index 7, so the result is 8.
    /// </summary>
    internal unsafe static uint GetFileNameOffset1(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        // fileName trails the scan and moves to the character after each separator seen, so after
        // the loop it marks the start of the last component.
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                // next is fetched before ch is tested, so the start of the following character is
                // already known when a separator matches.
                char* next = CharNextW(current);
                char ch = *current;
                // A colon counts as a separator, so a drive prefix such as D:name yields 2, the
                // offset of name.
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        // Pointer subtraction counts chars, not bytes. A path that ends in a separator, such as
        // dir\ , returns 4, its full length, which leaves an empty file name.
        return (uint)(fileName - lpszPathName);
    }

    internal unsafe static void EventSubscriptionParametersOnFirstValueChanged(
        COPCEventSubscriptionParameters* self,
        uint OldValue)
    {
    }

    /// <summary>
    /// Empty-root constructor for a RawEasyAEClient holder: the handle starts with a null target,
    /// so GCRootClientGetTarget on a fresh holder returns null.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GCRootClient* GCRootClientConstruct(
        GCRootClient* self)
    {
        IntPtr target = (IntPtr)GCHandle.Alloc(null);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Copy constructor: allocates a new handle to the client rooted by r, so each holder has its
    /// own handle to free.
    /// </summary>
    internal unsafe static GCRootClient* GCRootClientConstruct(
        GCRootClient* self,
        GCRootClient* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        GCHandle source = (GCHandle)intPtr;
        IntPtr target = (IntPtr)GCHandle.Alloc(source.Target);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the holder's handle and zeroes the slot; the client becomes collectable once no other
    /// root refers to it.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GCRootClientDestruct(
        GCRootClient* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Casts the rooted object to RawEasyAEClient. A null target returns null, and any other type
    /// throws InvalidCastException.
    /// </summary>
    internal unsafe static RawEasyAEClient GCRootClientGetTarget(
        GCRootClient* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        return (RawEasyAEClient)handle.Target;
    }

    /// <summary>
    /// Reads the same handle as GCRootClientGetTarget and returns the same client.
    /// </summary>
    internal unsafe static RawEasyAEClient GCRootClientDereference(
        GCRootClient* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        return (RawEasyAEClient)handle.Target;
    }

    /// <summary>
    /// Empty-root constructor for GCRootObjectA, with the same layout as the other holders: one
    /// handle in the first eight bytes.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GCRootObjectA* GCRootObjectAConstruct(
        GCRootObjectA* self)
    {
        IntPtr target = (IntPtr)GCHandle.Alloc(null);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Copies by allocating a second handle to r's target, never by copying the handle value.
    /// </summary>
    internal unsafe static GCRootObjectA* GCRootObjectAConstruct(
        GCRootObjectA* self,
        GCRootObjectA* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        GCHandle source = (GCHandle)intPtr;
        IntPtr target = (IntPtr)GCHandle.Alloc(source.Target);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Pairs with either constructor above; frees the handle and leaves zero in the slot.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GCRootObjectADestruct(
        GCRootObjectA* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// GCRootObjectB uses the same handle-in-first-eight-bytes layout as GCRootObjectA.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GCRootObjectB* GCRootObjectBConstruct(
        GCRootObjectB* self)
    {
        IntPtr target = (IntPtr)GCHandle.Alloc(null);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Each copy owns a separate handle to the shared target.
    /// </summary>
    internal unsafe static GCRootObjectB* GCRootObjectBConstruct(
        GCRootObjectB* self,
        GCRootObjectB* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        GCHandle source = (GCHandle)intPtr;
        IntPtr target = (IntPtr)GCHandle.Alloc(source.Target);
        *(long*)self = (long)target.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot; call it once per constructed holder.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GCRootObjectBDestruct(
        GCRootObjectB* self)
    {
        IntPtr intPtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)intPtr;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Same separator scan as GetFileNameOffset1. For a/b:c the last separator, the colon, is at
    /// index 3, so the result is 4.
    /// </summary>
    internal unsafe static uint GetFileNameOffset2(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    internal unsafe static void EventSubscriptionParametersOnFlagChanged(
        COPCEventSubscriptionParameters* self,
        [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
    }

    internal unsafe static void EventSubscriptionParametersOnSecondValueChanged(
        COPCEventSubscriptionParameters* self,
        uint OldValue)
    {
    }

    internal unsafe static void EventSubscriptionParametersOnFilterChanged(
        COPCEventSubscriptionParameters* self,
        COPCEventFilterParameters* OldValue)
    {
    }

    internal unsafe static void ClientBaseParametersDestroy(
        COCKClientBaseParameters* self)
    {
    }

    internal unsafe static void EventClientParametersDestroy(
        COCKEventClientParameters* self)
    {
    }

    internal unsafe static void EventLinkParametersDestroy(
        COCKEventLinkParameters* self)
    {
    }

    internal unsafe static void EngineParametersDestroy(
        CEAEEngineParameters* self)
    {
    }

    /// <summary>
    /// Rejects only a null engine pointer; a non-null engine passes without further checks.
    /// </summary>
    internal unsafe static void AbstractEngineValidate(
        CEAEAbstractEngine* self)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
    }

    internal unsafe static CEAEAbstractMode* AbstractEngineCreateMode(
        CEAEAbstractEngine* self)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        CEAEAbstractMode* mode = (CEAEAbstractMode*)@new(96uL);
        CEAEAbstractMode* result;
        try
        {
            // A null allocation skips ygw so that the null reaches the caller.
            if (mode != null)
            {
                result = ygw(mode, 1);
            }
            else
            {
                result = null;
            }
        }
        catch
        {
            // If ygw throws, the block and uqo go to ___CxxCallUnwindDelDtor, and then the
            // original exception is rethrown with its stack trace intact.
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&uqo), (void*)mode);
            throw;
        }
        return result;
    }

    /// <summary>
    /// Reads the completion object pointer from the first eight bytes of the request info, without
    /// a null check.
    /// </summary>
    internal unsafe static CCompletionObject* AsyncRequestInfoGetCompletionObject(
        AsyncRequestInfo* self)
    {
        return (CCompletionObject*)*(long*)self;
    }

    /// <summary>
    /// Starts the pointer holder empty by zeroing its slot, so AbstractModePtrGet returns null
    /// until AbstractModePtrAttach stores a mode.
    /// </summary>
    internal unsafe static CComPtrAbstractMode* AbstractModePtrConstruct(
        CComPtrAbstractMode* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Returns the stored mode pointer, or null for an empty holder.
    /// </summary>
    internal unsafe static CEAEAbstractMode* AbstractModePtrGet(
        CComPtrAbstractMode* self)
    {
        return (CEAEAbstractMode*)*(long*)self;
    }

    /// <summary>
    /// Performs the same read as AbstractModePtrGet.
    /// </summary>
    internal unsafe static CEAEAbstractMode* AbstractModePtrDereference(
        CComPtrAbstractMode* self)
    {
        return (CEAEAbstractMode*)*(long*)self;
    }

    /// <summary>
    /// Writes p straight into the slot. This method changes no reference count and does nothing
    /// with the pointer it replaces, so the caller decides what happens to both.
    /// </summary>
    internal unsafe static void AbstractModePtrAttach(
        CComPtrAbstractMode* self,
        CEAEAbstractMode* p)
    {
        *(long*)self = (long)p;
    }

    /// <summary>
    /// The cookie and the managed object pointer must both be non-null; a missing one goes to
    /// AfxThrowInvalidArgException.
    /// </summary>
    internal unsafe static void EventHandlerCookieValidate(
        CEventHandlerCookie* self,
        CLRUManaged* pObject)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        if (pObject == null)
        {
            AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// Removes Handle through yfw and treats a false result as invalid input.
    /// </summary>
    internal unsafe static void EventHandlerCookiesRemove(
        CEventHandlerCookies* self,
        uint Handle)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        if (!yfw(self, Handle))
        {
            AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// ygi(self, key) returns the value slot for key, and the pointer stored at newValue is copied
    /// into it. newValue is the address of a pointer, so it must not be null.
    /// </summary>
    internal unsafe static void DispatcherSubscriptionMapSetAt(
        DispatcherSubscriptionMap* self,
        uint key,
        CEAEAbstractSubscription** newValue)
    {
        *(long*)ygi(self, key) = *(long*)newValue;
    }

    /// <summary>
    /// Stores the uint key in the first four bytes of the association; no other field is set here.
    /// </summary>
    internal unsafe static DispatcherSubscriptionMap.CAssoc* DispatcherSubscriptionAssocConstruct(
        DispatcherSubscriptionMap.CAssoc* self,
        uint key)
    {
        *(int*)self = (int)key;
        return self;
    }

    /// <summary>
    /// Pair construction writes the key the same way, into the first four bytes.
    /// </summary>
    internal unsafe static DispatcherSubscriptionMap.CPair* DispatcherSubscriptionPairConstruct(
        DispatcherSubscriptionMap.CPair* self,
        uint keyval)
    {
        *(int*)self = (int)keyval;
        return self;
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For report.csv there is no separator, so the result is 0
    /// and the whole string is the file name.
    /// </summary>
    internal unsafe static uint GetFileNameOffset3(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. An empty string skips the loop and returns 0.
    /// </summary>
    internal unsafe static uint GetFileNameOffset4(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Reports whether the stored result code is exactly 1. A code of 0 returns false, 1 returns
    /// true, and any negative code returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HResultIsFalse(
        CHResult* self)
    {
        return ((*(int*)self == 1) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Checks only self; the pump argument is passed in without being read here.
    /// </summary>
    internal unsafe static void AbstractSubscriptionOnPumpChanged(
        CEAEAbstractSubscription* self,
        CEasyAbstractPump** pPump)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// Rejects only a null subscription pointer.
    /// </summary>
    internal unsafe static void AbstractSubscriptionOnFlagChanged(
        CEAEAbstractSubscription* self,
        [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// Runs yio and then yit, and returns yit's result. A negative result, the failure range of an
    /// HRESULT, calls yis before returning; zero or positive results skip it. For example, -5 runs
    /// yis and is still returned as -5.
    /// </summary>
    internal unsafe static int AbstractSubscriptionConnect(
        CEAEAbstractSubscription* self)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        yio(self);
        int result = yit(self);
        if (result < 0)
        {
            yis(self);
        }
        return result;
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For \\srv\share\f the last backslash is at index 11, so the
    /// result is 12, the index of f.
    /// </summary>
    internal unsafe static uint GetFileNameOffset5(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Checks self, then forwards the object array and count unchanged to ytw on the
    /// server-algorithm base.
    /// </summary>
    internal unsafe static void AcknowledgeConditionAlgorithmGetObjects(
        CEAEAcknowledgeConditionAlgorithm* self,
        CAbstractSynObject** pObjects,
        uint ObjectCount)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        ytw((CEAEServerAlgorithmBase*)self, pObjects, ObjectCount);
    }

    /// <summary>
    /// Returns the value ytx computes from LongTickCount on the same base; only self is checked.
    /// </summary>
    internal unsafe static uint AcknowledgeConditionAlgorithmGetWaitTime(
        CEAEAcknowledgeConditionAlgorithm* self,
        long LongTickCount)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        return ytx((CEAEServerAlgorithmBase*)self, LongTickCount);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For C: the colon is the last separator, so the result is 2,
    /// the full length.
    /// </summary>
    internal unsafe static uint GetFileNameOffset6(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same forwarding as AcknowledgeConditionAlgorithmGetObjects, here for the browse-nodes
    /// algorithm.
    /// </summary>
    internal unsafe static void BrowseNodesAlgorithmGetObjects(
        CEAEBrowseNodesAlgorithm* self,
        CAbstractSynObject** pObjects,
        uint ObjectCount)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        ytw((CEAEServerAlgorithmBase*)self, pObjects, ObjectCount);
    }

    /// <summary>
    /// Checks self and returns ytx's value for the tick count from the server-algorithm base.
    /// </summary>
    internal unsafe static uint BrowseNodesAlgorithmGetWaitTime(
        CEAEBrowseNodesAlgorithm* self,
        long LongTickCount)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        return ytx((CEAEServerAlgorithmBase*)self, LongTickCount);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. In a\b/c the slash at index 3 is the last separator, so the
    /// result is 4.
    /// </summary>
    internal unsafe static uint GetFileNameOffset7(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    internal unsafe static void ComObjectRootFinalRelease(
        CComObjectRootBase* self)
    {
    }

    /// <summary>
    /// Passes all four arguments to AtlInternalQueryInterface and returns its HRESULT unchanged;
    /// the entry table determines what is written to ppvObject.
    /// </summary>
    internal unsafe static int ComObjectRootInternalQueryInterface(
        void* pThis,
        _ATL_INTMAP_ENTRY* pEntries,
        _GUID* iid,
        void** ppvObject)
    {
        return AtlInternalQueryInterface(pThis, pEntries, iid, ppvObject);
    }

    internal unsafe static void EventLinkOnFirstFlagChanged(
        COCKEventLink* self,
        [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
    }

    internal unsafe static void EventLinkOnSecondFlagChanged(
        COCKEventLink* self,
        [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
    }

    internal unsafe static void EventLinkOnThirdFlagChanged(
        COCKEventLink* self,
        [MarshalAs(UnmanagedType.U1)] bool OldValue)
    {
    }

    internal unsafe static void EventLinkOnResultChanged(
        COCKEventLink* self,
        CHResult* OldValue)
    {
    }

    internal unsafe static void EnrollmentParametersDestroy(
        CEAEEnrollmentParameters* self)
    {
    }

    /// <summary>
    /// Casts to CAbstractClient and hands the pointer to xbw. The cast applies no offset, so it
    /// relies on the client object starting with its CAbstractClient part.
    /// </summary>
    internal unsafe static void EAEClientCleanup(
        CEAEClient* self)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        xbw((CAbstractClient*)self);
    }

    /// <summary>
    /// Forwards the request to xib on the CClient view of self and returns its HRESULT. Only self
    /// is checked; the class id, context, server info and output slot go through as given.
    /// </summary>
    internal unsafe static int EAEClientCreateInstance(
        CEAEClient* self,
        _GUID* rclsid,
        uint dwClsCtx,
        _COSERVERINFO* pServerInfo,
        IUnknown** ppUnknown)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        return xib((CClient*)self, rclsid, dwClsCtx, pServerInfo, ppUnknown);
    }

    /// <summary>
    /// Initializes the critical section and returns 0. If the native call raises an exception whose
    /// code equals -1073741801, the filter catches it and the method returns -2147024882 instead.
    /// An exception with any other code is not caught and propagates.
    /// </summary>
    internal unsafe static int ComCriticalSectionInit(
        CComCriticalSection* self)
    {
        int result;
        try
        {
            InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
            result = 0;
        }
        catch when (Marshal.GetExceptionCode() == -1073741801)
        {
            result = -2147024882;
        }
        return result;
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For /x the result is 1.
    /// </summary>
    internal unsafe static uint GetFileNameOffset8(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For x/ the result is 2, the full length, so the file name
    /// is empty.
    /// </summary>
    internal unsafe static uint GetFileNameOffset9(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Returns 0 without doing any work.
    /// </summary>
    internal unsafe static int ComObjectRootFinalConstruct(
        CComObjectRootBase* self)
    {
        return 0;
    }

    internal unsafe static void ComObjectRootSetVoid(
        CComObjectRootBase* self,
        void* value)
    {
    }

    internal unsafe static void ComObjectRootInternalFinalConstructAddRef(
        CComObjectRootBase* self)
    {
    }

    internal unsafe static void ComObjectRootInternalFinalConstructRelease(
        CComObjectRootBase* self)
    {
    }

    internal unsafe static CMachine* ConsumerCreateMachine(
        CEAEConsumer* self)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        CEasyMachine* machine = (CEasyMachine*)@new(576uL);
        CEasyMachine* result;
        try
        {
            if (machine != null)
            {
                result = zdr(machine, 1);
            }
            else
            {
                result = null;
            }
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&uqo), (void*)machine);
            throw;
        }
        return (CMachine*)result;
    }

    /// <summary>
    /// Reinterprets the pointer with no offset adjustment, so p must actually point to a
    /// CEAEClient.
    /// </summary>
    internal unsafe static CEAEClient* ToEAEClient(
        CAbstractClient* p)
    {
        return (CEAEClient*)p;
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For dir\sub\ the trailing backslash is at index 7, so the
    /// result is 8, an empty file name.
    /// </summary>
    internal unsafe static uint GetFileNameOffset10(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For :: both characters are separators, so the result is 2.
    /// </summary>
    internal unsafe static uint GetFileNameOffset11(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    internal unsafe static void EventLinkOnOtherResultChanged(
        COCKEventLink* self,
        CHResult* OldValue)
    {
    }

    /// <summary>
    /// Uses the subscription pointer as both key and value: yqe returns the slot for rValue, and
    /// rValue is written into it.
    /// </summary>
    internal unsafe static void SubscriptionSetAdd(
        SubscriptionSet* self,
        CEAEAbstractSubscription* rValue)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        *(long*)yqe((SubscriptionMap*)self, rValue) = (long)rValue;
    }

    /// <summary>
    /// Removes rValue through ypy, and a result of 0 ends in AfxThrowInvalidArgException.
    /// SubscriptionSetTryRemove returns that result instead.
    /// </summary>
    internal unsafe static void SubscriptionSetRemove(
        SubscriptionSet* self,
        CEAEAbstractSubscription* rValue)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        if (ypy((SubscriptionMap*)self, rValue) == 0)
        {
            AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// Performs the same write as SubscriptionSetAdd: the slot for rValue receives rValue.
    /// </summary>
    internal unsafe static void SubscriptionSetReplace(
        SubscriptionSet* self,
        CEAEAbstractSubscription* rValue)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        *(long*)yqe((SubscriptionMap*)self, rValue) = (long)rValue;
    }

    /// <summary>
    /// Returns ypy's result directly, so a caller sees 0 rather than an exception.
    /// </summary>
    internal unsafe static int SubscriptionSetTryRemove(
        SubscriptionSet* self,
        CEAEAbstractSubscription* rValue)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        return ypy((SubscriptionMap*)self, rValue);
    }

    /// <summary>
    /// Unlike the set helpers, the key and the stored value can differ here, and self is not
    /// null-checked.
    /// </summary>
    internal unsafe static void SubscriptionMapSetAt(
        SubscriptionMap* self,
        CEAEAbstractSubscription* key,
        CEAEAbstractSubscription* newValue)
    {
        *(long*)yqe(self, key) = (long)newValue;
    }

    /// <summary>
    /// Compares the two stored pointer values, not the subscriptions they point to. It returns 1
    /// for the same address and 0 otherwise, and both element addresses must be non-null.
    /// </summary>
    internal unsafe static int SubscriptionElementsEqual(
        CEAEAbstractSubscription** pElement1,
        CEAEAbstractSubscription** pElement2)
    {
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        return (*(long*)pElement1 == *(long*)pElement2) ? 1 : 0;
    }

    /// <summary>
    /// Writes the key pointer into the first eight bytes of the association.
    /// </summary>
    internal unsafe static SubscriptionMap.CAssoc* SubscriptionAssocConstruct(
        SubscriptionMap.CAssoc* self,
        CEAEAbstractSubscription* key)
    {
        *(long*)self = (long)key;
        return self;
    }

    /// <summary>
    /// Pair construction writes the key pointer the same way, into the first eight bytes.
    /// </summary>
    internal unsafe static SubscriptionMap.CPair* SubscriptionPairConstruct(
        SubscriptionMap.CPair* self,
        CEAEAbstractSubscription* keyval)
    {
        *(long*)self = (long)keyval;
        return self;
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For /a/b the last slash is at index 2, so the result is 3.
    /// </summary>
    internal unsafe static uint GetFileNameOffset12(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For ab\\c the second backslash, at index 3, wins, so the
    /// result is 4.
    /// </summary>
    internal unsafe static uint GetFileNameOffset13(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For D:f.txt the colon gives 2.
    /// </summary>
    internal unsafe static uint GetFileNameOffset14(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. A single-character path x has no separator, so the result
    /// is 0.
    /// </summary>
    internal unsafe static uint GetFileNameOffset15(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For a/bc the result is 2.
    /// </summary>
    internal unsafe static uint GetFileNameOffset16(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }

    /// <summary>
    /// Checks self, then forwards the object array and count to ytw on the server-algorithm base.
    /// </summary>
    internal unsafe static void QueryEventCategoriesAlgorithmGetObjects(
        CEAEQueryEventCategoriesAlgorithm* self,
        CAbstractSynObject** pObjects,
        uint ObjectCount)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        ytw((CEAEServerAlgorithmBase*)self, pObjects, ObjectCount);
    }

    /// <summary>
    /// Checks self and returns ytx's wait time for the tick count.
    /// </summary>
    internal unsafe static uint QueryEventCategoriesAlgorithmGetWaitTime(
        CEAEQueryEventCategoriesAlgorithm* self,
        long LongTickCount)
    {
        if (self == null)
        {
            AfxThrowInvalidArgException();
        }
        return ytx((CEAEServerAlgorithmBase*)self, LongTickCount);
    }

    /// <summary>
    /// Same scan as GetFileNameOffset1. For a lone / the result is 1, its full length.
    /// </summary>
    internal unsafe static uint GetFileNameOffset17(
        char* lpszPathName)
    {
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*current != '\0')
        {
            do
            {
                char* next = CharNextW(current);
                char ch = *current;
                if (ch == '\\' || ch == '/' || ch == ':')
                {
                    fileName = next;
                }
                current = next;
            }
            while (*current != '\0');
        }
        return (uint)(fileName - lpszPathName);
    }
}
