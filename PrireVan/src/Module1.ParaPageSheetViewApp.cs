/*
 * Provides native-layout helpers for the property page, sheet, view, document and application
 * classes, reading and writing their fields at fixed byte offsets and handing calls on to
 * base-class routines. Windows are reached through the handle stored 32 bytes into each window
 * object; MFC-style arrays keep their data pointer at offset 4 and their count at offset 8.
 * Several routines are inlined standard-library pieces: range helpers for the 20-byte group box
 * records, heap and median-of-three steps for sorting window-pointer ranges with two predicates,
 * and accessors for a string-keyed tree. Archive routines write a count and then the raw array
 * bytes, or read the count, resize the array and read the bytes back. Exceptions from the run loop
 * and from the thread and domain handlers are logged, shown in a dialog and end the process
 * through exit(1).
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using log4net;

internal partial class Module1
{
    /// <summary>
    /// The first 4 bytes of the buffer object hold the pointer in use; here it is set to a fresh
    /// malloc block of nBytes. On a null result the error code goes to qgj, and the pointer is
    /// still stored.
    /// </summary>
    internal static unsafe void WideTempBufferAllocateHeap(ATL.ji* self, uint nBytes)
    {
        char* buffer = (char*)malloc(nBytes);
        if (buffer == null)
        {
            qgj(-2147024882);
        }
        *(int*)self = (int)buffer;
    }

    /// <summary>
    /// Works like the wide version but with a byte buffer; the buffer pointer is stored in the
    /// first 4 bytes of the object.
    /// </summary>
    internal static unsafe void AnsiTempBufferAllocateHeap(ATL.jh* self, uint nBytes)
    {
        sbyte* buffer = (sbyte*)malloc(nBytes);
        if (buffer == null)
        {
            qgj(-2147024882);
        }
        *(int*)self = (int)buffer;
    }

    /// <summary>
    /// The stored pointer equals self + 4 while the inline storage that follows it is in use, so
    /// only a heap block is passed to free.
    /// </summary>
    internal static unsafe void WideTempBufferDtor(ATL.ji* self)
    {
        if (*(int*)self != (nint)self + 4)
        {
            WideTempBufferFreeHeap(self);
        }
    }

    internal static unsafe void WideTempBufferFreeHeap(ATL.ji* self)
    {
        free((void*)(*(int*)self));
    }

    /// <summary>
    /// Uses the same inline-storage check as the wide destructor: free runs only when the pointer
    /// no longer points at self + 4.
    /// </summary>
    internal static unsafe void AnsiTempBufferDtor(ATL.jh* self)
    {
        if (*(int*)self != (nint)self + 4)
        {
            AnsiTempBufferFreeHeap(self);
        }
    }

    internal static unsafe void AnsiTempBufferFreeHeap(ATL.jh* self)
    {
        free((void*)(*(int*)self));
    }

    internal static unsafe int WndPostMessage(CWnd* self, uint message, uint wParam, int lParam)
    {
        // The window handle is the int 32 bytes into the window object; the message goes out
        // through PostMessageA with these arguments.
        return PostMessageA(*(int*)((nint)self + 32), message, wParam, lParam);
    }

    internal static unsafe int PtrArrayGetSize(CPtrArray* self)
    {
        // The element count of the pointer array sits at offset 8, after the data pointer at
        // offset 4.
        return *(int*)((nint)self + 8);
    }

    internal static unsafe CRuntimeClass* rca()
    {
        return aapw();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rch(CParaDoc* self)
    {
        return *(byte*)((nint)self + 213) != 0;
    }

    internal static unsafe CObject* ParaPageCreateObject()
    {
        // Allocates 300 bytes and constructs the page in place. If ParaPageCtor throws,
        // constructed stays false and the finally block returns the memory through the unwind
        // delete helper. A null allocation yields a null result without running the constructor.
        CParaPage* page = (CParaPage*)@new(300u);
        bool constructed = false;
        CParaPage* result;
        try
        {
            if (page == null)
            {
                result = null;
                constructed = true;
            }
            else
            {
                result = ParaPageCtor(page);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)page);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* ParaPageGetBaseClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static void rcl(int mode)
    {
        awp = mode;
    }

    internal static unsafe void rcp(CParaPage* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Stores the owning sheet pointer in the page at offset 140.
    /// </summary>
    internal static unsafe void ParaPageSetSheet(CParaPage* self, CParaSheet* sheet)
    {
        *(int*)((nint)self + 140) = (int)sheet;
    }

    internal static unsafe AFX_MSGMAP* ParaPageGetMessageMap(CParaPage* self)
    {
        return ParaPageGetThisMessageMap();
    }

    internal static unsafe byte rcw(CParaPage* self)
    {
        return *(byte*)((nint)self + 138);
    }

    internal static unsafe int ParaPageOnSetActive(CParaPage* self)
    {
        return PropertyPageOnSetActive((CPropertyPage*)self);
    }

    internal static unsafe int ParaPagePreTranslateMessage(CParaPage* self, tagMSG* pMsg)
    {
        // The tooltip step runs only when the int at offset 204 is nonzero. It gets the window
        // vector at offset 284 and the tooltip control at offset 172, the same two fields that
        // ParaPageInitToolTip sets up, and the message always goes on to aaqc afterwards.
        if (*(int*)((nint)self + 204) != 0)
        {
            HandleTooltipsActivation(pMsg, (CWnd*)self, (std.iz*)((nint)self + 284), (CToolTipCtrl*)((nint)self + 172));
        }
        return aaqc((CPropertyPage*)self, pMsg);
    }

    internal static unsafe void ParaPageInitToolTip(CParaPage* self, CWnd* pWnd)
    {
        InitToolTip(pWnd, (CToolTipCtrl*)((nint)self + 172), (std.iz*)((nint)self + 284));
    }

    internal static unsafe void GroupboxDtor(CParaPage.Groupbox* self)
    {
        // A group box is 20 bytes: an int at offset 0 and a window-pointer vector at offset 4,
        // whose first, last and end pointers sit at 4, 8 and 12 inside the vector.
        std.iz* windows = (std.iz*)((nint)self + 4);
        uint buffer = (uint)(*(int*)((nint)windows + 4));
        // Deletes the element buffer if there is one, then zeroes all three pointers so the vector
        // reads as empty.
        if (buffer != 0u)
        {
            delete((void*)buffer);
        }
        *(int*)((nint)windows + 4) = 0;
        *(int*)((nint)windows + 8) = 0;
        *(int*)((nint)windows + 12) = 0;
    }

    internal static unsafe CWnd** WndPtrVectorAt(std.iz* self, uint _Pos)
    {
        uint first = (uint)(*(int*)((nint)self + 4));
        // The size is (last - first) / 4. For first 0x1000 and last 0x1010 the size is 4, so _Pos
        // 0 to 3 pass the check and _Pos 4 goes to _invalid_parameter_noinfo, as does a vector
        // that has no buffer.
        if (first == 0u || _Pos >= (uint)(*(int*)((nint)self + 8) - (int)first >> 2))
        {
            _invalid_parameter_noinfo();
        }
        return (CWnd**)((int)(_Pos * 4u) + *(int*)((nint)self + 4));
    }

    internal static unsafe void GroupboxVectorTidy(std.jn* self)
    {
        uint first = (uint)(*(int*)((nint)self + 4));
        // Runs only when a buffer exists: it clears each group box between first and last, frees
        // the buffer, and then resets all three pointers.
        if (first != 0u)
        {
            std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
            GroupboxDestroy((CParaPage.Groupbox*)first, (CParaPage.Groupbox*)(*(int*)((nint)self + 8)), (std.jp*)self, tag);
            delete((void*)(*(int*)((nint)self + 4)));
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    internal static unsafe uint GroupboxVectorSize(std.jn* self)
    {
        uint first = (uint)(*(int*)((nint)self + 4));
        int result;
        if (first == 0u)
        {
            result = 0;
        }
        else
        {
            // Group boxes are 20 bytes each, so a span of 60 bytes between first and last gives 3
            // elements.
            result = (*(int*)((nint)self + 8) - (int)first) / 20;
        }
        return (uint)result;
    }

    internal static unsafe void GroupboxDestroyRange(std.jn* self, CParaPage.Groupbox* _First, CParaPage.Groupbox* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        GroupboxDestroy(_First, _Last, (std.jp*)self, tag);
    }

    internal static unsafe void GroupboxAllocatorDeallocate(std.jp* self, CParaPage.Groupbox* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void DdxBaseArraySerialize(au* self, CArchive* pLoadArchive)
    {
        // When bit 0 of the archive flags at offset 24 is clear, the element count at offset 8 is
        // written. When it is set, the count is read and the array is resized to it before the
        // elements are read into the data block at offset 4.
        if ((*(int*)((nint)pLoadArchive + 24) & 1) == 0)
        {
            ArchiveWriteCount(pLoadArchive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint nMaxSize = ArchiveReadCount(pLoadArchive);
            DdxBaseArraySetSize(self, (int)nMaxSize, -1);
        }
        SerializeDdxBasePointers(pLoadArchive, (DDXBase**)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }

    internal static unsafe CParaPage.Groupbox* GroupboxCopyBackward(CParaPage.Groupbox* _First, CParaPage.Groupbox* _Last, CParaPage.Groupbox* _Dest)
    {
        // The return value is where the copied block begins: _Dest moved back by the same number
        // of whole 20-byte records. Copying 3 records to _Dest 0x2000 gives 0x2000 - 60 = 0x1FC4.
        CParaPage.Groupbox* result = (CParaPage.Groupbox*)((nint)_Dest - ((nint)_Last - (nint)_First) / 20 * 20);
        CParaPage.Groupbox* current = _Last;
        if (_First != _Last)
        {
            // offset is the fixed distance from each source record to its target. Walking from the
            // end backward means the copy stays correct even when the target overlaps the source
            // further up in memory.
            int offset = (int)((nint)_Dest - (nint)_Last);
            do
            {
                current = (CParaPage.Groupbox*)((nint)current - 20);
                *(int*)(offset + (nint)current) = *(int*)current;
                CParaPage.Groupbox* windows = (CParaPage.Groupbox*)((nint)current + 4);
                // Copies the int at offset 0 directly and the window vector at offset 4 with
                // WndPtrVectorAssign, so the target gets its own element storage.
                WndPtrVectorAssign((std.iz*)(offset + (nint)windows), (std.iz*)windows);
            }
            while (current != _First);
        }
        return result;
    }

    internal static unsafe void SerializeDdxBasePointers(CArchive* ar, DDXBase** pElements, int nCount)
    {
        // A null element pointer is rejected only when nCount is nonzero, so an empty array with
        // no buffer still goes through.
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            DDXBase** current = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    // Pointers are moved in chunks of at most 536870911 elements, so chunk * 4 is
                    // at most 2147483644 bytes and fits in a signed int. A smaller count is
                    // handled in a single pass.
                    uint chunk = ((remaining < 536870911u) ? remaining : 536870911u);
                    ArchiveWrite(ar, (void*)current, chunk * 4u);
                    remaining -= chunk;
                    current = (DDXBase**)((int)(chunk * 4u) + (nint)current);
                }
                while (remaining > 0u);
            }
            return;
        }
        uint left = (uint)nCount;
        DDXBase** target = pElements;
        if ((uint)nCount > 0u)
        {
            do
            {
                uint chunk = ((left < 536870911u) ? left : 536870911u);
                uint size = chunk * 4u;
                // A short read raises an archive exception with code 3, and the break leaves the
                // loop in case that call returns.
                if (ArchiveRead(ar, (void*)target, size) != size)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                left -= chunk;
                target = (DDXBase**)((int)(chunk * 4u) + (nint)target);
            }
            while (left > 0u);
        }
    }

    internal static unsafe void GroupboxDestroy(CParaPage.Groupbox* _First, CParaPage.Groupbox* _Last, std.jp* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // Clears the window vector of each 20-byte record from _First up to _Last but does not
        // free the records themselves. The allocator and tag arguments are not used.
        if (_First != _Last)
        {
            do
            {
                std.iz* windows = (std.iz*)((nint)_First + 4);
                uint buffer = (uint)(*(int*)((nint)windows + 4));
                if (buffer != 0u)
                {
                    delete((void*)buffer);
                }
                *(int*)((nint)windows + 4) = 0;
                *(int*)((nint)windows + 8) = 0;
                *(int*)((nint)windows + 12) = 0;
                _First = (CParaPage.Groupbox*)((nint)_First + 20);
            }
            while (_First != _Last);
        }
    }

    internal static unsafe void GroupboxAllocatorConstruct(std.jp* _Al, CParaPage.Groupbox* _Ptr, CParaPage.Groupbox* _Val)
    {
        void* place = (void*)_Ptr;
        CParaPage.Groupbox* target = _Ptr;
        bool constructed = false;
        try
        {
            // Copies into raw memory: the int at offset 0 first, then the window vector, which
            // gets its own buffer through WndPtrVectorCopyConstruct. A null _Ptr skips the copy.
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
                WndPtrVectorCopyConstruct((std.iz*)((nint)_Ptr + 4), (std.iz*)((nint)_Val + 4));
            }
            constructed = true;
        }
        finally
        {
            // When the vector copy throws, the placement delete on the target memory runs before
            // the exception moves on.
            if (!constructed)
            {
                delete((void*)target, place);
            }
        }
    }

    internal static unsafe void GroupboxAllocatorDestroy(std.jp* _Al, CParaPage.Groupbox* _Ptr)
    {
        // Destroys one group box in place by freeing its window vector buffer and zeroing the
        // vector's pointers; the record memory is not released.
        std.iz* windows = (std.iz*)((nint)_Ptr + 4);
        uint buffer = (uint)(*(int*)((nint)windows + 4));
        if (buffer != 0u)
        {
            delete((void*)buffer);
        }
        *(int*)((nint)windows + 4) = 0;
        *(int*)((nint)windows + 8) = 0;
        *(int*)((nint)windows + 12) = 0;
    }

    internal static unsafe void DimensionSortMedian(CWnd** _First, CWnd** _Mid, CWnd** _Last, DimensionSorter _Pred)
    {
        // Here _Last is the final element itself, not one past it, so count is an index distance.
        // Above 40 it uses a median of three medians; for count 100, step = 101 / 8 = 12, so the
        // samples are indexes 0, 12 and 24, mid - 12, mid and mid + 12, and 76, 88 and 100, and
        // then the three middle picks are ordered once more.
        int count = (int)((nint)_Last - (nint)_First >> 2);
        if (40 < count)
        {
            uint step = (uint)((count + 1) / 8);
            CWnd** lowMid = (CWnd**)((nint)_First + (int)(step * 4u));
            DimensionSortMedianOfThree(_First, lowMid, (CWnd**)((int)(step * 8u) + (nint)_First), _Pred);
            DimensionSortMedianOfThree((CWnd**)((nint)_Mid - (int)(step * 4u)), _Mid, (CWnd**)((int)(step * 4u) + (nint)_Mid), _Pred);
            CWnd** highMid = (CWnd**)((nint)_Last - (int)(step * 4u));
            DimensionSortMedianOfThree((CWnd**)((nint)_Last - (int)(step * 8u)), highMid, _Last, _Pred);
            DimensionSortMedianOfThree(lowMid, _Mid, highMid, _Pred);
        }
        else
        {
            DimensionSortMedianOfThree(_First, _Mid, _Last, _Pred);
        }
    }

    internal static unsafe void SwapWndPointers(CWnd** _Left, CWnd** _Right)
    {
        CWnd* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe void DimensionSortMakeHeap(CWnd** _First, CWnd** _Last, DimensionSorter _Pred, int* distanceTag, CWnd** valueTag)
    {
        int count = (int)((nint)_Last - (nint)_First >> 2);
        // Sifts down each parent node from index count / 2 - 1 back to 0. For 7 pointers it
        // adjusts indexes 2, 1 and 0, which leaves the range ordered as a heap under _Pred.
        int hole = count / 2;
        if (0 < hole)
        {
            do
            {
                hole--;
                DimensionSortAdjustHeap(_First, hole, count, *(CWnd**)(hole * 4 + (nint)_First), _Pred);
            }
            while (hole > 0);
        }
    }

    internal static unsafe void DimensionSortHeapSort(CWnd** _First, CWnd** _Last, DimensionSorter _Pred)
    {
        // end is a byte offset. Each pass moves the root to the last slot of the shrinking heap
        // and sifts the old last value down from index 0 over the remaining elements. For 5
        // pointers the heap sizes go 4, 3, 2, 1, and the range ends up sorted under _Pred.
        int byteCount = (int)((nint)_Last - (nint)_First);
        int count = byteCount >> 2;
        if (1 < count)
        {
            int end = byteCount;
            do
            {
                if (1 < count)
                {
                    DimensionSorter pred = _Pred;
                    CWnd* value = *(CWnd**)(end + ((nint)_First - 4));
                    *(CWnd**)(end + ((nint)_First - 4)) = *_First;
                    DimensionSortAdjustHeap(_First, 0, end - 4 >> 2, value, pred);
                }
                end -= 4;
                count = end >> 2;
            }
            while (1 < count);
        }
    }

    internal static unsafe void PositionSortMedian(CWnd** _First, CWnd** _Mid, CWnd** _Last, PositionSorter _Pred)
    {
        // Uses the same ninther sampling as DimensionSortMedian, but orders by the position
        // predicate; _Last is again the final element itself.
        int count = (int)((nint)_Last - (nint)_First >> 2);
        if (40 < count)
        {
            uint step = (uint)((count + 1) / 8);
            CWnd** lowMid = (CWnd**)((nint)_First + (int)(step * 4u));
            PositionSortMedianOfThree(_First, lowMid, (CWnd**)((int)(step * 8u) + (nint)_First), _Pred);
            PositionSortMedianOfThree((CWnd**)((nint)_Mid - (int)(step * 4u)), _Mid, (CWnd**)((int)(step * 4u) + (nint)_Mid), _Pred);
            CWnd** highMid = (CWnd**)((nint)_Last - (int)(step * 4u));
            PositionSortMedianOfThree((CWnd**)((nint)_Last - (int)(step * 8u)), highMid, _Last, _Pred);
            PositionSortMedianOfThree(lowMid, _Mid, highMid, _Pred);
        }
        else
        {
            PositionSortMedianOfThree(_First, _Mid, _Last, _Pred);
        }
    }

    internal static unsafe void PositionSortMakeHeap(CWnd** _First, CWnd** _Last, PositionSorter _Pred, int* distanceTag, CWnd** valueTag)
    {
        // Builds the heap for the position predicate by sifting down from the last parent index to
        // the root.
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int hole = count / 2;
        if (0 < hole)
        {
            do
            {
                hole--;
                PositionSortAdjustHeap(_First, hole, count, *(CWnd**)(hole * 4 + (nint)_First), _Pred);
            }
            while (hole > 0);
        }
    }

    internal static unsafe void PositionSortHeapSort(CWnd** _First, CWnd** _Last, PositionSorter _Pred)
    {
        // Pops the heap for the position predicate in the same way as DimensionSortHeapSort, with
        // the same byte-offset bookkeeping.
        int byteCount = (int)((nint)_Last - (nint)_First);
        int count = byteCount >> 2;
        if (1 < count)
        {
            int end = byteCount;
            do
            {
                if (1 < count)
                {
                    PositionSorter pred = _Pred;
                    CWnd* value = *(CWnd**)(end + ((nint)_First - 4));
                    *(CWnd**)(end + ((nint)_First - 4)) = *_First;
                    PositionSortAdjustHeap(_First, 0, end - 4 >> 2, value, pred);
                }
                end -= 4;
                count = end >> 2;
            }
            while (1 < count);
        }
    }

    internal static unsafe void RotateWndPointers(CWnd** _First, CWnd** _Mid, CWnd** _Last, int* distanceTag, CWnd** valueTag)
    {
        // RotateWndPointers rotates the range so that the elements from _Mid to _Last move to the front, and the
        // elements from _First to _Mid follow them in their original order. shift is the length of
        // the leading part.
        int shift = (int)((nint)_Mid - (nint)_First >> 2);
        // The loop below computes the greatest common divisor of count and shift, which is the
        // number of independent cycles the rotation splits into. For count 6 and shift 4: 6 % 4 =
        // 2, then 4 % 2 = 0, so there are 2 cycles of 3 slots each.
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int cycles = count;
        int divisor = shift;
        if (shift != 0)
        {
            int remainder;
            do
            {
                remainder = cycles % divisor;
                cycles = divisor;
                divisor = remainder;
            }
            while (remainder != 0);
        }
        // A shift of 0 leaves cycles equal to count, and so does a shift equal to count, so
        // nothing moves in either case.
        if (cycles < count && 0 < cycles)
        {
            CWnd** start = (CWnd**)(cycles * 4 + (nint)_First);
            do
            {
                CWnd** hole = start;
                CWnd* value = *start;
                CWnd** next = (CWnd**)(shift * 4 + (nint)start);
                CWnd** source;
                // Each step jumps shift slots ahead and wraps past _Last back toward _First,
                // pulling values into the hole until the walk returns to start. The saved value
                // then fills the last hole.
                if (next == _Last)
                {
                    source = _First;
                }
                else
                {
                    source = next;
                }
                if (source != start)
                {
                    CWnd** following;
                    do
                    {
                        *hole = *source;
                        hole = source;
                        int tail = (int)((nint)_Last - (nint)source >> 2);
                        if (shift < tail)
                        {
                            following = (CWnd**)(shift * 4 + (nint)source);
                        }
                        else
                        {
                            following = (CWnd**)((shift - tail) * 4 + (nint)_First);
                        }
                        source = following;
                    }
                    while (following != start);
                }
                *hole = value;
                cycles--;
                start = (CWnd**)((nint)start - 4);
            }
            while (cycles > 0);
        }
    }

    internal static unsafe int WndOnMouseActivate(CWnd* self, CWnd* pWnd, uint nHitTest, uint message)
    {
        // Ignores its arguments and hands the current message to default window processing.
        return WndDefault(self);
    }

    internal static unsafe void WndOnShowWindow(CWnd* self, int bShow, uint nStatus)
    {
        WndDefault(self);
    }

    internal static unsafe CRuntimeClass* rfs()
    {
        return GetPropertySheetRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* ParaSheetGetMessageMap(CParaSheet* self)
    {
        return ParaSheetGetThisMessageMap();
    }

    internal static unsafe void ParaSheetEnableControls(CParaSheet* self, int mode)
    {
        // Each embedded window is enabled or disabled only if it has a handle. The ints at offsets
        // 216 and 300 lie 32 bytes into the windows at 184 and 268, which is where window handles
        // are kept.
        if (*(int*)((nint)self + 216) != 0)
        {
            WndEnableWindow((CWnd*)((nint)self + 184), mode);
        }
        if (*(int*)((nint)self + 300) != 0)
        {
            WndEnableWindow((CWnd*)((nint)self + 268), mode);
        }
    }

    internal static unsafe CParaView* ParaSheetGetView(CParaSheet* self)
    {
        // The sheet keeps its view pointer at offset 172.
        return (CParaView*)(*(int*)((nint)self + 172));
    }

    internal static unsafe void WndSetFont(CWnd* self, CFont* pFont, int bRedraw)
    {
        void* fontHandle;
        // A null font sends a null handle. Otherwise the handle is read from offset 4 of the font
        // object and sent to the window with the bRedraw flag.
        if (pFont == null)
        {
            fontHandle = null;
        }
        else
        {
            fontHandle = (void*)(*(int*)((nint)pFont + 4));
        }
        SendMessageA(*(int*)((nint)self + 32), 48u, fontHandle, bRedraw);
    }

    internal static unsafe int rgl(CParasoftApp* self)
    {
        return *(int*)((nint)self + 956);
    }

    internal static unsafe int rgm(CDevice* self)
    {
        return *(int*)((nint)self + 16);
    }

    internal static unsafe int rgn(CDevice* self)
    {
        return *(int*)((nint)self + 20);
    }

    /// <summary>
    /// Both of these and rgr ignore their arguments. rgr always returns 0.
    /// </summary>
    internal static unsafe void rgp(CDevice* self, byte buskennung)
    {
    }

    internal static unsafe void rgq(CDevice* self, byte buskennung)
    {
    }

    internal static unsafe int rgr(CDevice* self, byte hzk_nr)
    {
        return 0;
    }

    internal static unsafe void WEProgrammParameterDtor(CWEHeizprogramme.CProgrammParameter* self)
    {
        // Destroys the string that starts at offset 0 of the parameter record.
        StringDestroy((ATL.ah*)self);
    }

    internal static unsafe AFX_MSGMAP* ParasoftAppGetMessageMap(CParasoftApp* self)
    {
        return ParasoftAppGetThisMessageMap();
    }

    internal static unsafe void rhb(kf* self)
    {
        rhc((std.kg*)self);
    }

    internal static void ReportFatalExceptionAndExit(Exception ex)
    {
        // Logs the exception through log4net with the application class as the logger name, shows
        // it in a modal exception dialog, and then calls exit(1).
        LogManager.GetLogger(typeof(CParasoftApp)).Error((object)ex);
        new NorlaFen.Library.Management.Exceptions.ExceptionDialog.ExceptionDialog().ShowDialog(ex, false, false);
        exit(1);
    }

    internal static void OnAppThreadException(object sender, ThreadExceptionEventArgs e)
    {
        // Routes a thread exception event to the common fatal-exception path.
        ReportFatalExceptionAndExit(e.Exception);
    }

    internal static void OnAppUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        // The event object is cast straight to Exception, so any other object type makes the cast
        // throw.
        ReportFatalExceptionAndExit((Exception)e.ExceptionObject);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rhq(CParasoftApp* self)
    {
        return *(byte*)((nint)self + 968) != 0;
    }

    internal static unsafe void rht(CAboutDlg* self)
    {
        aaev((CDialog*)self);
    }

    internal static unsafe void MyNewTypeDlgOnOK(CMyNewTypeDlg* self)
    {
        // Reads the selection from the list box that has control ID 100 by sending a message to
        // its window handle.
        CListBox* list = (CListBox*)WndGetDlgItem((CWnd*)self, 100);
        int selection = SendMessageA(*(int*)((nint)list + 32), 392u, 0u, 0);
        // When no item is selected, -1 comes back and 0 is stored at offset 120. Otherwise the
        // value from a second message for the selected index is stored there, before normal OK
        // handling closes the dialog.
        if (selection == -1)
        {
            *(int*)((nint)self + 120) = 0;
        }
        else
        {
            HWND__* hWnd = (HWND__*)(*(int*)((nint)list + 32));
            *(int*)((nint)self + 120) = SendMessageA(hWnd, 409u, (uint)selection, 0);
        }
        DialogOnOK((CDialog*)self);
    }

    internal static unsafe int ParasoftAppOnIdle(CParasoftApp* self, int lCount)
    {
        // Every idle pass calls AfxUnlockTempMaps(1) before handing lCount to aasu, and the result
        // of aasu is returned.
        AfxUnlockTempMaps(1);
        return aasu((CWinApp*)self, lCount);
    }

    internal static unsafe void rjw(CParasoftApp* self)
    {
        zua(*(int*)((nint)self + 168));
    }

    internal static unsafe void rka(CParasoftApp* self)
    {
        rjz(self);
    }

    internal static unsafe int ParasoftAppRun(CParasoftApp* self)
    {
        // Any managed exception from the run loop ends in ReportFatalExceptionAndExit and terminates the process.
        try
        {
            return aase((CWinApp*)self);
        }
        catch (Exception ex)
        {
            ReportFatalExceptionAndExit(ex);
        }
        // Reached only if ReportFatalExceptionAndExit returns.
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CStringNotEqual(ATL.ah* str1, ATL.ah* str2)
    {
        // Returns true when aaaw reports any difference between the two strings, in either
        // direction.
        int result = ((aaaw(str1, aabk((ATL.ai*)str2)) != 0) ? 1 : 0);
        return (byte)result != 0;
    }

    internal static unsafe CParasoftApp.delegate_proxy_type GetOrCreateParasoftAppDelegateProxy(msclr.delegate_map.@internal.dp* self, CParasoftApp* pNativeTarget)
    {
        // The GCHandle sits at offset 4 of the map entry. The first call creates a proxy around
        // pNativeTarget and stores it in the handle; later calls find a target and return it
        // without creating a new one.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 4));
        if (handle.Target == null)
        {
            CParasoftApp.delegate_proxy_type proxy = new CParasoftApp.delegate_proxy_type(pNativeTarget);
            GCHandle targetHandle = (GCHandle)new IntPtr(*(int*)((nint)self + 4));
            targetHandle.Target = proxy;
        }
        GCHandle resultHandle = (GCHandle)new IntPtr(*(int*)((nint)self + 4));
        return (CParasoftApp.delegate_proxy_type)resultHandle.Target;
    }

    internal static unsafe std.kd.iterator* StringTreeEnd(std.kd* self, std.kd.iterator* result)
    {
        *(int*)((nint)result + 4) = *(int*)((nint)self + 4);
        *(int*)result = (int)self;
        return result;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeGCHandleSlot(dq* self)
    {
        // Frees the handle stored in the slot and then zeroes the slot.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe ATL.ah* StringTreeNodeKey(std.km._Node* _Pnode)
    {
        // Tree node layout: left child at 0, parent at 4, right child at 8, key string at 12,
        // color byte at 20 and nil flag at 21.
        return (ATL.ah*)((nint)_Pnode + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringTreeKeyLess(std.ke* self, ATL.ah* _Left, ATL.ah* _Right)
    {
        // Orders keys by aaaw; a negative result means _Left sorts before _Right.
        int result = ((aaaw(_Left, aabk((ATL.ai*)_Right)) < 0) ? 1 : 0);
        return (byte)result != 0;
    }

    internal static unsafe std.kd.iterator* rlo(std.kd.iterator* self)
    {
        rmj((std.kd.const_iterator*)self);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringTreeIteratorEqual(std.kd.const_iterator* self, std.kd.const_iterator* _Right)
    {
        uint container = (uint)(*(int*)self);
        // Both iterators must belong to the same non-null tree; otherwise
        // _invalid_parameter_noinfo is called before the node pointers at offset 4 are compared.
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        int result = ((*(int*)((nint)self + 4) == *(int*)((nint)_Right + 4)) ? 1 : 0);
        return (byte)result != 0;
    }

    internal static unsafe std.km._Node* StringTreeIteratorNode(std.kd.const_iterator* self)
    {
        return (std.km._Node*)(*(int*)((nint)self + 4));
    }

    internal static unsafe sbyte* StringTreeNodeIsNil(std.km._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 21);
    }

    internal static unsafe std.km._Node** StringTreeNodeLeft(std.km._Node* _Pnode)
    {
        return (std.km._Node**)_Pnode;
    }

    internal static unsafe std.km._Node** StringTreeNodeParent(std.km._Node* _Pnode)
    {
        return (std.km._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.km._Node** StringTreeNodeRight(std.km._Node* _Pnode)
    {
        return (std.km._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.km._Node** StringTreeRoot(std.kd* self)
    {
        // The root is the parent link of the head node, which the tree points to at offset 4.
        return (std.km._Node**)(*(int*)((nint)self + 4) + 4);
    }

    internal static unsafe ATL.ah* StringTreeKeyOf(std.kj* _Val)
    {
        return (ATL.ah*)_Val;
    }

    internal static unsafe void StringTreeDeallocateNode(std.ko* self, std.km._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.kd.iterator* rme(std.kd.iterator* self)
    {
        rml((std.kd.const_iterator*)self);
        return self;
    }

    internal static unsafe sbyte* StringTreeNodeColor(std.km._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 20);
    }

    internal static unsafe void WEProgrammParameterArraySerialize(kr* self, CArchive* pLoadArchive)
    {
        // Follows the same store and load scheme as DdxBaseArraySerialize, with 20-byte parameter
        // records as elements.
        if ((*(int*)((nint)pLoadArchive + 24) & 1) == 0)
        {
            ArchiveWriteCount(pLoadArchive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint nMaxSize = ArchiveReadCount(pLoadArchive);
            WEProgrammParameterArraySetSize(self, (int)nMaxSize, -1);
        }
        SerializeWEProgrammParameters(pLoadArchive, (CWEHeizprogramme.CProgrammParameter*)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }

    internal static unsafe void SerializeWEProgrammParameters(CArchive* ar, CWEHeizprogramme.CProgrammParameter* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            CWEHeizprogramme.CProgrammParameter* current = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    // Chunks are capped at 107374182 records, so the byte size is at most
                    // 107374182 * 20 = 2147483640 and fits in a signed int.
                    uint chunk = ((remaining < 107374182u) ? remaining : 107374182u);
                    uint size = chunk * 20u;
                    ArchiveWrite(ar, (void*)current, size);
                    remaining -= chunk;
                    current = (CWEHeizprogramme.CProgrammParameter*)((int)size + (nint)current);
                }
                while (remaining > 0u);
            }
            return;
        }
        uint left = (uint)nCount;
        CWEHeizprogramme.CProgrammParameter* target = pElements;
        if ((uint)nCount > 0u)
        {
            do
            {
                uint chunk = ((left < 107374182u) ? left : 107374182u);
                uint size = chunk * 20u;
                // On a short read an archive exception with code 3 is raised and the loop stops.
                if (ArchiveRead(ar, (void*)target, size) != size)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                left -= chunk;
                target = (CWEHeizprogramme.CProgrammParameter*)((int)size + (nint)target);
            }
            while (left > 0u);
        }
    }

    internal static unsafe CDevice* CopyDeviceFrom(CDevice* self, CDevice* source)
    {
        *(byte*)((nint)self + 4) = *(byte*)((nint)source + 4);
        *(byte*)((nint)self + 5) = *(byte*)((nint)source + 5);
        *(byte*)((nint)self + 6) = *(byte*)((nint)source + 6);
        *(byte*)((nint)self + 7) = *(byte*)((nint)source + 7);
        *(ushort*)((nint)self + 8) = *(ushort*)((nint)source + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)source + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)source + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)source + 20);
        *(int*)((nint)self + 24) = *(int*)((nint)source + 24);
        *(int*)((nint)self + 28) = *(int*)((nint)source + 28);
        *(int*)((nint)self + 32) = *(int*)((nint)source + 32);
        return self;
    }

    internal static unsafe int StringArrayAdd(CStringArray* self, ATL.ah* newElement)
    {
        // The new element goes at the current count, which is read from offset 8, and that index
        // is returned.
        int index = *(int*)((nint)self + 8);
        aash(self, index, newElement);
        return index;
    }

    internal static unsafe void WndUpdateWindow(CWnd* self)
    {
        UpdateWindow(*(int*)((nint)self + 32));
    }

    internal static unsafe void WndDragAcceptFiles(CWnd* self, int bAccept)
    {
        DragAcceptFiles(*(int*)((nint)self + 32), bAccept);
    }

    internal static unsafe HICON__* WndSetIcon(CWnd* self, HICON__* hIcon, int bBigIcon)
    {
        return (HICON__*)SendMessageA(*(int*)((nint)self + 32), 128u, (uint)bBigIcon, (int)hIcon);
    }

    internal static unsafe CRuntimeClass* rnb()
    {
        return aauw();
    }

    internal static unsafe AFX_MSGMAP* ParaViewGetMessageMap(CParaView* self)
    {
        return ParaViewGetThisMessageMap();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rnp(CParaView* self)
    {
        return true;
    }

    internal static unsafe void rnq(CParaView* self)
    {
        aaun((CScrollView*)self, 0);
    }

    internal static unsafe int ParaViewOnToolTipNeedText(CParaView* self, uint id, tagNMHDR* pNMHDR, int* pResult)
    {
        uint controlId = (uint)(*(int*)((nint)pNMHDR + 4));
        if ((*(int*)((nint)pNMHDR + 100) & 1) != 0)
        {
            controlId = (uint)GetDlgCtrlID(controlId);
            if (controlId != 0u)
            {
                *(int*)((nint)pNMHDR + 12) = (ushort)controlId;
                *(int*)((nint)pNMHDR + 96) = *(int*)((nint)AfxGetModuleState() + 12);
                return 1;
            }
        }
        return 0;
    }

    internal static unsafe void rnw(CParaView* self)
    {
        rnv(self);
        aaui((CView*)self);
    }

    internal static unsafe void rnx(CParaView* self)
    {
        rnv(self);
        aauh((CView*)self);
    }

    internal static unsafe void rnz(CParaView* self, CDC* pDC, CPrintInfo* pInfo)
    {
        aaue((CView*)self, pDC, pInfo);
    }

    internal static unsafe CObject* RecordDocCreateObject()
    {
        // Uses the same allocate-and-construct pattern as ParaPageCreateObject, but with 400
        // bytes; if RecordDocCtor throws, the memory is released, and a null allocation gives
        // null.
        CRecordDoc* document = (CRecordDoc*)@new(400u);
        bool constructed = false;
        CRecordDoc* result;
        try
        {
            if (document == null)
            {
                result = null;
                constructed = true;
            }
            else
            {
                result = RecordDocCtor(document);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)document);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe void rom(lg* self)
    {
        aaov((CPtrArray*)self);
    }

    internal static unsafe AFX_MSGMAP* RecordDocGetMessageMap(CRecordDoc* self)
    {
        return RecordDocGetThisMessageMap();
    }

    internal static unsafe void ros(CRecordDoc* self)
    {
        rpm(self);
        // After rpm, calls aaoh on the pointer array at offset 328, passing its count from offset
        // 336 and the value 20.
        aaoh((CPtrArray*)((nint)self + 328), *(int*)((nint)self + 336), 20);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rou(CRecordDoc* self)
    {
        return true;
    }

    internal static unsafe int rpc(CRecordDoc* self, sbyte* lpszPathName)
    {
        qzs((CParaDoc*)self);
        return aaoi((CDocument*)self, lpszPathName);
    }

    internal static unsafe void rpd(CRecordDoc* self)
    {
        aaog((CDocument*)self);
    }

    internal static unsafe void rpe(CRecordDoc* self)
    {
        aaof((CDocument*)self);
    }

    internal static unsafe void rpq(CRecordDoc* self)
    {
        rpp(self);
    }

    internal static unsafe int BasicValueArrayAdd(lg* self, CBasicValue* newElement)
    {
        // Appends at index = current count (offset 8) through aaoe and returns that index.
        int index = *(int*)((nint)self + 8);
        aaoe((CPtrArray*)self, index, (void*)newElement);
        return index;
    }

    internal static unsafe CTgrInfo.enEinheit* EinheitArrayElementAt(kp* self, int nIndex)
    {
        // Elements are 4 bytes. An index outside 0 to count - 1 goes to
        // AfxThrowInvalidArgException, and null is returned only if that call returns.
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CTgrInfo.enEinheit*)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe void EinheitArraySerialize(kp* self, CArchive* pLoadArchive)
    {
        // Uses the same count-then-elements scheme as the other array serializers, with rpy
        // handling the element data.
        if ((*(int*)((nint)pLoadArchive + 24) & 1) == 0)
        {
            ArchiveWriteCount(pLoadArchive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint nMaxSize = ArchiveReadCount(pLoadArchive);
            EinheitArraySetSize(self, (int)nMaxSize, -1);
        }
        rpy(pLoadArchive, (CTgrInfo.enEinheit*)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }
}
