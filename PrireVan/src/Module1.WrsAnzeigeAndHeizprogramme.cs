/*
 * Provides raw-memory helpers for several page and dialog classes. Fixed-layout records get
 * field-by-field constructors and copies. Factory functions allocate a fixed-size block and
 * construct a page object in it. Pointer-triple vectors keep their first, last and end pointers at
 * offsets 4, 8 and 12, with 52-byte item elements and 16-byte config elements; their helpers give
 * bounds-checked access, sizing, copying and teardown, the size helpers report 0 for a null first
 * pointer, and the tidy and destroy helpers zero all three pointers after freeing. The
 * Heizprogramme part binds dialog controls, reaches the applied program through two nested
 * bounds-checked arrays, and serializes arrays as raw bytes in size-limited chunks, with bit 0 of
 * the archive word at offset 24 choosing read or write.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies a 13-byte record field by field, the ints at offsets 0, 4 and 8 and the byte at 12,
    /// and returns target so calls can chain; bytes 13 to 15 are not touched.
    /// </summary>
    [SpecialName]
    internal static unsafe WRSAnzeigeMM.BI* BIAssign(WRSAnzeigeMM.BI* target, WRSAnzeigeMM.BI* source)
    {
        *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
        *((byte*)target + 12) = *((byte*)source + 12);
        *(int*)target = *(int*)source;
        *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
        return target;
    }

    /// <summary>
    /// Builds an item record: the two control pointers go to offsets 0 and 4, -1 to offset 8 and
    /// offsets 16 through 28, 255 to 12 and 0 to 32, then bi is copied into the 13 bytes from
    /// offset 36 (bi's 0 to 36, 4 to 40, 8 to 44, byte 12 to 48). The last byte written is at 48,
    /// which fits the 52-byte stride the item vectors below use.
    /// </summary>
    internal static unsafe WRSAnzeigeMM.ItemData* ItemDataCtor(WRSAnzeigeMM.ItemData* item, WRSAnzeigeMM.BI* bi, CCSControl* pActiveControl, CCSControl* pDeactiveControl)
    {
        *(int*)item = (int)pActiveControl;
        *(int*)((byte*)item + 4) = (int)pDeactiveControl;
        *(int*)((byte*)item + 8) = -1;
        *(int*)((byte*)item + 12) = 255;
        *(int*)((byte*)item + 16) = -1;
        *(int*)((byte*)item + 20) = -1;
        *(int*)((byte*)item + 24) = -1;
        *(int*)((byte*)item + 28) = -1;
        *(int*)((byte*)item + 32) = 0;
        *(int*)((byte*)item + 44) = *(int*)((byte*)bi + 8);
        *((byte*)item + 48) = *((byte*)bi + 12);
        *(int*)((byte*)item + 36) = *(int*)bi;
        *(int*)((byte*)item + 40) = *(int*)((byte*)bi + 4);
        return item;
    }

    /// <summary>
    /// Copies every field that ItemDataCtor sets, from offset 0 through the byte at 48, so the
    /// assigned item matches its source in all of them; bytes 49 to 51 are not touched.
    /// </summary>
    [SpecialName]
    internal static unsafe WRSAnzeigeMM.ItemData* ItemDataAssign(WRSAnzeigeMM.ItemData* target, WRSAnzeigeMM.ItemData* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
        *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
        *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12);
        *(int*)((byte*)target + 16) = *(int*)((byte*)source + 16);
        *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20);
        *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24);
        *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28);
        *(int*)((byte*)target + 32) = *(int*)((byte*)source + 32);
        *(int*)((byte*)target + 44) = *(int*)((byte*)source + 44);
        *((byte*)target + 48) = *((byte*)source + 48);
        *(int*)((byte*)target + 36) = *(int*)((byte*)source + 36);
        *(int*)((byte*)target + 40) = *(int*)((byte*)source + 40);
        return target;
    }

    /// <summary>
    /// Packs five 13-byte records into consecutive 16-byte slots, mkp at 0, a1 at 16, e1 at 32, e2
    /// at 48 and vf at 64, each copied with the same offset pattern as BIAssign.
    /// </summary>
    internal static unsafe WRSAnzeigeMM.ConfigTelegramInfo* ConfigTelegramInfoCtor(WRSAnzeigeMM.ConfigTelegramInfo* info, WRSAnzeigeMM.BI* mkp, WRSAnzeigeMM.BI* a1, WRSAnzeigeMM.BI* e1, WRSAnzeigeMM.BI* e2, WRSAnzeigeMM.BI* vf)
    {
        *(int*)((byte*)info + 8) = *(int*)((byte*)mkp + 8);
        *((byte*)info + 12) = *((byte*)mkp + 12);
        *(int*)info = *(int*)mkp;
        *(int*)((byte*)info + 4) = *(int*)((byte*)mkp + 4);
        *(int*)((byte*)info + 24) = *(int*)((byte*)a1 + 8);
        *((byte*)info + 28) = *((byte*)a1 + 12);
        *(int*)((byte*)info + 16) = *(int*)a1;
        *(int*)((byte*)info + 20) = *(int*)((byte*)a1 + 4);
        *(int*)((byte*)info + 40) = *(int*)((byte*)e1 + 8);
        *((byte*)info + 44) = *((byte*)e1 + 12);
        *(int*)((byte*)info + 32) = *(int*)e1;
        *(int*)((byte*)info + 36) = *(int*)((byte*)e1 + 4);
        *(int*)((byte*)info + 56) = *(int*)((byte*)e2 + 8);
        *((byte*)info + 60) = *((byte*)e2 + 12);
        *(int*)((byte*)info + 48) = *(int*)e2;
        *(int*)((byte*)info + 52) = *(int*)((byte*)e2 + 4);
        *(int*)((byte*)info + 72) = *(int*)((byte*)vf + 8);
        *((byte*)info + 76) = *((byte*)vf + 12);
        *(int*)((byte*)info + 64) = *(int*)vf;
        *(int*)((byte*)info + 68) = *(int*)((byte*)vf + 4);
        return info;
    }

    internal static unsafe CObject* CreateWRSAnzeigeMM()
    {
        // A fixed 16000-byte block is reserved for the object. If the constructor vku throws, the
        // flag stays false and the unwind handler frees the block through OperatorDelete.
        WRSAnzeigeMM* memory = (WRSAnzeigeMM*)@new(16000u);
        bool constructed = false;
        WRSAnzeigeMM* result;
        try
        {
            if (memory != null)
            {
                result = vku(memory);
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
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Ignores self and returns whatever vkz yields.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetWRSAnzeigeMMMessageMap(WRSAnzeigeMM* self)
    {
        return vkz();
    }

    /// <summary>
    /// Frees the buffer whose pointer sits at offset 4, if any, then zeroes offsets 4, 8 and 12, so
    /// a second call finds a null pointer and frees nothing; offset 0 is left as it is.
    /// </summary>
    internal static unsafe void ConfigDataDtor(WRSAnzeigeMM.ConfigData* config)
    {
        int* first = (int*)((byte*)config + 4);
        uint buffer = (uint)(*first);
        if (buffer != 0u)
        {
            delete(buffer);
        }
        *first = 0;
        *(int*)((byte*)config + 8) = 0;
        *(int*)((byte*)config + 12) = 0;
    }

    /// <summary>
    /// Empty body, so a call has no effect.
    /// </summary>
    internal static unsafe void Interchange(WRSAnzeigeMM* self)
    {
    }

    /// <summary>
    /// Builds a checked iterator at the first element: slot 0 of the iterator holds the owning
    /// vector and slot 4 the element pointer. The first pointer must not lie past the last pointer
    /// at offset 8, otherwise _invalid_parameter_noinfo is called before the iterator is filled in.
    /// </summary>
    internal static unsafe std.pe* ItemVectorBegin(std.ph* vector, std.pe* iterator)
    {
        WRSAnzeigeMM.ItemData* first = (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)vector + 4));
        *(int*)iterator = 0;
        if (!((uint)first <= (uint)(*(int*)((byte*)vector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((byte*)iterator + 4) = (int)first;
        return iterator;
    }

    /// <summary>
    /// Same result as the overload above for the other iterator type; both use the layout of
    /// container at 0 and element pointer at 4.
    /// </summary>
    internal static unsafe std.pg* ItemVectorBegin(std.ph* vector, std.pg* iterator)
    {
        WRSAnzeigeMM.ItemData* first = (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)vector + 4));
        *(int*)iterator = 0;
        if (!((uint)first <= (uint)(*(int*)((byte*)vector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((byte*)iterator + 4) = (int)first;
        return iterator;
    }

    /// <summary>
    /// Builds a checked iterator one past the last element, from the pointer at offset 8, with the
    /// same first-not-after-last check as ItemVectorBegin; for an empty vector both pointers are
    /// equal, so its begin and end iterators compare equal.
    /// </summary>
    internal static unsafe std.pe* ItemVectorEnd(std.ph* vector, std.pe* iterator)
    {
        WRSAnzeigeMM.ItemData* last = (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)vector + 8));
        *(int*)iterator = 0;
        if (!((uint)(*(int*)((byte*)vector + 4)) <= (uint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((byte*)iterator + 4) = (int)last;
        return iterator;
    }

    /// <summary>
    /// Overload of ItemVectorEnd for the second iterator type, with the same check and layout.
    /// </summary>
    internal static unsafe std.pg* ItemVectorEnd(std.ph* vector, std.pg* iterator)
    {
        WRSAnzeigeMM.ItemData* last = (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)vector + 8));
        *(int*)iterator = 0;
        if (!((uint)(*(int*)((byte*)vector + 4)) <= (uint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = (int)vector;
        *(int*)((byte*)iterator + 4) = (int)last;
        return iterator;
    }

    /// <summary>
    /// Sets the first, last and end pointers to null, giving an empty vector; the word at offset 0
    /// is not written.
    /// </summary>
    internal static unsafe std.pi* ConfigVectorCtor(std.pi* vector)
    {
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        *(int*)((byte*)vector + 12) = 0;
        return vector;
    }

    /// <summary>
    /// Runs ConfigDestroy over every element in [first, last) before freeing the storage block, so
    /// each element's own buffer is released first; a vector with null storage skips both steps,
    /// and the pointers are zeroed either way.
    /// </summary>
    internal static unsafe void ConfigVectorDtor(std.pi* vector)
    {
        uint first = (uint)(*(int*)((byte*)vector + 4));
        if (first != 0u)
        {
            std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
            ConfigDestroy((WRSAnzeigeMM.ConfigData*)first, (WRSAnzeigeMM.ConfigData*)(*(int*)((byte*)vector + 8)), (std.pk*)vector, tag);
            delete((void*)(*(int*)((byte*)vector + 4)));
        }
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        *(int*)((byte*)vector + 12) = 0;
    }

    /// <summary>
    /// Returns the address of element _Pos in 16-byte steps. The count is (last - first) &gt;&gt;
    /// 4: first 0x1000 and last 0x1030 give 3 elements, and _Pos 2 yields 0x1020. Null storage or a
    /// _Pos at or beyond the count calls _invalid_parameter_noinfo.
    /// </summary>
    internal static unsafe WRSAnzeigeMM.ConfigData* ConfigVectorAt(std.pi* vector, uint _Pos)
    {
        uint first = (uint)(*(int*)((byte*)vector + 4));
        if (first == 0u || _Pos >= (uint)((*(int*)((byte*)vector + 8) - (int)first) >> 4))
        {
            _invalid_parameter_noinfo();
        }
        return (WRSAnzeigeMM.ConfigData*)((int)(_Pos * 16u) + *(int*)((byte*)vector + 4));
    }

    /// <summary>
    /// Both iterators must belong to the same non-null container, else _invalid_parameter_noinfo is
    /// called; the result then compares only the element pointers at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ItemIteratorNotEqual(std.pg* left, std.pg* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)left + 4) != *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Counts 52-byte elements between first and last, so a 104-byte span gives 2; null storage
    /// gives 0.
    /// </summary>
    internal static unsafe uint ItemVectorSize(std.ph* vector)
    {
        uint first = (uint)(*(int*)((byte*)vector + 4));
        int count;
        if (first == 0u)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((byte*)vector + 8) - (int)first) / 52;
        }
        return (uint)count;
    }

    /// <summary>
    /// Empties the vector first, so a zero capacity returns false with all pointers null and
    /// nothing allocated. For other capacities last starts equal to first and end is first +
    /// capacity * 52, so capacity 3 at 0x2000 puts end at 0x209C.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ItemVectorAllocate(std.ph* vector, uint _Capacity)
    {
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        *(int*)((byte*)vector + 12) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 82595524 is the largest count whose byte size fits in 32 bits: 82595524 * 52 =
        // 4294967248, and one more element would pass 4294967295. Larger requests go to vlz.
        if (82595524u < _Capacity)
        {
            vlz();
        }
        WRSAnzeigeMM.ItemData* buffer = vmb((std.pj*)vector, _Capacity);
        *(int*)((byte*)vector + 4) = (int)buffer;
        *(int*)((byte*)vector + 8) = (int)buffer;
        *(int*)((byte*)vector + 12) = (int)_Capacity * 52 + (int)buffer;
        return true;
    }

    /// <summary>
    /// Frees the storage block and nulls the three pointers without visiting the elements.
    /// </summary>
    internal static unsafe void ItemVectorTidy(std.ph* vector)
    {
        uint first = (uint)(*(int*)((byte*)vector + 4));
        if (first != 0u)
        {
            delete(first);
        }
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        *(int*)((byte*)vector + 12) = 0;
    }

    /// <summary>
    /// Counts 16-byte elements with a shift by 4; null storage gives 0.
    /// </summary>
    internal static unsafe uint ConfigVectorSize(std.pi* vector)
    {
        uint first = (uint)(*(int*)((byte*)vector + 4));
        int count;
        if (first == 0u)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((byte*)vector + 8) - (int)first) >> 4;
        }
        return (uint)count;
    }

    /// <summary>
    /// The count argument is ignored and the block is released with delete.
    /// </summary>
    internal static unsafe void ItemAllocatorDeallocate(std.pj* allocator, WRSAnzeigeMM.ItemData* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Destroys the elements in [_First, _Last) through ConfigDestroy, passing the vector on as the
    /// allocator argument; the storage block itself is not freed.
    /// </summary>
    internal static unsafe void ConfigDestroyRange(std.pi* vector, WRSAnzeigeMM.ConfigData* _First, WRSAnzeigeMM.ConfigData* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        ConfigDestroy(_First, _Last, (std.pk*)vector, tag);
    }

    /// <summary>
    /// Like ItemAllocatorDeallocate, this frees the block and ignores count.
    /// </summary>
    internal static unsafe void ConfigAllocatorDeallocate(std.pk* allocator, WRSAnzeigeMM.ConfigData* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Appends every int of source to target and returns target's old size, the index of the first
    /// appended value. Passing the same array for both throws before any resize. Example: target
    /// size 3 and source size 2 become size 5, source's values land in slots 3 and 4, and the call
    /// returns 3.
    /// </summary>
    internal static unsafe int AppendArray(ap* target, ap* source)
    {
        if (target == source)
        {
            AfxThrowInvalidArgException();
        }
        int oldSize = *(int*)((byte*)target + 8);
        // Resizing comes first, and target's data pointer at offset 4 is read after it, so the
        // copy goes into the resized storage.
        IntArraySetSize(target, oldSize + *(int*)((byte*)source + 8), -1);
        int remaining = *(int*)((byte*)source + 8);
        int* from = (int*)(*(int*)((byte*)source + 4));
        int* to = (int*)(oldSize * 4 + *(int*)((byte*)target + 4));
        if (remaining != 0)
        {
            // A nonzero count with a null data pointer on either side throws instead of copying.
            if (to == null || from == null)
            {
                AfxThrowInvalidArgException();
            }
            do
            {
                remaining = remaining - 1;
                *to = *from;
                to++;
                from++;
            } while (remaining != 0);
        }
        return oldSize;
    }

    /// <summary>
    /// Copies [_First, _Last) so that it ends at _Dest, walking back from the last element and
    /// returning the start of the copied range; each 16-byte element goes to ItemVectorAssign at
    /// the fixed distance _Dest - _Last. Example: _First 0x100, _Last 0x130, _Dest 0x140 give
    /// distance 0x10 and result 0x110, writing 0x120 to 0x130, then 0x110 to 0x120, then 0x100 to
    /// 0x110. Going backward means no source element is overwritten before it is read when the
    /// destination overlaps to the right.
    /// </summary>
    internal static unsafe WRSAnzeigeMM.ConfigData* ConfigCopyBackward(WRSAnzeigeMM.ConfigData* _First, WRSAnzeigeMM.ConfigData* _Last, WRSAnzeigeMM.ConfigData* _Dest)
    {
        WRSAnzeigeMM.ConfigData* result = (WRSAnzeigeMM.ConfigData*)((int)_Dest - (((int)_Last - (int)_First) >> 4) * 16);
        WRSAnzeigeMM.ConfigData* current = _Last;
        if (_First != _Last)
        {
            int distance = (int)_Dest - (int)_Last;
            do
            {
                current = (WRSAnzeigeMM.ConfigData*)((int)current - 16);
                ItemVectorAssign((std.ph*)(distance + (int)current), (std.ph*)current);
            } while (current != _First);
        }
        return result;
    }

    /// <summary>
    /// Clears each 16-byte element from _First up to but not including _Last: frees the buffer at
    /// offset 4 when set and zeroes offsets 4, 8 and 12. _Al and tag are not read, and an empty
    /// range does nothing.
    /// </summary>
    internal static unsafe void ConfigDestroy(WRSAnzeigeMM.ConfigData* _First, WRSAnzeigeMM.ConfigData* _Last, std.pk* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (_First != _Last)
        {
            do
            {
                int* first = (int*)((byte*)_First + 4);
                uint buffer = (uint)(*first);
                if (buffer != 0u)
                {
                    delete(buffer);
                }
                *first = 0;
                *(int*)((byte*)_First + 8) = 0;
                *(int*)((byte*)_First + 12) = 0;
                // Steps one 16-byte element; the loop ends only when _First equals _Last exactly,
                // so the range must span a whole number of elements.
                _First = (WRSAnzeigeMM.ConfigData*)((byte*)_First + 16);
            } while (_First != _Last);
        }
    }

    /// <summary>
    /// Makes target hold the same elements as _Right and returns target; assigning a vector to
    /// itself changes nothing. Four cases follow the source count: an empty source passes target to
    /// vmv, a count up to target's size reuses its elements, a count within target's capacity fills
    /// the existing elements and then extends, and anything larger frees target's storage and
    /// allocates exactly the source count.
    /// </summary>
    internal static unsafe std.ph* ItemVectorAssign(std.ph* target, std.ph* _Right)
    {
        if (target != _Right)
        {
            uint sourceFirst = (uint)(*(int*)((byte*)_Right + 4));
            int sourceLast = 0;
            int count = 0;
            if (sourceFirst != 0u)
            {
                sourceLast = *(int*)((byte*)_Right + 8);
                count = (sourceLast - (int)sourceFirst) / 52;
            }
            if (count == 0)
            {
                vmv(target);
            }
            else
            {
                uint targetFirst = (uint)(*(int*)((byte*)target + 4));
                int targetSize;
                if (targetFirst == 0u)
                {
                    targetSize = 0;
                }
                else
                {
                    targetSize = (*(int*)((byte*)target + 8) - (int)targetFirst) / 52;
                }
                // The source fits in the current elements: vmy receives the source range and
                // target's start, and last is then set to first + rightSize * 52, so any surplus
                // target elements drop out of the counted range.
                if ((uint)count <= (uint)targetSize)
                {
                    vmy((WRSAnzeigeMM.ItemData*)sourceFirst, (WRSAnzeigeMM.ItemData*)sourceLast, (WRSAnzeigeMM.ItemData*)targetFirst);
                    uint rightFirst = (uint)(*(int*)((byte*)_Right + 4));
                    int rightSize;
                    if (rightFirst == 0u)
                    {
                        rightSize = 0;
                    }
                    else
                    {
                        rightSize = (*(int*)((byte*)_Right + 8) - (int)rightFirst) / 52;
                    }
                    *(int*)((byte*)target + 8) = rightSize * 52 + *(int*)((byte*)target + 4);
                }
                else
                {
                    int targetCapacity;
                    if (targetFirst == 0u)
                    {
                        targetCapacity = 0;
                    }
                    else
                    {
                        targetCapacity = (*(int*)((byte*)target + 12) - (int)targetFirst) / 52;
                    }
                    // Example: target size 2, capacity 5, source 4. middle is sourceFirst + 104,
                    // so the first 2 source elements go to vmy over the existing ones, the
                    // remaining 2, from middle to _Right's last, go to vmz starting at target's
                    // old last, and the pointer vmz returns becomes the new last.
                    if ((uint)count <= (uint)targetCapacity)
                    {
                        WRSAnzeigeMM.ItemData* middle = (WRSAnzeigeMM.ItemData*)(ItemVectorSize(target) * 52u + sourceFirst);
                        vmy((WRSAnzeigeMM.ItemData*)sourceFirst, middle, (WRSAnzeigeMM.ItemData*)targetFirst);
                        *(int*)((byte*)target + 8) = (int)vmz(target, middle, (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)_Right + 8)), (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)target + 8)));
                    }
                    else
                    {
                        // Capacity is too small: the old block is freed before ItemVectorAllocate,
                        // which resets the pointers and sizes the new block to the source count;
                        // vmz then fills it from the start and its result becomes last.
                        if (targetFirst != 0u)
                        {
                            delete(targetFirst);
                        }
                        if (ItemVectorAllocate(target, ItemVectorSize(_Right)))
                        {
                            *(int*)((byte*)target + 8) = (int)vmz(target, (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)_Right + 4)), (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)_Right + 8)), (WRSAnzeigeMM.ItemData*)(*(int*)((byte*)target + 4)));
                        }
                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Fills the slot at _Ptr from _Val with ItemDataAssign and skips a null _Ptr; the finally
    /// branch acts only if the assignment throws.
    /// </summary>
    internal static unsafe void ItemAllocatorConstruct(std.pj* allocator, WRSAnzeigeMM.ItemData* _Ptr, WRSAnzeigeMM.ItemData* _Val)
    {
        void* memory = (void*)_Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ItemDataAssign(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, memory);
            }
        }
    }

    /// <summary>
    /// Same pattern as ItemAllocatorConstruct for a 16-byte element, handing both pointers to vmh
    /// as vector pointers.
    /// </summary>
    internal static unsafe void ConfigAllocatorConstruct(std.pk* allocator, WRSAnzeigeMM.ConfigData* _Ptr, WRSAnzeigeMM.ConfigData* _Val)
    {
        void* memory = (void*)_Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                vmh((std.ph*)_Ptr, (std.ph*)_Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, memory);
            }
        }
    }

    /// <summary>
    /// Tears down one element the way ConfigDataDtor does: frees the buffer at offset 4 and zeroes
    /// offsets 4 through 12.
    /// </summary>
    internal static unsafe void ConfigAllocatorDestroy(std.pk* allocator, WRSAnzeigeMM.ConfigData* _Ptr)
    {
        int* first = (int*)((byte*)_Ptr + 4);
        uint buffer = (uint)(*first);
        if (buffer != 0u)
        {
            delete(buffer);
        }
        *first = 0;
        *(int*)((byte*)_Ptr + 8) = 0;
        *(int*)((byte*)_Ptr + 12) = 0;
    }

    /// <summary>
    /// Same allocate-and-construct pattern as CreateWRSAnzeigeMM, with a 23064-byte block and vng
    /// as constructor; a null block gives a null result.
    /// </summary>
    internal static unsafe CObject* CreateWRSAnzeigeSolar()
    {
        WRSAnzeigeSolar* memory = (WRSAnzeigeSolar*)@new(23064u);
        bool constructed = false;
        WRSAnzeigeSolar* result;
        try
        {
            if (memory != null)
            {
                result = vng(memory);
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
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Forwards the object to srp as a CCSComboBox.DDXToInt pointer and adds nothing of its own.
    /// </summary>
    internal static unsafe void SpecialDDXToIntCtor(SpecialDDXToInt* ddx)
    {
        srp((CCSComboBox.DDXToInt*)ddx);
    }

    /// <summary>
    /// Binds the dialog control with ID 4343 to the control member at offset 116 of the dialog;
    /// nothing else is exchanged.
    /// </summary>
    internal static unsafe void CopyProgrammsDoDataExchange(CWrsDlgCopyProgramms* dialog, CDataExchange* pDX)
    {
        DDX_Control(pDX, 4343, (CWnd*)((byte*)dialog + 116));
    }

    /// <summary>
    /// Hands the list box to aavv as a CListBox and does nothing else.
    /// </summary>
    internal static unsafe void CheckListBoxCtor(CCheckListBox* listBox)
    {
        aavv((CListBox*)listBox);
    }

    /// <summary>
    /// Always reports success and leaves the document unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DocOnNewDocument(CWRSDoc* doc)
    {
        return true;
    }

    /// <summary>
    /// Ignores doc, modultype and buskennung and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DocInit(CWRSDoc* doc, byte modultype, byte buskennung)
    {
        return true;
    }

    /// <summary>
    /// A software number of 0 is always hidden. The numbers listed below are always shown. Any
    /// other number is shown only if IsFixedListSoftwareNr accepts it or IsSoftwareNrInGroup with code 25 returns nonzero.
    /// </summary>
    internal static unsafe int IsVisible(int softwareNr)
    {
        // The application object is read from the module state before the checks, but only the
        // final IsSoftwareNrInGroup call uses it.
        CParasoftApp* app = (CParasoftApp*)(*(int*)((byte*)AfxGetModuleState() + 4));
        if (softwareNr == 0)
        {
            return 0;
        }
        if (softwareNr == 229)
        {
            return 1;
        }
        if (softwareNr == 204)
        {
            return 1;
        }
        if (softwareNr == 208)
        {
            return 1;
        }
        // 206, 230, 227 and 228 join the numbers above, so IsFixedListSoftwareNr is reached only
        // with a nonzero number outside these six.
        switch (softwareNr)
        {
            case 206:
            case 230:
                return 1;
            case 227:
            case 228:
                return 1;
        }
        if (IsFixedListSoftwareNr(softwareNr))
        {
            return 1;
        }
        int visible;
        // Any nonzero result from the group check becomes 1, so callers see only 0 or 1.
        if (IsSoftwareNrInGroup(app, 25, softwareNr) == 0)
        {
            visible = 0;
        }
        else
        {
            visible = 1;
        }
        return visible;
    }

    /// <summary>
    /// Ignores both arguments and always returns null.
    /// </summary>
    internal static unsafe CDocValue* GetArrayDataForCoCombo(CWRSDoc* doc, ct* docValueArray)
    {
        return null;
    }

    /// <summary>
    /// Empty body; the device pointer is not read.
    /// </summary>
    internal static unsafe void DocOnInit(CWRSDoc* doc, CDevice* pDevice)
    {
    }

    /// <summary>
    /// Reads the software number at offset 16. Only 206 and 230 go further, and for them the result
    /// is whether ztg(refHm, 328) returns 19; every other number gives false without a call to ztg.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BerechneWennQrt(BusAddressInfo* refHm)
    {
        int softwareNumber = *(int*)((byte*)refHm + 16);
        switch (softwareNumber)
        {
            case 206:
            case 230:
                return ztg(refHm, 328) == 19;
        }
        return false;
    }

    /// <summary>
    /// Performs only the number test of BerechneWennQrt: true for 206 and 230, false otherwise,
    /// with no call to ztg. A true from BerechneWennQrt therefore means true here for the number at
    /// its offset 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BerechneWennQrtSoftware(int sotwareNumber)
    {
        switch (sotwareNumber)
        {
            case 206:
            case 230:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns an iterator whose slot 0 is the string and slot 4 is the word at offset 4 of the
    /// string, with no range check.
    /// </summary>
    internal static unsafe std.ab.const_iterator* StringCEnd(std.ab* text, std.ab.const_iterator* iterator)
    {
        *(int*)((byte*)iterator + 4) = *(int*)((byte*)text + 4);
        *(int*)iterator = (int)text;
        return iterator;
    }

    /// <summary>
    /// Same allocate-and-construct pattern as CreateWRSAnzeigeMM, with a 1932-byte block and vqk as
    /// constructor.
    /// </summary>
    internal static unsafe CObject* CreateHeizprogramme()
    {
        CWRSHeizprogramme* memory = (CWRSHeizprogramme*)@new(1932u);
        bool constructed = false;
        CWRSHeizprogramme* result;
        try
        {
            if (memory != null)
            {
                result = vqk(memory);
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
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Binds ten control IDs to members at fixed offsets of the page. ParaPageDoDataExchange and
    /// vrj run only when the byte at offset 165 is nonzero, and only after all controls are bound.
    /// </summary>
    internal static unsafe void HeizprogrammeDoDataExchange(CWRSHeizprogramme* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 4324, (CWnd*)((byte*)page + 300));
        DDX_Control(pDX, 4322, (CWnd*)((byte*)page + 476));
        DDX_Control(pDX, 4323, (CWnd*)((byte*)page + 560));
        DDX_Control(pDX, 4328, (CWnd*)((byte*)page + 644));
        DDX_Control(pDX, 4329, (CWnd*)((byte*)page + 816));
        DDX_Control(pDX, 4327, (CWnd*)((byte*)page + 988));
        DDX_Control(pDX, 4325, (CWnd*)((byte*)page + 1160));
        DDX_Control(pDX, 4330, (CWnd*)((byte*)page + 1332));
        DDX_Control(pDX, 4331, (CWnd*)((byte*)page + 1504));
        DDX_Control(pDX, 4326, (CWnd*)((byte*)page + 1676));
        if (*((byte*)page + 165) != 0)
        {
            ParaPageDoDataExchange((CParaPage*)page, pDX);
            vrj(page, pDX);
        }
    }

    /// <summary>
    /// Ignores the page and returns what vqp yields.
    /// </summary>
    internal static unsafe AFX_MSGMAP* HeizprogrammeGetMessageMap(CWRSHeizprogramme* page)
    {
        return vqp();
    }

    /// <summary>
    /// Passes the button's wParam to vrc, ignores lParam and always returns 1.
    /// </summary>
    internal static unsafe int OnClickedPushbutton(CWRSHeizprogramme* page, uint wParam, int lParam)
    {
        vrc(page, wParam);
        return 1;
    }

    /// <summary>
    /// Same as OnClickedPushbutton: wParam goes to vrc and 1 is returned.
    /// </summary>
    internal static unsafe int OnClickedPushbutton20Event1Event2Event3(CWRSHeizprogramme* page, uint wParam, int lParam)
    {
        vrc(page, wParam);
        return 1;
    }

    /// <summary>
    /// Same as OnClickedPushbutton: wParam goes to vrc and 1 is returned.
    /// </summary>
    internal static unsafe int OnClickedPushbuttonEvent20(CWRSHeizprogramme* page, uint wParam, int lParam)
    {
        vrc(page, wParam);
        return 1;
    }

    /// <summary>
    /// The index at offset 1924 picks a 40-byte element from the array whose data and count sit at
    /// 1908 and 1912; the program array embedded at offset 8 of that element is then indexed by the
    /// value at 1928 in 20-byte steps. Example: indices 1 and 2 reach the element at data + 40 and
    /// its array at data + 48, and return that array's data + 40. Either index out of range throws.
    /// </summary>
    internal static unsafe CWRSHeizprogramme.CProgrammParameter* GetAppliedProgramm(CWRSHeizprogramme* page)
    {
        int heizkreisIndex = *(int*)((byte*)page + 1924);
        if (heizkreisIndex >= 0 && heizkreisIndex < *(int*)((byte*)page + 1912))
        {
            ht* programme = (ht*)(*(int*)((byte*)page + 1908) + heizkreisIndex * 40 + 8);
            int programmIndex = *(int*)((byte*)page + 1928);
            if (programmIndex >= 0 && programmIndex < *(int*)((byte*)programme + 8))
            {
                return (CWRSHeizprogramme.CProgrammParameter*)(programmIndex * 20 + *(int*)((byte*)programme + 4));
            }
            AfxThrowInvalidArgException();
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Bounds-checked access to 20-byte elements, with the count at offset 8 and the data at offset
    /// 4; nIndex 3 gives data + 60, and a negative index or one at or past the count throws.
    /// </summary>
    internal static unsafe CWRSHeizprogramme.CProgrammParameter* ProgrammArrayAt(ht* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)array + 8))
        {
            return (CWRSHeizprogramme.CProgrammParameter*)(nIndex * 20 + *(int*)((byte*)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Returns 0 when the word at offset 12 is zero and otherwise ~0, which is -1 with all bits
    /// set; nothing else in the list is read.
    /// </summary>
    internal static unsafe __POSITION* ProgrammArrayGetHeadPosition(hu* list)
    {
        int position = 0;
        if (*(int*)((byte*)list + 12) != 0)
        {
            position = ~position;
        }
        return (__POSITION*)position;
    }

    /// <summary>
    /// Reads the element count at offset 8 with no check.
    /// </summary>
    internal static unsafe int HeizkreisArrayGetSize(hw* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>
    /// Same check as ProgrammArrayAt with 40-byte elements, so index 2 gives data + 80.
    /// </summary>
    internal static unsafe CWRSHeizprogramme.CHeizkreisParameter* HeizkreisArrayAt(hw* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)array + 8))
        {
            return (CWRSHeizprogramme.CHeizkreisParameter*)(nIndex * 40 + *(int*)((byte*)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Bit 0 of the archive word at offset 24 selects the direction: clear writes the count, set
    /// reads a count and passes it to vso with -1. SerializeHeizkreisParameters then reads the
    /// array's count and data pointer after that step, so on load it works on the resized array.
    /// </summary>
    internal static unsafe void HeizkreisArraySerialize(hw* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((byte*)array + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            vso(array, (int)count, -1);
        }
        SerializeHeizkreisParameters(ar, (CWRSHeizprogramme.CHeizkreisParameter*)(*(int*)((byte*)array + 4)), *(int*)((byte*)array + 8));
    }

    /// <summary>
    /// Moves the pointer values as raw 4-byte words, in the direction chosen by bit 0 at archive
    /// offset 24. A null array with a nonzero count throws, and a zero count transfers nothing.
    /// </summary>
    internal static unsafe void SerializeDdxPointers(CArchive* ar, CWRSTimeInterval.DDX** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            CWRSTimeInterval.DDX** current = pElements;
            while (remaining > 0u)
            {
                // Chunks of at most 536870911 elements keep each byte count at 2147483644 or
                // below, within the signed 32-bit range.
                uint chunk = remaining < 536870911u ? remaining : 536870911u;
                ArchiveWrite(ar, (void*)current, chunk * 4u);
                remaining = remaining - chunk;
                current = (CWRSTimeInterval.DDX**)((byte*)current + chunk * 4u);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            CWRSTimeInterval.DDX** current = pElements;
            while (remaining > 0u)
            {
                uint chunk = remaining < 536870911u ? remaining : 536870911u;
                uint bytes = chunk * 4u;
                // A short read raises an archive exception, and the loop stops there.
                if (ArchiveRead(ar, (void*)current, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                remaining = remaining - chunk;
                current = (CWRSTimeInterval.DDX**)((byte*)current + bytes);
            }
        }
    }

    /// <summary>
    /// Same chunked raw transfer as SerializeDdxPointers, for CWRSTimeInterval pointers.
    /// </summary>
    internal static unsafe void SerializeTimeIntervalPointers(CArchive* ar, CWRSTimeInterval** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            CWRSTimeInterval** current = pElements;
            while (remaining > 0u)
            {
                uint chunk = remaining < 536870911u ? remaining : 536870911u;
                ArchiveWrite(ar, (void*)current, chunk * 4u);
                remaining = remaining - chunk;
                current = (CWRSTimeInterval**)((byte*)current + chunk * 4u);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            CWRSTimeInterval** current = pElements;
            while (remaining > 0u)
            {
                uint chunk = remaining < 536870911u ? remaining : 536870911u;
                uint bytes = chunk * 4u;
                if (ArchiveRead(ar, (void*)current, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                remaining = remaining - chunk;
                current = (CWRSTimeInterval**)((byte*)current + bytes);
            }
        }
    }

    /// <summary>
    /// Transfers 40-byte elements as raw bytes in chunks: 53687091 elements make 2147483640 bytes,
    /// the largest multiple of 40 within the signed 32-bit range. A null array with a nonzero count
    /// throws, and a short read raises an archive exception.
    /// </summary>
    internal static unsafe void SerializeHeizkreisParameters(CArchive* ar, CWRSHeizprogramme.CHeizkreisParameter* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            CWRSHeizprogramme.CHeizkreisParameter* current = pElements;
            while (remaining > 0u)
            {
                uint chunk = remaining < 53687091u ? remaining : 53687091u;
                uint bytes = chunk * 40u;
                ArchiveWrite(ar, (void*)current, bytes);
                remaining = remaining - chunk;
                current = (CWRSHeizprogramme.CHeizkreisParameter*)((byte*)current + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            CWRSHeizprogramme.CHeizkreisParameter* current = pElements;
            while (remaining > 0u)
            {
                uint chunk = remaining < 53687091u ? remaining : 53687091u;
                uint bytes = chunk * 40u;
                if (ArchiveRead(ar, (void*)current, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                remaining = remaining - chunk;
                current = (CWRSHeizprogramme.CHeizkreisParameter*)((byte*)current + bytes);
            }
        }
    }

    /// <summary>
    /// Stores busk at offset 0, modulType at 4 and telegrId at 8, and sets the byte at 12 to 1 when
    /// value_type is the enum's zero value and to 0 for any other value.
    /// </summary>
    internal static unsafe WRSKaskadenmodulHzk.BI* KaskadenBICtor(WRSKaskadenmodulHzk.BI* bi, int telegrId, WRSKaskadenmodulHzk.enVALUE_TYPE value_type, int busk, int modulType)
    {
        *(int*)((byte*)bi + 8) = telegrId;
        *((sbyte*)bi + 12) = (sbyte)(value_type == default(WRSKaskadenmodulHzk.enVALUE_TYPE) ? 1 : 0);
        *(int*)bi = busk;
        *(int*)((byte*)bi + 4) = modulType;
        return bi;
    }

    /// <summary>
    /// Same 13-byte field copy as BIAssign for this record type.
    /// </summary>
    [SpecialName]
    internal static unsafe WRSKaskadenmodulHzk.BI* KaskadenBIAssign(WRSKaskadenmodulHzk.BI* target, WRSKaskadenmodulHzk.BI* source)
    {
        *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
        *((byte*)target + 12) = *((byte*)source + 12);
        *(int*)target = *(int*)source;
        *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
        return target;
    }

    /// <summary>
    /// Same layout and defaults as ItemDataCtor: control pointers at 0 and 4, the -1 and 255
    /// defaults up to offset 28, 0 at 32, and a copy of bi from offset 36 to 48.
    /// </summary>
    internal static unsafe WRSKaskadenmodulHzk.ItemData* KaskadenItemDataCtor(WRSKaskadenmodulHzk.ItemData* item, WRSKaskadenmodulHzk.BI* bi, CCSControl* pActiveControl, CCSControl* pDeactiveControl)
    {
        *(int*)item = (int)pActiveControl;
        *(int*)((byte*)item + 4) = (int)pDeactiveControl;
        *(int*)((byte*)item + 8) = -1;
        *(int*)((byte*)item + 12) = 255;
        *(int*)((byte*)item + 16) = -1;
        *(int*)((byte*)item + 20) = -1;
        *(int*)((byte*)item + 24) = -1;
        *(int*)((byte*)item + 28) = -1;
        *(int*)((byte*)item + 32) = 0;
        *(int*)((byte*)item + 44) = *(int*)((byte*)bi + 8);
        *((byte*)item + 48) = *((byte*)bi + 12);
        *(int*)((byte*)item + 36) = *(int*)bi;
        *(int*)((byte*)item + 40) = *(int*)((byte*)bi + 4);
        return item;
    }
}
