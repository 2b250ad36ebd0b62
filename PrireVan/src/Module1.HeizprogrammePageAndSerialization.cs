/*
 * Supports a heating-program property page and two copy dialogs whose checkboxes select days or
 * programs. It also moves arrays to and from an archive as raw bytes and wraps critical sections,
 * global memory locks, palette selection and two hand-managed vectors. The serializers read a
 * direction bit from the archive and then move elements in capped chunks. In the array wrappers,
 * the count goes first and the buffer is resized on load before its elements are read. The vector
 * helpers work on first and last pointers at offsets 4 and 8 and fixed element sizes of 120 and 16
 * bytes. Each release helper zeroes the fields it used, so a second call does nothing.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Binds seven checkboxes to ints at offsets 116 to 140, then copies those ints into the day
    /// table at offset 148 through DayTableAt. The copy runs after every exchange in either
    /// direction. The field order in the object is not the weekday order, so each day is read from
    /// its own offset.
    /// </summary>
    internal static void DlgSelectCopyDayDoDataExchange(CDlgSelectCopyDay* dialog, CDataExchange* pDX)
    {
        DDX_Check(pDX, 3450, (int*)((nint)(dialog) + 116));
        DDX_Check(pDX, 3454, (int*)((nint)(dialog) + 120));
        DDX_Check(pDX, 3456, (int*)((nint)(dialog) + 124));
        DDX_Check(pDX, 3452, (int*)((nint)(dialog) + 128));
        DDX_Check(pDX, 3458, (int*)((nint)(dialog) + 132));
        DDX_Check(pDX, 3448, (int*)((nint)(dialog) + 136));
        DDX_Check(pDX, 3460, (int*)((nint)(dialog) + 140));
        int monday, tuesday, wednesday, thursday, friday, saturday, sunday;
        // The day table starts just past the int at offset 144, which DlgSelectCopyDayOnInitDialog
        // reads as the source day.
        ft* days = (ft*)((nint)(dialog) + 148);
        // Control 3448 is Monday. It must match the ID that DlgSelectCopyDayOnInitDialog picks for source day 0.
        monday = *(int*)((nint)(dialog) + 136);
        *DayTableAt(days, Day.Monday) = monday;
        // Offset 116 is bound to control 3450, the ID that DlgSelectCopyDayOnInitDialog uses for
        // source day 1.
        tuesday = *(int*)((nint)(dialog) + 116);
        *DayTableAt(days, Day.Tuesday) = tuesday;
        wednesday = *(int*)((nint)(dialog) + 128);
        *DayTableAt(days, Day.Wednesday) = wednesday;
        thursday = *(int*)((nint)(dialog) + 120);
        *DayTableAt(days, Day.Thursday) = thursday;
        friday = *(int*)((nint)(dialog) + 124);
        *DayTableAt(days, Day.Friday) = friday;
        saturday = *(int*)((nint)(dialog) + 132);
        *DayTableAt(days, Day.Saturday) = saturday;
        sunday = *(int*)((nint)(dialog) + 140);
        *DayTableAt(days, Day.Sunday) = sunday;
        return;
    }

    /// <summary>
    /// Picks the checkbox of the source day at offset 144 (0 = Monday up to 6 = Sunday) and passes
    /// 0 to WndEnableWindow for it. Any other value leaves all boxes untouched.
    /// </summary>
    internal static int DlgSelectCopyDayOnInitDialog(CDlgSelectCopyDay* dialog)
    {
        // The base dialog initialisation runs first, because WndGetDlgItem below looks up the
        // child control by ID.
        DialogOnInitDialog((CDialog*)(dialog));
        int nID;
        int sourceDay = *(int*)((nint)(dialog) + 144);
        // The chain maps source day n to control 3448 + 2n. For example, day 4 gives 3448 + 8 =
        // 3456, the control whose value DlgSelectCopyDayDoDataExchange stores as Friday.
        if (sourceDay == 0)
        {
            nID = 3448;
        }
        else
        {
            if (sourceDay == 1)
            {
                nID = 3450;
            }
            else
            {
                if (sourceDay == 2)
                {
                    nID = 3452;
                }
                else
                {
                    if (sourceDay == 3)
                    {
                        nID = 3454;
                    }
                    else
                    {
                        if (sourceDay == 4)
                        {
                            nID = 3456;
                        }
                        else
                        {
                            if (sourceDay == 5)
                            {
                                nID = 3458;
                            }
                            else
                            {
                                if (sourceDay != 6)
                                {
                                    return 1;
                                }
                                nID = 3460;
                            }
                        }
                    }
                }
            }
        }
        WndEnableWindow(WndGetDlgItem((CWnd*)(dialog), nID), 0);
        return 1;
    }

    /// <summary>
    /// Moves nCount 4-byte ints between the buffer and the archive as raw bytes. On load the buffer
    /// must already hold nCount elements.
    /// </summary>
    internal static void SerializeInts(CArchive* ar, int* pElements, int nCount)
    {
        // A null buffer is rejected only when there is something to move. With a count of 0 the
        // loops below never run, so a null buffer is accepted.
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        // Bit 0 of the archive flags at offset 24 selects the direction: clear means write, set
        // means read.
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (int* pb = pElements; remaining > 0; remaining -= chunk)
            {
                // The cap keeps the byte count within a signed int: 536870911 * 4 = 2147483644. A
                // count of 600000000 goes out as 536870911 elements and then 63129089.
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                ArchiveWrite(ar, (void*)pb, chunk * 4u);
                // The pointer moves on by the bytes just written, so the next chunk starts where
                // this one ended.
                pb = (int*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (int* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                uint bytes = chunk * 4u;
                // A read that returns fewer bytes than asked for raises an archive exception with
                // cause 3 instead of leaving part of the buffer unfilled.
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (int*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Same chunked transfer as SerializeInts, for Day values, 4 bytes each.
    /// </summary>
    internal static void SerializeDays(CArchive* ar, Day* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (Day* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                ArchiveWrite(ar, (void*)pb, chunk * 4u);
                pb = (Day*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (Day* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                uint bytes = chunk * 4u;
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (Day*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Binds eight program checkboxes. Controls 3458 and 3460 are also used as day IDs in DlgSelectCopyDayDoDataExchange.
    /// </summary>
    internal static void DlgSelectCopyProgramDoDataExchange(CDlgSelectCopyProgram* dialog, CDataExchange* pDX)
    {
        // The odd IDs 3449 to 3459 go to offsets 116 to 136, one 4-byte field for each ID step of
        // 2.
        DDX_Check(pDX, 3449, (int*)((nint)(dialog) + 116));
        DDX_Check(pDX, 3451, (int*)((nint)(dialog) + 120));
        DDX_Check(pDX, 3453, (int*)((nint)(dialog) + 124));
        DDX_Check(pDX, 3455, (int*)((nint)(dialog) + 128));
        DDX_Check(pDX, 3457, (int*)((nint)(dialog) + 132));
        DDX_Check(pDX, 3459, (int*)((nint)(dialog) + 136));
        DDX_Check(pDX, 3458, (int*)((nint)(dialog) + 140));
        DDX_Check(pDX, 3460, (int*)((nint)(dialog) + 144));
    }

    /// <summary>
    /// The count comes first and the elements after it, in both directions. When loading, the array
    /// is resized to the stored count before SerializeCSTimeIntervalPrograms reads into its buffer, so the buffer must be the
    /// one left after the resize.
    /// </summary>
    internal static void CSTimeIntervalProgramArraySerialize(gy* array, CArchive* ar)
    {
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            // On store, only the count at offset 8 is written here; the elements follow from the
            // buffer pointer at offset 4.
            ArchiveWriteCount(ar, (uint)(*(int*)((nint)(array) + 8)));
        }
        else
        {
            uint size = ArchiveReadCount(ar);
            CSTimeIntervalProgramArraySetSize(array, (int)(size), -1);
        }
        SerializeCSTimeIntervalPrograms(ar, (CCSTimeInterval.Program*)(*(int*)((nint)(array) + 4)), *(int*)((nint)(array) + 8));
    }

    /// <summary>
    /// Same chunked transfer as SerializeInts, for Program values, 4 bytes each.
    /// </summary>
    internal static void SerializeCSTimeIntervalPrograms(CArchive* ar, CCSTimeInterval.Program* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSTimeInterval.Program* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                ArchiveWrite(ar, (void*)pb, chunk * 4u);
                pb = (CCSTimeInterval.Program*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSTimeInterval.Program* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                uint bytes = chunk * 4u;
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (CCSTimeInterval.Program*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Wraps memcpy_s. Result codes 0 and 80 return normally, 12 raises a memory exception, and any
    /// other code raises an invalid-argument exception.
    /// </summary>
    internal static void CheckedMemcpy(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        switch (memcpy_s(_S1, _S1max, _S2, _N))
        {
            case 0:
            case 80:
                return;
            case 12:
                AfxThrowMemoryException();
                break;
        }
        AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Ignores all three arguments and always reports success; lpPrevCount is never written.
    /// </summary>
    internal static int SyncObjectUnlock(CSyncObject* syncObject, int lCount, int* lpPrevCount)
    {
        return 1;
    }

    /// <summary>
    /// The critical section lives at offset 8 of the object. If initialisation raises the exception
    /// code named in the filter, the call returns 0; any other exception passes through.
    /// </summary>
    internal static int CriticalSectionInit(CCriticalSection* section)
    {
        try
        {
            InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((nint)(section) + 8));
            return 1;
        }
        catch when (-1073741801 == Marshal.GetExceptionCode())
        {
            return 0;
        }
    }

    /// <summary>
    /// Enters the critical section at offset 8 and blocks until it is acquired. The filtered
    /// exception code becomes an MFC memory exception.
    /// </summary>
    internal static int CriticalSectionLock(CCriticalSection* section)
    {
        try
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)(section) + 8));
            return 1;
        }
        catch when (-1073741801 == Marshal.GetExceptionCode())
        {
            AfxThrowMemoryException();
        }
        return 1;
    }

    /// <summary>
    /// dwTimeout is ignored: the call waits without limit through the untimed overload.
    /// </summary>
    internal static int CriticalSectionLock(CCriticalSection* section, uint dwTimeout)
    {
        return CriticalSectionLock(section);
    }

    /// <summary>
    /// Leaves the section entered by CriticalSectionLock. It does not check ownership and always
    /// returns 1.
    /// </summary>
    internal static int CriticalSectionUnlock(CCriticalSection* section)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((nint)(section) + 8));
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DocValueMatchesTransmitData(CDocValue* value, CBasicValue* rhs)
    {
        bool match;
        // Compares five bytes at offset 20 field by field: the ushort that DocValueGetTgrId
        // returns, then the single bytes at 22, 23 and 24. Any difference gives false.
        if
        (
            *(ushort*)((nint)(value) + 20) == *(ushort*)((nint)(rhs) + 20) &&
            *(byte*)((nint)(value) + 20 + 2) == *(byte*)((nint)(rhs) + 20 + 2) &&
            *(byte*)((nint)(value) + 20 + 3) == *(byte*)((nint)(rhs) + 20 + 3) &&
            *(byte*)((nint)(value) + 20 + 4) == *(byte*)((nint)(rhs) + 20 + 4)
        )
        {
            match = true;
        }
        else
        {
            match = false;
        }
        return match;
    }

    /// <summary>
    /// Passes the byte at offset 100, both arguments and the state int at offset 64 to qgg, and
    /// returns qgg's result unchanged.
    /// </summary>
    internal static int qlu(CDocValue* value, byte tgrtype, byte repeatcounter)
    {
        int result = qgg((CBasicValue*)(value), *(byte*)((nint)(value) + 100), tgrtype, repeatcounter, *(int*)((nint)(value) + 64));
        // The state is changed only after the call, so qgg still receives 5, and later calls pass
        // 4. Other state values are left alone.
        if (*(int*)((nint)(value) + 64) == 5)
            *(int*)((nint)(value) + 64) = 4;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool qlw(CDocValue* value)
    {
        byte flag;
        // Reduces the int at offset 104 to a bool: 0 gives false and any other value, such as 7,
        // gives true.
        if (*(int*)((nint)(value) + 104) == 0)
        {
            flag = (byte)(0);
        }
        else
        {
            flag = (byte)(1);
        }
        return flag != 0;
    }

    /// <summary>
    /// This is the same ushort that DocValueMatchesTransmitData compares first.
    /// </summary>
    internal static ushort DocValueGetTgrId(CDocValue* value)
    {
        return *(ushort*)((nint)(value) + 20);
    }

    /// <summary>
    /// Destroying the vector is the same as tidying it: the elements are destroyed, the block is
    /// freed and the pointers are zeroed.
    /// </summary>
    internal static void DocValueVectorDtor(std.he* vec)
    {
        DocValueVectorTidy(vec);
        return;
    }

    /// <summary>
    /// The element count is the byte distance between first (offset 4) and last (offset 8) divided
    /// by the 120-byte element size. A null first pointer means an empty vector.
    /// </summary>
    internal static uint DocValueVectorSize(std.he* vec)
    {
        uint _First = (uint)(*(int*)((nint)(vec) + 4));
        int count;
        if (_First == 0)
        {
            count = 0;
        }
        else
        {
            // Example: first at 0x1000 and last at 0x1168 gives 360 / 120 = 3 elements.
            count = (*(int*)((nint)(vec) + 8) - (int)(_First)) / 120;
        }
        return (uint)(count);
    }

    /// <summary>
    /// Validates _Pos against the same size computed as in DocValueVectorSize before forming first
    /// + _Pos * 120. Position 2 gives first + 240.
    /// </summary>
    internal static CDocValue* DocValueVectorAt(std.he* vec, uint _Pos)
    {
        uint _First = (uint)(*(int*)((nint)(vec) + 4));
        bool inRange = false;
        if (_First != 0)
        {
            int size = (*(int*)((nint)(vec) + 8) - (int)(_First)) / 120;
            if (_Pos < (uint)(size))
                inRange = true;
        }
        // An empty vector or any position at or beyond the size goes to _invalid_parameter_noinfo.
        if (!inRange)
            _invalid_parameter_noinfo();
        return (CDocValue*)((int)(_Pos * 120u) + *(int*)((nint)(vec) + 4));
    }

    internal static void DocValueVectorTidy(std.he* vec)
    {
        uint _First = (uint)(*(int*)((nint)(vec) + 4));
        if (_First != 0)
        {
            CDocValue* _Last = (CDocValue*)(*(int*)((nint)(vec) + 8));
            CDocValue* p;
            // Runs DocValueDtor on each 120-byte element from first up to last before the block is
            // freed.
            for (p = (CDocValue*)(_First); p != _Last; p = (CDocValue*)((nint)(p) + 120))
                DocValueDtor(p);
            // After freeing, all three pointers at offsets 4, 8 and 12 are zeroed, which also runs
            // when first was already null. Size then reports 0 and a second tidy frees nothing.
            delete((void*)(*(int*)((nint)(vec) + 4)));
        }
        *(int*)((nint)(vec) + 4) = 0;
        *(int*)((nint)(vec) + 8) = 0;
        *(int*)((nint)(vec) + 12) = 0;
        return;
    }

    /// <summary>
    /// Destroys the elements in [_First, _Last) one by one but frees no memory and leaves the
    /// vector's pointers as they are.
    /// </summary>
    internal static void DocValueVectorDestroyRange(std.he* vec, CDocValue* _First, CDocValue* _Last)
    {
        if (_First != _Last)
        {
            for (CDocValue* p = _First; p != _Last; p = (CDocValue*)((nint)(p) + 120))
                DocValueDtor(p);
        }
    }

    /// <summary>
    /// The element count argument is not used; the whole block is released through delete.
    /// </summary>
    internal static void DocValueAllocatorDeallocate(std.hf* allocator, CDocValue* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Uses the same count-then-elements layout as the other array serializers, for plain ints
    /// through SerializeInts.
    /// </summary>
    internal static void IntArraySerialize(ap* array, CArchive* ar)
    {
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((nint)(array) + 8)));
        }
        else
        {
            uint size = ArchiveReadCount(ar);
            // The array is resized to the stored count first, so the buffer pointer and count read
            // on the next line are the ones after the resize.
            IntArraySetSize(array, (int)(size), -1);
        }
        SerializeInts(ar, (int*)(*(int*)((nint)(array) + 4)), *(int*)((nint)(array) + 8));
        return;
    }

    /// <summary>
    /// Assigns the elements of [_First, _Last) to the range ending at _Dest, starting from the last
    /// element and moving back. This order keeps overlapping ranges correct when the destination
    /// lies after the source. Returns the start of the destination range.
    /// </summary>
    internal static CDocValue* DocValueCopyBackward(CDocValue* _First, CDocValue* _Last, CDocValue* _Dest)
    {
        CDocValue* source;
        int offset;
        // Example: 3 elements (360 bytes) with _Dest = 0x2000 give a result of 0x2000 - 360 =
        // 0x1E98.
        CDocValue* result = (CDocValue*)((nint)(_Dest) - ((nint)(_Last) - (nint)(_First)) / 120 * 120);
        source = _Last;
        if (_First != _Last)
        {
            offset = (int)((nint)(_Dest) - (nint)(_Last));
            do
            {
                source = (CDocValue*)((nint)(source) - 120);
                // offset is the fixed distance from source to destination, so each element lands
                // at the same relative place as in the source.
                DocValueAssign((CDocValue*)(offset + (nint)(source)), source);
            }
            while (source != _First);
        }
        return result;
    }

    /// <summary>
    /// Copy-constructs *_Val into the memory at _Ptr; a null _Ptr is skipped and counts as success.
    /// </summary>
    internal static void DocValueAllocatorConstruct(std.hf* allocator, CDocValue* _Ptr, CDocValue* _Val)
    {
        CDocValue* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool initialized = false;
        try
        {
            if (_Ptr != null)
            {
                DocValueCopyCtor(_Ptr, _Val);
            }
            initialized = true;
        }
        finally
        {
            // initialized stays false only if DocValueCopyCtor throws; the placement delete for
            // the target then runs before the exception moves on.
            if (!initialized)
            {
                delete((void*)(target), memory);
            }
        }
        return;
    }

    /// <summary>
    /// Offset 0 holds a device-context handle and offset 4 the palette that was selected before.
    /// The old palette is selected back only when both are non-zero, and both fields are zeroed in
    /// every case.
    /// </summary>
    internal static void LocalHPaletteRelease(LocalHPalette* localPalette)
    {
        uint oldPalette = (uint)(*(int*)((nint)(localPalette) + 4));
        if (oldPalette != 0)
        {
            uint hdc = (uint)(*(int*)((nint)(localPalette) + 0));
            if (hdc != 0)
                SelectPalette(hdc, oldPalette, (int)(0));
        }
        *(int*)((nint)(localPalette) + 4) = 0;
        *(int*)((nint)(localPalette) + 0) = 0;
        return;
    }

    /// <summary>
    /// Offset 0 holds the pointer returned by GlobalLock and offset 4 the handle. The handle is
    /// unlocked only when a lock pointer is recorded, and both fields are then cleared.
    /// </summary>
    internal static void GLockRelease(GLock* globalLock)
    {
        if (*(int*)((nint)(globalLock) + 0) != 0)
            GlobalUnlock(*(int*)((nint)(globalLock) + 4));
        *(int*)((nint)(globalLock) + 0) = 0;
        *(int*)((nint)(globalLock) + 4) = 0;
        return;
    }

    /// <summary>
    /// Unlocks any earlier lock first, then stores the new handle and locks it. A null handle
    /// leaves the pointer at 0, so a later GLockRelease calls nothing.
    /// </summary>
    internal static void GLockAttach(GLock* globalLock, void* handle)
    {
        if (*(int*)((nint)(globalLock) + 0) != 0)
            GlobalUnlock(*(int*)((nint)(globalLock) + 4));
        *(int*)((nint)(globalLock) + 0) = 0;
        *(int*)((nint)(globalLock) + 4) = (int)(handle);
        if (handle != null)
        {
            *(int*)((nint)(globalLock) + 0) = (int)(GlobalLock(handle));
        }
        return;
    }

    /// <summary>
    /// Frees the handle at offset 0 when it is non-zero and zeroes it, so calling twice frees only
    /// once.
    /// </summary>
    internal static void GHandleFree(GHandle* globalHandle)
    {
        uint handle = (uint)(*(int*)((nint)(globalHandle) + 0));
        if (handle != 0)
            GlobalFree(handle);
        *(int*)((nint)(globalHandle) + 0) = 0;
        return;
    }

    /// <summary>
    /// Maps tgrType 1, 11 and 24 to UByteConvert and 4 and 15 to UBoolConverter. Every other value
    /// throws ArgumentException.
    /// </summary>
    internal static ConverterTemplate.BinaryReadOnlyConverterType ConvertTgrTypeToBinaryType(ushort tgrType)
    {
        // The ushort is promoted to int before the subtraction. tgrType 0 becomes -1, matches no
        // case, and so throws.
        switch (unchecked(tgrType - 1))
        {
            case 0 or 10 or 23:
                return ConverterTemplate.BinaryReadOnlyConverterType.UByteConvert;
            case 3 or 14:
                return ConverterTemplate.BinaryReadOnlyConverterType.UBoolConverter;
        }
        throw new System.ArgumentException("Type geht nicht");
    }

    /// <summary>
    /// Maps tgrType 1 and 11 to Byte, 2 and 12 to Char, 3 and 13 to Short, 4 and 15 to UShort, 22
    /// to UBool and 24 to UByte.
    /// </summary>
    internal static ConverterTemplate.NumericConverter16Type ConvertTgrTypeToNumericType(ushort tgrType)
    {
        switch (unchecked(tgrType - 1))
        {
            case 0 or 10:
                return ConverterTemplate.NumericConverter16Type.Byte;
            case 1 or 11:
                return ConverterTemplate.NumericConverter16Type.Char;
            case 2 or 12:
                return ConverterTemplate.NumericConverter16Type.Short;
            case 3 or 14:
                return ConverterTemplate.NumericConverter16Type.UShort;
            // These values are named but still reach the throw, the same as any unlisted value.
            case 4 or 5 or 6 or 7 or 8 or 9 or 13 or 15 or 16 or 17 or 18 or 19 or 20 or 22:
                break;
            case 21:
                return ConverterTemplate.NumericConverter16Type.UBool;
            case 23:
                return ConverterTemplate.NumericConverter16Type.UByte;
            default:
                break;
        }
        throw new System.ArgumentException("Type geht nicht");
    }

    /// <summary>
    /// Returns the log-file pointer stored at offset 996 of the application object without checking
    /// it.
    /// </summary>
    internal static CLogFile* ParasoftAppGetLogFile(CParasoftApp* app)
    {
        return *(CLogFile**)((nint)(app) + 996);
    }

    internal static void GeraeteIdCallBase(CGeraeteId* dialog)
    {
        aaev((CDialog*)(dialog));
        return;
    }

    /// <summary>
    /// Binds no controls, so an exchange on this dialog moves no data.
    /// </summary>
    internal static void GeraeteIdDoDataExchange(CGeraeteId* dialog, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Stores value in the first int of the info block and returns the same pointer, so the call
    /// can be chained.
    /// </summary>
    internal static DDXBase.DDXInfo* DDXInfoAssignAddress(DDXBase.DDXInfo* info, int value)
    {
        *(int*)((nint)(info) + 0) = value;
        return info;
    }

    /// <summary>
    /// Index 0, 1 and 2 read the pointers at offsets 8, 12 and 16; any other index returns null.
    /// </summary>
    internal static DDXBase* ProgrammParameterGetConnector(ProgrammParameter* parameter, int ix)
    {
        if (ix == 0)
        {
            return *(DDXBase**)((nint)(parameter) + 8);
        }
        if (ix == 1)
        {
            return *(DDXBase**)((nint)(parameter) + 12);
        }
        if (ix == 2)
        {
            return *(DDXBase**)((nint)(parameter) + 16);
        }
        return null;
    }

    /// <summary>
    /// Writes to the same three slots as ProgrammParameterGetConnector; any other index is ignored
    /// without error.
    /// </summary>
    internal static void ProgrammParameterSetConnector(ProgrammParameter* parameter, int ix, DDXBase* ddx)
    {
        if (ix == 0)
        {
            *(DDXBase**)((nint)(parameter) + 8) = ddx;
        }
        else
        {
            if (ix == 1)
            {
                *(DDXBase**)((nint)(parameter) + 12) = ddx;
            }
            else
            {
                if (ix == 2)
                {
                    *(DDXBase**)((nint)(parameter) + 16) = ddx;
                }
            }
        }
    }

    /// <summary>
    /// Allocates 4072 bytes and constructs the page in place. A failed allocation returns null
    /// without throwing.
    /// </summary>
    internal static CObject* CreateHeizprogrammePage()
    {
        CHeizprogrammePage* p = (CHeizprogrammePage*)(@new(4072u));
        bool initialized = false;
        CHeizprogrammePage* result;
        try
        {
            if (p != null)
            {
                result = ConstructHeizprogrammePage(p);
            }
            else
            {
                result = null;
            }
            initialized = true;
        }
        finally
        {
            if (!initialized)
            {
                // Runs only if ConstructHeizprogrammePage throws; it releases the raw allocation
                // through OperatorDelete so the block is not leaked.
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)(p));
            }
        }
        return (CObject*)(result);
    }

    /// <summary>
    /// Attaches fifteen controls to member objects and binds the radio group that starts at 3424 to
    /// the int at offset 3924.
    /// </summary>
    internal static void HeizprogrammePageDoDataExchange(CHeizprogrammePage* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 3447, (CWnd*)((nint)(page) + 300));
        DDX_Control(pDX, 3446, (CWnd*)((nint)(page) + 472));
        DDX_Control(pDX, 3445, (CWnd*)((nint)(page) + 644));
        DDX_Control(pDX, 2427, (CWnd*)((nint)(page) + 816));
        DDX_Control(pDX, 2420, (CWnd*)((nint)(page) + 1328));
        DDX_Control(pDX, 2413, (CWnd*)((nint)(page) + 1840));
        DDX_Control(pDX, 2847, (CWnd*)((nint)(page) + 2352));
        DDX_Control(pDX, 1105, (CWnd*)((nint)(page) + 2524));
        DDX_Control(pDX, 3416, (CWnd*)((nint)(page) + 2720));
        DDX_Control(pDX, 3418, (CWnd*)((nint)(page) + 2892));
        DDX_Control(pDX, 3410, (CWnd*)((nint)(page) + 3064));
        DDX_Control(pDX, 3412, (CWnd*)((nint)(page) + 3236));
        DDX_Control(pDX, 3420, (CWnd*)((nint)(page) + 3408));
        DDX_Control(pDX, 3422, (CWnd*)((nint)(page) + 3580));
        DDX_Control(pDX, 3414, (CWnd*)((nint)(page) + 3752));
        DDX_Radio(pDX, 3424, (int*)((nint)(page) + 3924));
        // The base page's exchange runs after this page's own bindings.
        ParaPageDoDataExchange((CParaPage*)(page), pDX);
        // The button state is refreshed after every exchange, so it follows the current check
        // state.
        HeizprogrammePageUpdateButtonState(page);
        return;
    }

    internal static AFX_MSGMAP* GetHeizprogrammePageMessageMap(CHeizprogrammePage* page)
    {
        return GetHeizprogrammePageThisMessageMap();
    }

    /// <summary>
    /// Message 240 asks the control at offset 2556 whether it is checked. If it is, 0 is passed to
    /// WndEnableWindow for button 3434. If not, 1 is passed only when the flag at offset 4064 is set.
    /// Otherwise the button is left as it is.
    /// </summary>
    internal static void HeizprogrammePageUpdateButtonState(CHeizprogrammePage* page)
    {
        CButton* button = (CButton*)(WndGetDlgItem((CWnd*)(page), 3434));
        // Offset 2556 is offset 32 of the control bound to ID 1105 at offset 2524, which is where
        // WndGetSafeHwnd reads a window's handle. The message therefore goes to that control's
        // window.
        if (SendMessageA(*(int*)((nint)(page) + 2556), 240u, 0u, 0) != 0)
        {
            WndEnableWindow((CWnd*)(button), 0);
        }
        else
        {
            if (*(byte*)((nint)(page) + 4064) != 0)
            {
                WndEnableWindow((CWnd*)(button), 1);
            }
        }
    }

    internal static int HeizprogrammePageOnSetActive(CHeizprogrammePage* page)
    {
        // The program value at offset 4040 is passed to qom before the base OnSetActive runs, and
        // the base result is returned unchanged.
        qom(page, (CCSTimeInterval.Program)(*(int*)((nint)(page) + 4040)));
        return PropertyPageOnSetActive((CPropertyPage*)(page));
    }

    /// <summary>
    /// All three handlers forward wParam to HandleHeizprogrammePageCommand and always report the message as handled.
    /// </summary>
    internal static int OnHeizprogrammePageCommandOne(CHeizprogrammePage* page, uint wParam, int lParam)
    {
        HandleHeizprogrammePageCommand(page, wParam);
        return 1;
    }

    internal static int OnHeizprogrammePageCommandTwo(CHeizprogrammePage* page, uint wParam, int lParam)
    {
        HandleHeizprogrammePageCommand(page, wParam);
        return 1;
    }

    internal static int OnHeizprogrammePageCommandThree(CHeizprogrammePage* page, uint wParam, int lParam)
    {
        HandleHeizprogrammePageCommand(page, wParam);
        return 1;
    }

    /// <summary>
    /// Frees the 16-byte-element block without running any per-element destructor, then zeroes all
    /// three pointers.
    /// </summary>
    internal static void TimeIValVectorTidy(std.hk* vec)
    {
        uint first = (uint)(*(int*)((nint)(vec) + 4));
        if (first != 0)
        {
            delete((void*)(first));
        }
        *(int*)((nint)(vec) + 4) = 0;
        *(int*)((nint)(vec) + 8) = 0;
        *(int*)((nint)(vec) + 12) = 0;
    }

    internal static TimeIVal* TimeIValVectorAt(std.hk* vec, uint _Pos)
    {
        uint _First = (uint)(*(int*)((nint)(vec) + 4));
        bool inRange = false;
        if (_First != 0)
        {
            // Subtraction binds tighter than the shift, so the value is (last - first) / 16. For
            // example, 48 bytes give 3.
            int size = *(int*)((nint)(vec) + 8) - (int)(_First) >> 4;
            if (_Pos < (uint)(size))
                inRange = true;
        }
        if (!inRange)
            _invalid_parameter_noinfo();
        return (TimeIVal*)((int)(_Pos * 16u) + *(int*)((nint)(vec) + 4));
    }

    /// <summary>
    /// Uses the same count as TimeIValVectorAt, and a null first pointer gives 0.
    /// </summary>
    internal static uint TimeIValVectorSize(std.hk* vec)
    {
        uint _First = (uint)(*(int*)((nint)(vec) + 4));
        int count;
        if (_First == 0)
        {
            count = 0;
        }
        else
        {
            count = *(int*)((nint)(vec) + 8) - (int)(_First) >> 4;
        }
        return (uint)(count);
    }

    /// <summary>
    /// The count argument is not used; the block goes to delete as a whole.
    /// </summary>
    internal static void TimeIValAllocatorDeallocate(std.hl* allocator, TimeIVal* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Returns the address of the slot, not the pointer inside it. The data pointer is at offset 4,
    /// the count at offset 8, and the slots are 4 bytes wide.
    /// </summary>
    internal static CCSNumEdit** NumEditArrayAt(ge* array, int nIndex)
    {
        // Only 0 <= nIndex < count is accepted. With a count of 5, index 5 or -1 raises an
        // invalid-argument exception.
        if (nIndex >= 0 && nIndex < *(int*)((nint)(array) + 8))
            return (CCSNumEdit**)(nIndex * 4 + *(int*)((nint)(array) + 4));
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same count-then-elements layout as CSTimeIntervalProgramArraySerialize, for CCSNumEdit pointers.
    /// </summary>
    internal static void NumEditArraySerialize(ge* array, CArchive* ar)
    {
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((nint)(array) + 8)));
        }
        else
        {
            uint size = ArchiveReadCount(ar);
            NumEditArraySetSize(array, (int)(size), -1);
        }
        SerializeNumEditPointers(ar, (CCSNumEdit**)(*(int*)((nint)(array) + 4)), *(int*)((nint)(array) + 8));
    }

    /// <summary>
    /// Uses the same chunked transfer as SerializeInts. The bytes moved are the pointer values
    /// themselves, 4 bytes each, as the step size shows.
    /// </summary>
    internal static void SerializeCSTimeIntervalDdxPointers(CArchive* ar, CCSTimeInterval.DDX** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSTimeInterval.DDX** pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                ArchiveWrite(ar, (void*)pb, chunk * 4u);
                pb = (CCSTimeInterval.DDX**)((int)(chunk * 4u) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSTimeInterval.DDX** pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                uint bytes = chunk * 4u;
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (CCSTimeInterval.DDX**)((int)(chunk * 4u) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Uses the same chunked transfer and 4-byte step as SerializeCSTimeIntervalDdxPointers, for
    /// pointers to CCSTimeInterval.
    /// </summary>
    internal static void SerializeCSTimeIntervalPointers(CArchive* ar, CCSTimeInterval** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSTimeInterval** pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                ArchiveWrite(ar, (void*)pb, chunk * 4u);
                pb = (CCSTimeInterval**)((int)(chunk * 4u) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSTimeInterval** pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                uint bytes = chunk * 4u;
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (CCSTimeInterval**)((int)(chunk * 4u) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Uses the same chunked transfer as SerializeInts, for unsigned ints.
    /// </summary>
    internal static void SerializeUInts(CArchive* ar, uint* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (uint* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                ArchiveWrite(ar, (void*)pb, chunk * 4u);
                pb = (uint*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (uint* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                uint bytes = chunk * 4u;
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (uint*)((int)(chunk * 4u) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Moves 24-byte ProgrammParameter records as raw bytes, including the three pointer slots at
    /// offsets 8, 12 and 16.
    /// </summary>
    internal static void SerializeProgrammParameterRecords(CArchive* ar, ProgrammParameter* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (ProgrammParameter* pb = pElements; remaining > 0; remaining -= chunk)
            {
                // The cap keeps each chunk within a signed int: 89478485 * 24 = 2147483640 bytes.
                if (remaining < 89478485)
                    chunk = remaining;
                else
                    chunk = 89478485;
                uint bytes = chunk * 24u;
                ArchiveWrite(ar, (void*)pb, bytes);
                pb = (ProgrammParameter*)((int)(bytes) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (ProgrammParameter* pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 89478485)
                    chunk = remaining;
                else
                    chunk = 89478485;
                uint bytes = chunk * 24u;
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (ProgrammParameter*)((int)(bytes) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Called by NumEditArraySerialize after the count has been handled. It moves the stored
    /// pointer values with the same chunking as SerializeInts.
    /// </summary>
    internal static void SerializeNumEditPointers(CArchive* ar, CCSNumEdit** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        if ((*(int*)((nint)(ar) + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSNumEdit** pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                ArchiveWrite(ar, (void*)pb, chunk * 4u);
                pb = (CCSNumEdit**)((int)(chunk * 4u) + (nint)pb);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            uint chunk;
            for (CCSNumEdit** pb = pElements; remaining > 0; remaining -= chunk)
            {
                if (remaining < 536870911)
                    chunk = remaining;
                else
                    chunk = 536870911;
                uint bytes = chunk * 4u;
                if (ArchiveRead(ar, (void*)pb, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                pb = (CCSNumEdit**)((int)(chunk * 4u) + (nint)pb);
            }
        }
        return;
    }

    /// <summary>
    /// Null-tolerant: a null window gives a null handle. Otherwise it returns the handle stored at
    /// offset 32.
    /// </summary>
    internal static HWND__* WndGetSafeHwnd(CWnd* wnd)
    {
        HWND__* result;
        if (wnd == null)
        {
            result = null;
        }
        else
        {
            result = *(HWND__**)((nint)(wnd) + 32);
        }
        return result;
    }

    /// <summary>
    /// Passes a non-zero value at offset 0 to aaam and then clears it. A zero value is left as it
    /// is, so repeated calls do nothing.
    /// </summary>
    internal static void KeyFileRelease(CKeyFile* keyFile)
    {
        uint key = (uint)(*(int*)((nint)(keyFile) + 0));
        if (key != 0)
        {
            aaam(key);
            *(int*)((nint)(keyFile) + 0) = 0;
        }
        return;
    }
}
