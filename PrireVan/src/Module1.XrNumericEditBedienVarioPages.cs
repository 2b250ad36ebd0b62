/*
 * Implements message handlers and factories for a numeric edit control and several property pages,
 * plus small helpers for a red-black tree, chart wrappers and software-number checks. The edit
 * control maps character positions to slots with XrNumericEditPosToSlot and
 * XrNumericEditSlotToPos, and keeps selections and caret moves on slot positions. It reads the
 * last slot index from offset 136 and sends edit messages to the window handle at offset 32. Typed
 * characters are routed to handlers by their value, and input strings are accepted only when made
 * of digits, '#' and at most one of the control's separator character. Each page factory allocates
 * a fixed-size block and runs a constructor, and each DoDataExchange binds control IDs to embedded
 * members before calling ParaPageDoDataExchange. Other helpers map numbers to bit flags,
 * range-check dialog values and test that a switching-time position lies between the positions
 * before and after it.
 */
using System;
using IntPtr = System.IntPtr;

internal partial class Module1
{
    /// <summary>
    /// Ignores both arguments and always returns null.
    /// </summary>
    internal static unsafe void* toe(HWND__* hWnd, char* lpszString)
    {
        return null;
    }
    /// <summary>
    /// Always returns -2147467259, the HRESULT E_FAIL, without reading the object.
    /// </summary>
    internal static unsafe int tof(void* this_)
    {
        return -2147467259;
    }
    /// <summary>
    /// Ignores every argument and always returns the same E_FAIL code as tof.
    /// </summary>
    internal static unsafe int tog(void* this_, HDC__* hDC, int nMapMode, int nWidth, tagRECT* rectBounds, tagRECT* rectBoundsConst)
    {
        return -2147467259;
    }
    internal static int toh()
    {
        return 0;
    }
    /// <summary>
    /// Returns whatever abbb yields, with no work of its own.
    /// </summary>
    internal static unsafe CRuntimeClass* tos()
    {
        return abbb();
    }
    /// <summary>
    /// Empty body, so calling it has no effect on the data object.
    /// </summary>
    internal static unsafe void tov(CXrNumericData* this_)
    {
    }
    /// <summary>
    /// Allocates 220 bytes and constructs the edit in place. A null block is returned as null
    /// without running the constructor, and a throwing constructor gets the block freed before the
    /// exception is rethrown.
    /// </summary>
    internal static unsafe CObject* XrNumericEditCreateObject()
    {
        CXrNumericEdit* edit = (CXrNumericEdit*)@new(220u);
        if (edit == null)
            return null;
        try
        {
            return (CObject*)XrNumericEditCtor(edit);
        }
        catch
        {
            OperatorDelete(edit);
            throw;
        }
    }
    /// <summary>
    /// Forwards to abam and returns its runtime-class pointer unchanged.
    /// </summary>
    internal static unsafe CRuntimeClass* XrNumericEditGetBaseClass()
    {
        return abam();
    }
    /// <summary>
    /// Reinterprets the object as a CObList and hands it to abba; tpc does the same for its own
    /// type.
    /// </summary>
    internal static unsafe void tpb(of* this_)
    {
        abba((CObList*)this_);
    }
    internal static unsafe void tpc(og* this_)
    {
        abba((CObList*)this_);
    }
    internal static unsafe AFX_MSGMAP* XrNumericEditGetMessageMap(CXrNumericEdit* this_)
    {
        return XrNumericEditGetThisMessageMap();
    }
    /// <summary>
    /// Handles a set-selection request so that the selection always lands on slot boundaries. A
    /// start of 0xFFFFFFFF becomes 0. An end of -1, or one at or past the last slot's position,
    /// becomes the last slot's position. Both ends are converted to slots and back. When they
    /// already sit on slot positions, the default handler runs. Otherwise the snapped range is set
    /// with EM_SETSEL and EM_SCROLLCARET, and 0 is returned.
    /// </summary>
    internal static unsafe int XrNumericEditOnSetSel(CXrNumericEdit* this_, uint wParam, int lParam)
    {
        int start = (int)wParam;
        if (wParam == 0xFFFFFFFF) start = 0;
        int end = lParam;
        // The last slot index lives at offset 136, so this clamps the end to the character
        // position of the final slot.
        if (lParam == -1 || lParam >= XrNumericEditSlotToPos(this_, *(int*)((IntPtr)this_ + 136)))
            end = XrNumericEditSlotToPos(this_, *(int*)((IntPtr)this_ + 136));
        int nFirstChar = XrNumericEditPosToSlot(this_, start);
        int nLastChar = XrNumericEditPosToSlot(this_, end);
        // A negative slot from PosToSlot is raised to slot 0 so the snapped start never precedes
        // the first slot.
        if (nFirstChar < 0) nFirstChar = 0;
        // If both requested ends already equal their snapped positions, nothing needs correcting,
        // and the default edit processing applies the selection.
        if (start == XrNumericEditSlotToPos(this_, nFirstChar) && end == XrNumericEditSlotToPos(this_, nLastChar))
            return WndDefault((CWnd*)this_);
        int selectionEnd = XrNumericEditSlotToPos(this_, nLastChar);
        int selectionStart = XrNumericEditSlotToPos(this_, nFirstChar);
        // 0xB1 is EM_SETSEL, and 0xB7, sent next, is EM_SCROLLCARET, which brings the snapped
        // caret into view.
        SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB1u, (uint)selectionStart, selectionEnd);
        SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB7u, 0u, 0);
        return 0;
    }
    /// <summary>
    /// Dispatches a typed character. With the read-only style bit 0x800 set, the default handling
    /// runs. Otherwise backspace, '+', ',' or '.', '-' and the digits '0' to '9' each go to their
    /// own handler, and every other character is dropped.
    /// </summary>
    internal static unsafe void XrNumericEditOnChar(CXrNumericEdit* this_, uint nChar, uint nRepCnt, uint nFlags)
    {
        if ((WndGetStyle((CWnd*)this_) & 0x800u) == 0x800u)
            WndDefault((CWnd*)this_);
        else
        {
            switch (nChar)
            {
                case 8u:   // backspace
                    {
                        XrNumericEditOnBackspaceChar(this_, nChar, nRepCnt, nFlags);
                        break;
                    }
                case 43u:  // '+'
                    {
                        XrNumericEditOnPlusChar(this_, nChar, nRepCnt, nFlags);
                        break;
                    }
                // Comma and period share one handler, so either key can act as the separator.
                case 44u:  // ','
                case 46u:  // '.'
                    {
                        XrNumericEditOnSeparatorChar(this_, nChar, nRepCnt, nFlags);
                        break;
                    }
                case 45u:  // '-'
                    {
                        XrNumericEditOnMinusChar(this_, nChar, nRepCnt, nFlags);
                        break;
                    }
                case 48u:  // '0'
                case 49u:
                case 50u:
                case 51u:
                case 52u:
                case 53u:
                case 54u:
                case 55u:
                case 56u:
                case 57u:  // '9'
                    {
                        XrNumericEditOnDigitChar(this_, nChar, nRepCnt, nFlags);
                        break;
                    }
                // Any other character is ignored and never reaches the default handler, so it is
                // not inserted.
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Runs the default processing first, then resets the field at offset 92 to -1.
    /// </summary>
    internal static unsafe void tpt(CXrNumericEdit* this_, uint nFlags, CPoint point)
    {
        WndDefault((CWnd*)this_);
        *(int*)((IntPtr)this_ + 92) = -1;
    }
    /// <summary>
    /// Selects from the position of slot 0 to the position of the last slot, then scrolls the caret
    /// into view.
    /// </summary>
    internal static unsafe void XrNumericEditSelectAllOnClick(CXrNumericEdit* this_, uint nFlags, CPoint point)
    {
        int selectionEnd = XrNumericEditSlotToPos(this_, *(int*)((IntPtr)this_ + 136));
        SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB1u, (uint)XrNumericEditSlotToPos(this_, 0), selectionEnd);
        SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB7u, 0u, 0);
    }
    /// <summary>
    /// Places the caret at nSelectionStart for UPNEXT and DWNEXT; any other direction does nothing.
    /// For DWNEXT, when the flag at offset 164 is set and the position maps to the last slot, focus
    /// moves to the next tab item in the parent instead.
    /// </summary>
    internal static unsafe void XrNumericEditMoveCaret(CXrNumericEdit* this_, int nSelectionStart, enumDMCPDataType enumDirection)
    {
        CWnd* parent;
        CWnd* nextItem;
        // Every direction other than DWNEXT returns here, and only UPNEXT collapses the selection
        // before returning.
        if (enumDirection != enumDMCPDataType.DWNEXT)
        {
            if (enumDirection == enumDMCPDataType.UPNEXT)
            {
                SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB1u, (uint)nSelectionStart, nSelectionStart);
                SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB7u, 0u, 0);
            }
            return;
        }
        // The jump to the next control needs a nonzero flag at offset 164; without it, DWNEXT at
        // the last slot just collapses the caret there.
        if (*(int*)((IntPtr)this_ + 164) != 0)
        {
            int lastPosition = *(int*)((IntPtr)this_ + 136);
            if (XrNumericEditPosToSlot(this_, nSelectionStart) == lastPosition)
            {
                parent = WndFromHandle(GetParent(*(int*)((IntPtr)this_ + 32)));
                // GetNextDlgTabItem with 0 searches forward in tab order from this control within
                // the parent's window.
                nextItem = WndFromHandle(GetNextDlgTabItem(*(int*)((IntPtr)parent + 32), (HWND__*)*(int*)((IntPtr)this_ + 32), 0));
                // Focus is not moved when there is no other tab item or the search wraps back to
                // this control, and in either case the caret is left untouched.
                if (nextItem != null && nextItem != (CWnd*)this_)
                    WndSetFocus(nextItem);
                return;
            }
        }
        SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB1u, (uint)nSelectionStart, nSelectionStart);
        SendMessageA(*(int*)((IntPtr)this_ + 32), 0xB7u, 0u, 0);
    }
    /// <summary>
    /// Walks the CObList whose head node is stored at offset 128. Each node's next pointer is at
    /// its offset 0 and its data pointer at offset 8. An item counts as non-default when its type
    /// at offset 4 is 3 and its character at offset 8 is not '0'. Returns 1 only if the flag at
    /// offset 172 is set and such an item exists, so an empty list gives 0.
    /// </summary>
    internal static unsafe int tqc(CXrNumericEdit* this_)
    {
        int allDefault = 1;
        __POSITION* pos = (__POSITION*)*(int*)((IntPtr)this_ + 128);
        while (pos != null)
        {
            CObList.CNode* node = (CObList.CNode*)pos;
            // The next pointer is read before the node's data is inspected, and the loop stops at
            // the first non-default item.
            pos = (__POSITION*)*(int*)pos;
            CXrNumericData* data = (CXrNumericData*)*(int*)((IntPtr)node + 8);
            if (*(int*)((IntPtr)data + 4) == 3 && *(sbyte*)((IntPtr)data + 8) != 48)
            {
                allDefault = 0;
                break;
            }
        }
        return *(int*)((IntPtr)this_ + 172) != 0 && allDefault == 0 ? 1 : 0;
    }
    /// <summary>
    /// Accepts a digit, the control's separator character stored at offset 201, or '#'. The byte
    /// cast makes (ch - '0') wrap for characters below '0', so one unsigned comparison rejects
    /// everything outside '0' to '9'.
    /// </summary>
    internal static unsafe int XrNumericEditIsValidInput(CXrNumericEdit* this_, sbyte chNewChar)
    {
        if ((byte)(chNewChar - 48) > 9u && chNewChar != *(sbyte*)((IntPtr)this_ + 201) && chNewChar != 35)
            return 0;
        return 1;
    }
    /// <summary>
    /// Checks a whole string: null gives 0, an empty string gives 1, and otherwise every character
    /// must pass the single-character check. At most one separator is allowed; for example, "1.2.3"
    /// with '.' as separator counts two and returns 0.
    /// </summary>
    internal static unsafe int XrNumericEditIsValidInput(CXrNumericEdit* this_, sbyte* pszInputData)
    {
        if (pszInputData != null)
        {
            sbyte current = *pszInputData;
            if (current != 0)
            {
                sbyte separator = *(sbyte*)((IntPtr)this_ + 201);
                int separatorCount = 0;
                while (true)
                {
                    // Separators are counted before the per-character check, but the count is only
                    // judged once the terminating zero is reached.
                    if (current == separator)
                        ++separatorCount;
                    if (XrNumericEditIsValidInput(this_, current) == 0)
                        return 0;

                    ++pszInputData;
                    current = *pszInputData;
                    if (current == 0)
                        return separatorCount <= 1 ? 1 : 0;
                }
            }
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Runs trb between trc(1) and trc(0). It calls tqx and tra first only when the string at
    /// offset 152 is non-empty, and calls tra and tqy afterwards only when the string at offset 156
    /// is non-empty. The variants below use these same steps and differ only in their order and in
    /// whether trc(0) is called.
    /// </summary>
    internal static unsafe void trd(CXrNumericEdit* this_)
    {
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trc(this_, 1);
        trb(this_);
        trc(this_, 0);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
    }
    /// <summary>
    /// Same steps as trd, but trc(1) comes before the offset-152 block, so tqx and tra run after
    /// it.
    /// </summary>
    internal static unsafe void tre(CXrNumericEdit* this_)
    {
        trc(this_, 1);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trb(this_);
        trc(this_, 0);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
    }
    /// <summary>
    /// Calls trc(1) first and trc(0) last, so both optional string blocks and trb run between them.
    /// </summary>
    internal static unsafe void trf(CXrNumericEdit* this_)
    {
        trc(this_, 1);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trb(this_);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
        trc(this_, 0);
    }
    /// <summary>
    /// Runs the offset-152 block before trc(1) and defers trc(0) until after the offset-156 block.
    /// </summary>
    internal static unsafe void trg(CXrNumericEdit* this_)
    {
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trc(this_, 1);
        trb(this_);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
        trc(this_, 0);
    }
    /// <summary>
    /// Like trg but never calls trc(this_, 0), so the state set by trc(1) is left in place on
    /// return.
    /// </summary>
    internal static unsafe void trh(CXrNumericEdit* this_)
    {
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trc(this_, 1);
        trb(this_);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
    }
    /// <summary>
    /// Starts with trc(1) and, like trh, never calls trc(0).
    /// </summary>
    internal static unsafe void tri(CXrNumericEdit* this_)
    {
        trc(this_, 1);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trb(this_);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
    }
    /// <summary>
    /// Runs both string blocks around trb and only then calls trc(1), again without a matching
    /// trc(0).
    /// </summary>
    internal static unsafe void trj(CXrNumericEdit* this_)
    {
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trb(this_);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
        trc(this_, 1);
    }
    /// <summary>
    /// Calls trc(1) between trb and the offset-156 block and never calls trc(0).
    /// </summary>
    internal static unsafe void trk(CXrNumericEdit* this_)
    {
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 152)))
        {
            tqx(this_);
            tra(this_);
        }
        trb(this_);
        trc(this_, 1);
        if (!AtlStringIsEmpty((ATL.ai*)((IntPtr)this_ + 156)))
        {
            tra(this_);
            tqy(this_);
        }
    }
    /// <summary>
    /// Sends EM_POSFROMCHAR (0xD6) and splits the packed reply: the low 16 bits become x and the
    /// high 16 bits y, each sign-extended through the short cast before being stored into result.
    /// </summary>
    internal static unsafe CPoint* EditPosFromChar(CEdit* this_, CPoint* result, uint nChar)
    {
        int lParam;
        lParam = SendMessageA(*(int*)((IntPtr)this_ + 32), 0xD6u, nChar, 0);
        *(int*)result = (short)lParam;
        *(int*)((IntPtr)result + 4) = (short)(lParam >> 16);
        return result;
    }
    /// <summary>
    /// Node layout used by the accessors below: left child at offset 0, parent at 4, right child at
    /// 8, color byte at 20; OtTreeErase also reads a byte at 21.
    /// </summary>
    internal static unsafe std.ot._Node** OtTreeNodeLeft(std.ot._Node* _Pnode)
    {
        return (std.ot._Node**)_Pnode;
    }
    internal static unsafe std.ot._Node** OtTreeNodeRight(std.ot._Node* _Pnode)
    {
        return (std.ot._Node**)((IntPtr)_Pnode + 8);
    }
    /// <summary>
    /// Reads the head node pointer from offset 4 of the tree and returns the address of that head's
    /// parent slot, which holds the root.
    /// </summary>
    internal static unsafe std.ot._Node** OtTreeRoot(std.oo* this_)
    {
        return (std.ot._Node**)(*(int*)((IntPtr)this_ + 4) + 4);
    }
    internal static unsafe sbyte* OtTreeNodeColor(std.ot._Node* _Pnode)
    {
        return (sbyte*)((IntPtr)_Pnode + 20);
    }
    internal static unsafe std.ot._Node** OtTreeNodeParent(std.ot._Node* _Pnode)
    {
        return (std.ot._Node**)((IntPtr)_Pnode + 4);
    }
    internal static unsafe void OtTreeDeallocateNode(std.ou* this_, std.ot._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Deletes a subtree without rebalancing. A nonzero byte at offset 21 marks the sentinel, so
    /// the loop stops there. Each pass recurses into the right child, reads the left child, deletes
    /// the current node and then continues with the left child. Recursion depth therefore follows
    /// right links only.
    /// </summary>
    internal static unsafe void OtTreeErase(std.oo* this_, std.ot._Node* _Rootnode)
    {
        std.ot._Node* node = _Rootnode;
        if (*(sbyte*)((IntPtr)_Rootnode + 21) == 0)
        {
            do
            {
                OtTreeErase(this_, *(std.ot._Node**)((IntPtr)node + 8));
                node = *(std.ot._Node**)node;
                delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((IntPtr)node + 21) == 0);
        }
    }
    /// <summary>
    /// The chart and Vc* destructors below only forward to the base-class teardown (aagu for the
    /// chart window, abak for the dispatch drivers).
    /// </summary>
    internal static unsafe void MSChartDtor(CMSChart* this_)
    {
        aagu((CWnd*)this_);
    }
    internal static unsafe CRuntimeClass* MSChartGetBaseClass()
    {
        return aazq();
    }
    internal static unsafe void VcPlotDtor(CVcPlot* this_)
    {
        abak((COleDispatchDriver*)this_);
    }
    internal static unsafe void VcTickDtor(CVcTick* this_)
    {
        abak((COleDispatchDriver*)this_);
    }
    internal static unsafe void VcValueScaleDtor(CVcValueScale* this_)
    {
        abak((COleDispatchDriver*)this_);
    }
    internal static unsafe void VcAxisDtor(CVcAxis* this_)
    {
        abak((COleDispatchDriver*)this_);
    }
    /// <summary>
    /// Maps indexes 0 to 5 to single-bit flags, for example 0 to 4 and 3 to 8. Any other index
    /// yields 0; this_ and busk are not read.
    /// </summary>
    internal static unsafe uint BedienDocGetNumberFlag(CBedienDoc* this_, uint nr, byte busk)
    {
        switch (nr)
        {
            case 0u:
                return 4;
            case 1u:
                return 2;
            case 2u:
                return 1;
            case 3u:
                return 8;
            case 4u:
                return 32;
            case 5u:
                return 64;
            default:
                return 0;
        }
    }
    /// <summary>
    /// Only module type 6 is supported, and the bus identifier is ignored.
    /// </summary>
    internal static unsafe bool BedienDocIsModuleSupported(CBedienDoc* this_, byte modultype, byte buskennung)
    {
        return modultype == 6;
    }
    /// <summary>
    /// Software number 0 is never valid; 64, 80 and 81 are always accepted, and every other number
    /// is checked by IsSoftwareNrInGroup with group 1.
    /// </summary>
    internal static unsafe int BedienSupportsSoftware(int softwareNr)
    {
        CParasoftApp* app;

        // The application object is read from the module state before the checks but is used only
        // in the default branch.
        app = *(CParasoftApp**)((IntPtr)AfxGetModuleState() + 4);
        if (softwareNr != 0)
        {
            switch (softwareNr)
            {
                case 64:
                case 80:
                case 81:
                    return 1;
                default:
                    return IsSoftwareNrInGroup(app, 1, softwareNr) != 0 ? 1 : 0;
            }
        }
        return 0;
    }
    /// <summary>
    /// Range-checks a value picked by its address: 276 must lie in 10 to 50 and 280 in 0 to 30,
    /// both inclusive. DDV_MinMaxInt reports a violation through pDX, and values at any other
    /// address pass unchecked.
    /// </summary>
    internal static unsafe void BedienDocValidateValue(CBedienDoc* this_, CDataExchange* pDX, int value, int valueAddress)
    {
        if (valueAddress == 276)
            DDV_MinMaxInt(pDX, value, 10, 50);
        else if (valueAddress == 280)
            DDV_MinMaxInt(pDX, value, 0, 30);
    }
    internal static unsafe CObject* BedienPage1CreateObject()
    {
        // Each page factory allocates the page, runs its constructor, and frees the memory with
        // OperatorDelete if the constructor throws before rethrowing, so a failing constructor does not leak
        // the block.
        CBedienPage1* page = (CBedienPage1*)@new(360u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)BedienPage1Ctor(page, 0u);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe AFX_MSGMAP* BedienPage1GetMessageMap(CBedienPage1* this_)
    {
        return BedienPage1GetThisMessageMap();
    }
    /// <summary>
    /// All six Page1 handlers do the same thing and call tul.
    /// </summary>
    internal static unsafe void BedienPage1Handler1(CBedienPage1* this_)
    {
        tul(this_);
    }
    internal static unsafe void BedienPage1Handler2(CBedienPage1* this_)
    {
        tul(this_);
    }
    internal static unsafe void BedienPage1Handler3(CBedienPage1* this_)
    {
        tul(this_);
    }
    internal static unsafe void BedienPage1Handler4(CBedienPage1* this_)
    {
        tul(this_);
    }
    internal static unsafe void BedienPage1Handler5(CBedienPage1* this_)
    {
        tul(this_);
    }
    internal static unsafe void BedienPage1Handler6(CBedienPage1* this_)
    {
        tul(this_);
    }
    /// <summary>
    /// Forwards directly to the base property page's activation and returns its result.
    /// </summary>
    internal static unsafe int tut(CBedienPage1* this_)
    {
        return PropertyPageOnSetActive((CPropertyPage*)this_);
    }
    internal static unsafe CObject* BedienPage2CreateObject()
    {
        CBedienPage2* page = (CBedienPage2*)@new(400u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)BedienPage2Ctor(page, 0u);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe AFX_MSGMAP* BedienPage2GetMessageMap(CBedienPage2* this_)
    {
        return BedienPage2GetThisMessageMap();
    }
    /// <summary>
    /// Every Page2 handler calls tvu with the same argument 287, and the Page3 handlers below do
    /// the same through txa.
    /// </summary>
    internal static unsafe void BedienPage2Handler1(CBedienPage2* this_)
    {
        tvu(this_, 287);
    }
    internal static unsafe void BedienPage2Handler2(CBedienPage2* this_)
    {
        tvu(this_, 287);
    }
    internal static unsafe void BedienPage2Handler3(CBedienPage2* this_)
    {
        tvu(this_, 287);
    }
    internal static unsafe void BedienPage2Handler4(CBedienPage2* this_)
    {
        tvu(this_, 287);
    }
    internal static unsafe CObject* BedienPage3CreateObject()
    {
        CBedienPage3* page = (CBedienPage3*)@new(348u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)BedienPage3Ctor(page, 0u);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe AFX_MSGMAP* BedienPage3GetMessageMap(CBedienPage3* this_)
    {
        return BedienPage3GetThisMessageMap();
    }
    internal static unsafe void BedienPage3Handler1(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    internal static unsafe void BedienPage3Handler2(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    internal static unsafe void BedienPage3Handler3(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    internal static unsafe void BedienPage3Handler4(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    internal static unsafe void BedienPage3Handler5(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    internal static unsafe void BedienPage3Handler6(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    internal static unsafe void BedienPage3Handler7(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    internal static unsafe void BedienPage3Handler8(CBedienPage3* this_)
    {
        txa(this_, 287);
    }
    /// <summary>
    /// The table holds 4-byte ints starting at offset 192, so entry n is at 192 + 4n; for example,
    /// hzk_nr 2 reads offset 200.
    /// </summary>
    internal static unsafe int ParaDocGetHzkTableEntry(CParaDoc* this_, byte hzk_nr)
    {
        return *(int*)((IntPtr)this_ + hzk_nr * 4 + 192);
    }
    internal static unsafe CObject* BedienPage4CreateObject()
    {
        CBedienPage4* page = (CBedienPage4*)@new(848u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)BedienPage4Ctor(page, 0u);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe AFX_MSGMAP* BedienPage4GetMessageMap(CBedienPage4* this_)
    {
        return BedienPage4GetThisMessageMap();
    }
    /// <summary>
    /// Checks that pos fits the order of six switching times. Each time is read from its own
    /// control with message 0x468 and masked to its low byte. Times numbered below schaltzeitnummer
    /// must be at most pos, and times numbered above it must be at least pos, with ties allowed. An
    /// unknown number returns 0.
    /// </summary>
    internal static unsafe int BedienPage4IsPositionInOrder(CBedienPage4* this_, int pos, int schaltzeitnummer)
    {
        int time2 = SendMessageA(*(int*)((IntPtr)this_ + 336), 0x468u, 0u, 0) & 0xFF;
        int time4 = SendMessageA(*(int*)((IntPtr)this_ + 420), 0x468u, 0u, 0) & 0xFF;
        int time6 = SendMessageA(*(int*)((IntPtr)this_ + 504), 0x468u, 0u, 0) & 0xFF;
        // The odd-numbered times are read from the controls at offsets 756, 672 and 588, in
        // reverse order of their offsets compared with the even ones.
        int time1 = SendMessageA(*(int*)((IntPtr)this_ + 756), 0x468u, 0u, 0) & 0xFF;
        int time3 = SendMessageA(*(int*)((IntPtr)this_ + 672), 0x468u, 0u, 0) & 0xFF;
        int time5 = SendMessageA(*(int*)((IntPtr)this_ + 588), 0x468u, 0u, 0) & 0xFF;
        switch (schaltzeitnummer)
        {
            case 1:
                if (pos <= time2 && pos <= time3 && pos <= time4 && pos <= time5 && pos <= time6)
                    return 1;
                break;
            case 2:
                // An earlier time equal to 97 is treated as 0, so it never blocks pos. A later
                // time of 97 is compared as is.
                if (time1 == 97) time1 = 0;
                if (pos >= time1 && pos <= time3 && pos <= time4 && pos <= time5 && pos <= time6)
                    return 1;
                break;
            // Example: with time1 97 (treated as 0), time2 10, time4 20, time5 30 and time6 40,
            // pos 15 satisfies all five tests and returns 1, while pos 25 fails pos <= time4 and
            // returns 0.
            case 3:
                if (time1 == 97) time1 = 0;
                if (time2 == 97) time2 = 0;
                if (pos >= time1 && pos >= time2 && pos <= time4 && pos <= time5 && pos <= time6)
                    return 1;
                break;
            case 4:
                if (time1 == 97) time1 = 0;
                if (time2 == 97) time2 = 0;
                if (time3 == 97) time3 = 0;
                if (pos >= time1 && pos >= time2 && pos >= time3 && pos <= time5 && pos <= time6)
                    return 1;
                break;
            case 5:
                if (time1 == 97) time1 = 0;
                if (time2 == 97) time2 = 0;
                if (time3 == 97) time3 = 0;
                if (time4 == 97) time4 = 0;
                if (pos >= time1 && pos >= time2 && pos >= time3 && pos >= time4 && pos <= time6)
                    return 1;
                break;
            case 6:
                if (time1 == 97) time1 = 0;
                if (time2 == 97) time2 = 0;
                if (time3 == 97) time3 = 0;
                if (time4 == 97) time4 = 0;
                if (time5 == 97) time5 = 0;
                // For the last time only lower bounds apply, just as case 1 checks only upper
                // bounds.
                if (pos >= time1 && pos >= time2 && pos >= time3 && pos >= time4 && pos >= time5)
                    return 1;
                break;
        }
        return 0;
    }
    /// <summary>
    /// Unlike the Bedien page constructors, the KesselPage1 constructor takes no extra argument.
    /// </summary>
    internal static unsafe CObject* KesselPage1CreateObject()
    {
        CKesselPage1* page = (CKesselPage1*)@new(328u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)KesselPage1Ctor(page);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe AFX_MSGMAP* Km1DocGetMessageMap(CKm1Doc* this_)
    {
        return Km1DocGetThisMessageMap();
    }
    /// <summary>
    /// Empty handler with no effect.
    /// </summary>
    internal static unsafe void uag(CKm1Doc* this_)
    {
    }
    /// <summary>
    /// Software number 0 is never valid; 66 is always accepted, and every other number is checked
    /// by IsSoftwareNrInGroup with group 5.
    /// </summary>
    internal static unsafe int Km1SupportsSoftware(int softwareNr)
    {
        // As in BedienSupportsSoftware, the app lookup happens first but matters only for the
        // group check.
        CParasoftApp* app = *(CParasoftApp**)((IntPtr)AfxGetModuleState() + 4);
        if (softwareNr == 0)
            return 0;
        if (softwareNr == 66)
            return 1;
        return IsSoftwareNrInGroup(app, 5, softwareNr) != 0 ? 1 : 0;
    }
    /// <summary>
    /// Draws nothing.
    /// </summary>
    internal static unsafe void Km1ViewOnDraw(CKm1View* this_, CDC* pDC)
    {
    }
    /// <summary>
    /// The IsGreater threshold is stored as a double at offset 8; the predicate below compares
    /// strictly, so a value equal to the threshold does not match.
    /// </summary>
    internal static unsafe double NumEditIsGreaterGetValue(CCSNumEdit.IsGreater* this_)
    {
        return *(double*)((IntPtr)this_ + 8);
    }
    internal static unsafe bool NumEditIsGreaterMatches(CCSNumEdit.IsGreater* this_, double value)
    {
        return value > *(double*)((IntPtr)this_ + 8);
    }
    /// <summary>
    /// IsTrue reports 0 as its value and its predicate matches every input.
    /// </summary>
    internal static unsafe double NumEditIsTrueGetValue(CCSNumEdit.IsTrue* this_)
    {
        return 0;
    }
    internal static unsafe bool NumEditIsTrueMatches(CCSNumEdit.IsTrue* this_, double value)
    {
        return true;
    }
    /// <summary>
    /// Matches only when value equals the int stored at offset 4.
    /// </summary>
    internal static unsafe bool StaticOnOffIsEqualMatches(CCSStaticOnOff.DDXToInt.IsEqual* this_, int value)
    {
        return value == *(int*)((IntPtr)this_ + 4);
    }
    internal static unsafe CObject* VarioAnzeigen1PageCreateObject()
    {
        CVarioAnzeigen1Page* page = (CVarioAnzeigen1Page*)@new(12384u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)VarioAnzeigen1PageCtor(page);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe void VarioAnzeigen1PageDoDataExchange(CVarioAnzeigen1Page* this_, CDataExchange* pDX)
    {
        // Each control ID is bound to a member at a fixed offset in the page; the offsets must
        // match the page layout, and ParaPageDoDataExchange runs the base page exchange after all bindings.
        DDX_Control(pDX, 2430, (CWnd*)((IntPtr)this_ + 608));
        // All 24 bindings here are edit-sized members spaced 512 bytes apart from offset 608,
        // except control 3836 at offset 392.
        DDX_Control(pDX, 2429, (CWnd*)((IntPtr)this_ + 1120));
        DDX_Control(pDX, 2427, (CWnd*)((IntPtr)this_ + 1632));
        DDX_Control(pDX, 2428, (CWnd*)((IntPtr)this_ + 2144));
        DDX_Control(pDX, 2410, (CWnd*)((IntPtr)this_ + 2656));
        DDX_Control(pDX, 2408, (CWnd*)((IntPtr)this_ + 3168));
        DDX_Control(pDX, 2419, (CWnd*)((IntPtr)this_ + 3680));
        DDX_Control(pDX, 2423, (CWnd*)((IntPtr)this_ + 4192));
        DDX_Control(pDX, 2418, (CWnd*)((IntPtr)this_ + 4704));
        DDX_Control(pDX, 2422, (CWnd*)((IntPtr)this_ + 5216));
        DDX_Control(pDX, 2417, (CWnd*)((IntPtr)this_ + 5728));
        DDX_Control(pDX, 2421, (CWnd*)((IntPtr)this_ + 6240));
        DDX_Control(pDX, 2425, (CWnd*)((IntPtr)this_ + 6752));
        DDX_Control(pDX, 2426, (CWnd*)((IntPtr)this_ + 7264));
        DDX_Control(pDX, 2413, (CWnd*)((IntPtr)this_ + 7776));
        DDX_Control(pDX, 2416, (CWnd*)((IntPtr)this_ + 8288));
        DDX_Control(pDX, 2412, (CWnd*)((IntPtr)this_ + 8800));
        DDX_Control(pDX, 2415, (CWnd*)((IntPtr)this_ + 9312));
        DDX_Control(pDX, 2407, (CWnd*)((IntPtr)this_ + 9824));
        DDX_Control(pDX, 2414, (CWnd*)((IntPtr)this_ + 10336));
        DDX_Control(pDX, 2420, (CWnd*)((IntPtr)this_ + 10848));
        DDX_Control(pDX, 2424, (CWnd*)((IntPtr)this_ + 11360));
        DDX_Control(pDX, 2411, (CWnd*)((IntPtr)this_ + 11872));
        DDX_Control(pDX, 3836, (CWnd*)((IntPtr)this_ + 392));
        ParaPageDoDataExchange((CParaPage*)this_, pDX);
    }
    /// <summary>
    /// Matches when value shares at least one set bit with the mask at offset 4; for example, mask
    /// 6 and value 4 match, and mask 6 and value 1 do not.
    /// </summary>
    internal static unsafe bool StaticOnOffIsBitSetMatches(CCSStaticOnOff.DDXToInt.IsBitSet* this_, int value)
    {
        return (*(int*)((IntPtr)this_ + 4) & value) != 0;
    }
    internal static unsafe CObject* VarioAnzeigen2PageCreateObject()
    {
        CVarioAnzeigen2Page* page = (CVarioAnzeigen2Page*)@new(11024u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)VarioAnzeigen2PageCtor(page);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe void VarioAnzeigen2PageDoDataExchange(CVarioAnzeigen2Page* this_, CDataExchange* pDX)
    {
        // Binds 25 controls. The group from 3344 to 10512 is spaced 512 bytes apart, and IDs 3563
        // down to 3556, then 3564 and 3639, sit 304 bytes apart from offset 392 to 3128.
        DDX_Control(pDX, 3638, (CWnd*)((IntPtr)this_ + 3344));
        DDX_Control(pDX, 2415, (CWnd*)((IntPtr)this_ + 3856));
        DDX_Control(pDX, 2414, (CWnd*)((IntPtr)this_ + 4368));
        DDX_Control(pDX, 2413, (CWnd*)((IntPtr)this_ + 4880));
        DDX_Control(pDX, 2412, (CWnd*)((IntPtr)this_ + 5392));
        DDX_Control(pDX, 2411, (CWnd*)((IntPtr)this_ + 5904));
        DDX_Control(pDX, 2410, (CWnd*)((IntPtr)this_ + 6416));
        DDX_Control(pDX, 2409, (CWnd*)((IntPtr)this_ + 6928));
        DDX_Control(pDX, 2408, (CWnd*)((IntPtr)this_ + 7440));
        DDX_Control(pDX, 2419, (CWnd*)((IntPtr)this_ + 7952));
        DDX_Control(pDX, 2418, (CWnd*)((IntPtr)this_ + 8464));
        DDX_Control(pDX, 2417, (CWnd*)((IntPtr)this_ + 8976));
        DDX_Control(pDX, 2416, (CWnd*)((IntPtr)this_ + 9488));
        DDX_Control(pDX, 2407, (CWnd*)((IntPtr)this_ + 10000));
        DDX_Control(pDX, 3636, (CWnd*)((IntPtr)this_ + 10512));
        DDX_Control(pDX, 3563, (CWnd*)((IntPtr)this_ + 392));
        DDX_Control(pDX, 3562, (CWnd*)((IntPtr)this_ + 696));
        DDX_Control(pDX, 3561, (CWnd*)((IntPtr)this_ + 1000));
        DDX_Control(pDX, 3560, (CWnd*)((IntPtr)this_ + 1304));
        DDX_Control(pDX, 3559, (CWnd*)((IntPtr)this_ + 1608));
        DDX_Control(pDX, 3558, (CWnd*)((IntPtr)this_ + 1912));
        DDX_Control(pDX, 3557, (CWnd*)((IntPtr)this_ + 2216));
        DDX_Control(pDX, 3556, (CWnd*)((IntPtr)this_ + 2520));
        DDX_Control(pDX, 3564, (CWnd*)((IntPtr)this_ + 2824));
        DDX_Control(pDX, 3639, (CWnd*)((IntPtr)this_ + 3128));
        ParaPageDoDataExchange((CParaPage*)this_, pDX);
    }
    /// <summary>
    /// Returns the int stored at offset 168 of the document unchanged.
    /// </summary>
    internal static unsafe int ubz(CParaDoc* this_)
    {
        return *(int*)((IntPtr)this_ + 168);
    }
    internal static unsafe CObject* VarioBenutzerAnlagePageCreateObject()
    {
        CVarioBenutzerAnlagePage* page = (CVarioBenutzerAnlagePage*)@new(7016u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)VarioBenutzerAnlagePageCtor(page);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
    internal static unsafe void VarioBenutzerAnlagePageDoDataExchange(CVarioBenutzerAnlagePage* this_, CDataExchange* pDX)
    {
        // Binds 15 controls: 3598 at offset 300, 3652 at 472, and then thirteen members spaced 512
        // bytes apart from 672 to 6816.
        DDX_Control(pDX, 3598, (CWnd*)((IntPtr)this_ + 300));
        DDX_Control(pDX, 3652, (CWnd*)((IntPtr)this_ + 472));
        DDX_Control(pDX, 2425, (CWnd*)((IntPtr)this_ + 672));
        DDX_Control(pDX, 2424, (CWnd*)((IntPtr)this_ + 1184));
        DDX_Control(pDX, 2422, (CWnd*)((IntPtr)this_ + 1696));
        DDX_Control(pDX, 2423, (CWnd*)((IntPtr)this_ + 2208));
        DDX_Control(pDX, 2420, (CWnd*)((IntPtr)this_ + 2720));
        DDX_Control(pDX, 2421, (CWnd*)((IntPtr)this_ + 3232));
        DDX_Control(pDX, 2414, (CWnd*)((IntPtr)this_ + 3744));
        DDX_Control(pDX, 2418, (CWnd*)((IntPtr)this_ + 4256));
        DDX_Control(pDX, 2413, (CWnd*)((IntPtr)this_ + 4768));
        DDX_Control(pDX, 2416, (CWnd*)((IntPtr)this_ + 5280));
        DDX_Control(pDX, 2417, (CWnd*)((IntPtr)this_ + 5792));
        DDX_Control(pDX, 3651, (CWnd*)((IntPtr)this_ + 6304));
        DDX_Control(pDX, 3649, (CWnd*)((IntPtr)this_ + 6816));
        ParaPageDoDataExchange((CParaPage*)this_, pDX);
    }
    /// <summary>
    /// Same allocate-construct-free-on-throw pattern, with a 6920-byte block and a constructor
    /// taking only the page.
    /// </summary>
    internal static unsafe CObject* VarioBenutzerHZKundWWPageCreateObject()
    {
        CVarioBenutzerHZKundWWPage* page = (CVarioBenutzerHZKundWWPage*)@new(6920u);
        if (page == null)
            return null;
        try
        {
            return (CObject*)VarioBenutzerHZKundWWPageCtor(page);
        }
        catch
        {
            OperatorDelete(page);
            throw;
        }
    }
}
