/*
 * Static handlers for a settings property sheet and several dialogs and pages. They reach each
 * object's fields through fixed byte offsets and raw window handles, on top of MFC data exchange
 * (DDX/DDV) and the property-page kill-active, apply and OK calls. The SMS page blocks leaving,
 * applying and OK while the string at offset 640 is empty, and marks itself modified on edits and
 * check-box changes. SMS messages are 144-byte records; they are copied field by field and
 * serialized in chunks, with the archive mode flag choosing between writing and reading. The E6
 * and E8 helpers answer document capability queries, create pages on the heap, and bind control
 * IDs to member controls.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// 28 dialog IDs; the entry at index i is bound to the label object at page + 300 + i * 196, so
    /// reordering the array rebinds the labels.
    /// </summary>
    private static readonly int[] SonderfunktionLabelIds = {
        2880, 2853, 2855, 2858, 2861, 2864, 2867, 2870, 2873, 2877, 2883, 2886, 2889, 2892,
        2895, 2898, 2901, 2904, 2907, 2910, 2912, 2915, 2918, 2921, 2924, 2927, 2930, 2933
    };

    /// <summary>
    /// 28 dialog IDs; the entry at index i is bound to the edit object at page + 5792 + i * 512, so
    /// the order here fixes which edit gets which ID.
    /// </summary>
    private static readonly int[] SonderfunktionEditIds = {
        1191, 1223, 1172, 1166, 1158, 1149, 1138, 1219, 1215, 1211, 1206, 1201, 1195, 1225,
        1175, 1169, 1129, 1161, 1153, 1143, 1133, 1124, 1217, 1213, 1209, 1204, 1198, 1120
    };

    /// <summary>
    /// Enables or disables the page's buttons from the state of the list whose window handle is
    /// stored at offset 588. Called after every list notification through SmsPageOnListNotify3.
    /// </summary>
    internal static unsafe void SmsPageUpdateButtonStates(CCoCoPcSettingPageSms* page) {
        int hWnd = *(int*)((nint)page + 588);
        bool cond = false;
        // Message 4146 (LVM_GETSELECTEDCOUNT) returns how many rows are selected; any selection
        // enables the two buttons below.
        if (SendMessageA(hWnd, 4146u, 0u, 0) > 0)
            cond = true;
        WndEnableWindow((CWnd*)((nint)page + 472), cond ? 1 : 0);
        WndEnableWindow((CWnd*)((nint)page + 388), cond ? 1 : 0);
        // Message 4100 (LVM_GETITEMCOUNT) returns the row count; with 3 or more rows the control
        // at offset 304 is disabled, so two rows leave it enabled and a third disables it.
        if (SendMessageA(hWnd, 4100u, 0u, 0) >= 3)
            WndEnableWindow((CWnd*)((nint)page + 304), 0);
        else
            WndEnableWindow((CWnd*)((nint)page + 304), 1);
    }



    /// <summary>
    /// List notification handler; refreshes the button states and reports 0 through pResult to mark
    /// the notification as handled without a special result.
    /// </summary>
    internal static unsafe void SmsPageOnListNotify3(
        CCoCoPcSettingPageSms* page,
        tagNMHDR* pNMHDR,
        int* pResult
        ) {
        SmsPageUpdateButtonStates(page);
        *((uint*)pResult) = 0u;
    }



    /// <summary>
    /// Notification handler that runs wot on the page and then writes 0 to pResult.
    /// </summary>
    internal static unsafe void wpe(
        CCoCoPcSettingPageSms* page,
        tagNMHDR* pNMHDR,
        int* pResult
        ) {
        wot(page);
        *((uint*)pResult) = 0u;
    }



    /// <summary>
    /// Any edit on the page marks it modified, which enables the sheet's Apply button.
    /// </summary>
    internal static unsafe void SmsPageOnChange(CCoCoPcSettingPageSms* page) {
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }



    /// <summary>
    /// Commits the controls into the members first, so the length check reads the current text and
    /// not a stale value.
    /// </summary>
    internal static unsafe int SmsPageOnKillActive(CCoCoPcSettingPageSms* page) {
        WndUpdateData((CWnd*)page, 1);
        // An empty string at offset 640 returns 0, which keeps the page active until that field is
        // filled in.
        if (StringGetLength((ATL.ah*)((nint)page + 640)) == 0) {
            return 0;
        }
        return PropertyPageOnKillActive((CPropertyPage*)page);
    }



    /// <summary>
    /// Passes the key message to default window processing; nChar, nRepCnt and nFlags are not read
    /// here.
    /// </summary>
    internal static unsafe void SmsPageOnKeyMessage1(CCoCoPcSettingPageSms* page, uint nChar, uint nRepCnt, uint nFlags) {
        WndDefault((CWnd*)page);
    }



    internal static unsafe void SmsPageOnKeyMessage2(CCoCoPcSettingPageSms* page, uint nChar, uint nRepCnt, uint nFlags) {
        WndDefault((CWnd*)page);
    }



    /// <summary>
    /// Hands the message unchanged to aach and returns its result.
    /// </summary>
    internal static unsafe int SmsPageForwardWindowMessage(
        CCoCoPcSettingPageSms* page,
        uint message,
        uint wParam,
        int lParam,
        int* pLResult
        ) {
        return aach((CWnd*)page, message, wParam, lParam, pLResult);
    }



    internal static unsafe int SmsPageOnNotify(
        CCoCoPcSettingPageSms* page,
        uint wParam,
        int lParam,
        int* pResult
        ) {
        return PropertyPageOnNotify((CPropertyPage*)page, wParam, lParam, pResult);
    }



    /// <summary>
    /// Apply is refused (returns 0) while the string at offset 640 is empty, the same rule
    /// SmsPageOnKillActive enforces.
    /// </summary>
    internal static unsafe int SmsPageOnApply(CCoCoPcSettingPageSms* page) {
        if (StringGetLength((ATL.ah*)((nint)page + 640)) == 0) {
            return 0;
        }
        return PropertyPageOnApply((CPropertyPage*)page);
    }



    /// <summary>
    /// OK is ignored while the string at offset 640 is empty, so the sheet stays open.
    /// </summary>
    internal static unsafe void SmsPageOnOK(CCoCoPcSettingPageSms* page) {
        if (StringGetLength((ATL.ah*)((nint)page + 640)) != 0) {
            PropertyPageOnOK((CPropertyPage*)page);
        }
    }



    /// <summary>
    /// Reads the check box at offset 168 with message 240 (BM_GETCHECK) and stores 1 for checked
    /// and 0 for unchecked in the byte at offset 716; an indeterminate state also counts as 1.
    /// </summary>
    internal static unsafe void SmsPageOnCheck2492Changed(CCoCoPcSettingPageSms* page) {
        byte num;
        if (SendMessageA(*(int*)((nint)page + 168), 240u, 0u, 0) == 0) {
            num = 0;
        } else {
            num = 1;
        }
        *(byte*)((nint)page + 716) = num;
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }



    /// <summary>
    /// Same as the handler above, but for the check box at offset 252, with the result stored at
    /// offset 728.
    /// </summary>
    internal static unsafe void SmsPageOnCheck2493Changed(CCoCoPcSettingPageSms* page) {
        byte num;
        if (SendMessageA(*(int*)((nint)page + 252), 240u, 0u, 0) == 0) {
            num = 0;
        } else {
            num = 1;
        }
        *(byte*)((nint)page + 728) = num;
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }



    /// <summary>
    /// Bounds-checked access to an array of 144-byte SmsMessage records, with the count at offset 8
    /// and the data pointer at offset 4. For example, index 2 returns data + 288, while index -1 or
    /// index == count throws an invalid-argument exception.
    /// </summary>
    internal static unsafe SmsMessage* SmsMessageArrayElementAt(kq* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (SmsMessage*)(nIndex * 144 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }



    /// <summary>
    /// Bit 1 of the archive mode at offset 24 set means loading. When storing, the element count is
    /// written first. When loading, the count is read and the array is resized before the raw
    /// elements are filled in, so the buffer is large enough.
    /// </summary>
    internal static unsafe void SmsMessageArraySerialize(kq* array, CArchive* archive) {
        if ((*(int*)((nint)archive + 24) & 1) == 0) {
            ArchiveWriteCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ArchiveReadCount(archive);
            SmsMessageArraySetSize(array, (int)count, -1);
        }
        SerializeSmsMessageElements(archive, (SmsMessage*)(*(int*)((nint)array + 4)), *(int*)((nint)array + 8));
    }



    /// <summary>
    /// Copies SmsMessage records as raw bytes to or from the archive, so any pointers or string
    /// handles inside the records are written verbatim.
    /// </summary>
    internal static unsafe void SerializeSmsMessageElements(CArchive* ar, SmsMessage* pElements, int nCount) {
        // A null buffer is accepted only when nCount is 0.
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint count = (uint)nCount;
        SmsMessage* ptr = pElements;
        if ((*(int*)((nint)ar + 24) & 1) == 0) {
            while (count > 0u) {
                // 14913080 is the largest count whose size in bytes (count * 144 = 2147483520)
                // still fits in a signed 32-bit length, so each chunk write stays under 2^31
                // bytes.
                uint chunk = count < 14913080u ? count : 14913080u;
                uint bytes = chunk * 144u;
                ArchiveWrite(ar, (void*)ptr, bytes);
                count -= chunk;
                ptr = (SmsMessage*)((int)bytes + (nint)ptr);
            }
        } else {
            while (count > 0u) {
                uint chunk = count < 14913080u ? count : 14913080u;
                uint bytes = chunk * 144u;
                // A short read raises an archive exception with cause 3 (end of file) instead of
                // leaving a partly filled record.
                if (ArchiveRead(ar, (void*)ptr, bytes) != bytes) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                count -= chunk;
                ptr = (SmsMessage*)((int)bytes + (nint)ptr);
            }
        }
    }



    /// <summary>
    /// Copies a 144-byte SmsMessage field by field. String and RemoteString members go through
    /// their assign helpers, so each keeps its own string object instead of sharing the source's
    /// string pointer. The dword at offset 0 is not copied.
    /// </summary>
    internal static unsafe SmsMessage* SmsMessageAssign(SmsMessage* target, SmsMessage* source) {
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        // Three RemoteString members sit at offsets 12, 44 and 80, each 32 bytes apart or more,
        // matching the 32-byte layout that RemoteStringAssign copies.
        RemoteStringAssign((RemoteString*)((nint)target + 12), (RemoteString*)((nint)source + 12));
        RemoteStringAssign((RemoteString*)((nint)target + 44), (RemoteString*)((nint)source + 44));
        // Plain string members at 76, 112 and 140 are assigned between the RemoteString and scalar
        // copies, following the record layout.
        StringAssign((ATL.ah*)((nint)target + 76), (ATL.ah*)((nint)source + 76));
        RemoteStringAssign((RemoteString*)((nint)target + 80), (RemoteString*)((nint)source + 80));
        StringAssign((ATL.ah*)((nint)target + 112), (ATL.ah*)((nint)source + 112));
        *(int*)((nint)target + 116 + 4) = *(int*)((nint)source + 116 + 4);
        *(byte*)((nint)target + 116 + 8) = *(byte*)((nint)source + 116 + 8);
        *(byte*)((nint)target + 116 + 9) = *(byte*)((nint)source + 116 + 9);
        *(int*)((nint)target + 128 + 4) = *(int*)((nint)source + 128 + 4);
        *(byte*)((nint)target + 128 + 8) = *(byte*)((nint)source + 128 + 8);
        *(byte*)((nint)target + 128 + 9) = *(byte*)((nint)source + 128 + 9);
        StringAssign((ATL.ah*)((nint)target + 140), (ATL.ah*)((nint)source + 140));
        // Returns target so that calls can be chained like an assignment operator.
        return target;
    }



    /// <summary>
    /// Copies the scalar fields of a RemoteString directly and assigns its two string members at
    /// offsets 20 and 24, leaving the dword at offset 0 and the one at offset 8 untouched.
    /// </summary>
    internal static unsafe RemoteString* RemoteStringAssign(RemoteString* target, RemoteString* source) {
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8 + 4) = *(int*)((nint)source + 8 + 4);
        *(short*)((nint)target + 8 + 8) = *(short*)((nint)source + 8 + 8);
        *(short*)((nint)target + 8 + 10) = *(short*)((nint)source + 8 + 10);
        StringAssign((ATL.ah*)((nint)target + 20), (ATL.ah*)((nint)source + 20));
        StringAssign((ATL.ah*)((nint)target + 24), (ATL.ah*)((nint)source + 24));
        *(int*)((nint)target + 28) = *(int*)((nint)source + 28);
        return target;
    }



    /// <summary>
    /// Sends 4138 (LVM_UPDATE) for row nItem to the list whose handle is at offset 32, which makes
    /// the control redraw that row.
    /// </summary>
    internal static unsafe int ListCtrlUpdateItem(CListCtrl* list, int nItem) {
        return SendMessageA(*(int*)((nint)list + 32), 4138u, (uint)nItem, 0);
    }



    /// <summary>
    /// Heap factory for the MFC runtime-class system. If the constructor throws, the finally block
    /// frees the 172-byte allocation through the unwind helper. If allocation returns null, null is
    /// returned without constructing anything.
    /// </summary>
    internal static unsafe CObject* SmsProviderPageCreateObject() {
        CCoCoPcSettingPageSmsProvider* memory = (CCoCoPcSettingPageSmsProvider*)@new(172u);
        bool constructed = false;
        try {
            CCoCoPcSettingPageSmsProvider* page = null;
            if (memory != null) {
                page = SmsProviderPageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    internal static unsafe CRuntimeClass* SmsProviderPageGetBaseClass() {
        return GetPropertyPageRuntimeClass();
    }



    /// <summary>
    /// Binds control 2403 to the string at offset 136 and, while saving, rejects text longer than
    /// 60 characters.
    /// </summary>
    internal static unsafe void SmsProviderPageDoDataExchange(
        CCoCoPcSettingPageSmsProvider* page,
        CDataExchange* pDX
        ) {
        ATL.ah* providerText = (ATL.ah*)((nint)page + 136);
        DDX_Text(pDX, 2403, providerText);
        DDV_MaxChars(pDX, providerText, 60);
    }



    internal static unsafe void SmsProviderPageOnChange(CCoCoPcSettingPageSmsProvider* page) {
        PropertyPageSetModified((CPropertyPage*)page, 1);
    }



    internal static unsafe CRuntimeClass* SettingsSheetGetBaseClass() {
        return GetPropertySheetRuntimeClass();
    }



    /// <summary>
    /// Commits the active page's controls; wri runs only when that exchange succeeds, so a failed
    /// validation skips it.
    /// </summary>
    internal static unsafe void wrh(CCoCoPcSettingsSheet* sheet) {
        if (WndUpdateData((CWnd*)PropertySheetGetActivePage((CPropertySheet*)sheet), 1) != 0) {
            wri(sheet);
        }
    }



    /// <summary>
    /// Returns 1 only when the global mgu is 44 or 91 and the global mgt is below 10; for example,
    /// mgu = 91 with mgt = 9 gives 1, and mgt = 10 gives 0.
    /// </summary>
    internal static unsafe int wrk(CCoCoPcSettingsSheet* sheet) {
        if ((mgu == 44 || mgu == 91) && mgt < 10u) {
            return 1;
        }
        return 0;
    }



    /// <summary>
    /// Binds combo 2466 both as a control object and as the selected text at offset 200. The name
    /// field 2472 is limited to 50 characters and the number field 2457 must lie in 0..65535.
    /// </summary>
    internal static unsafe void InputTypeDialogDoDataExchange(CInputTypeDialog* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 2466, (CWnd*)((nint)dialog + 116));
        DDX_CBString(pDX, 2466, (ATL.ah*)((nint)dialog + 200));
        ATL.ah* name = (ATL.ah*)((nint)dialog + 204);
        DDX_Text(pDX, 2472, name);
        DDV_MaxChars(pDX, name, 50);
        uint* value = (uint*)((nint)dialog + 208);
        DDX_Text(pDX, 2457, value);
        DDV_MinMaxUInt(pDX, *value, 0u, 65535u);
    }



    /// <summary>
    /// The dialog closes with OK only when the name at offset 204 is non-empty after the controls
    /// are committed; otherwise it stays open.
    /// </summary>
    internal static unsafe void InputTypeDialogOnOK(CInputTypeDialog* dialog) {
        WndUpdateData((CWnd*)dialog, 1);
        if (StringGetLength((ATL.ah*)((nint)dialog + 204)) != 0) {
            DialogOnOK((CDialog*)dialog);
        }
    }



    /// <summary>
    /// Control 2405 is subclassed into the member at offset 116, two combo texts go to offsets 200
    /// and 204, and the radio group starting at 2494 gives the zero-based selected button at offset
    /// 212.
    /// </summary>
    internal static unsafe void SmsDialogDoDataExchange(CSmsDialog* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 2405, (CWnd*)((nint)dialog + 116));
        DDX_CBString(pDX, 2402, (ATL.ah*)((nint)dialog + 200));
        DDX_CBString(pDX, 2400, (ATL.ah*)((nint)dialog + 204));
        DDX_Radio(pDX, 2494, (int*)((nint)dialog + 212));
    }



    internal static unsafe AFX_MSGMAP* SmsDialogGetMessageMap(CSmsDialog* dialog) {
        return SmsDialogGetThisMessageMap();
    }



    /// <summary>
    /// Fills the dialog members from a message before the dialog is shown, and keeps the message
    /// pointer as a 32-bit int at offset 220.
    /// </summary>
    internal static unsafe void SmsDialogLoadMessage(CSmsDialog* dialog, SmsMessage* message) {
        StringAssign((ATL.ah*)((nint)dialog + 200), wse(message));
        StringAssign((ATL.ah*)((nint)dialog + 204), wsg(message));
        int num;
        // Only type bytes 1 and 2 are kept; any other value at offset 136 becomes 0.
        switch (*(byte*)((nint)message + 136)) {
        case 1:
            num = 1;
            break;
        case 2:
            num = 2;
            break;
        default:
            num = 0;
            break;
        }
        *(int*)((nint)dialog + 208) = num;
        // Type 1 selects the first radio button and type 2 the second. For type 0 the radio value
        // at offset 212 is left as it was.
        if (num == 1) {
            *(int*)((nint)dialog + 212) = 0;
        } else if (num == 2) {
            *(int*)((nint)dialog + 212) = 1;
        }
        StringAssign((ATL.ah*)((nint)dialog + 216), wsd(message));
        *(int*)((nint)dialog + 220) = (int)message;
    }



    internal static unsafe void wsa(CSmsDialog* dialog) {
    }



    internal static unsafe void wsb(CSmsDialog* dialog) {
    }



    /// <summary>
    /// Returns 108 for every message; the argument is not read.
    /// </summary>
    internal static unsafe int wsj(SmsMessage* message) {
        return 108;
    }



    internal static unsafe void DebugDeviceDialogDoDataExchange(CDebugDeviceDialog* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 2408, (CWnd*)((nint)dialog + 116));
    }



    /// <summary>
    /// Runs the base dialog initialization and returns 1 so that Windows sets the default focus.
    /// </summary>
    internal static unsafe int DebugDeviceDialogOnInitDialog(CDebugDeviceDialog* dialog) {
        DialogOnInitDialog((CDialog*)dialog);
        return 1;
    }



    /// <summary>
    /// Runs wsu and then pushes the members into the controls (UpdateData with 0), so whatever wsu
    /// changed is shown on screen.
    /// </summary>
    internal static unsafe void wss(CDebugDeviceDialog* dialog) {
        wsu(dialog);
        WndUpdateData((CWnd*)dialog, 0);
    }



    internal static unsafe void DebugDeviceDialogOnCancel(CDebugDeviceDialog* dialog) {
        DialogOnCancel((CDialog*)dialog);
    }



    /// <summary>
    /// Returns 0 when exactly one of the document's value at offset 168 and the device's value at
    /// offset 20 is 31, and 1 otherwise. For example, 31 and 31 give 1, 31 and 5 give 0, and 5 and
    /// 7 give 1.
    /// </summary>
    internal static unsafe int E6StdDocIsDevice(
        CE6_StdDoc* doc,
        CDevice* pDevice
        ) {
        int num = *(int*)((nint)doc + 168);
        int deviceNum = *(int*)((nint)pDevice + 20);
        if ((num == 31 && deviceNum != 31) || (num != 31 && deviceNum == 31)) {
            return 0;
        }
        return 1;
    }



    /// <summary>
    /// Maps nr to a single-bit flag. For nr 1 the result depends on which bus byte matches: busk
    /// equal to the byte at 151 gives 2, otherwise equal to the byte at 152 gives 4, otherwise 0.
    /// Values of nr outside 1..7 give 0.
    /// </summary>
    internal static unsafe uint E6StdDocGetNumberFlag(
        CE6_StdDoc* doc,
        uint nr,
        byte busk
        ) {
        switch ((int)nr) {
        case 1:
            if (*(byte*)((nint)doc + 151) == busk) {
                return 2u;
            }
            if (*(byte*)((nint)doc + 152) == busk) {
                return 4u;
            }
            return 0u;
        case 2:
            return 1u;
        case 3:
            return 8u;
        case 4:
            return 16u;
        case 5:
            return 128u;
        case 6:
            return 64u;
        case 7:
            return 32u;
        }
        return 0u;
    }



    /// <summary>
    /// Module type 3 needs bit 64 of the dword at offset 160. Type 6 is rejected when busKennung
    /// matches the byte at 151 while the dword at 192 is 0, or matches the byte at 152 while the
    /// dword at 196 is 0. Every other type is reported as supported.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool E6StdDocIsModuleSupported(
        CE6_StdDoc* doc,
        byte modultype,
        byte buskennung
        ) {
        bool result = true;
        switch ((int)modultype) {
        case 3:
            if ((*(int*)((nint)doc + 160) & 64) == 0) {
                result = false;
            }
            break;
        case 6:
            if (*(byte*)((nint)doc + 151) == buskennung && *(int*)((nint)doc + 192) == 0) {
                result = false;
            }
            if (*(byte*)((nint)doc + 152) == buskennung && *(int*)((nint)doc + 196) == 0) {
                result = false;
            }
            break;
        }
        return result;
    }



    /// <summary>
    /// The application object is read from the module state before any check, although it is only
    /// used for the group lookup at the end.
    /// </summary>
    internal static unsafe int E6StdSupportsSoftware(int softwareNr) {
        CParasoftApp* app = (CParasoftApp*)(*(int*)((nint)AfxGetModuleState() + 4));
        // 0 is rejected first. The listed numbers are accepted without a lookup, and any other
        // number is accepted only if IsSoftwareNrInGroup finds it in group 0.
        if (softwareNr == 0) {
            return 0;
        }
        switch (softwareNr) {
        case 31:
        case 34:
        case 40:
        case 41:
        case 67:
        case 75:
        case 79:
        case 94:
        case 96:
            return 1;
        }
        if (IsSoftwareNrInGroup(app, 0, softwareNr) == 0) {
            return 0;
        }
        return 1;
    }



    /// <summary>
    /// Only parameter 270 is ever hidden, and only when the document's value at offset 168 is 31;
    /// heizkreis is not read.
    /// </summary>
    internal static unsafe int E6StdDocIsParameterAvailable(
        CE6_StdDoc* doc,
        int parameter,
        byte heizkreis
        ) {
        if (parameter == 270 && *(int*)((nint)doc + 168) == 31) {
            return 0;
        }
        return 1;
    }



    internal static unsafe void E6StdViewOnDraw(CE6_StdView* view, CDC* pDC) {
    }



    /// <summary>
    /// Same factory pattern as the SMS provider page, with a 368-byte allocation and a constructor
    /// argument of 0.
    /// </summary>
    internal static unsafe CObject* E6PelletPageCreateObject() {
        CE6PelletPage* memory = (CE6PelletPage*)@new(368u);
        bool constructed = false;
        try {
            CE6PelletPage* page = null;
            if (memory != null) {
                page = E6PelletPageCtor(memory, 0u);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    internal static unsafe AFX_MSGMAP* E6PelletPageGetMessageMap(CE6PelletPage* page) {
        return E6PelletPageGetThisMessageMap();
    }



    /// <summary>
    /// Same factory pattern, with a 328-byte allocation and a constructor argument of 0.
    /// </summary>
    internal static unsafe CObject* E6SonderPageCreateObject() {
        CE6SonderPage* memory = (CE6SonderPage*)@new(328u);
        bool constructed = false;
        try {
            CE6SonderPage* page = null;
            if (memory != null) {
                page = E6SonderPageCtor(memory, 0u);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    internal static unsafe AFX_MSGMAP* E6SonderPageGetMessageMap(CE6SonderPage* page) {
        return E6SonderPageGetThisMessageMap();
    }



    /// <summary>
    /// Several control handlers share wvf, so the four 287 handlers and the four 284 handlers
    /// differ only in which control triggers them.
    /// </summary>
    internal static unsafe void E6SonderPageHandle287A(CE6SonderPage* page) {
        wvf(page, 287);
    }



    internal static unsafe void E6SonderPageHandle287B(CE6SonderPage* page) {
        wvf(page, 287);
    }



    internal static unsafe void E6SonderPageHandle284A(CE6SonderPage* page) {
        wvf(page, 284);
    }



    internal static unsafe void E6SonderPageHandle284B(CE6SonderPage* page) {
        wvf(page, 284);
    }



    internal static unsafe void E6SonderPageHandle284C(CE6SonderPage* page) {
        wvf(page, 284);
    }



    internal static unsafe void E6SonderPageHandle284D(CE6SonderPage* page) {
        wvf(page, 284);
    }



    internal static unsafe void E6SonderPageHandle287C(CE6SonderPage* page) {
        wvf(page, 287);
    }



    internal static unsafe void E6SonderPageHandle287D(CE6SonderPage* page) {
        wvf(page, 287);
    }



    /// <summary>
    /// Stores the mode flag in the byte at offset 36 of the control.
    /// </summary>
    internal static unsafe void wvt(CCSControl* control, [MarshalAs(UnmanagedType.U1)] bool mode) {
        *(bool*)((nint)control + 36) = mode;
    }



    /// <summary>
    /// True only for device types 15, 23, 27 and 30; the page argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wvu(CParaPage* page, int deviceType) {
        switch (deviceType) {
        case 15:
        case 23:
        case 27:
        case 30:
            return true;
        }
        return false;
    }



    /// <summary>
    /// Same factory pattern, with a 9392-byte allocation.
    /// </summary>
    internal static unsafe CObject* E8AnlagePageCreateObject() {
        CE8AnlagePage* memory = (CE8AnlagePage*)@new(9392u);
        bool constructed = false;
        try {
            CE8AnlagePage* page = null;
            if (memory != null) {
                page = E8AnlagePageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    internal static unsafe AFX_MSGMAP* E8AnlagePageGetMessageMap(CE8AnlagePage* page) {
        return E8AnlagePageGetThisMessageMap();
    }



    internal static unsafe void wwk(CE8AnlagePage* page) {
    }



    /// <summary>
    /// A predicate that matches values strictly above the threshold at offset 4; a value equal to
    /// the threshold does not match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StaticOnOffIsGreaterMatches(
        CCSStaticOnOff.DDXToInt.IsGreater* comparer,
        int value
        ) {
        return value > *(int*)((nint)comparer + 4);
    }



    /// <summary>
    /// Caches the result of wxe. The byte at 305 marks it as computed and the byte at 304 holds the
    /// value. The marker is set before wxe runs, so a nested call during wxe returns whatever is
    /// already at 304.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wxd(CE8Doc* doc) {
        if (*(byte*)((nint)doc + 305) != 0) {
            return *(byte*)((nint)doc + 304) != 0;
        }
        *(sbyte*)((nint)doc + 305) = 1;
        byte b = (byte)(wxe(doc) ? 1 : 0);
        *(byte*)((nint)doc + 304) = b;
        return b != 0;
    }



    /// <summary>
    /// Same factory pattern, with a 7576-byte allocation.
    /// </summary>
    internal static unsafe CObject* E8FachmannParameterAnlageCreateObject() {
        CE8FachmannParameterAnlage* memory = (CE8FachmannParameterAnlage*)@new(7576u);
        bool constructed = false;
        try {
            CE8FachmannParameterAnlage* page = null;
            if (memory != null) {
                page = E8FachmannParameterAnlageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    internal static unsafe void wxr(CE8FachmannParameterHeizkreisPage* page) {
        wyd(page);
    }



    /// <summary>
    /// Same factory pattern, with a 7416-byte allocation.
    /// </summary>
    internal static unsafe CObject* E8FachmannParameterHeizkreisPageCreateObject() {
        CE8FachmannParameterHeizkreisPage* memory = (CE8FachmannParameterHeizkreisPage*)@new(7416u);
        bool constructed = false;
        try {
            CE8FachmannParameterHeizkreisPage* page = null;
            if (memory != null) {
                page = E8FachmannParameterHeizkreisPageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    internal static unsafe AFX_MSGMAP* E8FachmannParameterHeizkreisPageGetMessageMap(CE8FachmannParameterHeizkreisPage* page) {
        return E8FachmannParameterHeizkreisPageGetThisMessageMap();
    }



    /// <summary>
    /// Makes the edit at offset 6040 read-only and forces its number to 10.0 when the selected
    /// combo item's data is 40426; for any other item, or no selection, the edit becomes editable
    /// again.
    /// </summary>
    internal static unsafe void E8FachmannParameterHeizkreisPageUpdateReadOnlyState(CE8FachmannParameterHeizkreisPage* page) {
        // 327 (CB_GETCURSEL) returns -1 when nothing is selected, and that case skips the
        // item-data query.
        int num = SendMessageA(*(int*)((nint)page + 6520 + 32), 327u, 0u, 0);
        // 336 (CB_GETITEMDATA) fetches the value attached to the selected row.
        if (num != -1 && SendMessageA(*(int*)((nint)page + 6520 + 32), 336u, (uint)num, 0) == 40426) {
            // 207 (EM_SETREADONLY) with wParam 1 locks the edit; the true passed to
            // NumEditSetValue below is its second option flag.
            SendMessageA(*(int*)((nint)page + 6040), 207u, 1u, 0);
            NumEditSetValue((CCSNumEdit*)((nint)page + 6008), 10.0, true);
        } else {
            SendMessageA(*(int*)((nint)page + 6040), 207u, 0u, 0);
        }
    }



    /// <summary>
    /// Same factory pattern, with a 2976-byte allocation.
    /// </summary>
    internal static unsafe CObject* E8FachmannParameterWarmwasserPageCreateObject() {
        CE8FachmannParameterWarmwasserPage* memory = (CE8FachmannParameterWarmwasserPage*)@new(2976u);
        bool constructed = false;
        try {
            CE8FachmannParameterWarmwasserPage* page = null;
            if (memory != null) {
                page = E8FachmannParameterWarmwasserPageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    /// <summary>
    /// Binds nine controls to their member objects and then runs the base ParaPage exchange, so the
    /// members already exist when the base exchange uses them.
    /// </summary>
    internal static unsafe void E8FachmannParameterWarmwasserPageDoDataExchange(
        CE8FachmannParameterWarmwasserPage* page,
        CDataExchange* pDX
        ) {
        DDX_Control(pDX, 1181, (CWnd*)((nint)page + 304));
        DDX_Control(pDX, 2678, (CWnd*)((nint)page + 816));
        DDX_Control(pDX, 2682, (CWnd*)((nint)page + 992));
        DDX_Control(pDX, 2686, (CWnd*)((nint)page + 1504));
        DDX_Control(pDX, 1067, (CWnd*)((nint)page + 2016));
        DDX_Control(pDX, 1137, (CWnd*)((nint)page + 2192));
        DDX_Control(pDX, 1132, (CWnd*)((nint)page + 2388));
        DDX_Control(pDX, 1142, (CWnd*)((nint)page + 2584));
        DDX_Control(pDX, 1138, (CWnd*)((nint)page + 2780));
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }



    /// <summary>
    /// Same factory pattern, with a 15832-byte allocation.
    /// </summary>
    internal static unsafe CObject* E8HeizkreisPageCreateObject() {
        CE8HeizkreisPage* memory = (CE8HeizkreisPage*)@new(15832u);
        bool constructed = false;
        try {
            CE8HeizkreisPage* page = null;
            if (memory != null) {
                page = E8HeizkreisPageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    /// <summary>
    /// Same factory pattern, with a 14896-byte allocation.
    /// </summary>
    internal static unsafe CObject* E8MultiFktPageCreateObject() {
        CE8MultiFktPage* memory = (CE8MultiFktPage*)@new(14896u);
        bool constructed = false;
        try {
            CE8MultiFktPage* page = null;
            if (memory != null) {
                page = E8MultiFktPageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    internal static unsafe AFX_MSGMAP* E8MultiFktPageGetMessageMap(CE8MultiFktPage* page) {
        return E8MultiFktPageGetThisMessageMap();
    }



    internal static unsafe void wzr(CE8MultiFktPage* page) {
    }



    internal static unsafe void wzs(CE8MultiFktPage* page) {
    }



    internal static unsafe void wzt(CE8MultiFktPage* page) {
    }



    internal static unsafe void wzu(CE8MultiFktPage* page) {
    }



    /// <summary>
    /// Returns the double stored at offset 16 of the comparer.
    /// </summary>
    internal static unsafe double wzw(CCSNumEdit.IsLess* comparer) {
        return *(double*)((nint)comparer + 16);
    }



    /// <summary>
    /// A predicate that matches values strictly below the bound at offset 8.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessMatches(CCSNumEdit.IsLess* comparer, double value) {
        return value < *(double*)((nint)comparer + 8);
    }



    /// <summary>
    /// Same factory pattern, with a 20864-byte allocation.
    /// </summary>
    internal static unsafe CObject* E8SonderfunktionPageCreateObject() {
        CE8SonderfunktionPage* memory = (CE8SonderfunktionPage*)@new(20864u);
        bool constructed = false;
        try {
            CE8SonderfunktionPage* page = null;
            if (memory != null) {
                page = E8SonderfunktionPageCtor(memory);
            }
            constructed = true;
            return (CObject*)page;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
    }



    /// <summary>
    /// The two loops place 28 labels at 300..5788 and 28 edits at 5792..20128. The last edit ends
    /// exactly where the number edit at offset 20128 begins (5792 + 28 * 512 = 20128).
    /// </summary>
    internal static unsafe void E8SonderfunktionPageDoDataExchange(CE8SonderfunktionPage* page, CDataExchange* pDX) {
        for (int index = 0; index < SonderfunktionLabelIds.Length; index++) {
            // Each label object is 196 bytes, so index 27 lands at 300 + 27 * 196 = 5592.
            DDX_Control(pDX, SonderfunktionLabelIds[index], (CWnd*)((nint)page + 300 + index * 196));
        }
        for (int index = 0; index < SonderfunktionEditIds.Length; index++) {
            DDX_Control(pDX, SonderfunktionEditIds[index], (CWnd*)((nint)page + 5792 + index * 512));
        }
        CE8SonderfunktionPage* numEdit = (CE8SonderfunktionPage*)((nint)page + 20128);
        DDX_Control(pDX, 1012, (CWnd*)numEdit);
        DDX_Control(pDX, 1091, (CWnd*)((nint)page + 20640));
        // The base exchange runs before rde and xai so that the bound controls are ready when they
        // are called.
        ParaPageDoDataExchange((CParaPage*)page, pDX);
        CE8SonderfunktionPage* value = numEdit != null
            ? (CE8SonderfunktionPage*)((nint)page + 20348)
            : null;
        rde((CParaPage*)page, (CCSControl*)value);
        // The number edit's value is truncated to an int before it goes to xai, so 3.9 becomes 3.
        xai(page, (int)NumEditGetValue((CCSNumEdit*)numEdit));
    }



    /// <summary>
    /// Stores the edit pointer as a 32-bit int in the slot the lookup returns for the key.
    /// </summary>
    internal static unsafe void SonderfunktionTagMapSetAt(qn* map, CE8SonderfunktionPage.Tag key, CCSNumEdit* newValue) {
        *(int*)SonderfunktionTagMapValueSlot(map, key) = (int)newValue;
    }



    /// <summary>
    /// Same chunked raw copy as SerializeSmsMessageElements, but for 24-byte Tag records.
    /// </summary>
    internal static unsafe void SerializeSonderfunktionTagElements(
        CArchive* ar,
        CE8SonderfunktionPage.Tag* pElements,
        int nCount
        ) {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint count = (uint)nCount;
        CE8SonderfunktionPage.Tag* ptr = pElements;
        if ((*(int*)((nint)ar + 24) & 1) == 0) {
            while (count > 0u) {
                // 89478485 * 24 = 2147483640, the largest multiple of 24 below 2^31, so each
                // chunk's byte count stays within a signed 32-bit length.
                uint chunk = count < 89478485u ? count : 89478485u;
                uint bytes = chunk * 24u;
                ArchiveWrite(ar, (void*)ptr, bytes);
                count -= chunk;
                ptr = (CE8SonderfunktionPage.Tag*)((int)bytes + (nint)ptr);
            }
        } else {
            while (count > 0u) {
                uint chunk = count < 89478485u ? count : 89478485u;
                uint bytes = chunk * 24u;
                // A short read raises an end-of-file archive exception (cause 3).
                if (ArchiveRead(ar, (void*)ptr, bytes) != bytes) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                count -= chunk;
                ptr = (CE8SonderfunktionPage.Tag*)((int)bytes + (nint)ptr);
            }
        }
    }



    internal static unsafe void E8ViewOnDraw(CE8View* view, CDC* pDC) {
    }
}
