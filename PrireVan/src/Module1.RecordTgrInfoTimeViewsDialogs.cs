internal partial class Module1
{
    /// <summary>
    /// Copies an array of 4-byte unit values to or from an archive in bulk, with no per-element
    /// conversion. An array with elements but a null pointer throws before any I/O. Zero elements
    /// with a null pointer does nothing.
    /// </summary>
    internal static unsafe void SerializeEinheitElements(CArchive* ar, CTgrInfo.enEinheit* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        // Bit 0 of the int at offset 24 of the archive selects the direction: clear takes the
        // write branch, set takes the read branch.
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                // Chunks are capped at 536870911 elements so count * 4 stays below 2^31 bytes. For
                // example, 10 elements go out as one 40-byte write; only a larger array is split
                // into several chunks.
                uint count = remaining < 536870911u ? remaining : 536870911u;
                ArchiveWrite(ar, cursor, count * 4u);
                remaining -= count;
                cursor += count * 4u;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint count = remaining < 536870911u ? remaining : 536870911u;
                uint size = count * 4u;
                // A read that returns fewer bytes than requested throws with cause 3, and the rest
                // of the array is not read.
                if (ArchiveRead(ar, cursor, size) != size)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                remaining -= count;
                cursor += size;
            }
        }
    }

    internal static unsafe void ListViewCallBase(CListView* view)
    {
        aavs((CCtrlView*)view);
    }

    internal static unsafe CRuntimeClass* RecordListViewGetBaseClass()
    {
        return aavr();
    }

    internal static unsafe AFX_MSGMAP* RecordListViewGetMessageMap(CRecordListView* view)
    {
        return rqi();
    }

    internal static unsafe void RecordListViewOnDraw(CRecordListView* view, CDC* pDC)
    {
    }

    /// <summary>
    /// Sets the result to 0 without looking at the notification header.
    /// </summary>
    internal static unsafe void RecordListViewOnNotify(CRecordListView* view, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
    }

    /// <summary>
    /// Shows message 32017 as a yes/no question. Any result other than 7 passes the int at offset
    /// 84 to rpl, including a result from a box that could not be shown.
    /// </summary>
    internal static unsafe void RecordListViewConfirmAndRun(CRecordListView* view)
    {
        // 36 = yes/no question box, 7 = "no"
        if (AfxMessageBox(32017u, 36u, uint.MaxValue) != 7)
            rpl(*(int*)((nint)view + 84));
    }

    /// <summary>
    /// Uses the same int at offset 84 as the confirm handler, passes both message parameters to roz
    /// and returns its result unchanged.
    /// </summary>
    internal static unsafe int RecordListViewForwardMessage(CRecordListView* view, uint wParam, int lParam)
    {
        return roz(*(int*)((nint)view + 84), wParam, lParam);
    }

    internal static unsafe CRuntimeClass* GetViewBaseClass()
    {
        return GetPropertySheetRuntimeClass();
    }

    /// <summary>
    /// Allocates 860 bytes and constructs the page in place. If construction throws, the finally
    /// block frees the raw memory before the exception propagates. A null allocation skips
    /// construction and returns null.
    /// </summary>
    internal static unsafe CObject* RecordValuePageCreateObject()
    {
        CRecordValuePage* memory = (CRecordValuePage*)@new(860u);
        bool constructed = false;
        CRecordValuePage* page;
        try
        {
            page = memory != null ? rrb(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                ___CxxCallUnwindDelDtor(&OperatorDelete, memory);
        }
        return (CObject*)page;
    }

    internal static unsafe CRuntimeClass* RecordValuePageGetBaseClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe void RecordValuePageDoDataExchange(CRecordValuePage* page, CDataExchange* pDX)
    {
        // Eight controls are bound at an 84-byte stride from offset 136 to 724. Each control's
        // window handle lies 32 bytes into its slot, which is why the handles are read at 336,
        // 420, 588 and 252 below.
        DDX_Control(pDX, 2089, (CWnd*)((nint)page + 136));
        DDX_Control(pDX, 1596, (CWnd*)((nint)page + 220));
        DDX_Control(pDX, 1597, (CWnd*)((nint)page + 304));
        DDX_Control(pDX, 1594, (CWnd*)((nint)page + 388));
        DDX_Control(pDX, 1590, (CWnd*)((nint)page + 472));
        DDX_Control(pDX, 1592, (CWnd*)((nint)page + 556));
        DDX_Control(pDX, 1601, (CWnd*)((nint)page + 640));
        DDX_Control(pDX, 1599, (CWnd*)((nint)page + 724));
        // The three combo boxes 1597, 1594 and 1592 also have their text exchanged with the
        // strings at 808, 812 and 816.
        DDX_CBString(pDX, 1597, (ATL.ah*)((nint)page + 808));
        DDX_CBString(pDX, 1594, (ATL.ah*)((nint)page + 812));
        DDX_CBString(pDX, 1592, (ATL.ah*)((nint)page + 816));
        int* count = (int*)((nint)page + 820);
        DDX_Text(pDX, 1603, count);
        // Checks the number just exchanged for control 1603 against 1 to 10000 inclusive, so 0 or
        // 10001 fails validation.
        DDV_MinMaxInt(pDX, *count, 1, 10000);
        // The selected index of control 1629 is exchanged with the int at 824.
        DDX_CBIndex(pDX, 1629, (int*)((nint)page + 824));
    }

    internal static unsafe AFX_MSGMAP* RecordValuePageGetMessageMap(CRecordValuePage* page)
    {
        return rrg();
    }

    /// <summary>
    /// Enables control 1599 (slot 724) only when each of the combos 1594 (handle at 420), 1592
    /// (588) and 1597 (336) has a selection. The first combo that reports -1 stops the checks and
    /// disables the control.
    /// </summary>
    internal static unsafe void RecordValuePageUpdateOkState(CRecordValuePage* page)
    {
        // 327 = CB_GETCURSEL
        if (SendMessageA(*(int*)((nint)page + 420), 327u, 0u, 0) != -1
            && SendMessageA(*(int*)((nint)page + 588), 327u, 0u, 0) != -1
            && SendMessageA(*(int*)((nint)page + 336), 327u, 0u, 0) != -1)
        {
            WndEnableWindow((CWnd*)((nint)page + 724), 1);
        }
        else
        {
            WndEnableWindow((CWnd*)((nint)page + 724), 0);
        }
    }

    /// <summary>
    /// Every selection change reruns the three-combo check, so the enabled state of control 1599
    /// follows the combos.
    /// </summary>
    internal static unsafe void RecordValuePageOnSelectionChanged(CRecordValuePage* page)
    {
        RecordValuePageUpdateOkState(page);
    }

    /// <summary>
    /// Refreshes members from the controls first, then returns the item data of the selected entry
    /// in combo 1597, cut to its low byte: item data 0x134 gives 0x34. 255 means no selection, and
    /// an item whose data is 255 returns that same value.
    /// </summary>
    internal static unsafe byte RecordValuePageGetSelection1597(CRecordValuePage* page)
    {
        WndUpdateData((CWnd*)page, 1);
        int selection = SendMessageA(*(int*)((nint)page + 336), 327u, 0u, 0);
        if (selection == -1)
            return 255;
        // 336 = CB_GETITEMDATA
        return (byte)SendMessageA(*(int*)((nint)page + 336), 336u, (uint)selection, 0);
    }

    /// <summary>
    /// Same as the 1597 reader, but for combo 1592. It keeps the low 16 bits and uses 65535 as the
    /// no-selection result.
    /// </summary>
    internal static unsafe ushort RecordValuePageGetSelection1592(CRecordValuePage* page)
    {
        WndUpdateData((CWnd*)page, 1);
        int selection = SendMessageA(*(int*)((nint)page + 588), 327u, 0u, 0);
        if (selection == -1)
            return 65535;
        return (ushort)SendMessageA(*(int*)((nint)page + 588), 336u, (uint)selection, 0);
    }

    /// <summary>
    /// Same pattern for combo 1594: the result is byte-sized, and 255 means no selection.
    /// </summary>
    internal static unsafe byte RecordValuePageGetSelection1594(CRecordValuePage* page)
    {
        WndUpdateData((CWnd*)page, 1);
        int selection = SendMessageA(*(int*)((nint)page + 420), 327u, 0u, 0);
        if (selection == -1)
            return 255;
        return (byte)SendMessageA(*(int*)((nint)page + 420), 336u, (uint)selection, 0);
    }

    /// <summary>
    /// With update 0, it returns the byte cached at offset 836 without touching any control.
    /// Otherwise it reads combo 1596 (handle at 252) like the other readers, stores the result in
    /// that cache (255 for no selection) and then returns it.
    /// </summary>
    internal static unsafe byte RecordValuePageGetSelection1596(CRecordValuePage* page, int update)
    {
        byte* cached = (byte*)((nint)page + 836);
        if (update == 0)
            return *cached;
        WndUpdateData((CWnd*)page, 1);
        int selection = SendMessageA(*(int*)((nint)page + 252), 327u, 0u, 0);
        if (selection == -1)
            *cached = 255;
        else
            *cached = (byte)SendMessageA(*(int*)((nint)page + 252), 336u, (uint)selection, 0);
        return *cached;
    }

    /// <summary>
    /// Enables control 1601, the slot at offset 640.
    /// </summary>
    internal static unsafe void RecordValuePageEnableControl1601(CRecordValuePage* page)
    {
        WndEnableWindow((CWnd*)((nint)page + 640), 1);
    }

    /// <summary>
    /// Calls rru on the page first and aaic second. ChildPropertyPageOnCancel ends with the same
    /// aaic call.
    /// </summary>
    internal static unsafe void RecordValuePageOnOK(CRecordValuePage* page)
    {
        rru(page);
        aaic((CPropertyPage*)page);
    }

    /// <summary>
    /// Forwards to aavu, treating the CTgrInfo value slot as a plain pointer slot.
    /// </summary>
    internal static unsafe void TgrMapGetNextAssoc(dg* map, __POSITION** rPosition, ushort* rKey, CTgrInfo** rValue)
    {
        aavu((CMapWordToPtr*)map, rPosition, rKey, (void**)rValue);
    }

    /// <summary>
    /// Returns an all-ones pointer value (-1) when the count at offset 12 is nonzero, and null when
    /// it is zero. An empty map therefore gives a null start position.
    /// </summary>
    internal static unsafe __POSITION* MapGetStartPosition(CMapWordToPtr* map)
    {
        int position = 0;
        if (*(int*)((nint)map + 12) != 0)
            position = ~position;
        return (__POSITION*)position;
    }

    /// <summary>
    /// Sets the byte at 316 to 1. Only TgrInfoInit resets it to 0.
    /// </summary>
    internal static unsafe void TgrInfoSetFlag1(CTgrInfo* info)
    {
        *(sbyte*)((nint)info + 316) = 1;
    }

    /// <summary>
    /// Sets the byte at 317 to 1. Only TgrInfoInit resets it to 0.
    /// </summary>
    internal static unsafe void TgrInfoSetFlag2(CTgrInfo* info)
    {
        *(sbyte*)((nint)info + 317) = 1;
    }

    internal static unsafe void TgrInfoSetAddresses(CTgrInfo* info, byte device_nr, ushort adress1, ushort adress2, ushort adress3, ushort adress4)
    {
    }

    /// <summary>
    /// The flag at 373 is cleared by TgrInfoInit.
    /// </summary>
    internal static unsafe void TgrInfoSetIsStateValue(CTgrInfo* info, bool bIsStateValue)
    {
        *(bool*)((nint)info + 373) = bIsStateValue;
    }

    /// <summary>
    /// Replaces the double at 376, which TgrInfoInit starts at double.MaxValue.
    /// </summary>
    internal static unsafe void TgrInfoSetStateValue(CTgrInfo* info, double stateValue)
    {
        *(double*)((nint)info + 376) = stateValue;
    }

    /// <summary>
    /// Stores the mask bits unchanged in the int at 320. TgrInfoInit starts it at 0.
    /// </summary>
    internal static unsafe void TgrInfoSetMask(CTgrInfo* info, uint mask)
    {
        *(int*)((nint)info + 320) = (int)mask;
    }

    /// <summary>
    /// TgrInfoInit starts this int at 388 at 0.
    /// </summary>
    internal static unsafe void TgrInfoSetViewOffset(CTgrInfo* info, int viewOffset)
    {
        *(int*)((nint)info + 388) = viewOffset;
    }

    internal static unsafe void TgrMapClear(dg* map)
    {
        aawl((CMapWordToPtr*)map);
    }

    /// <summary>
    /// Registers rsp to run at process exit. Each call adds another registration.
    /// </summary>
    internal static unsafe void RegisterExitHandler1()
    {
        _atexit_m(&rsp);
    }

    internal static unsafe void RegisterExitHandler2()
    {
        _atexit_m(&rsr);
    }

    /// <summary>
    /// Puts every field back to a default, so an entry can be reused. The busk at 368 becomes -1,
    /// and the addresses become 65535.
    /// </summary>
    internal static unsafe void TgrInfoInit(CTgrInfo* info, ATL.ah* name, ushort transmit_dataType, byte substitute_telegrnr, CTgrInfo.enEinheit valueEinheit)
    {
        *(sbyte*)((nint)info + 372) = 0;
        // The name lands in the string at 384, which is the field CompareTgrInfoByName compares.
        StringAssign((ATL.ah*)((nint)info + 384), name);
        *(ushort*)((nint)info + 326) = transmit_dataType;
        *(byte*)((nint)info + 324) = substitute_telegrnr;
        *(int*)((nint)info + 392) = 0;
        *(int*)((nint)info + 368) = -1;
        *(sbyte*)((nint)info + 373) = 0;
        *(int*)((nint)info + 400) = (int)valueEinheit;
        // Fills 37 address entries of 6 bytes each, starting at offset 8, and sets the first two
        // ushorts of each to 65535. The last entry ends at offset 8 + 37 * 6 = 230, where the
        // extended telegram number begins.
        byte device = 0;
        do
        {
            // The entry for device d starts at 8 + d * 6, so device 36 starts at 224.
            nint entry = (nint)info + device * 6;
            *(ushort*)(entry + 8) = 65535;
            *(ushort*)(entry + 10) = 65535;
            device = (byte)(device + 1);
        }
        while (device < 37);
        *(short*)((nint)info + 230) = 0;
        *(sbyte*)((nint)info + 316) = 0;
        *(sbyte*)((nint)info + 317) = 0;
        *(int*)((nint)info + 320) = 0;
        *(int*)((nint)info + 388) = 0;
        *(double*)((nint)info + 376) = double.MaxValue;
    }

    internal static unsafe void TgrInfoSetExtTelegrNr(CTgrInfo* info, ushort extTelegrNr)
    {
        *(ushort*)((nint)info + 230) = extTelegrNr;
    }

    /// <summary>
    /// Writes adress1 into the first slot of the device's entry. An adress2 of 65535 means "same as
    /// adress1", so (3, 100, 65535) writes 100 at offsets 26 and 28. device_nr must be below 37 to
    /// stay inside the entries TgrInfoInit sets up.
    /// </summary>
    internal static unsafe void TgrInfoSetDeviceAddress(CTgrInfo* info, byte device_nr, ushort adress1, ushort adress2)
    {
        nint entry = (nint)info + device_nr * 6;
        *(ushort*)(entry + 8) = adress1;
        if (adress2 == 65535)
            *(ushort*)(entry + 10) = adress1;
        else
            *(ushort*)(entry + 10) = adress2;
    }

    /// <summary>
    /// Reads slot hzk_nr of entry subtype from the same 6-byte table. For example, subtype 2 and
    /// hzk_nr 1 read offset 8 + (2 * 3 + 1) * 2 = 22. Subtype 255, an hzk_nr of 3 or more, and a
    /// stored 65535 all return 0, so 0 doubles as "no address".
    /// </summary>
    internal static unsafe ushort TgrInfoGetAddress(CTgrInfo* info, byte subtype, byte hzk_nr)
    {
        if (subtype != 255 && hzk_nr < 3)
        {
            ushort address = *(ushort*)((nint)info + 8 + (subtype * 3 + hzk_nr) * 2);
            return address != 65535 ? address : (ushort)0;
        }
        return 0;
    }

    internal static unsafe void TgrInfoSetEnabled(CTgrInfo* info, bool value)
    {
        *(bool*)((nint)info + 372) = value;
    }

    /// <summary>
    /// Adds the module byte to the byte array at 328, passing the array's current size (its int at
    /// offset 8) as the position.
    /// </summary>
    internal static unsafe void TgrInfoAddModule(CTgrInfo* info, byte module)
    {
        aawk((CByteArray*)((nint)info + 328), *(int*)((nint)info + 328 + 8), module);
    }

    /// <summary>
    /// Records deviceType in the byte array at 348 and stores module in the slot that rux returns
    /// for deviceType in the map at 260. TgrInfoAddDevice and TgrInfoAddDeviceBusk use the same 348
    /// array.
    /// </summary>
    internal static unsafe void TgrInfoAddDeviceModule(CTgrInfo* info, byte deviceType, byte module)
    {
        aawk((CByteArray*)((nint)info + 348), *(int*)((nint)info + 348 + 8), deviceType);
        *rux((ds*)((nint)info + 260), deviceType) = module;
    }

    internal static unsafe void TgrInfoAddDevice(CTgrInfo* info, byte device)
    {
        aawk((CByteArray*)((nint)info + 348), *(int*)((nint)info + 348 + 8), device);
    }

    /// <summary>
    /// TgrInfoInit starts this int at 368 at -1.
    /// </summary>
    internal static unsafe void TgrInfoSetBusk(CTgrInfo* info, int busk)
    {
        *(int*)((nint)info + 368) = busk;
    }

    /// <summary>
    /// Works like TgrInfoAddDeviceModule, but the int busk goes into the map at 288, through the
    /// slot returned by rva.
    /// </summary>
    internal static unsafe void TgrInfoAddDeviceBusk(CTgrInfo* info, byte deviceType, int busk)
    {
        aawk((CByteArray*)((nint)info + 348), *(int*)((nint)info + 348 + 8), deviceType);
        *rva((dt*)((nint)info + 288), deviceType) = busk;
    }

    internal static unsafe void ModuleMapClear(lh* map)
    {
        aawl((CMapWordToPtr*)map);
    }

    /// <summary>
    /// p1 and p2 each point to a stored element pointer. The left pointer is read as an int and
    /// offset by 384 to reach its name. The right entry's name at 384 goes through aabk, and aaaw's
    /// result is returned unchanged.
    /// </summary>
    internal static unsafe int CompareTgrInfoByName(void* p1, void* p2)
    {
        int left = *(int*)p1;
        CTgrInfo* right = *(CTgrInfo**)p2;
        return aaaw(left + 384, aabk((ATL.ai*)((nint)right + 384)));
    }

    /// <summary>
    /// Same comparison, on the name string at offset 8 of module info entries.
    /// </summary>
    internal static unsafe int CompareModuleInfoByName(void* p1, void* p2)
    {
        int left = *(int*)p1;
        CModuleInfo* right = *(CModuleInfo**)p2;
        return aaaw(left + 8, aabk((ATL.ai*)((nint)right + 8)));
    }

    /// <summary>
    /// The node layout used by these helpers: left link at 0, parent at 4, right at 8, color byte
    /// at 13. The byte at 14 stops TgrTreeErase when it is nonzero.
    /// </summary>
    internal static unsafe std.lx._Node** TgrTreeNodeLeft(std.lx._Node* _Pnode)
    {
        return (std.lx._Node**)_Pnode;
    }

    internal static unsafe std.lx._Node** TgrTreeNodeRight(std.lx._Node* _Pnode)
    {
        return (std.lx._Node**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// The root lives in the parent link of the head node that the tree's pointer at offset 4
    /// refers to.
    /// </summary>
    internal static unsafe std.lx._Node** TgrTreeRoot(std.lt* tree)
    {
        return (std.lx._Node**)(*(byte**)((nint)tree + 4) + 4);
    }

    internal static unsafe sbyte* TgrTreeNodeColor(std.lx._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe std.lx._Node** TgrTreeNodeParent(std.lx._Node* _Pnode)
    {
        return (std.lx._Node**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// Frees the single node; count is not used.
    /// </summary>
    internal static unsafe void TgrTreeDeallocateNode(std.ly* allocator, std.lx._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Deletes every node under _Rootnode. Recursion handles each right subtree, while the loop
    /// walks down left links, so recursion depth follows right links only. A node whose byte at 14
    /// is nonzero stops both and is never deleted.
    /// </summary>
    internal static unsafe void TgrTreeErase(std.lt* tree, std.lx._Node* _Rootnode)
    {
        std.lx._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 14) == 0)
        {
            do
            {
                TgrTreeErase(tree, *(std.lx._Node**)((nint)node + 8));
                // The left link must be read before the node is deleted, because the node's memory
                // cannot be read afterwards.
                node = *(std.lx._Node**)node;
                delete(_Rootnode);
                _Rootnode = node;
            }
            while (*(sbyte*)((nint)node + 14) == 0);
        }
    }

    /// <summary>
    /// Byte version of the bulk serializer. Each chunk is at most 2147483647 bytes, so every length
    /// fits in a signed 32-bit int.
    /// </summary>
    internal static unsafe void SerializeByteElements(CArchive* ar, byte* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        uint remaining = (uint)nCount;
        byte* cursor = pElements;
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                uint count = remaining < 2147483647u ? remaining : 2147483647u;
                ArchiveWrite(ar, cursor, count);
                remaining -= count;
                cursor += count;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint count = remaining < 2147483647u ? remaining : 2147483647u;
                if (ArchiveRead(ar, cursor, count) != count)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                remaining -= count;
                cursor += count;
            }
        }
    }

    /// <summary>
    /// Destroys only the string at offset 4 of the association.
    /// </summary>
    internal static unsafe void AssocDestroyValue(dr.CAssoc* assoc)
    {
        StringDestroy((ATL.ah*)((nint)assoc + 4));
    }

    internal static unsafe AFX_MSGMAP* TimeDocGetMessageMap(CTimeDoc* doc)
    {
        return rvr();
    }

    /// <summary>
    /// The byte at offset 300 chooses rvu when nonzero and rvt when zero. The result is true in
    /// both cases.
    /// </summary>
    internal static unsafe bool TimeDocRefresh(CTimeDoc* doc)
    {
        if (*(byte*)((nint)doc + 300) != 0)
            rvu(doc);
        else
            rvt(doc);
        return true;
    }

    internal static unsafe void TimeDocOnIdle(CTimeDoc* doc)
    {
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern as RecordValuePageCreateObject, for a 168-byte
    /// object.
    /// </summary>
    internal static unsafe CObject* TimeViewsCreateObject()
    {
        CTimeViews* memory = (CTimeViews*)@new(168u);
        bool constructed = false;
        CTimeViews* view;
        try
        {
            view = memory != null ? rwf(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                ___CxxCallUnwindDelDtor(&OperatorDelete, memory);
        }
        return (CObject*)view;
    }

    internal static unsafe CRuntimeClass* TimeViewsGetBaseClass()
    {
        return aaxf();
    }

    internal static unsafe AFX_MSGMAP* TimeViewsGetMessageMap(CTimeViews* view)
    {
        return rwk();
    }

    internal static unsafe void TimeViewsUpdateDocument(CTimeViews* view)
    {
        // The document comes from the view's pointer at offset 84. Its byte at 300, the same flag
        // TimeDocRefresh checks, chooses rvx or rvy.
        CTimeDoc* doc = *(CTimeDoc**)((nint)view + 84);
        if (*(byte*)((nint)doc + 300) != 0)
            rvx(doc);
        else
            rvy(doc);
    }

    internal static unsafe int TimeViewsOnUpdateData(CTimeViews* view, uint wParam, int lParam)
    {
        // Ignores both message parameters, calls WndUpdateData with 0 and always reports 1.
        WndUpdateData((CWnd*)view, 0);
        return 1;
    }

    internal static unsafe void TimeViewsResetScroll(CTimeViews* view)
    {
        aaun((CScrollView*)view, 0);
    }

    internal static unsafe int FormViewAccHitTest(CFormView* view, int xLeft, int yTop, tagVARIANT* pvarChild)
    {
        return aawv((CWnd*)view, xLeft, yTop, pvarChild);
    }

    internal static unsafe int FormViewAccLocation(CFormView* view, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight, tagVARIANT varChild)
    {
        return aaww((CWnd*)view, varChild, pxLeft, pyTop, pcxWidth, pcyHeight);
    }

    internal static unsafe int FormViewGetAccName(CFormView* view, tagVARIANT varChild, char** pszName)
    {
        return aawx((CWnd*)view, varChild, pszName);
    }

    internal static unsafe int FormViewGetAccChild(CFormView* view, tagVARIANT varChild, IDispatch** ppdispChild)
    {
        return aawy((CWnd*)view, varChild, ppdispChild);
    }

    /// <summary>
    /// Stores the child count from aawz and returns 0, the success HRESULT, whatever the count is.
    /// </summary>
    internal static unsafe int FormViewGetAccChildCount(CFormView* view, int* pcountChildren)
    {
        *pcountChildren = aawz((CWnd*)view);
        return 0;
    }

    internal static unsafe std.ios_base* SetHexFormat(std.ios_base* _Iosbase)
    {
        // Passes flag value 2048 with mask 3584 to aaan and returns the same stream, so the call
        // can sit inside a chain.
        aaan(_Iosbase, 2048, 3584);
        return _Iosbase;
    }

    internal static unsafe TimeIVal* TimeIValFromSchaltzeit(TimeIVal* interval, SCHALTZEIT* sz)
    {
        // 128 marks an unset switching time, otherwise steps of 15 minutes
        byte startSteps = *(byte*)((nint)sz + 1);
        // 128 yields -1 for both hour and minute, which TimeIValIsValid rejects.
        if (startSteps == 128)
        {
            *(int*)interval = -1;
            *(int*)((nint)interval + 4) = -1;
        }
        else
        {
            int startMinutes = startSteps * 15;
            *(int*)interval = startMinutes / 60;
            *(int*)((nint)interval + 4) = startMinutes % 60;
        }
        // Other byte values are not range-checked: 200 steps gives 3000 minutes and hour 50, which
        // only TimeIValIsValid catches.
        byte endSteps = *(byte*)sz;
        if (endSteps == 128)
        {
            *(int*)((nint)interval + 8) = -1;
            *(int*)((nint)interval + 12) = -1;
        }
        else
        {
            int endMinutes = endSteps * 15;
            *(int*)((nint)interval + 8) = endMinutes / 60;
            *(int*)((nint)interval + 12) = endMinutes % 60;
        }
        return interval;
    }

    internal static unsafe bool TimeIValIsValid(TimeIVal* interval)
    {
        int startHour = *(int*)interval;
        int startMinute = *(int*)((nint)interval + 4);
        int endHour = *(int*)((nint)interval + 8);
        int endMinute = *(int*)((nint)interval + 12);
        // Duration in minutes. For example, 8:30 to 17:15 gives (17 - 8) * 60 - 30 + 15 = 525, a
        // multiple of 15, so the interval passes if the fields are in range.
        int duration = (endHour - startHour) * 60 - startMinute + endMinute;
        // An end before the start is rejected. Equal start and end give a duration of 0 and pass
        // this check.
        if (duration < 0)
            return false;
        if (duration % 15 != 0)
            return false;
        // Hours may be 0 to 24 and minutes 0 to 60 inclusive. A -1 from an unset time fails here
        // even when the duration is 0.
        return startHour >= 0 && startHour <= 24 && startMinute >= 0 && startMinute <= 60
            && endHour >= 0 && endHour <= 24 && endMinute >= 0 && endMinute <= 60;
    }

    /// <summary>
    /// Looks only at the low 16 bits. 32768, 32776 and 65535 match, so 0x12348000 counts but 32767
    /// does not.
    /// </summary>
    internal static bool IsSpecialValue(int val)
    {
        int low = val & 65535;
        return low == 32768 || low == 32776 || low == 65535;
    }

    internal static unsafe void AboutDlgDoDataExchange(CAboutDlg* dialog, CDataExchange* pDX)
    {
    }

    internal static unsafe void AnlagenuebersichtDoDataExchange(CAnlagenuebersicht* dialog, CDataExchange* pDX)
    {
        // Binds control 2849 to the slot at 116. Its handle at 148 receives the list style
        // messages in OnInitDialog.
        DDX_Control(pDX, 2849, (CWnd*)((nint)dialog + 116));
    }

    internal static unsafe AFX_MSGMAP* AnlagenuebersichtGetMessageMap(CAnlagenuebersicht* dialog)
    {
        return rxp();
    }

    internal static unsafe int AnlagenuebersichtOnInitDialog(CAnlagenuebersicht* dialog)
    {
        // The base handler runs first so the bound list control exists before any messages go to
        // it.
        DialogOnInitDialog((CDialog*)dialog);
        // full row select and grid lines for the list
        int style = SendMessageA(*(int*)((nint)dialog + 148), 4151u, 0u, 0) | 33;
        // Writes back the old extended style with 33 added, so any bits already set stay set.
        SendMessageA(*(int*)((nint)dialog + 148), 4150u, 0u, style);
        rxv(dialog);
        // Items 2440 and 2446 may be absent. Each is changed only when found, and the method
        // returns 1 either way.
        CWnd* first = WndGetDlgItem((CWnd*)dialog, 2440);
        if (first != null)
            WndModifyStyle(first, 268435456u, 0u, 0u);
        CWnd* second = WndGetDlgItem((CWnd*)dialog, 2446);
        if (second != null)
            WndModifyStyle(second, 268435456u, 0u, 0u);
        return 1;
    }

    internal static unsafe int ListCtrlInsertItem(CListCtrl* list, int nItem, sbyte* lpszItem)
    {
        // Passes mask 1 with the index and text, and zeros for the state and image fields.
        return rxx(list, 1u, nItem, lpszItem, 0u, 0u, 0, 0);
    }

    internal static unsafe ATL.ah* StringArrayElementAt(CStringArray* array, int nIndex)
    {
        // Valid indices run from 0 to size - 1, with the size read at offset 8. Elements are
        // 4-byte string objects in the buffer at offset 4, so an index of -1 or equal to the size
        // throws.
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8))
            return (ATL.ah*)(*(byte**)((nint)array + 4) + nIndex * 4);
        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe void Ask4StringDoDataExchange(CAsk4String* dialog, CDataExchange* pDX)
    {
        ATL.ah* text = (ATL.ah*)((nint)dialog + 116);
        DDX_Text(pDX, 2186, text);
        // A positive limit at 120 adds a length check. With 0 or a negative limit, the length is
        // left unchecked.
        int maxChars = *(int*)((nint)dialog + 120);
        if (maxChars > 0)
            DDV_MaxChars(pDX, text, maxChars);
    }

    internal static unsafe AFX_MSGMAP* Ask4StringGetMessageMap(CAsk4String* dialog)
    {
        return rye();
    }

    internal static unsafe int Ask4StringOnInitDialog(CAsk4String* dialog)
    {
        DialogOnInitDialog((CDialog*)dialog);
        return 1;
    }

    internal static unsafe void Ask4StringOnOK(CAsk4String* dialog)
    {
        // Refreshes members from the controls before the base OK handler runs, so the string at
        // 116 holds the entered text.
        WndUpdateData((CWnd*)dialog, 1);
        DialogOnOK((CDialog*)dialog);
    }

    internal static unsafe void ChoiceDialogDoDataExchange(CChoiceDialog* dialog, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2486, (CWnd*)((nint)dialog + 116));
    }

    internal static unsafe void ChoiceDialogOnOK(CChoiceDialog* dialog)
    {
        // Reads combo 2486 through its handle at 148. With a selection, its item data is assigned
        // to the string at 204. With no selection, the string keeps its earlier value and
        // DialogOnOK still runs.
        int selection = SendMessageA(*(int*)((nint)dialog + 148), 327u, 0u, 0);
        if (selection != -1)
            StringAssign((ATL.ah*)((nint)dialog + 204), SendMessageA(*(int*)((nint)dialog + 148), 336u, (uint)selection, 0));
        DialogOnOK((CDialog*)dialog);
    }

    internal static unsafe CObject* ChildPropertyPageCreateObject()
    {
        // Same allocate-construct-or-free pattern, for a 336-byte page.
        CChildPropertyPage* memory = (CChildPropertyPage*)@new(336u);
        bool constructed = false;
        CChildPropertyPage* page;
        try
        {
            page = memory != null ? ryu(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                ___CxxCallUnwindDelDtor(&OperatorDelete, memory);
        }
        return (CObject*)page;
    }

    internal static unsafe CRuntimeClass* ChildPropertyPageGetBaseClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe void ChildPropertyPageOnOK(CChildPropertyPage* page)
    {
        // When the count at 324 is positive, sends 1137 with wParam 3 to the handle at 168, which
        // is 32 bytes into the property sheet embedded at 136. With 0 or less, only the base OK
        // runs.
        if (*(int*)((nint)page + 324) > 0)
            SendMessageA(*(int*)((nint)page + 168), 1137u, 3u, 0);
        PropertyPageOnOK((CPropertyPage*)page);
    }

    internal static unsafe void ChildPropertyPageOnCancel(CChildPropertyPage* page)
    {
        // Same gate as OnOK, but with wParam 5, followed by aaic.
        if (*(int*)((nint)page + 324) > 0)
            SendMessageA(*(int*)((nint)page + 168), 1137u, 5u, 0);
        aaic((CPropertyPage*)page);
    }

    internal static unsafe int ChildPropertyPageForwardToActivePage(CChildPropertyPage* page, uint wParam, int lParam)
    {
        // Returns 0 when the count at 324 is 0 or less, or when the embedded sheet has no active
        // page. Otherwise it returns aayp's result for that page.
        if (*(int*)((nint)page + 324) > 0)
        {
            CPropertyPage* activePage = PropertySheetGetActivePage((CPropertySheet*)((nint)page + 136));
            if (activePage != null)
                return aayp(activePage, wParam, lParam);
        }
        return 0;
    }

    internal static unsafe void PageArraySerialize(lb* array, CArchive* ar)
    {
        // Count first, then elements. Storing writes the size at offset 8. Loading reads the count
        // and passes it to rzp with -1, so the element pass uses the buffer and size as they stand
        // after rzp.
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((nint)array + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            rzp(array, (int)count, -1);
        }
        SerializePageElements(ar, *(CPropertyPage***)((nint)array + 4), *(int*)((nint)array + 8));
    }

    /// <summary>
    /// Same bulk routine as SerializeEinheitElements. It moves the 4-byte pointer values
    /// themselves, not the pages they point to.
    /// </summary>
    internal static unsafe void SerializePageElements(CArchive* ar, CPropertyPage** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
            AfxThrowInvalidArgException();
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                uint count = remaining < 536870911u ? remaining : 536870911u;
                ArchiveWrite(ar, cursor, count * 4u);
                remaining -= count;
                cursor += count * 4u;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint count = remaining < 536870911u ? remaining : 536870911u;
                uint size = count * 4u;
                if (ArchiveRead(ar, cursor, size) != size)
                {
                    AfxThrowArchiveException(3, 0);
                    break;
                }
                remaining -= count;
                cursor += size;
            }
        }
    }

    /// <summary>
    /// This tree's nodes use the same links as the TgrTree helpers, but the color byte is at 16 and
    /// the stop byte at 17.
    /// </summary>
    internal static unsafe std.fh._Node** ModuleTreeNodeLeft(std.fh._Node* _Pnode)
    {
        return (std.fh._Node**)_Pnode;
    }

    internal static unsafe std.fh._Node** ModuleTreeNodeRight(std.fh._Node* _Pnode)
    {
        return (std.fh._Node**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Root lookup identical to TgrTreeRoot.
    /// </summary>
    internal static unsafe std.fh._Node** ModuleTreeRoot(std.ff* tree)
    {
        return (std.fh._Node**)(*(byte**)((nint)tree + 4) + 4);
    }

    internal static unsafe sbyte* ModuleTreeNodeColor(std.fh._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 16);
    }

    internal static unsafe std.fh._Node** ModuleTreeNodeParent(std.fh._Node* _Pnode)
    {
        return (std.fh._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe void ModuleTreeDeallocateNode(std.fj* allocator, std.fh._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same erase walk as TgrTreeErase, stopping on a nonzero byte at 17.
    /// </summary>
    internal static unsafe void ModuleTreeErase(std.ff* tree, std.fh._Node* _Rootnode)
    {
        std.fh._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 17) == 0)
        {
            do
            {
                ModuleTreeErase(tree, *(std.fh._Node**)((nint)node + 8));
                node = *(std.fh._Node**)node;
                delete(_Rootnode);
                _Rootnode = node;
            }
            while (*(sbyte*)((nint)node + 17) == 0);
        }
    }

    internal static unsafe CRuntimeClass* GetViewBaseClassOther()
    {
        return GetPropertySheetRuntimeClass();
    }

    internal static unsafe int ExtPropertySheetOnInitDialog(CExtPropertySheet* sheet)
    {
        // Keeps aaqw's result and returns it after the style changes. The result of message 1140
        // to the sheet's handle at 32 is wrapped by WndFromHandle, and style bit 2 is added to
        // that window and to the sheet itself.
        int result = aaqw((CPropertySheet*)sheet);
        WndModifyStyle(WndFromHandle(SendMessageA(*(int*)((nint)sheet + 32), 1140u, 0u, 0)), 0u, 2u, 0u);
        WndModifyStyle((CWnd*)sheet, 0u, 2u, 0u);
        return result;
    }

    internal static unsafe void AddRoundedRectangle(Gdiplus.GraphicsPath* path, Gdiplus.Point* topLeft, Gdiplus.Point* bottomRight, int percentageRounded)
    {
        // Corners may arrive in any order, so they are sorted into left, right, top and bottom
        // first.
        int x1 = *(int*)topLeft;
        int x2 = *(int*)bottomRight;
        int left = x1 < x2 ? x1 : x2;
        int right = x1 > x2 ? x1 : x2;
        int y1 = *(int*)((nint)topLeft + 4);
        int y2 = *(int*)((nint)bottomRight + 4);
        int top = y1 < y2 ? y1 : y2;
        int bottom = y1 > y2 ? y1 : y2;
        int height = bottom - top;
        int width = right - left;
        int shorterSide = width < height ? width : height;
        // Example: a 200 by 100 box at 20 percent gives 100 * 20 / 100 = 20, while 100 percent
        // makes the diameter equal the shorter side.
        int diameter = shorterSide * percentageRounded / 100;
        int arcLeft = right - diameter;
        // Arcs run clockwise from top-right (270°) through bottom-right (0°), bottom-left (90°)
        // and top-left (180°). GDI+ joins consecutive arcs with straight lines, and closing the
        // figure adds the top edge.
        Gdiplus.Status status = GdipAddPathArcI(*(int*)path, arcLeft, top, diameter, diameter, 270f, 90f);
        // Each failing call writes its status into the int at offset 4. A later failure overwrites
        // an earlier one, and success leaves the field as it was.
        if (status != 0)
            *(int*)((nint)path + 4) = (int)status;
        int arcTop = bottom - diameter;
        status = GdipAddPathArcI(*(int*)path, arcLeft, arcTop, diameter, diameter, 0f, 90f);
        if (status != 0)
            *(int*)((nint)path + 4) = (int)status;
        status = GdipAddPathArcI(*(int*)path, left, arcTop, diameter, diameter, 90f, 90f);
        if (status != 0)
            *(int*)((nint)path + 4) = (int)status;
        status = GdipAddPathArcI(*(int*)path, left, top, diameter, diameter, 180f, 90f);
        if (status != 0)
            *(int*)((nint)path + 4) = (int)status;
        status = GdipClosePathFigure(*(int*)path);
        if (status != 0)
            *(int*)((nint)path + 4) = (int)status;
    }

    internal static unsafe AFX_MSGMAP* HeizkesselGetMessageMap(CHeizkessel* control)
    {
        return sbv();
    }

    /// <summary>
    /// Returns nonzero without drawing, so the background counts as erased and nothing is painted
    /// behind the control.
    /// </summary>
    internal static unsafe int HeizkesselOnEraseBkgnd(CHeizkessel* control, CDC* pDC)
    {
        return 1;
    }

    internal static unsafe void HeizkesselCallBase(CHeizkessel* control)
    {
        aadv((CWnd*)control);
    }

    internal static unsafe void WndInvalidate(CWnd* window, int bErase)
    {
        // A null rectangle invalidates the whole client area of the window whose handle is at
        // offset 32.
        InvalidateRect(*(int*)((nint)window + 32), 0, bErase);
    }

    internal static unsafe void ImageAttributesDispose(Gdiplus.ImageAttributes* attributes)
    {
        // GDI+ wrappers hold the native handle at offset 0, and these helpers release that handle
        // directly.
        GdipDisposeImageAttributes(*(int*)attributes);
    }

    internal static unsafe void GdiplusFree(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }

    internal static unsafe void GraphicsPathDelete(Gdiplus.GraphicsPath* path)
    {
        GdipDeletePath(*(int*)path);
    }

    internal static unsafe void PenDelete(Gdiplus.Pen* pen)
    {
        GdipDeletePen(*(int*)pen);
    }

    internal static unsafe void GraphicsDelete(Gdiplus.Graphics* graphics)
    {
        GdipDeleteGraphics(*(int*)graphics);
    }

    /// <summary>
    /// Sets defaults and copies the module state's int at 12 into offset 32. It also creates two
    /// unnamed manual-reset events: the one at 28 starts unsignaled, and the one at 24 starts
    /// signaled.
    /// </summary>
    internal static unsafe void ImageExInit(ImageEx* image)
    {
        *(int*)((nint)image + 44) = 0;
        *(int*)((nint)image + 40) = 0;
        *(int*)((nint)image + 16) = 0;
        *(int*)((nint)image + 8) = 2;
        *(int*)((nint)image + 20) = 0;
        *(sbyte*)((nint)image + 48) = 0;
        *(int*)((nint)image + 52) = 0;
        *(int*)((nint)image + 32) = *(int*)((nint)AfxGetModuleState() + 12);
        *(sbyte*)((nint)image + 49) = 0;
        *(int*)((nint)image + 28) = CreateEventA(0, 1, 0, 0);
        *(int*)((nint)image + 24) = CreateEventA(0, 1, 1, 0);
    }

    internal static unsafe AFX_MSGMAP* MacAddrEditGetMessageMap(CMACAddrEdit* edit)
    {
        return sdh();
    }

    internal static unsafe void MacAddrEditCallBase(CMACAddrEdit* edit)
    {
        // Calls aadv with the edit control cast to a window, the same helper that
        // HeizkesselCallBase uses.
        aadv((CWnd*)edit);
    }
}
