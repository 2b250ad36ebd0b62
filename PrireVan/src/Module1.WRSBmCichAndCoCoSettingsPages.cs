internal partial class Module1
{
    internal static unsafe CObject* CreateParameterSolar()
    {
        CWRSParameterSolar* memory = (CWRSParameterSolar*)@new(18840u);
        // Set only after the constructor has returned, so the finally block can tell whether the
        // allocation still has to be released.
        bool constructed = false;
        CWRSParameterSolar* created;
        try
        {
            created = memory != null ? vxo(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    /// <summary>
    /// Returns a fixed constant and never reads the dialog pointer. The other Get...DialogId
    /// methods below do the same with their own constants.
    /// </summary>
    internal static unsafe uint GetPufferspeicherDialogId(CPufferspeicherSubDlg* dialog)
    {
        return 30746u;
    }

    internal static unsafe uint GetSchichtenSpeicherDialogId(CSchichtenSpeicherSubDlg* dialog)
    {
        return 30741u;
    }

    internal static unsafe uint GetSpeicherWeicheDialogId(CSpeicherWeicheSubDlg* dialog)
    {
        return 30745u;
    }

    /// <summary>
    /// Same allocate, construct and release-on-throw shape, with 1800 bytes and vzg as the
    /// constructor.
    /// </summary>
    internal static unsafe CObject* CreateStatistikSolar()
    {
        CWRSStatistikSolar* memory = (CWRSStatistikSolar*)@new(1800u);
        bool constructed = false;
        CWRSStatistikSolar* created;
        try
        {
            created = memory != null ? vzg(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    /// <summary>
    /// Binds five member controls at fixed offsets to their dialog item IDs on every exchange;
    /// DDX_Control attaches each member window to its item. It goes on to the base page exchange
    /// and then vzn and vzo, in that order, only when the byte at offset 165 is nonzero.
    /// </summary>
    internal static unsafe void StatistikSolarDoDataExchange(CWRSStatistikSolar* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 4296, (CWnd*)((byte*)page + 508));
        DDX_Control(pDX, 4298, (CWnd*)((byte*)page + 692));
        DDX_Control(pDX, 4297, (CWnd*)((byte*)page + 392));
        DDX_Control(pDX, 2407, (CWnd*)((byte*)page + 776));
        DDX_Control(pDX, 2408, (CWnd*)((byte*)page + 1288));
        if (*((byte*)page + 165) != 0)
        {
            ParaPageDoDataExchange((CParaPage*)page, pDX);
            vzn(page);
            vzo(page);
        }
    }

    /// <summary>
    /// 1992 bytes, constructed by wad.
    /// </summary>
    internal static unsafe CObject* CreateStoermeldeHistorie()
    {
        CWRSStoermeldeHistorie* memory = (CWRSStoermeldeHistorie*)@new(1992u);
        bool constructed = false;
        CWRSStoermeldeHistorie* created;
        try
        {
            created = memory != null ? wad(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    /// <summary>
    /// Binds four controls, then, if the byte at offset 165 is nonzero, runs the base page
    /// exchange. After that it calls wak only when the byte at offset 139 is not 255, and then
    /// calls wal in either case.
    /// </summary>
    internal static unsafe void StoermeldeHistorieDoDataExchange(CWRSStoermeldeHistorie* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2440, (CWnd*)((byte*)page + 300));
        DDX_Control(pDX, 4294, (CWnd*)((byte*)page + 1056));
        DDX_Control(pDX, 4233, (CWnd*)((byte*)page + 1656));
        DDX_Control(pDX, 4232, (CWnd*)((byte*)page + 1860));
        if (*((byte*)page + 165) != 0)
        {
            ParaPageDoDataExchange((CParaPage*)page, pDX);
            if (*((byte*)page + 139) != 255)
            {
                wak(page);
            }
            wal(page);
        }
    }

    /// <summary>
    /// Orders two entries by the 64-bit value at offset 8 using strict less-than. Equal values give
    /// false both ways, as a sort predicate requires.
    /// </summary>
    internal static unsafe bool FehlerLess(CWRSStoermeldeHistorie.CFehler* lhs, CWRSStoermeldeHistorie.CFehler* rhs)
    {
        return *(long*)((byte*)lhs + 8) < *(long*)((byte*)rhs + 8);
    }

    internal static unsafe void FehlerVectorDestroy(std.qd* vector)
    {
        FehlerVectorTidy(vector);
    }

    /// <summary>
    /// The vector keeps its first and last element pointers at offsets 4 and 8, and each element
    /// takes 24 bytes. A null first pointer means no buffer, so the size is 0. Example: pointers 72
    /// bytes apart give 72 / 24 = 3 elements.
    /// </summary>
    internal static unsafe uint FehlerVectorSize(std.qd* vector)
    {
        byte* first = *(byte**)((byte*)vector + 4);
        if (first == null)
        {
            return 0u;
        }
        byte* last = *(byte**)((byte*)vector + 8);
        return (uint)((int)(last - first) / 24);
    }

    /// <summary>
    /// Destroys the string at offset 4 of every element from first up to last and frees the buffer.
    /// It then clears the pointers at offsets 4, 8 and 12, so a later Size returns 0 and a second
    /// Tidy does nothing.
    /// </summary>
    internal static unsafe void FehlerVectorTidy(std.qd* vector)
    {
        byte* first = *(byte**)((byte*)vector + 4);
        if (first != null)
        {
            byte* last = *(byte**)((byte*)vector + 8);
            for (byte* item = first; item != last; item += 24)
            {
                StringDestroy((ATL.ah*)(item + 4));
            }
            delete((void*)first);
        }
        *(byte**)((byte*)vector + 4) = null;
        *(byte**)((byte*)vector + 8) = null;
        *(byte**)((byte*)vector + 12) = null;
    }

    /// <summary>
    /// Destroys only the string inside each element of [_First, _Last). The element storage itself
    /// is not freed here.
    /// </summary>
    internal static unsafe void FehlerVectorDestroyRange(std.qd* vector, CWRSStoermeldeHistorie.CFehler* _First, CWRSStoermeldeHistorie.CFehler* _Last)
    {
        for (byte* item = (byte*)_First; item != (byte*)_Last; item += 24)
        {
            StringDestroy((ATL.ah*)(item + 4));
        }
    }

    /// <summary>
    /// The count is not used; the whole block is released with a single delete.
    /// </summary>
    internal static unsafe void FehlerDeallocate(std.qe* allocator, CWRSStoermeldeHistorie.CFehler* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Destroys only the string at offset 4 of the element; its memory stays allocated.
    /// </summary>
    internal static unsafe void FehlerDestroy(std.qe* allocator, CWRSStoermeldeHistorie.CFehler* _Ptr)
    {
        StringDestroy((ATL.ah*)((byte*)_Ptr + 4));
    }

    /// <summary>
    /// The control lies 84 bytes into its window object, so subtracting 84 recovers the CWnd.
    /// TimeIntervalGetWindow returns that same pointer.
    /// </summary>
    internal static unsafe int TimeIntervalGetWindowId(CWRSTimeInterval* control)
    {
        return aazw((CWnd*)((byte*)control - 84));
    }

    internal static unsafe CWnd* TimeIntervalGetParentWindow(CWRSTimeInterval* control)
    {
        // Offset -52 from the control is offset 32 of the window at -84, and the window handle is
        // read there before the parent is looked up.
        return WndFromHandle(GetParent(*(int*)((byte*)control - 52)));
    }

    internal static unsafe CWnd* TimeIntervalGetWindow(CWRSTimeInterval* control)
    {
        return (CWnd*)((byte*)control - 84);
    }

    internal static unsafe CCSControl* TimeIntervalDdxGetControl(CWRSTimeInterval.DDX* exchange)
    {
        // The owner pointer at offset 72 of the exchange object is shifted by 84 to reach its
        // embedded control. A null owner gives null instead of a pointer 84 bytes past zero.
        byte* owner = *(byte**)((byte*)exchange + 72);
        return owner != null ? (CCSControl*)(owner + 84) : null;
    }

    /// <summary>
    /// Enables or disables the window according to what sso returns, not the requested flag. The
    /// window state and the return value therefore agree even when sso does not grant the request.
    /// </summary>
    internal static unsafe bool TimeIntervalEnableControl(CWRSTimeInterval* control, bool enable, CCSControl.EnableContext context)
    {
        bool enabled = sso((CCSControl*)control, enable, context);
        WndEnableWindow((CWnd*)((byte*)control - 84), enabled ? 1 : 0);
        return enabled;
    }

    /// <summary>
    /// Finds the parent of the handle read at offset 32 of the control pointer. It sends that
    /// parent message 1046 with the control pointer as wParam and 0 as lParam, and passes handle 0
    /// when there is no parent window. szNr is not put into the message. The four notify methods
    /// below differ only in the message number, 1047 through 1050, and they do not send their index
    /// or time arguments either.
    /// </summary>
    internal static unsafe void TimeIntervalNotifySwitchTime1(CWRSTimeInterval* control, short szNr)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)control + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1046u, (uint)control, 0);
    }

    internal static unsafe void TimeIntervalNotifySwitchTime2(CWRSTimeInterval* control, short szNr)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)control + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1047u, (uint)control, 0);
    }

    internal static unsafe void TimeIntervalNotifyInterval1(CWRSTimeInterval* control, short index, double FromTime, double ToTime)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)control + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1048u, (uint)control, 0);
    }

    internal static unsafe void TimeIntervalNotifyInterval2(CWRSTimeInterval* control, short index, double FromTime, double ToTime)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)control + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1049u, (uint)control, 0);
    }

    internal static unsafe void TimeIntervalNotifyRange(CWRSTimeInterval* control, double FromTime, double ToTime)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)control + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1050u, (uint)control, 0);
    }

    /// <summary>
    /// Reads or writes nCount keys of 8 bytes each as raw bytes. A nonzero count with a null array
    /// throws before any I/O, and a zero count does nothing.
    /// </summary>
    internal static unsafe void SerializeIntervalKeys(CArchive* ar, CWRSTimeInterval.DDX.IntervalKey* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // Bit 0 of the archive mode word selects loading; otherwise the keys are written.
        bool isLoading = (*(int*)((byte*)ar + 24) & 1) != 0;
        uint remaining = (uint)nCount;
        byte* position = (byte*)pElements;
        while (remaining > 0u)
        {
            // Each pass is capped at 268435455 elements so that chunk * 8 fits in a uint. Example:
            // nCount 3 takes one pass of 24 bytes, while 300000000 takes a pass of 268435455
            // elements and then one of 31564545.
            uint chunk = remaining < 268435455u ? remaining : 268435455u;
            uint byteCount = chunk * 8u;
            if (isLoading)
            {
                // Any read that returns fewer bytes than requested raises an archive exception, so
                // a partly filled array is never treated as a complete load.
                if (ArchiveRead(ar, (void*)position, byteCount) != byteCount)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
            }
            else
            {
                ArchiveWrite(ar, (void*)position, byteCount);
            }
            remaining -= chunk;
            position += byteCount;
        }
    }

    /// <summary>
    /// Returns 1 when the keys match and 0 otherwise, so it is an equality test, not an ordering.
    /// The aaaw comparison of the first key against aabk of the second must give 0, and the ints at
    /// offset 4 must be equal. A null argument throws.
    /// </summary>
    internal static unsafe int CompareIntervalKeys(CWRSTimeInterval.DDX.IntervalKey* pElement1, CWRSTimeInterval.DDX.IntervalKey* pElement2)
    {
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        bool equal = aaaw((ATL.ah*)pElement1, aabk((ATL.ai*)pElement2)) == 0
            && *(int*)((byte*)pElement1 + 4) == *(int*)((byte*)pElement2 + 4);
        return equal ? 1 : 0;
    }

    /// <summary>
    /// 172 bytes, constructed by wem.
    /// </summary>
    internal static unsafe CObject* CreateView()
    {
        CWRSView* memory = (CWRSView*)@new(172u);
        bool constructed = false;
        CWRSView* created;
        try
        {
            created = memory != null ? wem(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    /// <summary>
    /// The helpers below share one node layout: left child at 0, parent at 4, right child at 8, a
    /// 12-byte value at 12, a color byte at 24 and a nil flag byte at 25.
    /// </summary>
    internal static unsafe std.ql._Node** PageIndexNodeLeft(std.ql._Node* _Pnode)
    {
        return (std.ql._Node**)_Pnode;
    }

    internal static unsafe std.ql._Node** PageIndexNodeRight(std.ql._Node* _Pnode)
    {
        return (std.ql._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// The head node pointer is stored at offset 4 of the tree. The root is held in the head's
    /// parent slot at offset 4.
    /// </summary>
    internal static unsafe std.ql._Node** PageIndexTreeRoot(std.qg* tree)
    {
        byte* head = *(byte**)((byte*)tree + 4);
        return (std.ql._Node**)(head + 4);
    }

    /// <summary>
    /// Compares keys as pairs of ints, first field and then second. Example: (2,5) &lt; (2,7) is
    /// true, (3,0) &lt; (2,9) is false, and two equal pairs give false.
    /// </summary>
    internal static unsafe bool PageIndexKeyLess(std.qh* comparer, CWRSView.PageIndexMapKey* _Left, CWRSView.PageIndexMapKey* _Right)
    {
        int leftFirst = *(int*)_Left;
        int rightFirst = *(int*)_Right;
        if (leftFirst < rightFirst)
        {
            return true;
        }
        if (leftFirst == rightFirst)
        {
            return *(int*)((byte*)_Left + 4) < *(int*)((byte*)_Right + 4);
        }
        return false;
    }

    internal static unsafe sbyte* PageIndexNodeColor(std.ql._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 24);
    }

    internal static unsafe std.ql._Node** PageIndexNodeParent(std.ql._Node* _Pnode)
    {
        return (std.ql._Node**)((byte*)_Pnode + 4);
    }

    internal static unsafe void PageIndexNodeDeallocate(std.qm* allocator, std.ql._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the three ints of the value into offsets 12 to 23 and clears the nil flag at 25.
    /// PageIndexTreeErase therefore treats every constructed node as a real node.
    /// </summary>
    internal static unsafe std.ql._Node* PageIndexNodeConstruct(std.ql._Node* node, std.ql._Node* _Larg, std.ql._Node* _Parg, std.ql._Node* _Rarg, std.qk* _Val, sbyte _Carg)
    {
        *(std.ql._Node**)node = _Larg;
        *(std.ql._Node**)((byte*)node + 4) = _Parg;
        *(std.ql._Node**)((byte*)node + 8) = _Rarg;
        *(int*)((byte*)node + 12) = *(int*)_Val;
        *(int*)((byte*)node + 16) = *(int*)((byte*)_Val + 4);
        *(int*)((byte*)node + 20) = *(int*)((byte*)_Val + 8);
        *(sbyte*)((byte*)node + 24) = _Carg;
        *(sbyte*)((byte*)node + 25) = 0;
        return node;
    }

    /// <summary>
    /// Frees the subtree under _Rootnode. Recursion handles each right subtree while the loop walks
    /// down the left spine, and the walk stops at a node whose nil flag is set, so such a node is
    /// never deleted here.
    /// </summary>
    internal static unsafe void PageIndexTreeErase(std.qg* tree, std.ql._Node* _Rootnode)
    {
        std.ql._Node* node = _Rootnode;
        while (*(sbyte*)((byte*)node + 25) == 0)
        {
            PageIndexTreeErase(tree, *(std.ql._Node**)((byte*)node + 8));
            // The left child is read before the delete, because the node's memory cannot be read
            // once it has been freed.
            node = *(std.ql._Node**)node;
            delete((void*)_Rootnode);
            _Rootnode = node;
        }
    }

    internal static unsafe uint GetZusatzdatenHgDialogId(CWRSZusatzdatenHG* dialog)
    {
        return 358u;
    }

    /// <summary>
    /// Tears down the edit control through aagt on its CEdit base.
    /// </summary>
    internal static unsafe void EditAnsteuerungBrennerDestroy(CWRSZusatzdatenHG.CEditAnsteuerungBrenner* edit)
    {
        aagt((CEdit*)edit);
    }

    internal static unsafe uint GetBrennerStartLaufzeitDialogId(CWRSBrennerStartLaufzeit* dialog)
    {
        return 30738u;
    }

    /// <summary>
    /// Binds nine controls at fixed offsets to their IDs. Unlike the pages above, it does no base
    /// exchange and no validation.
    /// </summary>
    internal static unsafe void BrennerStartLaufzeitDoDataExchange(CWRSBrennerStartLaufzeit* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2507, (CWnd*)((byte*)page + 248));
        DDX_Control(pDX, 2508, (CWnd*)((byte*)page + 420));
        DDX_Control(pDX, 2509, (CWnd*)((byte*)page + 592));
        DDX_Control(pDX, 1077, (CWnd*)((byte*)page + 768));
        DDX_Control(pDX, 1080, (CWnd*)((byte*)page + 1280));
        DDX_Control(pDX, 1081, (CWnd*)((byte*)page + 1792));
        DDX_Control(pDX, 1084, (CWnd*)((byte*)page + 2304));
        DDX_Control(pDX, 1089, (CWnd*)((byte*)page + 2816));
        DDX_Control(pDX, 4351, (CWnd*)((byte*)page + 3328));
    }

    /// <summary>
    /// The application pointer is read from offset 4 of the module state. Number 0 is never in the
    /// group, and 166 and 254 are accepted without asking the application. Every other number is
    /// looked up in group 17.
    /// </summary>
    internal static unsafe int IsSoftwareOfGroup17(int softwareNr)
    {
        CParasoftApp* app = *(CParasoftApp**)((byte*)AfxGetModuleState() + 4);
        if (softwareNr == 0)
        {
            return 0;
        }
        if (softwareNr == 166 || softwareNr == 254)
        {
            return 1;
        }
        return IsSoftwareNrInGroup(app, 17, softwareNr) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Draws nothing; the device context is not used.
    /// </summary>
    internal static unsafe void BM8ViewOnDraw(CBM8View* view, CDC* pDC)
    {
    }

    /// <summary>
    /// Maps nr to a fixed count, and neither busk nor the document is read. Example: nr 4 gives 4,
    /// while nr 3 or any value above 5 gives 0.
    /// </summary>
    internal static unsafe uint BmCichDocGetModuleCount(CBmCichDoc* document, uint nr, byte busk)
    {
        switch (nr)
        {
            case 0u:
                return 2u;
            case 1u:
                return 1u;
            case 2u:
                return 1u;
            case 4u:
                return 4u;
            case 5u:
                return 2u;
            default:
                return 0u;
        }
    }

    /// <summary>
    /// Only module type 6 is accepted; the bus identifier is not checked.
    /// </summary>
    internal static unsafe bool BmCichDocIsSupportedModule(CBmCichDoc* document, byte modultype, byte buskennung)
    {
        return modultype == 6;
    }

    /// <summary>
    /// Same shape as IsSoftwareOfGroup17, except that 88 is the only number accepted directly and
    /// group 10 is asked for the rest.
    /// </summary>
    internal static unsafe int IsSoftwareOfGroup10(int softwareNr)
    {
        CParasoftApp* app = *(CParasoftApp**)((byte*)AfxGetModuleState() + 4);
        if (softwareNr == 0)
        {
            return 0;
        }
        if (softwareNr == 88)
        {
            return 1;
        }
        return IsSoftwareNrInGroup(app, 10, softwareNr) != 0 ? 1 : 0;
    }

    /// <summary>
    /// 376 bytes, constructed by wib with a second argument of 0.
    /// </summary>
    internal static unsafe CObject* CreateBmCichPage2()
    {
        CBmCichPage2* memory = (CBmCichPage2*)@new(376u);
        bool constructed = false;
        CBmCichPage2* created;
        try
        {
            created = memory != null ? wib(memory, 0u) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    internal static unsafe AFX_MSGMAP* BmCichPage2GetMessageMap(CBmCichPage2* page)
    {
        return wig();
    }

    /// <summary>
    /// All four change handlers of this page call wit with the same value, 287.
    /// </summary>
    internal static unsafe void BmCichPage2OnChange1(CBmCichPage2* page)
    {
        wit(page, 287);
    }

    internal static unsafe void BmCichPage2OnChange2(CBmCichPage2* page)
    {
        wit(page, 287);
    }

    internal static unsafe void BmCichPage2OnChange3(CBmCichPage2* page)
    {
        wit(page, 287);
    }

    internal static unsafe void BmCichPage2OnChange4(CBmCichPage2* page)
    {
        wit(page, 287);
    }

    /// <summary>
    /// 332 bytes, constructed by wje with a second argument of 0.
    /// </summary>
    internal static unsafe CObject* CreateBmCichPage3()
    {
        CBmCichPage3* memory = (CBmCichPage3*)@new(332u);
        bool constructed = false;
        CBmCichPage3* created;
        try
        {
            created = memory != null ? wje(memory, 0u) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    internal static unsafe AFX_MSGMAP* BmCichPage3GetMessageMap(CBmCichPage3* page)
    {
        return wjj();
    }

    /// <summary>
    /// The first two change handlers call wjq with 287 and the last four call it with 288.
    /// </summary>
    internal static unsafe void BmCichPage3OnChange1(CBmCichPage3* page)
    {
        wjq(page, 287);
    }

    internal static unsafe void BmCichPage3OnChange2(CBmCichPage3* page)
    {
        wjq(page, 287);
    }

    internal static unsafe void BmCichPage3OnChange3(CBmCichPage3* page)
    {
        wjq(page, 288);
    }

    internal static unsafe void BmCichPage3OnChange4(CBmCichPage3* page)
    {
        wjq(page, 288);
    }

    internal static unsafe void BmCichPage3OnChange5(CBmCichPage3* page)
    {
        wjq(page, 288);
    }

    internal static unsafe void BmCichPage3OnChange6(CBmCichPage3* page)
    {
        wjq(page, 288);
    }

    /// <summary>
    /// 852 bytes, constructed by wkb with a second argument of 0.
    /// </summary>
    internal static unsafe CObject* CreateBmCichPage4()
    {
        CBmCichPage4* memory = (CBmCichPage4*)@new(852u);
        bool constructed = false;
        CBmCichPage4* created;
        try
        {
            created = memory != null ? wkb(memory, 0u) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    internal static unsafe AFX_MSGMAP* BmCichPage4GetMessageMap(CBmCichPage4* page)
    {
        return wkg();
    }

    /// <summary>
    /// Reads six spin positions with message 1128 and keeps only the low byte of each result. It
    /// then checks that pos fits the order for slot schaltzeitnummer - 1, and any schaltzeitnummer
    /// outside 1..6 gives 0.
    /// </summary>
    internal static unsafe int BmCichPage4IsPositionInOrder(CBmCichPage4* page, int pos, int schaltzeitnummer)
    {
        int second = SendMessageA(*(int*)((byte*)page + 336), 1128u, 0u, 0) & 255;
        int fourth = SendMessageA(*(int*)((byte*)page + 420), 1128u, 0u, 0) & 255;
        int sixth = SendMessageA(*(int*)((byte*)page + 504), 1128u, 0u, 0) & 255;
        int first = SendMessageA(*(int*)((byte*)page + 756), 1128u, 0u, 0) & 255;
        int third = SendMessageA(*(int*)((byte*)page + 672), 1128u, 0u, 0) & 255;
        int fifth = SendMessageA(*(int*)((byte*)page + 588), 1128u, 0u, 0) & 255;
        // The array is ordered by the controls at offsets 756, 336, 672, 420, 588 and 504, not by
        // the order the values were read in.
        int[] positions = { first, second, third, fourth, fifth, sixth };

        int slot = schaltzeitnummer - 1;
        if (slot < 0 || slot >= positions.Length)
        {
            return 0;
        }
        for (int k = 0; k < slot; k++)
        {
            // An earlier slot holding 97 counts as 0, so it never blocks pos, while later slots
            // are compared as read. Example: with positions {10, 20, 97, 40, 50, 60} and
            // schaltzeitnummer 4, pos 30 passes both loops and returns 1. pos 55 fails against 50
            // and returns 0.
            int earlier = positions[k] == 97 ? 0 : positions[k];
            if (pos < earlier)
            {
                return 0;
            }
        }
        for (int k = slot + 1; k < positions.Length; k++)
        {
            if (pos > positions[k])
            {
                return 0;
            }
        }
        return 1;
    }

    /// <summary>
    /// 976 bytes, constructed by wlv.
    /// </summary>
    internal static unsafe CObject* CreateErrorSourcesPage()
    {
        CCoCoPcSettingPageErrorSources* memory = (CCoCoPcSettingPageErrorSources*)@new(976u);
        bool constructed = false;
        CCoCoPcSettingPageErrorSources* created;
        try
        {
            created = memory != null ? wlv(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    /// <summary>
    /// Returns the same property page runtime class as the modem, port state and SMS pages.
    /// </summary>
    internal static unsafe CRuntimeClass* ErrorSourcesPageGetRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    /// <summary>
    /// Binds four controls; no values are exchanged.
    /// </summary>
    internal static unsafe void ErrorSourcesPageDoDataExchange(CCoCoPcSettingPageErrorSources* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 3575, (CWnd*)((byte*)page + 136));
        DDX_Control(pDX, 2454, (CWnd*)((byte*)page + 220));
        DDX_Control(pDX, 2429, (CWnd*)((byte*)page + 304));
        DDX_Control(pDX, 2451, (CWnd*)((byte*)page + 388));
    }

    internal static unsafe AFX_MSGMAP* ErrorSourcesPageGetMessageMap(CCoCoPcSettingPageErrorSources* page)
    {
        return wmc();
    }

    /// <summary>
    /// Runs wmf on the port properties embedded at offset 772 and marks the page modified. It then
    /// sets the flag at offset 8 of those properties to 1 and disables the controls bound to items
    /// 2429 and 2454.
    /// </summary>
    internal static unsafe void ErrorSourcesPageOnSwitchOn(CCoCoPcSettingPageErrorSources* page)
    {
        CExtPortProperties* properties = (CExtPortProperties*)((byte*)page + 772);
        wmf(page, properties);
        PropertyPageSetModified((CPropertyPage*)page, 1);
        *(sbyte*)((byte*)properties + 8) = 1;
        WndEnableWindow((CWnd*)((byte*)page + 304), 0);
        WndEnableWindow((CWnd*)((byte*)page + 220), 0);
    }

    /// <summary>
    /// Counterpart of the switch-on handler, using wmh and setting the flag to 0. It does not
    /// re-enable the two controls that the switch-on handler disables.
    /// </summary>
    internal static unsafe void ErrorSourcesPageOnSwitchOff(CCoCoPcSettingPageErrorSources* page)
    {
        CExtPortProperties* properties = (CExtPortProperties*)((byte*)page + 772);
        wmh(page, properties);
        PropertyPageSetModified((CPropertyPage*)page, 1);
        *(sbyte*)((byte*)properties + 8) = 0;
    }

    /// <summary>
    /// 492 bytes, constructed by wmz.
    /// </summary>
    internal static unsafe CObject* CreateModemPage()
    {
        CCoCoPcSettingPageModem* memory = (CCoCoPcSettingPageModem*)@new(492u);
        bool constructed = false;
        CCoCoPcSettingPageModem* created;
        try
        {
            created = memory != null ? wmz(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    internal static unsafe CRuntimeClass* ModemPageGetRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    /// <summary>
    /// Binds three controls, then exchanges two strings limited to 8 characters, an int limited to
    /// -1..9, a string limited to 10 characters and a check box.
    /// </summary>
    internal static unsafe void ModemPageDoDataExchange(CCoCoPcSettingPageModem* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2011, (CWnd*)((byte*)page + 136));
        DDX_Control(pDX, 2534, (CWnd*)((byte*)page + 220));
        DDX_Control(pDX, 2410, (CWnd*)((byte*)page + 304));
        DDX_Text(pDX, 2011, (ATL.ah*)((byte*)page + 388));
        byte* code = (byte*)page + 392;
        DDX_Text(pDX, 1994, (ATL.ah*)code);
        DDV_MaxChars(pDX, (ATL.ah*)code, 8);
        byte* codeConfirmation = (byte*)page + 396;
        DDX_Text(pDX, 1987, (ATL.ah*)codeConfirmation);
        DDV_MaxChars(pDX, (ATL.ah*)codeConfirmation, 8);
        int* number = (int*)((byte*)page + 400);
        DDX_Text(pDX, 1990, number);
        DDV_MinMaxInt(pDX, *number, -1, 9);
        byte* text = (byte*)page + 408;
        DDX_Text(pDX, 2410, (ATL.ah*)text);
        DDV_MaxChars(pDX, (ATL.ah*)text, 10);
        DDX_Check(pDX, 2534, (int*)((byte*)page + 412));
        // The first field of the exchange object is the save-and-validate flag, so the comparison
        // below runs only when values are read back from the controls.
        if (*(int*)pDX != 0)
        {
            // When aaaz gives 0 for both the code and its confirmation, the check is skipped.
            // Otherwise aaaz of the code must be 8 and aaaw must report a match with the
            // confirmation. If either fails, a message box is shown and abag is called on the
            // exchange.
            if (aaaz((ATL.ai*)code) != 0 || aaaz((ATL.ai*)codeConfirmation) != 0)
            {
                bool valid = aaaz((ATL.ai*)code) == 8
                    && aaaw((ATL.ah*)code, aabk((ATL.ai*)codeConfirmation)) == 0;
                if (!valid)
                {
                    AfxMessageBox(46006u, 0u, uint.MaxValue);
                    abag(pDX);
                }
            }
        }
    }

    internal static unsafe AFX_MSGMAP* ModemPageGetMessageMap(CCoCoPcSettingPageModem* page)
    {
        return wnh();
    }

    /// <summary>
    /// Each of the five change handlers only marks the page modified, which lets the property sheet
    /// offer Apply.
    /// </summary>
    internal static unsafe void ModemPageOnChange1(CCoCoPcSettingPageModem* page)
    {
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }

    internal static unsafe void ModemPageOnChange2(CCoCoPcSettingPageModem* page)
    {
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }

    internal static unsafe void ModemPageOnChange3(CCoCoPcSettingPageModem* page)
    {
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }

    internal static unsafe void ModemPageOnChange4(CCoCoPcSettingPageModem* page)
    {
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }

    internal static unsafe void ModemPageOnChange5(CCoCoPcSettingPageModem* page)
    {
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }

    /// <summary>
    /// Runs the base dialog initialization first. It then sends EM_LIMITTEXT with 34 to the handle
    /// at offset 168, which is the edit bound at 136. The control at 304 is enabled only when the
    /// check box whose handle is at 252 reports BST_CHECKED. Returning 1 leaves focus to the
    /// default.
    /// </summary>
    internal static unsafe int ModemPageOnInitDialog(CCoCoPcSettingPageModem* page)
    {
        DialogOnInitDialog((CDialog*)page);
        SendMessageA(*(int*)((byte*)page + 168), 197u, 34u, 0);
        bool isChecked = SendMessageA(*(int*)((byte*)page + 252), 240u, 0u, 0) == 1;
        WndEnableWindow((CWnd*)((byte*)page + 304), isChecked ? 1 : 0);
        return 1;
    }

    /// <summary>
    /// 316 bytes, constructed by wns.
    /// </summary>
    internal static unsafe CObject* CreatePortStatePage()
    {
        CCoCoPcSettingPagePortState* memory = (CCoCoPcSettingPagePortState*)@new(316u);
        bool constructed = false;
        CCoCoPcSettingPagePortState* created;
        try
        {
            created = memory != null ? wns(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    internal static unsafe CRuntimeClass* PortStatePageGetRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe void PortStatePageDoDataExchange(CCoCoPcSettingPagePortState* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 3753, (CWnd*)((byte*)page + 136));
        DDX_Control(pDX, 2451, (CWnd*)((byte*)page + 220));
    }

    internal static unsafe AFX_MSGMAP* PortStatePageGetMessageMap(CCoCoPcSettingPagePortState* page)
    {
        return wnx();
    }

    /// <summary>
    /// Refresh runs woa and then woc. Activation runs only woc, before the base OnSetActive, whose
    /// result is returned.
    /// </summary>
    internal static unsafe void PortStatePageOnRefresh(CCoCoPcSettingPagePortState* page)
    {
        woa(page);
        woc(page);
    }

    internal static unsafe int PortStatePageOnSetActive(CCoCoPcSettingPagePortState* page)
    {
        woc(page);
        return PropertyPageOnSetActive((CPropertyPage*)page);
    }

    /// <summary>
    /// Ignores its arguments and hands the message to default processing.
    /// </summary>
    internal static unsafe void PortStatePageOnShowWindow(CCoCoPcSettingPagePortState* page, int bShow, uint nStatus)
    {
        WndDefault((CWnd*)page);
    }

    /// <summary>
    /// Byte 309 records that the state changed and byte 308 holds the new check state. Any nonzero
    /// BM_GETCHECK result, including the indeterminate state, counts as checked.
    /// </summary>
    internal static unsafe void PortStatePageOnCheckChanged(CCoCoPcSettingPagePortState* page)
    {
        PropertyPageSetModified((CPropertyPage*)page, 1);
        *(sbyte*)((byte*)page + 309) = 1;
        bool isChecked = SendMessageA(*(int*)((byte*)page + 168), 240u, 0u, 0) != 0;
        *((byte*)page + 308) = isChecked ? (byte)1 : (byte)0;
    }

    /// <summary>
    /// 732 bytes, constructed by woj.
    /// </summary>
    internal static unsafe CObject* CreateSmsPage()
    {
        CCoCoPcSettingPageSms* memory = (CCoCoPcSettingPageSms*)@new(732u);
        bool constructed = false;
        CCoCoPcSettingPageSms* created;
        try
        {
            created = memory != null ? woj(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        return (CObject*)created;
    }

    internal static unsafe CRuntimeClass* SmsPageGetRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    /// <summary>
    /// Binds six controls and exchanges one text field limited to 80 characters.
    /// </summary>
    internal static unsafe void SmsPageDoDataExchange(CCoCoPcSettingPageSms* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2492, (CWnd*)((byte*)page + 136));
        DDX_Control(pDX, 2493, (CWnd*)((byte*)page + 220));
        DDX_Control(pDX, 2387, (CWnd*)((byte*)page + 304));
        DDX_Control(pDX, 2389, (CWnd*)((byte*)page + 388));
        DDX_Control(pDX, 2388, (CWnd*)((byte*)page + 472));
        DDX_Control(pDX, 2386, (CWnd*)((byte*)page + 556));
        byte* text = (byte*)page + 640;
        DDX_Text(pDX, 2383, (ATL.ah*)text);
        DDV_MaxChars(pDX, (ATL.ah*)text, 80);
    }

    internal static unsafe AFX_MSGMAP* SmsPageGetMessageMap(CCoCoPcSettingPageSms* page)
    {
        return woo();
    }

    /// <summary>
    /// The list handle is read at offset 32 of the control at 556. LVM_GETSELECTIONMARK returns -1
    /// when no row is marked, and then nothing is removed. Otherwise the list row and the entry at
    /// the same index in the collection at offset 644 are each removed, one item via wpr, so the
    /// list and the collection stay aligned.
    /// </summary>
    internal static unsafe void SmsPageOnDeleteEntry(CCoCoPcSettingPageSms* page)
    {
        int listHandle = *(int*)((byte*)page + 588);
        int selected = SendMessageA(listHandle, 4162u, 0u, 0);
        if (selected >= 0)
        {
            SendMessageA(listHandle, 4104u, (uint)selected, 0);
            wpr((kq*)((byte*)page + 644), selected, 1);
            PropertyPageSetModified((CPropertyPage*)page, 1);
        }
    }

    /// <summary>
    /// Both list notifications refresh the button states and set the result to 0.
    /// </summary>
    internal static unsafe void SmsPageOnListNotify1(CCoCoPcSettingPageSms* page, tagNMHDR* pNMHDR, int* pResult)
    {
        SmsPageUpdateButtonStates(page);
        *pResult = 0;
    }

    internal static unsafe void SmsPageOnListNotify2(CCoCoPcSettingPageSms* page, tagNMHDR* pNMHDR, int* pResult)
    {
        SmsPageUpdateButtonStates(page);
        *pResult = 0;
    }
}
