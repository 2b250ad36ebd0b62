internal partial class Module1
{
    /// <summary>
    /// Win32 message, style, show-window and redraw constants used with SendMessageA,
    /// WndModifyStyle, WndShowWindow and RedrawWindow below; the BM_ and BST_ values pair up, so a
    /// check state read with BM_GETCHECK compares directly against the value written with
    /// BM_SETCHECK.
    /// </summary>
    private const uint BM_GETCHECK = 0x00F0u;
    private const uint BM_SETCHECK = 0x00F1u;
    private const uint BST_UNCHECKED = 0u;
    private const uint BST_CHECKED = 1u;
    private const uint EM_SETREADONLY = 0x00CFu;
    private const uint PBM_SETSTEP = 0x0404u;
    private const uint PBM_SETRANGE32 = 0x0406u;
    private const uint SS_NOTIFY = 0x0100u;
    private const uint WS_VISIBLE = 0x10000000u;
    private const int SW_HIDE = 0;
    private const int SW_SHOWNA = 8;
    private const uint RDW_INVALIDATE = 0x0001u;
    private const uint RDW_ERASE = 0x0004u;
    private const uint RDW_UPDATENOW = 0x0100u;
    private const uint RDW_FRAME = 0x0400u;
    /// <summary>
    /// VARIANT type tags that the CNTGraph setters pass to aazo next to each value, so the tag must
    /// match the C# type of the value argument (short for VT_I2, int for VT_I4, a string pointer
    /// for VT_BSTR).
    /// </summary>
    private const ushort VT_I2 = 2;
    private const ushort VT_I4 = 3;
    private const ushort VT_BSTR = 8;
    /// <summary>
    /// ArchiveLoadFlag is tested against the int at offset 24 of a CArchive; ArchiveEndOfFile is
    /// the cause handed to AfxThrowArchiveException when a read comes back short.
    /// </summary>
    private const int ArchiveLoadFlag = 1;
    private const int ArchiveEndOfFile = 3;

    /// <summary>
    /// Only bit 0 of the int at offset 24 is tested, so other bits in that word do not change the
    /// result; a nonzero bit means the archive is reading, and every serializer below uses this to
    /// choose between reading and writing.
    /// </summary>
    private static unsafe bool ArchiveIsLoading(CArchive* archive)
    {
        return (*(int*)((byte*)archive + 24) & ArchiveLoadFlag) != 0;
    }

    /// <summary>
    /// Moves count elements of elementSize bytes between the archive and the buffer in blocks of at
    /// most int.MaxValue / elementSize elements, so no single transfer exceeds int.MaxValue bytes.
    /// Example with elementSize 8: maxPerBlock is 268435455, so a count of 3 is one block of 24
    /// bytes. A count of 0 skips the loop and touches neither the archive nor the buffer.
    /// </summary>
    private static unsafe void SerializeRawElements(CArchive* archive, byte* elements, int count, uint elementSize)
    {
        uint maxPerBlock = (uint)int.MaxValue / elementSize;
        uint remaining = (uint)count;
        bool loading = ArchiveIsLoading(archive);
        while (remaining > 0u)
        {
            // The last block takes whatever is left; earlier blocks take the full maximum, and
            // elements advances by the bytes moved so each block continues where the previous one
            // stopped.
            uint block = remaining < maxPerBlock ? remaining : maxPerBlock;
            uint bytes = block * elementSize;
            if (loading)
            {
                // A read that returns fewer bytes than requested raises an archive exception with
                // the ArchiveEndOfFile cause instead of leaving the rest of the buffer unfilled.
                if (ArchiveRead(archive, elements, bytes) != bytes)
                {
                    AfxThrowArchiveException(ArchiveEndOfFile, null);
                    return;
                }
            }
            else
            {
                ArchiveWrite(archive, elements, bytes);
            }
            remaining -= block;
            elements += bytes;
        }
    }

    /// <summary>
    /// Returns true when the byte at offset 120 of the object is nonzero; any nonzero value counts,
    /// not only 1.
    /// </summary>
    internal static unsafe bool tem(CCSNumEdit.DDXOneOfMany* self)
    {
        return *((byte*)self + 120) != 0;
    }

    /// <summary>
    /// Does nothing with pDX; the exchange object is neither read nor written.
    /// </summary>
    internal static unsafe void ter(CCSNumEdit.DDXManyToDouble* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Picks a unit from the size of *v and rewrites all three outputs in the scaled cases.
    /// Example: 2,500,000 is at least 1e6, so *v becomes qfr(2.5, 2), the suffix MWh and the digit
    /// count 2; exactly 1000 takes the kWh branch; 999 keeps its value with Wh and 0 digits.
    /// </summary>
    internal static unsafe void SkaliereErtragScale(CCSNumEdit.DDXManyToDouble.SkaliereErtrag* self, double* v, CCSNumEdit.Suffix* suffix, int* anzahlNachkommaStellen)
    {
        if (*v >= 1e+06)
        {
            *v = qfr(*v / 1e+06, 2);
            *suffix = CCSNumEdit.Suffix.MWh;
            *anzahlNachkommaStellen = 2;
        }
        else if (*v >= 1000d)
        {
            *v = qfr(*v / 1000d, 2);
            *suffix = CCSNumEdit.Suffix.kWh;
            *anzahlNachkommaStellen = 2;
        }
        else
        {
            *suffix = CCSNumEdit.Suffix.Wh;
            *anzahlNachkommaStellen = 0;
        }
    }

    /// <summary>
    /// Leaves *v, *suffix and *anzahlNachkommaStellen exactly as the caller passed them.
    /// </summary>
    internal static unsafe void SkaliereNullScale(CCSNumEdit.DDXManyToDouble.SkaliereNull* self, double* v, CCSNumEdit.Suffix* suffix, int* anzahlNachkommaStellen)
    {
    }

    /// <summary>
    /// Frees the buffer whose start is stored at offset 4, if any, and then zeroes the three
    /// pointer words at offsets 4, 8 and 12. Zeroing them after the delete makes a second call see
    /// a null start and skip the delete.
    /// </summary>
    internal static unsafe void DoubleVectorTidy(std.nw* self)
    {
        double* first = *(double**)((byte*)self + 4);
        if (first != null)
        {
            @delete(first);
        }
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
    }

    /// <summary>
    /// Counts elements, not bytes: the pointer difference is in doubles. Example: a start at 0x1000
    /// and an end at 0x1018 give 3. A null start returns 0 without reading the end pointer.
    /// </summary>
    internal static unsafe uint DoubleVectorSize(std.nw* self)
    {
        double* first = *(double**)((byte*)self + 4);
        if (first == null)
        {
            return 0u;
        }
        double* last = *(double**)((byte*)self + 8);
        return (uint)(last - first);
    }

    /// <summary>
    /// Copies *_Val into _Count consecutive slots starting at _Ptr and returns the slot after the
    /// last one written; a _Count of 0 writes nothing and returns _Ptr.
    /// </summary>
    internal static unsafe double* DoubleVectorFill(std.nw* self, double* _Ptr, uint _Count, double* _Val)
    {
        double* current = _Ptr;
        for (uint remaining = _Count; remaining > 0u; remaining--)
        {
            *current = *_Val;
            current++;
        }
        return _Ptr + _Count;
    }

    internal static unsafe void DoubleAllocatorDeallocate(std.nx* self, double* _Ptr, uint count)
    {
        @delete(_Ptr);
    }

    /// <summary>
    /// Writes the element count from offset 8 when storing; when loading, reads the count and
    /// resizes the array with SetSize (grow-by -1) first. The element pointer at offset 4 and the
    /// count at offset 8 are read only after that, so the element pass uses the array as it stands
    /// once resized.
    /// </summary>
    internal static unsafe void ConditionArraySerialize(fv* self, CArchive* archive)
    {
        if (!ArchiveIsLoading(archive))
        {
            ArchiveWriteCount(archive, (uint)(*(int*)((byte*)self + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(archive);
            ConditionArraySetSize(self, (int)count, -1);
        }
        SerializeConditionPointers(archive, *(CCSNumEdit.Condition***)((byte*)self + 4), *(int*)((byte*)self + 8));
    }

    /// <summary>
    /// Same store-count or load-and-resize sequence as ConditionArraySerialize, followed by the
    /// 4-byte Display elements.
    /// </summary>
    internal static unsafe void DisplayArraySerialize(fw* self, CArchive* archive)
    {
        if (!ArchiveIsLoading(archive))
        {
            ArchiveWriteCount(archive, (uint)(*(int*)((byte*)self + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(archive);
            DisplayArraySetSize(self, (int)count, -1);
        }
        SerializeDisplayElements(archive, *(CCSNumEdit.Display**)((byte*)self + 4), *(int*)((byte*)self + 8));
    }

    /// <summary>
    /// Same store-count or load-and-resize sequence, with elements moved as 8-byte doubles.
    /// </summary>
    internal static unsafe void DoubleArraySerialize(fy* self, CArchive* archive)
    {
        if (!ArchiveIsLoading(archive))
        {
            ArchiveWriteCount(archive, (uint)(*(int*)((byte*)self + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(archive);
            DoubleArraySetSize(self, (int)count, -1);
        }
        SerializeDoubleElements(archive, *(double**)((byte*)self + 4), *(int*)((byte*)self + 8));
    }

    /// <summary>
    /// Same store-count or load-and-resize sequence, with Suffix values moved as 4-byte elements.
    /// </summary>
    internal static unsafe void SuffixArraySerialize(fz* self, CArchive* archive)
    {
        if (!ArchiveIsLoading(archive))
        {
            ArchiveWriteCount(archive, (uint)(*(int*)((byte*)self + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(archive);
            SuffixArraySetSize(self, (int)count, -1);
        }
        SerializeSuffixElements(archive, *(CCSNumEdit.Suffix**)((byte*)self + 4), *(int*)((byte*)self + 8));
    }

    /// <summary>
    /// Copies the doubles in [_First, _Last) to _Ptr with memmove_s, so overlapping ranges are
    /// allowed, and returns the end of the copy. Example: 3 doubles move 24 bytes and the result is
    /// _Ptr + 3; an empty range skips the call and returns _Ptr.
    /// </summary>
    internal static unsafe double* DoubleVectorCopyForward(std.nw* self, double* _First, double* _Last, double* _Ptr)
    {
        uint count = (uint)(_Last - _First);
        uint bytes = count * 8u;
        if (count > 0u)
        {
            memmove_s(_Ptr, bytes, _First, bytes);
        }
        return _Ptr + count;
    }

    /// <summary>
    /// Places the copy so that it ends just before _Dest and returns where it starts. Example: 3
    /// doubles and _Dest at p + 10 put the copy at p + 7 through p + 9, move 24 bytes and return p
    /// + 7. An empty range moves nothing and returns _Dest.
    /// </summary>
    internal static unsafe double* DoubleCopyBackward(double* _First, double* _Last, double* _Dest)
    {
        int count = (int)(_Last - _First);
        uint bytes = (uint)(count * 8);
        double* destinationFirst = _Dest - count;
        if (count > 0)
        {
            memmove_s(destinationFirst, bytes, _First, bytes);
        }
        return destinationFirst;
    }

    /// <summary>
    /// A null buffer is accepted only with a count of 0; any other count raises an invalid-argument
    /// exception before the archive is used. Pointers are moved as raw 4-byte values.
    /// </summary>
    internal static unsafe void SerializeConditionPointers(CArchive* ar, CCSNumEdit.Condition** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        SerializeRawElements(ar, (byte*)pElements, nCount, 4u);
    }

    /// <summary>
    /// Same null check as the other element serializers, with 4 bytes per Display element.
    /// </summary>
    internal static unsafe void SerializeDisplayElements(CArchive* ar, CCSNumEdit.Display* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        SerializeRawElements(ar, (byte*)pElements, nCount, 4u);
    }

    /// <summary>
    /// Same null check, with 8 bytes per double.
    /// </summary>
    internal static unsafe void SerializeDoubleElements(CArchive* ar, double* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        SerializeRawElements(ar, (byte*)pElements, nCount, 8u);
    }

    /// <summary>
    /// Same null check, with 4 bytes per Suffix value.
    /// </summary>
    internal static unsafe void SerializeSuffixElements(CArchive* ar, CCSNumEdit.Suffix* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        SerializeRawElements(ar, (byte*)pElements, nCount, 4u);
    }

    /// <summary>
    /// Destroys the string member located at offset 4 of the association entry.
    /// </summary>
    internal static unsafe void tgm(fx.CAssoc* self)
    {
        StringDestroy((ATL.ah*)((byte*)self + 4));
    }

    /// <summary>
    /// Returns the control pointer stored at offset 72 of the exchange object.
    /// </summary>
    internal static unsafe CCSControl* RadioBoxDdxGetControl(CCSRadioBox.DDXToInt* self)
    {
        return *(CCSControl**)((byte*)self + 72);
    }

    /// <summary>
    /// Stores id in the slot that RadioButtonValueMapAt returns for button from the map at offset
    /// 76 of the exchange object.
    /// </summary>
    internal static unsafe void RadioBoxDdxSetButtonValue(CCSRadioBox.DDXToInt* self, CCSRadioButton* button, int id)
    {
        *RadioButtonValueMapAt((jr*)((byte*)self + 76), button) = id;
    }

    /// <summary>
    /// Store-count or load-and-resize sequence for the radio button array, followed by the button
    /// pointers.
    /// </summary>
    internal static unsafe void RadioButtonArraySerialize(jq* self, CArchive* archive)
    {
        if (!ArchiveIsLoading(archive))
        {
            ArchiveWriteCount(archive, (uint)(*(int*)((byte*)self + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(archive);
            RadioButtonArraySetSize(self, (int)count, -1);
        }
        SerializeRadioButtonPointers(archive, *(CCSRadioButton***)((byte*)self + 4), *(int*)((byte*)self + 8));
    }

    /// <summary>
    /// Same null check as the other element serializers; the button pointers are moved as raw
    /// 4-byte values.
    /// </summary>
    internal static unsafe void SerializeRadioButtonPointers(CArchive* ar, CCSRadioButton** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        SerializeRawElements(ar, (byte*)pElements, nCount, 4u);
    }

    /// <summary>
    /// Passes this button to tgu for the owner stored at offset 84, and skips the call when no
    /// owner is set; the result is 0 in both cases.
    /// </summary>
    internal static unsafe int RadioButtonNotifyOwner(CCSRadioButton* self)
    {
        CCSRadioBox* owner = *(CCSRadioBox**)((byte*)self + 84);
        if (owner != null)
        {
            tgu(owner, self);
        }
        return 0;
    }

    /// <summary>
    /// Reads the check state first and sends BM_SETCHECK only when it is not already BST_CHECKED,
    /// so a button that is already checked gets no message; any other state, including values
    /// besides the two defined here, is replaced with checked.
    /// </summary>
    internal static unsafe void RadioButtonCheck(CCSRadioButton* self)
    {
        int handle = *(int*)((byte*)self + 32);
        if (SendMessageA(handle, BM_GETCHECK, 0u, 0) != BST_CHECKED)
        {
            SendMessageA(handle, BM_SETCHECK, BST_CHECKED, 0);
        }
    }

    /// <summary>
    /// Mirror of RadioButtonCheck: sends BM_SETCHECK only when the current state is anything other
    /// than BST_UNCHECKED.
    /// </summary>
    internal static unsafe void RadioButtonUncheck(CCSRadioButton* self)
    {
        int handle = *(int*)((byte*)self + 32);
        if (SendMessageA(handle, BM_GETCHECK, 0u, 0) != BST_UNCHECKED)
        {
            SendMessageA(handle, BM_SETCHECK, BST_UNCHECKED, 0);
        }
    }

    /// <summary>
    /// Here self points 84 bytes into the object, so the CWnd part starts 84 bytes before it; that
    /// is the object passed to aazw.
    /// </summary>
    internal static unsafe int CSStaticGetWindowId(CCSStatic* self)
    {
        return aazw((CWnd*)((byte*)self - 84));
    }

    internal static unsafe CWnd* CSStaticGetParentWindow(CCSStatic* self)
    {
        // Offset -52 is the CWnd start (-84) plus 32, the same window handle slot that other code
        // in this class reads at offset 32 of a CWnd.
        return WndFromHandle(GetParent(*(int*)((byte*)self - 52)));
    }

    internal static unsafe CWnd* CSStaticGetWindow(CCSStatic* self)
    {
        return (CWnd*)((byte*)self - 84);
    }

    /// <summary>
    /// Records the requested state through stq only for contexts other than Default and Parent; the
    /// window is then enabled or disabled from what sss returns, not from the enable argument, and
    /// that value is also returned.
    /// </summary>
    internal static unsafe bool CSStaticEnableControl(CCSStatic* self, bool enable, CCSControl.EnableContext context)
    {
        if (context != CCSControl.EnableContext.Default && context != CCSControl.EnableContext.Parent)
        {
            *stq((aq*)((byte*)self + 8), context) = enable;
        }
        bool enabled = sss((CCSControl*)self);
        WndEnableWindow((CWnd*)((byte*)self - 84), enabled ? 1 : 0);
        return enabled;
    }

    /// <summary>
    /// Passes the creation structure on to aacc and returns its result unchanged.
    /// </summary>
    internal static unsafe int tii(CCSStatic* self, tagCREATESTRUCTA* cs)
    {
        return aacc((CWnd*)self, cs);
    }

    /// <summary>
    /// Returns aagj's result for the message without further handling.
    /// </summary>
    internal static unsafe int CSStaticPreTranslateMessage(CCSStatic* self, tagMSG* pMsg)
    {
        return aagj((CWnd*)self, pMsg);
    }

    /// <summary>
    /// Adds SS_NOTIFY and removes no style bits, then calls aadv on the same window.
    /// </summary>
    internal static unsafe void CSStaticEnableNotify(CCSStatic* self)
    {
        WndModifyStyle((CWnd*)self, 0u, SS_NOTIFY, 0u);
        aadv((CWnd*)self);
    }

    /// <summary>
    /// For this class the CWnd part sits at offset 88 after self, so its handle is at 88 + 32 =
    /// 120.
    /// </summary>
    internal static unsafe int StaticOnOffGetWindowId(CCSStaticOnOff* self)
    {
        return aazw((CWnd*)((byte*)self + 88));
    }

    internal static unsafe CWnd* StaticOnOffGetParentWindow(CCSStaticOnOff* self)
    {
        return WndFromHandle(GetParent(*(int*)((byte*)self + 120)));
    }

    internal static unsafe CWnd* StaticOnOffGetWindow(CCSStaticOnOff* self)
    {
        return (CWnd*)((byte*)self + 88);
    }

    internal static unsafe CCSControl* StaticOnOffDdxGetControl(CCSStaticOnOff.DDXToInt* self)
    {
        return *(CCSControl**)((byte*)self + 72);
    }

    /// <summary>
    /// The window embedded at offset 88 is treated as a CKCBusyProgressCtrl. When the result is
    /// disabled, its position at offset 96 is forced to 1 and repainted only if it was different.
    /// The window at offset 120 is repainted whether or not the control ends up enabled.
    /// </summary>
    internal static unsafe bool StaticOnOffEnableControl(CCSStaticOnOff* self, bool enable, CCSControl.EnableContext context)
    {
        bool enabled = sso((CCSControl*)self, enable, context);
        CKCBusyProgressCtrl* indicator = (CKCBusyProgressCtrl*)((byte*)self + 88);
        WndEnableWindow((CWnd*)indicator, enabled ? 1 : 0);
        if (!enabled && *(int*)((byte*)indicator + 96) != 1)
        {
            *(int*)((byte*)indicator + 96) = 1;
            InvalidateRect(*(int*)((byte*)indicator + 32), null, 1);
        }
        InvalidateRect(*(int*)((byte*)self + 120), null, 1);
        return enabled;
    }

    /// <summary>
    /// Sets the indicator position at offset 96 to 1 and invalidates the indicator only if the
    /// value changes, so repeated calls cause no extra repaints.
    /// </summary>
    internal static unsafe void tiw(CCSStaticOnOff* self)
    {
        byte* indicator = (byte*)self + 88;
        if (*(int*)(indicator + 96) != 1)
        {
            *(int*)(indicator + 96) = 1;
            InvalidateRect(*(int*)(indicator + 32), null, 1);
        }
    }

    /// <summary>
    /// Counterpart of tiw that sets the indicator position to 0, again repainting only on a change.
    /// </summary>
    internal static unsafe void tix(CCSStaticOnOff* self)
    {
        byte* indicator = (byte*)self + 88;
        if (*(int*)(indicator + 96) != 0)
        {
            *(int*)(indicator + 96) = 0;
            InvalidateRect(*(int*)(indicator + 32), null, 1);
        }
    }

    /// <summary>
    /// Uses colour value 0 and an inner margin of 2.
    /// </summary>
    internal static unsafe void StaticOnOffSetupIndicatorDefault(CCSStaticOnOff* self)
    {
        StaticOnOffSetupIndicator(self, 0u, 2);
    }

    /// <summary>
    /// Stores self at offset 172 and sets the indicator's step count (offset 88) to 1, then its
    /// offset-116 field to 0, calling BusyProgressRecalculate after each write so both values are
    /// taken into account. The colour and margin are stored on the outer object, and the position
    /// is left at 1, repainting only if it changed.
    /// </summary>
    internal static unsafe void StaticOnOffSetupIndicator(CCSStaticOnOff* self, uint col, int innerMargin)
    {
        *(CCSStaticOnOff**)((byte*)self + 172) = self;
        CKCBusyProgressCtrl* indicator = (CKCBusyProgressCtrl*)((byte*)self + 88);
        *(int*)((byte*)indicator + 88) = 1;
        BusyProgressRecalculate(indicator);
        *(uint*)((byte*)self + 264) = col;
        *(int*)((byte*)indicator + 116) = 0;
        BusyProgressRecalculate(indicator);
        *(int*)((byte*)self + 248) = innerMargin;
        if (*(int*)((byte*)indicator + 96) != 1)
        {
            *(int*)((byte*)indicator + 96) = 1;
            InvalidateRect(*(int*)((byte*)indicator + 32), null, 1);
        }
    }

    /// <summary>
    /// Empty: the data exchange is ignored.
    /// </summary>
    internal static unsafe void tje(CCSStaticOnOff.DDXToInt* self, CDataExchange* pDX)
    {
    }

    internal static unsafe int StatusDisplayGetWindowId(CCSStatusDisplay* self)
    {
        return aazw((CWnd*)((byte*)self + 88));
    }

    internal static unsafe CWnd* StatusDisplayGetParentWindow(CCSStatusDisplay* self)
    {
        return WndFromHandle(GetParent(*(int*)((byte*)self + 120)));
    }

    internal static unsafe CWnd* StatusDisplayGetWindow(CCSStatusDisplay* self)
    {
        return (CWnd*)((byte*)self + 88);
    }

    /// <summary>
    /// The window enabled is the embedded one at offset 88; the state comes from sso and is
    /// returned unchanged.
    /// </summary>
    internal static unsafe bool StatusDisplayEnableControl(CCSStatusDisplay* self, bool enable, CCSControl.EnableContext context)
    {
        bool enabled = sso((CCSControl*)self, enable, context);
        WndEnableWindow((CWnd*)((byte*)self + 88), enabled ? 1 : 0);
        return enabled;
    }

    internal static unsafe int TextboxGetWindowId(CCSTextbox* self)
    {
        return aazw((CWnd*)((byte*)self - 84));
    }

    internal static unsafe CWnd* TextboxGetParentWindow(CCSTextbox* self)
    {
        return WndFromHandle(GetParent(*(int*)((byte*)self - 52)));
    }

    internal static unsafe CWnd* TextboxGetWindow(CCSTextbox* self)
    {
        return (CWnd*)((byte*)self - 84);
    }

    /// <summary>
    /// Converts the stored textbox pointer at offset 72 into its CCSControl part 84 bytes further
    /// on; a null pointer stays null instead of becoming the address 84.
    /// </summary>
    internal static unsafe CCSControl* TextboxDdxGetControl(CCSTextbox.DDXToInt* self)
    {
        byte* textbox = *(byte**)((byte*)self + 72);
        return textbox != null ? (CCSControl*)(textbox + 84) : null;
    }

    /// <summary>
    /// Sends EM_SETREADONLY with wParam 1, so the edit control can only be made read-only by this
    /// call.
    /// </summary>
    internal static unsafe void TextboxSetReadOnly(CCSTextbox* self)
    {
        SendMessageA(*(int*)((byte*)self + 32), EM_SETREADONLY, 1u, 0);
    }

    internal static unsafe bool TextboxEnableControl(CCSTextbox* self, bool enable, CCSControl.EnableContext context)
    {
        bool enabled = sso((CCSControl*)self, enable, context);
        WndEnableWindow((CWnd*)((byte*)self - 84), enabled ? 1 : 0);
        return enabled;
    }

    /// <summary>
    /// Stores StringID in the slot that TextboxValueStringMapAt returns for value from the map at
    /// offset 76.
    /// </summary>
    internal static unsafe void TextboxDdxSetValueString(CCSTextbox.DDXToInt* self, int StringID, int value)
    {
        *TextboxValueStringMapAt((hs*)((byte*)self + 76), value) = StringID;
    }

    /// <summary>
    /// Empty: the data exchange is ignored.
    /// </summary>
    internal static unsafe void tkc(CCSTextbox.DDXToInt* self, CDataExchange* pDX)
    {
    }

    internal static unsafe int CSTimeIntervalGetWindowId(CCSTimeInterval* self)
    {
        return aazw((CWnd*)((byte*)self - 84));
    }

    internal static unsafe CWnd* CSTimeIntervalGetParentWindow(CCSTimeInterval* self)
    {
        return WndFromHandle(GetParent(*(int*)((byte*)self - 52)));
    }

    internal static unsafe CWnd* CSTimeIntervalGetWindow(CCSTimeInterval* self)
    {
        return (CWnd*)((byte*)self - 84);
    }

    /// <summary>
    /// Same null-preserving +84 conversion as TextboxDdxGetControl, using the interval pointer at
    /// offset 72.
    /// </summary>
    internal static unsafe CCSControl* CSTimeIntervalDdxGetControl(CCSTimeInterval.DDX* self)
    {
        byte* interval = *(byte**)((byte*)self + 72);
        return interval != null ? (CCSControl*)(interval + 84) : null;
    }

    internal static unsafe bool CSTimeIntervalEnableControl(CCSTimeInterval* self, bool enable, CCSControl.EnableContext context)
    {
        bool enabled = sso((CCSControl*)self, enable, context);
        WndEnableWindow((CWnd*)((byte*)self - 84), enabled ? 1 : 0);
        return enabled;
    }

    /// <summary>
    /// Sends message 1046 to the parent with self as wParam and 0 as lParam; szNr is not passed on.
    /// When there is no parent wrapper, the message goes to handle 0.
    /// </summary>
    internal static unsafe void CSTimeIntervalNotifySwitchTime1(CCSTimeInterval* self, short szNr)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)self + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1046u, (uint)self, 0);
    }

    /// <summary>
    /// Same as CSTimeIntervalNotifySwitchTime1 with message 1047; szNr is not sent.
    /// </summary>
    internal static unsafe void CSTimeIntervalNotifySwitchTime2(CCSTimeInterval* self, short szNr)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)self + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1047u, (uint)self, 0);
    }

    /// <summary>
    /// Sends message 1048 with self as wParam; index, FromTime and ToTime are not passed to the
    /// parent.
    /// </summary>
    internal static unsafe void CSTimeIntervalNotifyInterval1(CCSTimeInterval* self, short index, double FromTime, double ToTime)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)self + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1048u, (uint)self, 0);
    }

    /// <summary>
    /// Sends message 1049 with self as wParam; index and both times are not passed on.
    /// </summary>
    internal static unsafe void CSTimeIntervalNotifyInterval2(CCSTimeInterval* self, short index, double FromTime, double ToTime)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)self + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1049u, (uint)self, 0);
    }

    /// <summary>
    /// Sends message 1050 with self as wParam; the range values are not passed on.
    /// </summary>
    internal static unsafe void CSTimeIntervalNotifyRange(CCSTimeInterval* self, double FromTime, double ToTime)
    {
        CWnd* parent = WndFromHandle(GetParent(*(int*)((byte*)self + 32)));
        int parentHandle = parent == null ? 0 : *(int*)((byte*)parent + 32);
        SendMessageA(parentHandle, 1050u, (uint)self, 0);
    }

    /// <summary>
    /// Same null check as the other serializers, moving each IntervalKey as a raw 8-byte value.
    /// </summary>
    internal static unsafe void SerializeCSIntervalKeys(CArchive* ar, CCSTimeInterval.DDX.IntervalKey* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        SerializeRawElements(ar, (byte*)pElements, nCount, 8u);
    }

    /// <summary>
    /// Returns the class message map regardless of self.
    /// </summary>
    internal static unsafe AFX_MSGMAP* BusyProgressGetMessageMap(CKCBusyProgressCtrl* self)
    {
        return BusyProgressGetThisMessageMap();
    }

    /// <summary>
    /// Calls WndGetStyle and discards the result, then calls aadv before recalculating the control.
    /// </summary>
    internal static unsafe void tma(CKCBusyProgressCtrl* self)
    {
        WndGetStyle((CWnd*)self);
        aadv((CWnd*)self);
        BusyProgressRecalculate(self);
    }

    /// <summary>
    /// Passes the rectangle and the colour value stored at offset 164 to aayt.
    /// </summary>
    internal static unsafe void BusyProgressFillRect(CKCBusyProgressCtrl* self, CDC* dc, CRect* rect)
    {
        aayt(dc, (tagRECT*)rect, *(uint*)((byte*)self + 164));
    }

    /// <summary>
    /// Draws with the GDI Rectangle call on the device context handle at offset 4 of dc, reading
    /// the rectangle as left, top, right and bottom.
    /// </summary>
    internal static unsafe void BusyProgressDrawRectangle(CKCBusyProgressCtrl* self, CDC* dc, CRect* rect)
    {
        int* bounds = (int*)rect;
        Rectangle(*(int*)((byte*)dc + 4), bounds[0], bounds[1], bounds[2], bounds[3]);
    }

    /// <summary>
    /// After default handling, caches the new client rectangle at offset 100. If a memory DC handle
    /// is stored at offset 188, the previously saved bitmap's handle (or null) is passed to aaio,
    /// and then aagq and aazu run on the objects at offsets 200 and 184.
    /// </summary>
    internal static unsafe void BusyProgressOnSize(CKCBusyProgressCtrl* self, uint nType, int cx, int cy)
    {
        WndDefault((CWnd*)self);
        GetClientRect(*(int*)((byte*)self + 32), (tagRECT*)((byte*)self + 100));
        uint memoryDc = *(uint*)((byte*)self + 188);
        if (memoryDc != 0u)
        {
            CBitmap* oldBitmap = *(CBitmap**)((byte*)self + 208);
            void* oldBitmapHandle = oldBitmap == null ? null : *(void**)((byte*)oldBitmap + 4);
            aaio(memoryDc, oldBitmapHandle);
            aagq((CGdiObject*)((byte*)self + 200));
            aazu((CDC*)((byte*)self + 184));
        }
    }

    /// <summary>
    /// With bit 0 of offset 148 set, the direction at offset 92 turns around at the ends. Example
    /// with 5 steps: position 4 equals 5 - 1, so the direction becomes -1 and the position moves to
    /// 3; at position 0 it becomes +1. Without that bit, the position changes by the direction with
    /// no bounds check.
    /// </summary>
    internal static unsafe void BusyProgressStep(CKCBusyProgressCtrl* self)
    {
        byte* control = (byte*)self;
        if ((*(int*)(control + 148) & 1) != 0)
        {
            int position = *(int*)(control + 96);
            if (position == *(int*)(control + 88) - 1)
            {
                *(int*)(control + 92) = -1;
            }
            if (position == 0)
            {
                *(int*)(control + 92) = 1;
            }
        }
        *(int*)(control + 96) = *(int*)(control + 96) + *(int*)(control + 92);
        InvalidateRect(*(int*)(control + 32), null, 1);
    }

    /// <summary>
    /// Worker loop: a null parameter returns uint.MaxValue at once. Otherwise the byte at offset
    /// 140 is set to 1, and each pass advances the position like BusyProgressStep, repaints and
    /// sleeps for the interval at offset 144. The loop ends only after that byte is found zero at
    /// the end of a pass, which nothing in this method does.
    /// </summary>
    internal static unsafe uint BusyProgressThreadProc(void* pParam)
    {
        if (pParam == null)
        {
            return uint.MaxValue;
        }
        byte* control = (byte*)pParam;
        *(control + 140) = 1;
        do
        {
            if ((*(int*)(control + 148) & 1) != 0)
            {
                int position = *(int*)(control + 96);
                if (position == *(int*)(control + 88) - 1)
                {
                    *(int*)(control + 92) = -1;
                }
                if (position == 0)
                {
                    *(int*)(control + 92) = 1;
                }
            }
            *(int*)(control + 96) = *(int*)(control + 96) + *(int*)(control + 92);
            InvalidateRect(*(int*)(control + 32), null, 1);
            Sleep(*(uint*)(control + 144));
        } while (*(control + 140) != 0);
        *(control + 140) = 0;
        return 0u;
    }

    /// <summary>
    /// Stores wParam as the step count and recalculates before repainting, so painting sees values
    /// derived from the new count; the handler always returns 1.
    /// </summary>
    internal static unsafe int BusyProgressOnSetNumSteps(CKCBusyProgressCtrl* self, uint wParam, int lParam)
    {
        *(int*)((byte*)self + 88) = (int)wParam;
        BusyProgressRecalculate(self);
        InvalidateRect(*(int*)((byte*)self + 32), null, 1);
        return 1;
    }

    /// <summary>
    /// Stores wParam directly as the position, with no check against the step count.
    /// </summary>
    internal static unsafe int BusyProgressOnSetPos(CKCBusyProgressCtrl* self, uint wParam, int lParam)
    {
        *(int*)((byte*)self + 96) = (int)wParam;
        InvalidateRect(*(int*)((byte*)self + 32), null, 1);
        InvalidateRect(*(int*)((byte*)self + 32), null, 1);
        return 1;
    }

    /// <summary>
    /// Writes wParam to offset 116, the same field StaticOnOffSetupIndicator clears, and then
    /// recalculates and repaints.
    /// </summary>
    internal static unsafe int tmq(CKCBusyProgressCtrl* self, uint wParam, int lParam)
    {
        *(int*)((byte*)self + 116) = (int)wParam;
        BusyProgressRecalculate(self);
        InvalidateRect(*(int*)((byte*)self + 32), null, 1);
        return 1;
    }

    /// <summary>
    /// Only stores the interval; nothing is repainted, and a running BusyProgressThreadProc uses
    /// the new value at its next Sleep.
    /// </summary>
    internal static unsafe int BusyProgressOnSetInterval(CKCBusyProgressCtrl* self, uint wParam, int lParam)
    {
        *(int*)((byte*)self + 144) = (int)wParam;
        return 1;
    }

    /// <summary>
    /// Stores wParam at offset 152 and lParam at offset 156 without further processing.
    /// </summary>
    internal static unsafe int tms(CKCBusyProgressCtrl* self, uint wParam, int lParam)
    {
        *(int*)((byte*)self + 152) = (int)wParam;
        *(int*)((byte*)self + 156) = lParam;
        return 1;
    }

    internal static unsafe int tmu(CKCBusyProgressCtrl* self, uint wParam, int lParam)
    {
        tmm(self);
        return 1;
    }

    /// <summary>
    /// BusyProgressStep already invalidates the window; the handler invalidates it again and
    /// returns 1.
    /// </summary>
    internal static unsafe int BusyProgressOnStepIt(CKCBusyProgressCtrl* self, uint wParam, int lParam)
    {
        BusyProgressStep(self);
        InvalidateRect(*(int*)((byte*)self + 32), null, 1);
        return 1;
    }

    internal static unsafe int tmx(CKCBusyProgressCtrl* self, tagCREATESTRUCTA* cs)
    {
        return aacc((CWnd*)self, cs);
    }

    internal static unsafe void NTGraphDtor(CNTGraph* self)
    {
        aagu((CWnd*)self);
    }

    internal static unsafe CRuntimeClass* NTGraphGetBaseClass()
    {
        return aazq();
    }

    /// <summary>
    /// Each setter passes a fixed number, the VARIANT tag matching its argument type and the value
    /// to aazo; tne and tnf send shorts as VT_I2.
    /// </summary>
    internal static unsafe void tne(CNTGraph* self, short value)
    {
        aazo((CWnd*)self, 5, VT_I2, value);
    }

    internal static unsafe void tnf(CNTGraph* self, short value)
    {
        aazo((CWnd*)self, 6, VT_I2, value);
    }

    /// <summary>
    /// tng and tnh send the string pointer with the VT_BSTR tag.
    /// </summary>
    internal static unsafe void tng(CNTGraph* self, sbyte* value)
    {
        aazo((CWnd*)self, 8, VT_BSTR, value);
    }

    internal static unsafe void tnh(CNTGraph* self, sbyte* value)
    {
        aazo((CWnd*)self, 9, VT_BSTR, value);
    }

    /// <summary>
    /// tni and tnj send ints with the VT_I4 tag.
    /// </summary>
    internal static unsafe void tni(CNTGraph* self, int value)
    {
        aazo((CWnd*)self, 47, VT_I4, value);
    }

    internal static unsafe void tnj(CNTGraph* self, int value)
    {
        aazo((CWnd*)self, 23, VT_I4, value);
    }

    /// <summary>
    /// A null self yields handle 0, which IsWindow rejects, so the handle is read again only for a
    /// real window. The window is hidden only while visible, and WS_VISIBLE is then cleared from
    /// the style.
    /// </summary>
    internal static unsafe void ProgressWndHide(CProgressWnd* self)
    {
        int handle = self == null ? 0 : *(int*)((byte*)self + 32);
        if (IsWindow(handle) != 0 && IsWindowVisible(*(int*)((byte*)self + 32)) != 0)
        {
            WndShowWindow((CWnd*)self, SW_HIDE);
            WndModifyStyle((CWnd*)self, WS_VISIBLE, 0u, 0u);
        }
    }

    /// <summary>
    /// Runs only for an existing, hidden window: WS_VISIBLE is added, the window is shown with
    /// SW_SHOWNA so it does not take activation, and RedrawWindow repaints it at once, frame
    /// included.
    /// </summary>
    internal static unsafe void ProgressWndShow(CProgressWnd* self)
    {
        int handle = self == null ? 0 : *(int*)((byte*)self + 32);
        if (IsWindow(handle) != 0 && IsWindowVisible(*(int*)((byte*)self + 32)) == 0)
        {
            WndModifyStyle((CWnd*)self, 0u, WS_VISIBLE, 0u);
            WndShowWindow((CWnd*)self, SW_SHOWNA);
            RedrawWindow(*(int*)((byte*)self + 32), null, null, RDW_INVALIDATE | RDW_ERASE | RDW_UPDATENOW | RDW_FRAME);
        }
    }

    /// <summary>
    /// Passes the range to the progress control at offset 240 (PBM_SETRANGE32 takes the lower bound
    /// in wParam and the upper in lParam), caches upper, lower and step at offsets 112, 116 and
    /// 108, then sets the step. Example: 0, 100, 10 gives a 0 to 100 range moving 10 per step.
    /// Nothing happens without a valid window.
    /// </summary>
    internal static unsafe void ProgressWndSetRange(CProgressWnd* self, int nLower, int nUpper, int nStep)
    {
        int handle = self == null ? 0 : *(int*)((byte*)self + 32);
        if (IsWindow(handle) != 0)
        {
            int progressHandle = *(int*)((byte*)self + 240);
            SendMessageA(progressHandle, PBM_SETRANGE32, (uint)nLower, nUpper);
            *(int*)((byte*)self + 112) = nUpper;
            *(int*)((byte*)self + 116) = nLower;
            *(int*)((byte*)self + 108) = nStep;
            SendMessageA(progressHandle, PBM_SETSTEP, (uint)nStep, 0);
        }
    }

    /// <summary>
    /// Returns the class message map regardless of self.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ProgressWndGetMessageMap(CProgressWnd* self)
    {
        return ProgressWndGetThisMessageMap();
    }
}
