/*
 * Connects native memory to managed objects for an agent's notifications and tasks. Most members
 * read the first four bytes of a native cell as a GCHandle value and return, replace or free the
 * managed object behind it, and matching Alloc methods create the handle and write it back into
 * the cell. Notification callbacks find the Agent through a handle cell 188 bytes into the proxy
 * and post managed event objects built from the native arguments. Task proxies keep a
 * completion-event handle cell 64 bytes in, which lets one side wait and another signal. The rest
 * are container helpers that copy uint ranges with memmove, forward pointers or write single
 * values, plus GUID conversion and module-load exception throwers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Suitcase.AgentInterface;
internal partial class Module1
{
    /// <summary>
    /// Compares the first int of each iterator, which is the address it holds, so two iterators are
    /// equal only when they point at the same element.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.mb* left, std.mb* _Right)
    {
        return *(int*)left == *(int*)_Right ? true : false;
    }
    /// <summary>
    /// Subtracts the raw addresses, so the result is in bytes, not elements: addresses 0x1008 and
    /// 0x1000 give 8, which is two uints.
    /// </summary>
    internal static unsafe int IteratorDifference(std.mb* left, std.mb* _Right)
    {
        return *(int*)left - *(int*)_Right;
    }
    /// <summary>
    /// Same byte-difference rule as IteratorDifference, but the left operand is the const iterator
    /// form.
    /// </summary>
    internal static unsafe int ConstIteratorDifference(std.km* left, std.mb* _Right)
    {
        return *(int*)left - *(int*)_Right;
    }
    /// <summary>
    /// Returns the address stored in the iterator's first four bytes, reinterpreted as a byte
    /// pointer.
    /// </summary>
    internal static unsafe sbyte* GetConstIteratorPointer(std.km* iterator)
    {
        return (sbyte*)*(int*)iterator;
    }
    /// <summary>
    /// Has an empty body, so any pair of iterators is accepted and nothing is compared.
    /// </summary>
    internal static unsafe void CheckIteratorCompatible(std.mb* left, std.mb* right)
    {
    }
    internal static unsafe sbyte* GetIteratorPointer(std.mb* iterator)
    {
        return (sbyte*)*(int*)iterator;
    }
    /// <summary>
    /// Writes *value into *_Ptr only when _Ptr is non-null; a null destination silently writes
    /// nothing. The allocator argument is not read.
    /// </summary>
    internal static unsafe void ConstructUInt(std.lm* _Al, uint* _Ptr, uint* value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe uint* ForwardUInt(uint* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same as ConstructUInt: a null destination is skipped, otherwise one uint is copied and the
    /// allocator is ignored.
    /// </summary>
    internal static unsafe void ConstructUIntFrom(std.lm* _Al, uint* _Ptr, uint* value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }
    internal static unsafe std.cm* ForwardString(std.cm* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void ConstructString(std.nj* _Al, std.cm* _Ptr, std.cm* value)
    {
        dbf(_Al, _Ptr, value);
    }
    internal static unsafe std.cm* ForwardStringFrom(std.cm* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void ConstructStringFrom(std.nj* _Al, std.cm* _Ptr, std.cm* value)
    {
        dbg(_Al, _Ptr, value);
    }
    /// <summary>
    /// Returns true for every pair, so any two of these allocators compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.kn* _Left, std.kn* _Right)
    {
        return true;
    }
    /// <summary>
    /// Has an empty body: uint elements have no destructor, so nothing is done for the range.
    /// </summary>
    internal static unsafe void DestroyUIntRange(uint* first, uint* last, std.jo* allocator, std.ki tag)
    {
    }
    /// <summary>
    /// Has an empty body; no allocator state is exchanged.
    /// </summary>
    internal static unsafe void SwapAllocators(std.kn* _Left, std.kn* _Right, std.ki tag)
    {
    }
    /// <summary>
    /// Copies the uints in [_First, _Last) to _Dest and returns the address just past the last one
    /// written. For example, _First 0x1000, _Last 0x100C and _Dest 0x2000 give 12 bytes (three
    /// uints) and return 0x200C.
    /// </summary>
    internal static unsafe uint* MoveUIntRange(uint* _First, uint* _Last, uint* _Dest, std.jo* _Al)
    {
        uint byteCount;
        uint end;
        // The length is _Last minus _First in bytes. _Last must not precede _First, because a
        // negative difference cast to uint becomes a huge count.
        byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        // memmove, unlike memcpy, gives the right result even when the source and destination
        // ranges overlap.
        Module1.memmove((void*)_Dest, (void*)_First, byteCount);
        // The returned end is the destination address plus the byte count, computed as 32-bit
        // integers.
        end = byteCount + (uint)(int)_Dest;
        return (uint*)end;
    }
    /// <summary>
    /// Returns the left allocator without reading _Right, since no allocator state is copied.
    /// </summary>
    internal static unsafe std.kn* AssignAllocator(std.kn* allocator, std.kn* _Right)
    {
        return allocator;
    }
    /// <summary>
    /// Like AllocatorsEqual, every pair compares equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringAllocatorsEqual(std.mh* left, std.mh* right)
    {
        return true;
    }
    /// <summary>
    /// Null destinations are skipped, and the allocator is never read.
    /// </summary>
    internal static unsafe void ConstructUIntValue(std.lm* allocator, uint* _Ptr, uint* value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }
    /// <summary>
    /// Identical to ConstructUIntValue: the value is copied, not moved, because uint has nothing to
    /// move.
    /// </summary>
    internal static unsafe void ConstructUIntMoved(std.lm* allocator, uint* _Ptr, uint* value)
    {
        if (_Ptr != null)
        {
            *_Ptr = *value;
        }
    }
    internal static unsafe uint* ForwardUIntSource(uint* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Same steps and result as MoveUIntRange. For uint, copying and moving are the same byte copy,
    /// and overlap is handled by memmove.
    /// </summary>
    internal static unsafe uint* CopyUIntRange(uint* _First, uint* _Last, uint* _Dest, std.jo* _Al)
    {
        uint byteCount;
        uint end;
        byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        Module1.memmove((void*)_Dest, (void*)_First, byteCount);
        end = byteCount + (uint)(int)_Dest;
        return (uint*)end;
    }
    /// <summary>
    /// Stores _Src into *_Dest and returns _Dest, so the call can be used in a further assignment.
    /// </summary>
    internal static unsafe uint** AssignUIntPointer(uint** _Dest, uint* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }
    internal static unsafe std.cm* ForwardStringSource(std.cm* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Stores _Src into *_Dest and returns _Dest, as AssignUIntPointer does for uint pointers.
    /// </summary>
    internal static unsafe std.cm** AssignStringPointer(std.cm** _Dest, std.cm* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }
    /// <summary>
    /// Returns the tag it was given. first and last are not read, so only the parameter types pick
    /// this overload.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* GetIteratorCategory(std._Really_trivial_ptr_iterator_tag* tag, uint** first, uint** last)
    {
        return tag;
    }
    /// <summary>
    /// Same byte-count and memmove logic as CopyUIntRange. The last two parameters only select this
    /// overload, and their values are unused.
    /// </summary>
    internal static unsafe uint* CopyUIntRangeTrivial(uint* _First, uint* _Last, uint* _Dest, std.jo* allocator, std._Really_trivial_ptr_iterator_tag iteratorCategory, std.ki tag)
    {
        uint byteCount;
        uint end;
        byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        Module1.memmove((void*)_Dest, (void*)_First, byteCount);
        end = byteCount + (uint)(int)_Dest;
        return (uint*)end;
    }
    /// <summary>
    /// Returns the tag pointer unchanged, and category is not read.
    /// </summary>
    internal static unsafe std._Any_tag* GetAnyTag(std._Any_tag* tag, std.ki* category)
    {
        return tag;
    }
    internal static unsafe std.cm* ForwardStringArgument(std.cm* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same range copy without an allocator. The returned pointer is _Dest plus (_Last - _First)
    /// bytes.
    /// </summary>
    internal static unsafe uint* MoveUIntRangeUnchecked(uint* _First, uint* _Last, uint* _Dest)
    {
        uint byteCount;
        uint end;
        byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        Module1.memmove((void*)_Dest, (void*)_First, byteCount);
        end = byteCount + (uint)(int)_Dest;
        return (uint*)end;
    }
    /// <summary>
    /// Has an empty body, so nothing owned by the proxy is released here.
    /// </summary>
    internal static unsafe void DestroyNotificationProxy(AgentNotificationProxy* proxy)
    {
    }
    /// <summary>
    /// Marks the agent as indexing while currentIndex is below numFonts. For example, 3 of 10 gives
    /// true, while 10 of 10 or numFonts 0 gives false.
    /// </summary>
    internal static unsafe void OnQuickMatchIndexingProgress(AgentNotificationProxy* proxy, uint currentIndex, uint numFonts)
    {
        Agent agent;
        // Offset 188 in the proxy holds the Agent's handle cell. All three notification callbacks
        // read the Agent from this same offset.
        agent = GetAgent((fj*)((byte*)proxy + 188));
        agent.QuickMatchIsIndexing = currentIndex < numFonts;
    }
    /// <summary>
    /// Builds a managed notification from the native progress arguments and posts it to the Agent
    /// read from offset 188.
    /// </summary>
    internal static unsafe void OnOfflineFontDownloading(AgentNotificationProxy* proxy, uint currentIndex, uint numFonts, std.cm* postscriptName)
    {
        Agent agent;
        OfflineFontsDownloadingNotification notification;
        // The uint counts are cast to int, so a value of 0x80000000 or above arrives as a negative
        // number. The postscript name's characters are copied into a new managed string.
        notification = new OfflineFontsDownloadingNotification(new string(azh), (int)currentIndex, (int)numFonts, new string(GetStringChars(postscriptName)));
        agent = GetAgent((fj*)((byte*)proxy + 188));
        agent.PostEvent(notification);
    }
    /// <summary>
    /// Collects the native list of non-compliant font IDs into a List&lt;int&gt; and posts a
    /// finished event carrying the error code.
    /// </summary>
    internal static unsafe void OnOfflineFontsDownloadingFinished(AgentNotificationProxy* proxy, uint errCode, std.cp* nonCompliantFontIDs)
    {
        List<int> list;
        OfflineFontsDownloadingFinishedEvent finishedEvent;
        Agent agent;
        // The list's capacity is set to the native vector's size up front, so copying the IDs does
        // not have to grow it.
        list = new List<int>((int)GetVectorSize(nonCompliantFontIDs));
        CopyVectorToList(nonCompliantFontIDs, list);
        // errCode is cast straight to AgentError with no range check, so a code with no named
        // member passes through as its numeric value.
        finishedEvent = new OfflineFontsDownloadingFinishedEvent(new string(azh), (AgentError)errCode, list);
        agent = GetAgent((fj*)((byte*)proxy + 188));
        agent.PostEvent(finishedEvent);
    }
    /// <summary>
    /// Sets the byte at offset 208 of the proxy to 1.
    /// </summary>
    internal static unsafe void SetProxyValid(AgentNotificationProxy* proxy)
    {
        *(sbyte*)((byte*)proxy + 208) = 1;
    }
    /// <summary>
    /// Reads the int stored in the cell, turns it back into a GCHandle and casts its Target. The
    /// cell must hold a live handle: a zeroed cell makes the GCHandle conversion throw
    /// InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TaskStartedEvent GetTaskStartedEvent(xf* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (TaskStartedEvent)gcHandle.Target;
    }
    /// <summary>
    /// Identical to GetTaskStartedEvent and follows the same live-handle rule.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TaskStartedEvent GetTaskStartedEventValue(xf* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (TaskStartedEvent)gcHandle.Target;
    }
    /// <summary>
    /// Frees the handle first and then zeroes the cell. Once the handle is freed the object can be
    /// collected, and a later Get on the cell fails on the zero value instead of using a freed
    /// handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeTaskStartedEventHandle(xf* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Allocates a normal GCHandle, which keeps target alive until the matching Free, and writes
    /// the handle value into the cell's first four bytes. Any handle already in the cell is
    /// overwritten, so it should be freed first. Returns the cell.
    /// </summary>
    internal static unsafe xf* AllocTaskStartedEventHandle(xf* cell, TaskStartedEvent target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Reads the handle in the cell and casts its Target to TaskFinishedEvent; a zeroed cell
    /// throws.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TaskFinishedEvent GetTaskFinishedEvent(xg* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (TaskFinishedEvent)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeTaskFinishedEventHandle(xg* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Pins nothing; a normal handle only keeps the TaskFinishedEvent reachable until
    /// FreeTaskFinishedEventHandle runs.
    /// </summary>
    internal static unsafe xg* AllocTaskFinishedEventHandle(xg* cell, TaskFinishedEvent target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the ReplicationProgressNotification from the handle stored in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ReplicationProgressNotification GetReplicationProgress(xh* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (ReplicationProgressNotification)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeReplicationProgressHandle(xh* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the notification in the cell and returns the cell.
    /// </summary>
    internal static unsafe xh* AllocReplicationProgressHandle(xh* cell, ReplicationProgressNotification target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the NotificationEvent from the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NotificationEvent GetNotificationEvent(xl* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (NotificationEvent)gcHandle.Target;
    }
    /// <summary>
    /// Identical to GetNotificationEvent.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NotificationEvent GetNotificationEventValue(xl* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (NotificationEvent)gcHandle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeNotificationEventHandle(xl* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the NotificationEvent in the cell and returns the cell.
    /// </summary>
    internal static unsafe xl* AllocNotificationEventHandle(xl* cell, NotificationEvent target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Returns the string behind the handle. This is null while the handle still comes from
    /// AllocEmptyStringHandle and no SetStringHandleTarget has run.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetStringHandleTarget(xm* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (string)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe xm* SetStringHandleTarget(xm* cell, string target)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Target = target;
        return cell;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeStringHandle(xm* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe xm* AllocEmptyStringHandle(xm* cell)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the Agent from the handle written by AllocAgentHandle. The notification callbacks
    /// call it with the cell at offset 188 of the proxy.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Agent GetAgent(fj* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (Agent)gcHandle.Target;
    }
    /// <summary>
    /// Waits on the task's completion event for up to timeout milliseconds, where -1 waits without
    /// limit. It returns false on timeout and true if the event is set or none is stored. For
    /// example, with timeout 500 and no Set within 500 ms the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WaitForTaskCompletion(AgentTaskProxy* proxy, int timeout)
    {
        AgentTaskProxy* eventSlot;
        eventSlot = (AgentTaskProxy*)((byte*)proxy + 64);
        // The event is checked for null first, so a task without an event reports completion at
        // once. The cell at offset 64 must still hold a live handle, even one whose target is
        // null.
        if (null != GetCompletionEventValue((yh*)eventSlot))
        {
            // The second argument false means no synchronization context is exited before the
            // wait.
            return GetCompletionEvent((yh*)eventSlot).WaitOne(timeout, false);
        }
        return true;
    }
    /// <summary>
    /// Sets the completion event at offset 64 if one is stored, which releases callers blocked in
    /// WaitForTaskCompletion; without an event it does nothing.
    /// </summary>
    internal static unsafe void SignalTaskCompletion(AgentTaskProxy* proxy)
    {
        AgentTaskProxy* eventSlot;
        eventSlot = (AgentTaskProxy*)((byte*)proxy + 64);
        if (null != GetCompletionEventValue((yh*)eventSlot))
        {
            GetCompletionEvent((yh*)eventSlot).Set();
        }
    }
    /// <summary>
    /// Each Release method below casts its proxy to AgentTaskProxy without adjusting the address.
    /// This means the base part must sit at offset 0 of every derived proxy.
    /// </summary>
    internal static unsafe void ReleaseAddFontsTaskProxy(AddFontsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseRemoveFontsTaskProxy(RemoveFontsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseRemoveAllTempFontsTaskProxy(RemoveAllTempFontsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseRemoveWorkgroupTaskProxy(RemoveWorkgroupTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseRemoveSetsTaskProxy(RemoveSetsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseActivateItemsTaskProxy(ActivateItemsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseCollectFontsTaskProxy(CollectFontsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseSynchronizationTaskProxy(SynchronizationTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    /// <summary>
    /// The four synchronization callbacks have empty bodies, so started, finished, progress and
    /// error reports are ignored here.
    /// </summary>
    internal static unsafe void OnSynchronizationStarted(SynchronizationTaskProxy* proxy)
    {
    }
    internal static unsafe void OnSynchronizationFinished(SynchronizationTaskProxy* proxy, GErrorInfo* errorInfo)
    {
    }
    internal static unsafe void OnSynchronizationProgress(SynchronizationTaskProxy* proxy, GProgressInfo* progressInfo)
    {
    }
    internal static unsafe void OnSynchronizationError(SynchronizationTaskProxy* proxy, GErrorInfo* errorInfo)
    {
    }
    internal static unsafe void ReleasePreviewTaskProxy(PreviewTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseAttributesTaskProxy(AttributesTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseRepairMissingFontsTaskProxy(RepairMissingFontsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseRepairAllMissingFontsTaskProxy(RepairAllMissingFontsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseArchiveVaultTaskProxy(ArchiveVaultTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseUnArchiveVaultTaskProxy(UnArchiveVaultTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    internal static unsafe void ReleaseMoveInPlaceFontsTaskProxy(MoveInPlaceFontsTaskProxy* proxy)
    {
        ReleaseTaskProxy((AgentTaskProxy*)proxy);
    }
    /// <summary>
    /// Sets the byte at offset 68 to 1 before running the task, so the flag is in place by the time
    /// RunTask starts. RunTask's uint result is returned unchanged.
    /// </summary>
    internal static unsafe uint RunMoveInPlaceFontsTask(MoveInPlaceFontsTaskProxy* proxy)
    {
        *(sbyte*)((byte*)proxy + 68) = 1;
        return RunTask((GMystiqueTaskProxy*)proxy);
    }
    /// <summary>
    /// Recovers the MoveLeftInPlaceFontsFinished object from the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe MoveLeftInPlaceFontsFinished GetMoveLeftInPlaceFontsFinished(yb* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (MoveLeftInPlaceFontsFinished)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeMoveLeftInPlaceFontsFinishedHandle(yb* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the finished object in the cell and returns the cell.
    /// </summary>
    internal static unsafe yb* AllocMoveLeftInPlaceFontsFinishedHandle(yb* cell, MoveLeftInPlaceFontsFinished target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the PreviewDownloadFinished object from the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe PreviewDownloadFinished GetPreviewDownloadFinished(yc* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (PreviewDownloadFinished)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreePreviewDownloadFinishedHandle(yc* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the preview object and returns the cell.
    /// </summary>
    internal static unsafe yc* AllocPreviewDownloadFinishedHandle(yc* cell, PreviewDownloadFinished target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the CollectFontsFinished object from the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CollectFontsFinished GetCollectFontsFinished(yd* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (CollectFontsFinished)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeCollectFontsFinishedHandle(yd* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the collect-fonts object and returns the cell.
    /// </summary>
    internal static unsafe yd* AllocCollectFontsFinishedHandle(yd* cell, CollectFontsFinished target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the AddFontsFinishedEvent from the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe AddFontsFinishedEvent GetAddFontsFinishedEvent(ye* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (AddFontsFinishedEvent)gcHandle.Target;
    }
    /// <summary>
    /// Identical to GetAddFontsFinishedEvent.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe AddFontsFinishedEvent GetAddFontsFinishedEventValue(ye* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (AddFontsFinishedEvent)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ye* SetAddFontsFinishedEvent(ye* cell, AddFontsFinishedEvent target)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Target = target;
        return cell;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeAddFontsFinishedEventHandle(ye* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the event and returns the cell.
    /// </summary>
    internal static unsafe ye* AllocAddFontsFinishedEventHandle(ye* cell, AddFontsFinishedEvent target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the ProgressEvent from the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ProgressEvent GetProgressEvent(yf* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (ProgressEvent)gcHandle.Target;
    }
    /// <summary>
    /// Identical to GetProgressEvent.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ProgressEvent GetProgressEventValue(yf* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (ProgressEvent)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe yf* SetProgressEvent(yf* cell, ProgressEvent target)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Target = target;
        return cell;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeProgressEventHandle(yf* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the ProgressEvent and returns the cell.
    /// </summary>
    internal static unsafe yf* AllocProgressEventHandle(yf* cell, ProgressEvent target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Recovers the ProgressNotificationEvent from the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ProgressNotificationEvent GetProgressNotificationEvent(yg* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (ProgressNotificationEvent)gcHandle.Target;
    }
    /// <summary>
    /// Identical to GetProgressNotificationEvent.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ProgressNotificationEvent GetProgressNotificationEventValue(yg* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (ProgressNotificationEvent)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe yg* SetProgressNotificationEvent(yg* cell, ProgressNotificationEvent target)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Target = target;
        return cell;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeProgressNotificationEventHandle(yg* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to the event and returns the cell.
    /// </summary>
    internal static unsafe yg* AllocProgressNotificationEventHandle(yg* cell, ProgressNotificationEvent target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Returns the wait handle that WaitForTaskCompletion and SignalTaskCompletion use, read from
    /// the cell at offset 64 of a task proxy.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Threading.EventWaitHandle GetCompletionEvent(yh* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (System.Threading.EventWaitHandle)gcHandle.Target;
    }
    /// <summary>
    /// Identical to GetCompletionEvent; the wait and signal paths call it for their null check.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Threading.EventWaitHandle GetCompletionEventValue(yh* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return (System.Threading.EventWaitHandle)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe yh* SetCompletionEvent(yh* cell, System.Threading.EventWaitHandle target)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Target = target;
        return cell;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeCompletionEventHandle(yh* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a handle to the event in the cell, which lets the proxy's waiters and signallers
    /// share it.
    /// </summary>
    internal static unsafe yh* AllocCompletionEventHandle(yh* cell, System.Threading.EventWaitHandle target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Returns the untyped Target of the handle in the cell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe object GetObjectHandleTarget(yi* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        return gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe yi* SetObjectHandleTarget(yi* cell, object target)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Target = target;
        return cell;
    }
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObjectHandle(yi* cell)
    {
        IntPtr pointer;
        GCHandle gcHandle;
        pointer = new IntPtr(*(int*)cell);
        gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)cell = 0;
    }
    /// <summary>
    /// Stores a new handle to target and returns the cell.
    /// </summary>
    internal static unsafe yi* AllocObjectHandle(yi* cell, object target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Stores a handle to the Agent that GetAgent later reads. It keeps the Agent reachable for as
    /// long as the handle exists.
    /// </summary>
    internal static unsafe fj* AllocAgentHandle(fj* cell, Agent target)
    {
        IntPtr pointer;
        pointer = (IntPtr)GCHandle.Alloc(target);
        *(int*)cell = (int)pointer.ToPointer();
        return cell;
    }
    /// <summary>
    /// Destroys the string at offset 8, then frees the 32-byte term only when bit 0 of flags is
    /// set. Flags 1 destroys and frees, while flags 0 only destroys. The pointer is returned either
    /// way and must not be used after a freeing call.
    /// </summary>
    internal static unsafe void* DeleteQueryTerm(GSmartSetQuery.SQueryTerm* term, uint flags)
    {
        DestroyString((std.cm*)((byte*)term + 8));
        if ((flags & 1u) != 0)
        {
            delete((void*)term, 32u);
        }
        return (void*)term;
    }
    /// <summary>
    /// Destroys only the string at offset 8; the term's own memory stays allocated.
    /// </summary>
    internal static unsafe void DestroyQueryTerm(GSmartSetQuery.SQueryTerm* term)
    {
        DestroyString((std.cm*)((byte*)term + 8));
    }
    /// <summary>
    /// Copies the two ints at offsets 0 and 4 directly. The string at offset 8 goes through
    /// AssignString, so it is copied by its own assignment rather than by copying its bytes.
    /// </summary>
    internal static unsafe GSmartSetQuery.SQueryTerm* AssignQueryTerm(GSmartSetQuery.SQueryTerm* term, GSmartSetQuery.SQueryTerm* other)
    {
        *(int*)term = *(int*)other;
        *(int*)((byte*)term + 4) = *(int*)((byte*)other + 4);
        AssignString((std.cm*)((byte*)term + 8), (std.cm*)((byte*)other + 8));
        return (GSmartSetQuery.SQueryTerm*)term;
    }
    /// <summary>
    /// Wraps both the primary and the nested exception into one exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    /// <summary>
    /// Throws a module-load exception carrying only the message.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }
    /// <summary>
    /// Throws a module-load exception that also keeps the causing exception as its inner exception.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// Adds handler to the list run when the module is uninitialized.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    /// <summary>
    /// Reads the native GUID as a 4-byte field, two 2-byte fields and eight single bytes at offsets
    /// 8 to 15, in the machine's byte order. These are passed in the same order to the matching
    /// Guid constructor.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Guid ToManagedGuid(_GUID* guid)
    {
        Guid managedGuid;
        managedGuid = new Guid(*(uint*)guid, *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
        return managedGuid;
    }
    /// <summary>
    /// Returns true only when __scrt_native_dllmain_reason is greater than 1; the values 0 and 1
    /// give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        int isSafe;
        isSafe = (__scrt_native_dllmain_reason > 1u) ? 1 : 0;
        return isSafe != 0;
    }
    /// <summary>
    /// Ignores cookie and always returns 0.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe int DefaultDomainCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    /// <summary>
    /// Sized delete, which DeleteQueryTerm calls with 32.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void delete(void* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);
    /// <summary>
    /// C runtime memmove, imported with the cdecl convention; the uint range-copy helpers call it
    /// with a byte count.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);
    /// <summary>
    /// Runs a task proxy in unmanaged code and returns its uint result, which
    /// RunMoveInPlaceFontsTask passes through.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe uint RunTask(GMystiqueTaskProxy* p0);
}
