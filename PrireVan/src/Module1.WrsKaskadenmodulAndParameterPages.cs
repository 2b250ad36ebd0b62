/*
 * Provides raw-memory helpers for three jobs. The first is containers whose header keeps first,
 * last and end-of-capacity pointers at offsets 4, 8 and 12, used both for lists of 52-byte item
 * records and for vectors of 16-byte config records that each embed such a list. The second is
 * heap creation of page objects, freeing the block if construction throws. The third is MFC data
 * exchange and write-access switching for parameter pages. All pointers are stored as 32-bit ints,
 * and config records own their inner item buffers, so every vector clear or range destroy frees
 * those before the outer buffer. A byte at offset 165 of a page gates the extra exchange and
 * validator work.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Copies an item record field by field: twelve 32-bit words at offsets 0 through 44 and one
	/// byte at 48, so 49 of the 52 bytes that make up one list element are written. Returns target
	/// so the call can be used inside an expression.
	/// </summary>
	internal static unsafe WRSKaskadenmodulHzk.ItemData* AssignItemData(WRSKaskadenmodulHzk.ItemData* target, WRSKaskadenmodulHzk.ItemData* source)
	{
		*(int*)(target) = *(int*)(source);
		*(int*)((nint)target + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)target + 8) = *(int*)((nint)source + 8);
		*(int*)((nint)target + 8 + 4) = *(int*)((nint)source + 8 + 4);
		*(int*)((nint)target + 8 + 8) = *(int*)((nint)source + 8 + 8);
		*(int*)((nint)target + 8 + 12) = *(int*)((nint)source + 8 + 12);
		*(int*)((nint)target + 8 + 16) = *(int*)((nint)source + 8 + 16);
		*(int*)((nint)target + 8 + 20) = *(int*)((nint)source + 8 + 20);
		*(int*)((nint)target + 32) = *(int*)((nint)source + 32);
		*(int*)((nint)target + 36 + 8) = *(int*)((nint)source + 36 + 8);
		*(byte*)((nint)target + 36 + 12) = *(byte*)((nint)source + 36 + 12);
		*(int*)((nint)target + 36) = *(int*)((nint)source + 36);
		*(int*)((nint)target + 36 + 4) = *(int*)((nint)source + 36 + 4);
		return target;
	}

	/// <summary>
	/// Empties the embedded item list by zeroing its first, last and end pointers at 4, 8 and 12.
	/// Nothing is freed, so use it on fresh memory, and use ResetConfigData on a record that may
	/// already own a buffer.
	/// </summary>
	internal static unsafe WRSKaskadenmodulHzk.ConfigData* InitConfigData(WRSKaskadenmodulHzk.ConfigData* data)
	{
		*(int*)((nint)data + 4) = 0;
		*(int*)((nint)data + 8) = 0;
		*(int*)((nint)data + 12) = 0;
		return data;
	}

	/// <summary>
	/// Packs seven 13-byte records (three ints and a byte) into consecutive 16-byte slots of info,
	/// in parameter order: mkp at 0, mm_auf at 16, mm_zu at 32, a1 at 48, e1 at 64, e2 at 80, vf at
	/// 96. Within each slot the word at 8 and the byte at 12 are written before the words at 0 and
	/// 4, and the last three bytes of each slot are left untouched.
	/// </summary>
	internal static unsafe WRSKaskadenmodulHzk.ConfigTelegramInfo* InitConfigTelegramInfo(WRSKaskadenmodulHzk.ConfigTelegramInfo* info, WRSKaskadenmodulHzk.BI* mkp, WRSKaskadenmodulHzk.BI* mm_auf, WRSKaskadenmodulHzk.BI* mm_zu, WRSKaskadenmodulHzk.BI* a1, WRSKaskadenmodulHzk.BI* e1, WRSKaskadenmodulHzk.BI* e2, WRSKaskadenmodulHzk.BI* vf)
	{
		byte* target = (byte*)info;

		*(int*)(target + 8) = *(int*)((byte*)mkp + 8);
		*(target + 12) = *((byte*)mkp + 12);
		*(int*)(target) = *(int*)(mkp);
		*(int*)(target + 4) = *(int*)((byte*)mkp + 4);

		*(int*)(target + 16 + 8) = *(int*)((byte*)mm_auf + 8);
		*(target + 16 + 12) = *((byte*)mm_auf + 12);
		*(int*)(target + 16) = *(int*)(mm_auf);
		*(int*)(target + 16 + 4) = *(int*)((byte*)mm_auf + 4);

		*(int*)(target + 32 + 8) = *(int*)((byte*)mm_zu + 8);
		*(target + 32 + 12) = *((byte*)mm_zu + 12);
		*(int*)(target + 32) = *(int*)(mm_zu);
		*(int*)(target + 32 + 4) = *(int*)((byte*)mm_zu + 4);

		*(int*)(target + 48 + 8) = *(int*)((byte*)a1 + 8);
		*(target + 48 + 12) = *((byte*)a1 + 12);
		*(int*)(target + 48) = *(int*)(a1);
		*(int*)(target + 48 + 4) = *(int*)((byte*)a1 + 4);

		*(int*)(target + 64 + 8) = *(int*)((byte*)e1 + 8);
		*(target + 64 + 12) = *((byte*)e1 + 12);
		*(int*)(target + 64) = *(int*)(e1);
		*(int*)(target + 64 + 4) = *(int*)((byte*)e1 + 4);

		*(int*)(target + 80 + 8) = *(int*)((byte*)e2 + 8);
		*(target + 80 + 12) = *((byte*)e2 + 12);
		*(int*)(target + 80) = *(int*)(e2);
		*(int*)(target + 80 + 4) = *(int*)((byte*)e2 + 4);

		*(int*)(target + 96 + 8) = *(int*)((byte*)vf + 8);
		*(target + 96 + 12) = *((byte*)vf + 12);
		*(int*)(target + 96) = *(int*)(vf);
		*(int*)(target + 96 + 4) = *(int*)((byte*)vf + 4);

		return info;
	}

	internal static unsafe CObject* CreateKaskadenmodulObject()
	{
		// Allocates the 19112-byte block and runs vti on it only when allocation returned
		// non-null; a null block yields a null result without any call.
		WRSKaskadenmodulHzk* memory = (WRSKaskadenmodulHzk*)@new(19112u);
		bool constructed = false;
		WRSKaskadenmodulHzk* result;
		try
		{
			if (memory != null)
				result = vti(memory);
			else
				result = null;
			constructed = true;
		}
		finally
		{
			// If vti throws, constructed is still false here, so the block is released through
			// OperatorDelete while the exception keeps propagating. On success the block belongs
			// to the returned object.
			if (!constructed)
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&OperatorDelete, (void*)memory);
		}
		return (CObject*)result;
	}

	/// <summary>
	/// The page argument is not read; the result comes from vtn alone.
	/// </summary>
	internal static unsafe AFX_MSGMAP* GetKaskadenmodulMessageMap(WRSKaskadenmodulHzk* page)
	{
		return vtn();
	}

	/// <summary>
	/// Frees the item buffer whose start sits at offset 4, skipping delete when it is null. It then
	/// zeroes start, last and end so the record reads as an empty list and a second reset is
	/// harmless.
	/// </summary>
	internal static unsafe void ResetConfigData(WRSKaskadenmodulHzk.ConfigData* data)
	{
		uint buffer;
		WRSKaskadenmodulHzk.ConfigData* first = (WRSKaskadenmodulHzk.ConfigData*)((nint)data + 4);
		buffer = (uint)(*(int*)(first));
		if (buffer != 0u)
			delete((void*)buffer);
		*(int*)(first) = 0;
		*(int*)((nint)data + 8) = 0;
		*(int*)((nint)data + 12) = 0;
	}

	internal static unsafe void ClearTmpParaPage(WRSKaskadenmodulHzk* page)
	{
	}

	/// <summary>
	/// Builds a checked iterator at the list's first item: slot 0 of the iterator holds the owning
	/// list and slot 4 the position. The list's first pointer must not lie above its last pointer,
	/// otherwise _invalid_parameter_noinfo is called.
	/// </summary>
	internal static unsafe std.pr* MakeBeginIterator(std.pv* list, std.pr* iterator)
	{
		WRSKaskadenmodulHzk.ItemData* position = (WRSKaskadenmodulHzk.ItemData*)*(int*)((nint)list + 4);
		*(int*)(iterator) = 0;
		if (!((nuint)position <= (uint)(*(int*)((nint)list + 8))))
			_invalid_parameter_noinfo();
		*(int*)(iterator) = (int)list;
		*(int*)((nint)iterator + 4) = (int)position;
		return iterator;
	}

	/// <summary>
	/// Identical to the overload above, for the other iterator type; layout and check are the same.
	/// </summary>
	internal static unsafe std.pu* MakeBeginIterator(std.pv* list, std.pu* iterator)
	{
		WRSKaskadenmodulHzk.ItemData* position = (WRSKaskadenmodulHzk.ItemData*)*(int*)((nint)list + 4);
		*(int*)(iterator) = 0;
		if (!((nuint)position <= (uint)(*(int*)((nint)list + 8))))
			_invalid_parameter_noinfo();
		*(int*)(iterator) = (int)list;
		*(int*)((nint)iterator + 4) = (int)position;
		return iterator;
	}

	/// <summary>
	/// Builds an iterator at the list's last pointer, one past the final item, after checking that
	/// first is not above last. An empty list gives an end iterator equal to the begin iterator.
	/// </summary>
	internal static unsafe std.pr* MakeEndIterator(std.pv* list, std.pr* iterator)
	{
		WRSKaskadenmodulHzk.ItemData* position = (WRSKaskadenmodulHzk.ItemData*)*(int*)((nint)list + 8);
		*(int*)(iterator) = 0;
		if (!((uint)(*(int*)((nint)list + 4)) <= (nuint)position))
			_invalid_parameter_noinfo();
		*(int*)(iterator) = (int)list;
		*(int*)((nint)iterator + 4) = (int)position;
		return iterator;
	}

	/// <summary>
	/// Identical to the overload above, for the other iterator type.
	/// </summary>
	internal static unsafe std.pu* MakeEndIterator(std.pv* list, std.pu* iterator)
	{
		WRSKaskadenmodulHzk.ItemData* position = (WRSKaskadenmodulHzk.ItemData*)*(int*)((nint)list + 8);
		*(int*)(iterator) = 0;
		if (!((uint)(*(int*)((nint)list + 4)) <= (nuint)position))
			_invalid_parameter_noinfo();
		*(int*)(iterator) = (int)list;
		*(int*)((nint)iterator + 4) = (int)position;
		return iterator;
	}

	/// <summary>
	/// Sets the vector's three pointers to zero, giving an empty vector with no buffer; it frees
	/// nothing.
	/// </summary>
	internal static unsafe std.pw* InitConfigDataVector(std.pw* vector)
	{
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
		return vector;
	}

	/// <summary>
	/// Clears in an order that must be kept: DestroyConfigDataRange first frees each record's inner
	/// item buffer, and only then is the outer buffer deleted. Deleting the outer buffer first
	/// would leave the inner buffers unreachable. The pointers are zeroed in every case, so an
	/// already empty vector stays empty.
	/// </summary>
	internal static unsafe void ClearConfigDataVector(std.pw* vector)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		if (first != 0u)
		{
			std._Nonscalar_ptr_iterator_tag tag = default;
			DestroyConfigDataRange((WRSKaskadenmodulHzk.ConfigData*)first, (WRSKaskadenmodulHzk.ConfigData*)*(int*)((nint)vector + 8), (std.py*)vector, tag);
			delete((void*)(*(int*)((nint)vector + 4)));
		}
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
	}

	internal static unsafe WRSKaskadenmodulHzk.ConfigData* ConfigDataAt(std.pw* vector, uint position)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		// The count is (last - first) >> 4 because each record is 16 bytes. With first 4096 and
		// last 4144 the count is 3, so position 2 yields 4128, while position 3 or a null buffer
		// calls _invalid_parameter_noinfo.
		if (first == 0u || position >= (uint)(*(int*)((nint)vector + 8) - (int)first >> 4))
			_invalid_parameter_noinfo();
		return (WRSKaskadenmodulHzk.ConfigData*)((int)(position * 16u) + *(int*)((nint)vector + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsDiffer(std.pu* left, std.pu* right)
	{
		uint container = (uint)(*(int*)(left));
		// Both iterators must name the same non-null container, otherwise
		// _invalid_parameter_noinfo is called; only after that are the positions at offset 4
		// compared.
		if (container == 0u || (int)container != *(int*)(right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)left + 4) != *(int*)((nint)right + 4);
	}

	internal static unsafe uint ItemCount(std.pv* list)
	{
		uint first = (uint)(*(int*)((nint)list + 4));
		int count;
		if (first == 0u)
		{
			count = 0;
		}
		else
		{
			// The byte span is divided by the 52-byte item size: 156 bytes between first and last
			// give 3 items. No buffer counts as 0.
			count = (*(int*)((nint)list + 8) - (int)first) / 52;
		}
		return (uint)(count);
	}

	/// <summary>
	/// Starts by zeroing the three pointers, so any earlier buffer must already have been freed by
	/// the caller; AssignItemList deletes it just before calling. A zero capacity leaves the list
	/// empty and returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocateItems(std.pv* list, uint capacity)
	{
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		*(int*)((nint)list + 12) = 0;
		if (capacity == 0u)
		{
			return false;
		}
		// 82595524 is the largest count for which capacity * 52 stays within 32 bits (82595524 *
		// 52 = 4294967248). Larger requests go to vuo before any allocation.
		if (82595524u < capacity)
		{
			vuo();
		}
		// Once vuq returns the buffer, first and last both point at it because it holds no items
		// yet, and end lies capacity * 52 bytes further. With capacity 4, end is first + 208.
		WRSKaskadenmodulHzk.ItemData* items = vuq((std.px*)list, capacity);
		*(int*)((nint)list + 4) = (int)items;
		*(int*)((nint)list + 8) = (int)items;
		*(int*)((nint)list + 12) = (int)((int)capacity * 52 + (nint)items);
		return true;
	}

	/// <summary>
	/// Frees the item buffer if there is one and leaves the list empty with all three pointers
	/// zero.
	/// </summary>
	internal static unsafe void ReleaseItems(std.pv* list)
	{
		uint first = (uint)(*(int*)((nint)list + 4));
		if (first != 0u)
		{
			delete((void*)first);
		}
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		*(int*)((nint)list + 12) = 0;
	}

	internal static unsafe uint ConfigDataCount(std.pw* vector)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		int count;
		if (first == 0u)
		{
			count = 0;
		}
		else
		{
			// The 16-byte record size turns the span into a count: 48 bytes give 3 records, and a
			// null buffer gives 0.
			count = *(int*)((nint)vector + 8) - (int)first >> 4;
		}
		return (uint)(count);
	}

	/// <summary>
	/// Only the pointer is used; the allocator and count are ignored and the block goes straight to
	/// delete.
	/// </summary>
	internal static unsafe void DeallocateItem(std.px* allocator, WRSKaskadenmodulHzk.ItemData* item, uint count)
	{
		delete((void*)item);
	}

	/// <summary>
	/// Releases the inner item buffers of the records in [first, last) but neither moves the
	/// vector's last pointer nor frees its buffer. The caller has to update the vector's pointers
	/// itself.
	/// </summary>
	internal static unsafe void EraseConfigData(std.pw* vector, WRSKaskadenmodulHzk.ConfigData* first, WRSKaskadenmodulHzk.ConfigData* last)
	{
		std._Nonscalar_ptr_iterator_tag tag = default;
		DestroyConfigDataRange(first, last, (std.py*)vector, tag);
	}

	internal static unsafe void DeallocateConfigData(std.py* allocator, WRSKaskadenmodulHzk.ConfigData* data, uint count)
	{
		delete((void*)data);
	}

	/// <summary>
	/// Copies the records of [first, last) into the range that ends at destination, walking from
	/// the back so that a shift towards higher addresses within one buffer reads each record before
	/// it is overwritten. Each step hands the inner item list to AssignItemList, targeting the slot
	/// that lies as far before destination as the source lies before last. Returns the start of the
	/// destination range.
	/// </summary>
	internal static unsafe WRSKaskadenmodulHzk.ConfigData* MoveConfigDataBackward(WRSKaskadenmodulHzk.ConfigData* first, WRSKaskadenmodulHzk.ConfigData* last, WRSKaskadenmodulHzk.ConfigData* destination)
	{
		WRSKaskadenmodulHzk.ConfigData* current;
		int offset;
		// For example, first 256, last 304 (3 records) and destination 336 give result 288 and
		// offset 32. Records at 288, 272 and 256 go to 320, 304 and 288, in that order. An empty
		// range returns destination.
		WRSKaskadenmodulHzk.ConfigData* result = (WRSKaskadenmodulHzk.ConfigData*)((nint)destination - ((nint)last - (nint)first >> 4) * 16);
		current = last;
		if (first != last)
		{
			offset = (int)((nint)destination - (nint)last);
			do
			{
				current = (WRSKaskadenmodulHzk.ConfigData*)((nint)current - 16);
				AssignItemList((std.pv*)(offset + (nint)current), (std.pv*)current);
			}
			while (current != first);
		}
		return result;
	}

	/// <summary>
	/// Walks [first, last) in 16-byte steps, freeing each record's inner buffer and zeroing its
	/// pointers. last must be reachable from first in whole records, and an empty range does
	/// nothing. The tag parameter is not read.
	/// </summary>
	internal static unsafe void DestroyConfigDataRange(WRSKaskadenmodulHzk.ConfigData* first, WRSKaskadenmodulHzk.ConfigData* last, std.py* allocator, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (first != last)
		{
			do
			{
				uint buffer;
				WRSKaskadenmodulHzk.ConfigData* items = (WRSKaskadenmodulHzk.ConfigData*)((nint)first + 4);
				buffer = (uint)(*(int*)(items));
				if (buffer != 0u)
				{
					delete((void*)buffer);
				}
				*(int*)(items) = 0;
				*(int*)((nint)first + 8) = 0;
				*(int*)((nint)first + 12) = 0;
				first = (WRSKaskadenmodulHzk.ConfigData*)((nint)first + 16);
			}
			while (first != last);
		}
	}

	/// <summary>
	/// Makes target hold a copy of source's items. Self-assignment returns at once and an empty
	/// source goes to vvj. Otherwise one of three paths is chosen by comparing the source count
	/// with the target's size and capacity.
	/// </summary>
	internal static unsafe std.pv* AssignItemList(std.pv* target, std.pv* source)
	{
		if (target != source)
		{
			uint sourceFirst = (uint)(*(int*)((nint)source + 4));
			int sourceLast = 0;
			int sourceCount = 0;
			if (sourceFirst != 0u)
			{
				sourceLast = *(int*)((nint)source + 8);
				sourceCount = (sourceLast - (int)sourceFirst) / 52;
			}
			if (sourceCount == 0)
			{
				vvj(target);
			}
			else
			{
				uint targetFirst = (uint)(*(int*)((nint)target + 4));
				int targetCount;
				if (targetFirst == 0u)
				{
					targetCount = 0;
				}
				else
				{
					targetCount = (*(int*)((nint)target + 8) - (int)targetFirst) / 52;
				}
				// The source fits in the existing items: vvm gets the whole source range and the
				// target start. Target last then becomes first + count * 52, so surplus target
				// items fall out of the range.
				if ((uint)sourceCount <= (uint)targetCount)
				{
					vvm(sourceFirst, sourceLast, targetFirst);
					uint first = (uint)(*(int*)((nint)source + 4));
					int count;
					if (first == 0u)
					{
						count = 0;
					}
					else
					{
						count = (*(int*)((nint)source + 8) - (int)first) / 52;
					}
					*(int*)((nint)target + 8) = count * 52 + *(int*)((nint)target + 4);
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
						targetCapacity = (*(int*)((nint)target + 12) - (int)targetFirst) / 52;
					}
					// The source fits in capacity but not in size. The first ItemCount(target)
					// source items are passed to vvm over the existing ones, and vvn handles the
					// rest from middle, its result becoming the new last. With 2 target items,
					// capacity 5 and 4 source items, middle is sourceFirst + 104.
					if ((uint)sourceCount <= (uint)targetCapacity)
					{
						WRSKaskadenmodulHzk.ItemData* middle = (WRSKaskadenmodulHzk.ItemData*)(ItemCount(target) * 52u + sourceFirst);
						vvm(sourceFirst, middle, targetFirst);
						*(int*)((nint)target + 8) = vvn(target, middle, *(int*)((nint)source + 8), *(int*)((nint)target + 8));
					}
					else
					{
						// The source exceeds capacity, so the old buffer is deleted before
						// AllocateItems zeroes the pointers and sizes a new buffer for exactly the
						// source count. sourceCount is non-zero on this path, so the allocation
						// branch runs and vvn fills the buffer from the source range.
						if (targetFirst != 0u)
						{
							delete((void*)targetFirst);
						}
						if (AllocateItems(target, ItemCount(source)))
						{
							*(int*)((nint)target + 8) = vvn(target, *(int*)((nint)source + 4), *(int*)((nint)source + 8), *(int*)((nint)target + 4));
						}
					}
				}
			}
		}
		return target;
	}

	/// <summary>
	/// Copies value into the slot at target through AssignItemData when target is non-null. If the
	/// copy throws, the finally block calls the two-argument delete on the slot before the
	/// exception continues.
	/// </summary>
	internal static unsafe void ConstructItem(std.px* allocator, WRSKaskadenmodulHzk.ItemData* target, WRSKaskadenmodulHzk.ItemData* value)
	{
		void* memory = (void*)target;
		bool constructed = false;
		try
		{
			if (target != null)
				AssignItemData(target, value);
			constructed = true;
		}
		finally
		{
			if (!constructed)
				delete((void*)target, memory);
		}
	}

	/// <summary>
	/// Same guarded pattern as ConstructItem, except the record's item list is built by vuw from
	/// value's list.
	/// </summary>
	internal static unsafe void ConstructConfigData(std.py* allocator, WRSKaskadenmodulHzk.ConfigData* target, WRSKaskadenmodulHzk.ConfigData* value)
	{
		void* memory = (void*)target;
		bool constructed = false;
		try
		{
			if (target != null)
				vuw((std.pv*)target, (std.pv*)value);
			constructed = true;
		}
		finally
		{
			if (!constructed)
				delete((void*)target, memory);
		}
	}

	/// <summary>
	/// Performs the same release as ResetConfigData: the inner buffer at offset 4 is freed when
	/// non-null and the record is left as an empty list. The allocator is not read.
	/// </summary>
	internal static unsafe void DestroyConfigData(std.py* allocator, WRSKaskadenmodulHzk.ConfigData* data)
	{
		uint buffer;
		WRSKaskadenmodulHzk.ConfigData* items = (WRSKaskadenmodulHzk.ConfigData*)((nint)data + 4);
		buffer = (uint)(*(int*)(items));
		if (buffer != 0u)
		{
			delete((void*)buffer);
		}
		*(int*)(items) = 0;
		*(int*)((nint)data + 8) = 0;
		*(int*)((nint)data + 12) = 0;
	}

	/// <summary>
	/// Follows the allocate-then-construct pattern of CreateKaskadenmodulObject with a 35136-byte
	/// block and vvu. The block goes back through OperatorDelete only if vvu throws.
	/// </summary>
	internal static unsafe CObject* CreateParameterHGObject()
	{
		CWRSParameterHG* memory = (CWRSParameterHG*)@new(35136u);
		bool constructed = false;
		CWRSParameterHG* result;
		try
		{
			if (memory != null)
				result = vvu(memory);
			else
				result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&OperatorDelete, (void*)memory);
		}
		return (CObject*)result;
	}

	/// <summary>
	/// After the base call rdf, the validator of the numeric edit at offset 27448 is reconfigured
	/// only when the byte at offset 165 is set. The first tbt argument is 20 when writable and 38
	/// when read-only, and tcu is then called with 1 on the edit.
	/// </summary>
	internal static unsafe void SetParameterHGWriteable(CWRSParameterHG* page, [MarshalAs(UnmanagedType.U1)] bool writeable)
	{
		rdf((CParaPage*)page, writeable);
		if (*(byte*)((nint)page + 165) != 0)
		{
			if (writeable)
			{
				CCSNumEdit* edit = (CCSNumEdit*)((nint)page + 27448);
				CNumericalValidate* validator = (CNumericalValidate*)*(int*)((nint)edit + 432);
				// The validator's two stored limits are 32-bit integers divided by 1000 before
				// reaching tbt, so 1500 and 90000 become 1.5 and 90.0.
				tbt(validator, 20d, *(int*)((nint)validator + 4) / 1000d, *(int*)((nint)validator + 8) / 1000d);
				tcu(edit, 1);
			}
			else
			{
				CCSNumEdit* edit = (CCSNumEdit*)((nint)page + 27448);
				CNumericalValidate* validator = (CNumericalValidate*)*(int*)((nint)edit + 432);
				tbt(validator, 38d, *(int*)((nint)validator + 4) / 1000d, *(int*)((nint)validator + 8) / 1000d);
				tcu(edit, 1);
			}
		}
	}

	internal static unsafe void RefreshEdit(CCSEdit* edit)
	{
		// Forwards the edit as a plain CEdit to aagt.
		aagt((CEdit*)edit);
	}

	/// <summary>
	/// Binds 104 dialog control IDs to the window members at the given byte offsets of the page
	/// through MFC DDX_Control, which attaches each control the first time the exchange runs. Each
	/// ID must exist in the dialog, and each offset must hold a window object of the matching kind.
	/// The controls at 23440 and 23524 are the two that SetParameterKMWriteable enables and
	/// disables.
	/// </summary>
	internal static unsafe void ParameterKMDataExchange(CWRSParameterKM* page, CDataExchange* pDX)
	{
		DDX_Control(pDX, 4194, (CWnd*)((nint)page + 300));
		DDX_Control(pDX, 4187, (CWnd*)((nint)page + 496));
		DDX_Control(pDX, 4185, (CWnd*)((nint)page + 668));
		DDX_Control(pDX, 4183, (CWnd*)((nint)page + 840));
		DDX_Control(pDX, 4181, (CWnd*)((nint)page + 1012));
		DDX_Control(pDX, 4179, (CWnd*)((nint)page + 1184));
		DDX_Control(pDX, 4177, (CWnd*)((nint)page + 1356));
		DDX_Control(pDX, 4175, (CWnd*)((nint)page + 1528));
		DDX_Control(pDX, 4173, (CWnd*)((nint)page + 1700));
		DDX_Control(pDX, 4248, (CWnd*)((nint)page + 2044));
		DDX_Control(pDX, 4203, (CWnd*)((nint)page + 1872));
		DDX_Control(pDX, 4201, (CWnd*)((nint)page + 2216));
		DDX_Control(pDX, 4199, (CWnd*)((nint)page + 2388));
		DDX_Control(pDX, 4197, (CWnd*)((nint)page + 2560));
		DDX_Control(pDX, 4195, (CWnd*)((nint)page + 2732));
		DDX_Control(pDX, 4193, (CWnd*)((nint)page + 2904));
		DDX_Control(pDX, 4191, (CWnd*)((nint)page + 3076));
		DDX_Control(pDX, 4189, (CWnd*)((nint)page + 3248));
		DDX_Control(pDX, 4171, (CWnd*)((nint)page + 3420));
		DDX_Control(pDX, 4205, (CWnd*)((nint)page + 3592));
		DDX_Control(pDX, 4207, (CWnd*)((nint)page + 3764));
		DDX_Control(pDX, 4209, (CWnd*)((nint)page + 3936));
		DDX_Control(pDX, 4211, (CWnd*)((nint)page + 4108));
		DDX_Control(pDX, 4213, (CWnd*)((nint)page + 4280));
		DDX_Control(pDX, 4215, (CWnd*)((nint)page + 4452));
		DDX_Control(pDX, 4217, (CWnd*)((nint)page + 4624));
		DDX_Control(pDX, 4219, (CWnd*)((nint)page + 4796));
		DDX_Control(pDX, 4221, (CWnd*)((nint)page + 4968));
		DDX_Control(pDX, 4223, (CWnd*)((nint)page + 5312));
		DDX_Control(pDX, 4225, (CWnd*)((nint)page + 5484));
		DDX_Control(pDX, 4227, (CWnd*)((nint)page + 5656));
		DDX_Control(pDX, 4229, (CWnd*)((nint)page + 5828));
		DDX_Control(pDX, 4231, (CWnd*)((nint)page + 6000));
		DDX_Control(pDX, 4233, (CWnd*)((nint)page + 6172));
		DDX_Control(pDX, 4235, (CWnd*)((nint)page + 6344));
		DDX_Control(pDX, 4237, (CWnd*)((nint)page + 6516));
		DDX_Control(pDX, 4239, (CWnd*)((nint)page + 6688));
		DDX_Control(pDX, 4241, (CWnd*)((nint)page + 6860));
		DDX_Control(pDX, 4243, (CWnd*)((nint)page + 7032));
		DDX_Control(pDX, 4245, (CWnd*)((nint)page + 7204));
		DDX_Control(pDX, 4247, (CWnd*)((nint)page + 7376));
		DDX_Control(pDX, 4249, (CWnd*)((nint)page + 7548));
		DDX_Control(pDX, 4251, (CWnd*)((nint)page + 7720));
		DDX_Control(pDX, 4253, (CWnd*)((nint)page + 7892));
		DDX_Control(pDX, 4255, (CWnd*)((nint)page + 8064));
		DDX_Control(pDX, 4257, (CWnd*)((nint)page + 8236));
		DDX_Control(pDX, 4259, (CWnd*)((nint)page + 8408));
		DDX_Control(pDX, 4261, (CWnd*)((nint)page + 8580));
		DDX_Control(pDX, 4238, (CWnd*)((nint)page + 5140));
		DDX_Control(pDX, 4270, (CWnd*)((nint)page + 8752));
		DDX_Control(pDX, 4263, (CWnd*)((nint)page + 8924));
		DDX_Control(pDX, 4265, (CWnd*)((nint)page + 9096));
		DDX_Control(pDX, 4267, (CWnd*)((nint)page + 9268));
		DDX_Control(pDX, 4188, (CWnd*)((nint)page + 9440));
		DDX_Control(pDX, 4186, (CWnd*)((nint)page + 9952));
		DDX_Control(pDX, 4184, (CWnd*)((nint)page + 10464));
		DDX_Control(pDX, 4182, (CWnd*)((nint)page + 10976));
		DDX_Control(pDX, 4180, (CWnd*)((nint)page + 11488));
		DDX_Control(pDX, 4178, (CWnd*)((nint)page + 12000));
		DDX_Control(pDX, 4176, (CWnd*)((nint)page + 12512));
		DDX_Control(pDX, 4174, (CWnd*)((nint)page + 13024));
		DDX_Control(pDX, 4244, (CWnd*)((nint)page + 14048));
		DDX_Control(pDX, 4204, (CWnd*)((nint)page + 13536));
		DDX_Control(pDX, 4202, (CWnd*)((nint)page + 14560));
		DDX_Control(pDX, 4200, (CWnd*)((nint)page + 15072));
		DDX_Control(pDX, 4198, (CWnd*)((nint)page + 15584));
		DDX_Control(pDX, 4196, (CWnd*)((nint)page + 16096));
		DDX_Control(pDX, 4192, (CWnd*)((nint)page + 16608));
		DDX_Control(pDX, 4190, (CWnd*)((nint)page + 17120));
		DDX_Control(pDX, 4172, (CWnd*)((nint)page + 17632));
		DDX_Control(pDX, 4206, (CWnd*)((nint)page + 18144));
		DDX_Control(pDX, 4208, (CWnd*)((nint)page + 18656));
		DDX_Control(pDX, 4210, (CWnd*)((nint)page + 19168));
		DDX_Control(pDX, 4212, (CWnd*)((nint)page + 19680));
		DDX_Control(pDX, 4214, (CWnd*)((nint)page + 20192));
		DDX_Control(pDX, 4216, (CWnd*)((nint)page + 20704));
		DDX_Control(pDX, 4218, (CWnd*)((nint)page + 21216));
		DDX_Control(pDX, 4220, (CWnd*)((nint)page + 21728));
		DDX_Control(pDX, 4222, (CWnd*)((nint)page + 22240));
		DDX_Control(pDX, 4224, (CWnd*)((nint)page + 22752));
		DDX_Control(pDX, 4226, (CWnd*)((nint)page + 23264));
		DDX_Control(pDX, 4228, (CWnd*)((nint)page + 23440));
		DDX_Control(pDX, 4230, (CWnd*)((nint)page + 23524));
		DDX_Control(pDX, 4232, (CWnd*)((nint)page + 23608));
		DDX_Control(pDX, 4234, (CWnd*)((nint)page + 24120));
		DDX_Control(pDX, 4236, (CWnd*)((nint)page + 24632));
		DDX_Control(pDX, 4271, (CWnd*)((nint)page + 25144));
		DDX_Control(pDX, 4272, (CWnd*)((nint)page + 25340));
		DDX_Control(pDX, 4242, (CWnd*)((nint)page + 25536));
		DDX_Control(pDX, 4273, (CWnd*)((nint)page + 26048));
		DDX_Control(pDX, 4246, (CWnd*)((nint)page + 26248));
		DDX_Control(pDX, 4274, (CWnd*)((nint)page + 26760));
		DDX_Control(pDX, 4250, (CWnd*)((nint)page + 26960));
		DDX_Control(pDX, 4252, (CWnd*)((nint)page + 27472));
		DDX_Control(pDX, 4254, (CWnd*)((nint)page + 27984));
		DDX_Control(pDX, 4256, (CWnd*)((nint)page + 28496));
		DDX_Control(pDX, 4258, (CWnd*)((nint)page + 29008));
		DDX_Control(pDX, 4260, (CWnd*)((nint)page + 29520));
		DDX_Control(pDX, 4262, (CWnd*)((nint)page + 30032));
		DDX_Control(pDX, 4240, (CWnd*)((nint)page + 31056));
		DDX_Control(pDX, 4269, (CWnd*)((nint)page + 30544));
		DDX_Control(pDX, 4264, (CWnd*)((nint)page + 31568));
		DDX_Control(pDX, 4266, (CWnd*)((nint)page + 32080));
		DDX_Control(pDX, 4268, (CWnd*)((nint)page + 32592));
		// Only when the byte at offset 165 is set does the exchange go on to the base
		// ParaPageDoDataExchange and then to vwu; the base call comes first.
		if (*(byte*)((nint)page + 165) != 0)
		{
			ParaPageDoDataExchange((CParaPage*)page, pDX);
			vwu(page, pDX);
		}
	}

	internal static unsafe AFX_MSGMAP* GetParameterKMMessageMap(CWRSParameterKM* page)
	{
		// The page is not read; the map comes from vwn alone.
		return vwn();
	}

	internal static unsafe void SetParameterKMWriteable(CWRSParameterKM* page, [MarshalAs(UnmanagedType.U1)] bool writeable)
	{
		// Applies the base write-access switch through rdh, then enables or disables the two
		// controls bound to IDs 4228 and 4230 to match.
		rdh((CParaPage*)page, writeable);
		WndEnableWindow((CWnd*)((nint)page + 23440), writeable ? 1 : 0);
		WndEnableWindow((CWnd*)((nint)page + 23524), writeable ? 1 : 0);
	}

	internal static unsafe void UpdateParameterKMLocalParas(CWRSParameterKM* page, [MarshalAs(UnmanagedType.U1)] bool writeable)
	{
		// Enables or disables the same two controls as SetParameterKMWriteable, without the base
		// rdh call.
		WndEnableWindow((CWnd*)((nint)page + 23440), writeable ? 1 : 0);
		WndEnableWindow((CWnd*)((nint)page + 23524), writeable ? 1 : 0);
	}

	internal static unsafe CObject* CreateParameterMMObject()
	{
		// Uses the same pattern with a 12296-byte block and vxd; a null block gives a null result
		// and no construction.
		CWRSParameterMM* memory = (CWRSParameterMM*)@new(12296u);
		bool constructed = false;
		CWRSParameterMM* result;
		try
		{
			if (memory != null)
				result = vxd(memory);
			else
				result = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&OperatorDelete, (void*)memory);
		}
		return (CObject*)result;
	}

	internal static unsafe void ParameterMMDataExchange(CWRSParameterMM* page, CDataExchange* pDX)
	{
		// Binds 36 control IDs the same way as ParameterKMDataExchange, reusing many of those IDs
		// at different offsets. The base ParaPageDoDataExchange follows only when the byte at 165
		// is set, and unlike the KM page nothing is called after it.
		DDX_Control(pDX, 4194, (CWnd*)((nint)page + 300));
		DDX_Control(pDX, 4187, (CWnd*)((nint)page + 496));
		DDX_Control(pDX, 4185, (CWnd*)((nint)page + 668));
		DDX_Control(pDX, 4183, (CWnd*)((nint)page + 840));
		DDX_Control(pDX, 4181, (CWnd*)((nint)page + 1012));
		DDX_Control(pDX, 4179, (CWnd*)((nint)page + 1184));
		DDX_Control(pDX, 4177, (CWnd*)((nint)page + 1356));
		DDX_Control(pDX, 4175, (CWnd*)((nint)page + 1528));
		DDX_Control(pDX, 4173, (CWnd*)((nint)page + 1700));
		DDX_Control(pDX, 4248, (CWnd*)((nint)page + 1872));
		DDX_Control(pDX, 4203, (CWnd*)((nint)page + 2044));
		DDX_Control(pDX, 4201, (CWnd*)((nint)page + 2216));
		DDX_Control(pDX, 4199, (CWnd*)((nint)page + 2388));
		DDX_Control(pDX, 4197, (CWnd*)((nint)page + 2560));
		DDX_Control(pDX, 4195, (CWnd*)((nint)page + 2732));
		DDX_Control(pDX, 4193, (CWnd*)((nint)page + 2904));
		DDX_Control(pDX, 4191, (CWnd*)((nint)page + 3076));
		DDX_Control(pDX, 4189, (CWnd*)((nint)page + 3248));
		DDX_Control(pDX, 4171, (CWnd*)((nint)page + 3420));
		DDX_Control(pDX, 4188, (CWnd*)((nint)page + 3592));
		DDX_Control(pDX, 4186, (CWnd*)((nint)page + 4104));
		DDX_Control(pDX, 4184, (CWnd*)((nint)page + 4616));
		DDX_Control(pDX, 4182, (CWnd*)((nint)page + 5128));
		DDX_Control(pDX, 4180, (CWnd*)((nint)page + 5640));
		DDX_Control(pDX, 4178, (CWnd*)((nint)page + 6152));
		DDX_Control(pDX, 4176, (CWnd*)((nint)page + 6664));
		DDX_Control(pDX, 4174, (CWnd*)((nint)page + 7176));
		DDX_Control(pDX, 4244, (CWnd*)((nint)page + 7688));
		DDX_Control(pDX, 4204, (CWnd*)((nint)page + 8200));
		DDX_Control(pDX, 4202, (CWnd*)((nint)page + 8712));
		DDX_Control(pDX, 4200, (CWnd*)((nint)page + 9224));
		DDX_Control(pDX, 4198, (CWnd*)((nint)page + 9736));
		DDX_Control(pDX, 4196, (CWnd*)((nint)page + 10248));
		DDX_Control(pDX, 4192, (CWnd*)((nint)page + 10760));
		DDX_Control(pDX, 4190, (CWnd*)((nint)page + 11272));
		DDX_Control(pDX, 4172, (CWnd*)((nint)page + 11784));
		if (*(byte*)((nint)page + 165) != 0)
		{
			ParaPageDoDataExchange((CParaPage*)page, pDX);
		}
	}
}
