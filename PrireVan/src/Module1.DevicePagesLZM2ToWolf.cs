/*
 * Provides MFC-style helpers for several device parameter pages and documents, working on raw
 * object pointers through fixed byte offsets. The Create functions allocate a page with @new,
 * construct it in place, and free the raw memory only if construction throws. The DoDataExchange
 * functions bind dialog control IDs to control objects embedded at fixed offsets, then call the
 * shared ParaPageDoDataExchange. One page also adjusts an edit's range and a combo entry from
 * device values after that base exchange. The document functions decide module support, device
 * identity, software groups, ranges and value lookups from fixed numbers and fields read at
 * offsets.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Binds 33 controls, then runs the shared base exchange, and calls yhx last, after both. Each
    /// offset must match the page's layout, so moving a member means changing its offset here too.
    /// </summary>
    internal static unsafe void LZM2Inbetriebnahme1PageDoDataExchange(CLZM2Inbetriebnahme1Page *pThis, CDataExchange *pDX)
    {
        // Each DDX_Control ties one dialog item ID to the control object that starts at the given
        // byte offset inside the page.
        DDX_Control(pDX, 4076, (CWnd *)((nint)pThis + 300));
        DDX_Control(pDX, 4101, (CWnd *)((nint)pThis + 472));
        DDX_Control(pDX, 4109, (CWnd *)((nint)pThis + 648));
        DDX_Control(pDX, 4102, (CWnd *)((nint)pThis + 1160));
        DDX_Control(pDX, 4099, (CWnd *)((nint)pThis + 1672));
        DDX_Control(pDX, 4004, (CWnd *)((nint)pThis + 1844));
        DDX_Control(pDX, 4094, (CWnd *)((nint)pThis + 2016));
        DDX_Control(pDX, 4089, (CWnd *)((nint)pThis + 2188));
        DDX_Control(pDX, 4087, (CWnd *)((nint)pThis + 2360));
        DDX_Control(pDX, 4085, (CWnd *)((nint)pThis + 2532));
        DDX_Control(pDX, 4083, (CWnd *)((nint)pThis + 2704));
        DDX_Control(pDX, 4081, (CWnd *)((nint)pThis + 2876));
        DDX_Control(pDX, 4074, (CWnd *)((nint)pThis + 3048));
        DDX_Control(pDX, 4072, (CWnd *)((nint)pThis + 3220));
        DDX_Control(pDX, 4090, (CWnd *)((nint)pThis + 3392));
        DDX_Control(pDX, 4086, (CWnd *)((nint)pThis + 3904));
        DDX_Control(pDX, 4073, (CWnd *)((nint)pThis + 4416));
        DDX_Control(pDX, 4075, (CWnd *)((nint)pThis + 4928));
        DDX_Control(pDX, 4082, (CWnd *)((nint)pThis + 5440));
        DDX_Control(pDX, 4095, (CWnd *)((nint)pThis + 5952));
        DDX_Control(pDX, 4088, (CWnd *)((nint)pThis + 6464));
        DDX_Control(pDX, 4001, (CWnd *)((nint)pThis + 6976));
        DDX_Control(pDX, 4084, (CWnd *)((nint)pThis + 7488));
        DDX_Control(pDX, 4104, (CWnd *)((nint)pThis + 8000));
        DDX_Control(pDX, 4077, (CWnd *)((nint)pThis + 8512));
        DDX_Control(pDX, 4103, (CWnd *)((nint)pThis + 9024));
        DDX_Control(pDX, 4107, (CWnd *)((nint)pThis + 9224));
        DDX_Control(pDX, 4106, (CWnd *)((nint)pThis + 9736));
        DDX_Control(pDX, 4100, (CWnd *)((nint)pThis + 9932));
        DDX_Control(pDX, 1623, (CWnd *)((nint)pThis + 10108));
        DDX_Control(pDX, 4093, (CWnd *)((nint)pThis + 10284));
        DDX_Control(pDX, 4097, (CWnd *)((nint)pThis + 11040));
        DDX_Control(pDX, 4080, (CWnd *)((nint)pThis + 11796));
        // The page's own controls are bound before the shared base exchange runs, and yhx runs
        // only after that base exchange returns.
        ParaPageDoDataExchange((CParaPage *)pThis, pDX);
        yhx(pThis);
    }

    /// <summary>
    /// Only forwards to yhx, the same call the data exchange above makes as its final step.
    /// </summary>
    internal static unsafe void yhy(CLZM2Inbetriebnahme1Page *pThis)
    {
        yhx(pThis);
    }

    /// <summary>
    /// Allocates the page and constructs it in place. If ConstructLZM2Inbetriebnahme2Page throws, constructed stays false and
    /// the finally block releases the raw allocation through OperatorDelete. A failed allocation returns null
    /// without constructing. Every page factory below follows this pattern.
    /// </summary>
    internal static unsafe CObject *CreateLZM2Inbetriebnahme2Page()
{
    // The byte count passed to @new must cover every offset the page's methods touch; its data
    // exchange reaches offset 9448, below 10208.
    CLZM2Inbetriebnahme2Page *page = (CLZM2Inbetriebnahme2Page *)@new(10208u);
    bool constructed = false;
    CLZM2Inbetriebnahme2Page *result;
    try
    {
        if (page != null)
        {
            // constructed is set only after ConstructLZM2Inbetriebnahme2Page returns, so a throw from ConstructLZM2Inbetriebnahme2Page leaves it false for
            // the finally block.
            result = ConstructLZM2Inbetriebnahme2Page(page);
            constructed = true;
        }
        else
        {
            result = null;
            // Setting the flag here only keeps the finally block from passing a null pointer to
            // OperatorDelete.
            constructed = true;
        }
    }
    finally
    {
        // The finally block runs on a normal return and on a throw alike. After a throw the memory
        // is released and the exception still propagates, so the caller sees the exception, not a
        // null result.
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

/// <summary>
/// Binds 23 controls and runs the base exchange. Then, only while the byte at offset 300 is zero,
/// it sets the numeric edit's range from value 40102 and adds or removes a combo entry from value
/// 3017.
/// </summary>
internal static unsafe void LZM2Inbetriebnahme2PageDoDataExchange(CLZM2Inbetriebnahme2Page *pThis, CDataExchange *pDX)
{
        DDX_Control(pDX, 4099, (CWnd*)((nint)pThis + 304));
        DDX_Control(pDX, 4098, (CWnd*)((nint)pThis + 816));
        // The edit at offset 1328 is kept in a local so the same address serves the DDX_Control
        // binding, the null test and the later CCSNumEdit_SetRange call.
        CLZM2Inbetriebnahme2Page *numEdit = (CLZM2Inbetriebnahme2Page *)((nint)pThis + 1328);
        DDX_Control(pDX, 4096, (CWnd*)numEdit);
        DDX_Control(pDX, 4097, (CWnd*)((nint)pThis + 1840));
        DDX_Control(pDX, 2440, (CWnd*)((nint)pThis + 2352));
        DDX_Control(pDX, 4126, (CWnd*)((nint)pThis + 3104));
        DDX_Control(pDX, 4124, (CWnd*)((nint)pThis + 3276));
        DDX_Control(pDX, 4137, (CWnd*)((nint)pThis + 3448));
        DDX_Control(pDX, 4080, (CWnd*)((nint)pThis + 3960));
        DDX_Control(pDX, 4131, (CWnd*)((nint)pThis + 4472));
        DDX_Control(pDX, 4123, (CWnd*)((nint)pThis + 4984));
        DDX_Control(pDX, 4023, (CWnd*)((nint)pThis + 5496));
        DDX_Control(pDX, 4127, (CWnd*)((nint)pThis + 6008));
        DDX_Control(pDX, 4088, (CWnd*)((nint)pThis + 6520));
        DDX_Control(pDX, 4125, (CWnd*)((nint)pThis + 7032));
        DDX_Control(pDX, 4135, (CWnd*)((nint)pThis + 7544));
        DDX_Control(pDX, 4090, (CWnd*)((nint)pThis + 8056));
        DDX_Control(pDX, 4129, (CWnd*)((nint)pThis + 8568));
        DDX_Control(pDX, 4115, (CWnd*)((nint)pThis + 8744));
        CLZM2Inbetriebnahme2Page *roomCombo = (CLZM2Inbetriebnahme2Page *)((nint)pThis + 8920);
        DDX_Control(pDX, 4104, (CWnd*)roomCombo);
        DDX_Control(pDX, 4113, (CWnd*)((nint)pThis + 9096));
        DDX_Control(pDX, 4111, (CWnd*)((nint)pThis + 9272));
        DDX_Control(pDX, 4133, (CWnd*)((nint)pThis + 9448));
        ParaPageDoDataExchange((CParaPage *)pThis, pDX);
        // A nonzero byte at offset 300 skips both adjustments; the exchange then consists of the
        // bindings and the base exchange alone.
        if (*(byte *)((nint)pThis + 300) == 0)
        {
            CCSControl *numEditControl;
            if (numEdit != null)
                numEditControl = (CCSControl *)((nint)pThis + 1548);
            else
                numEditControl = null;
            // ParaPageDoDataExchange runs before this point, so the device values read here come after the base
            // exchange. The edit's control part sits 220 bytes into the edit (1548 - 1328).
            CDocValue *docValue = stk(rde((CParaPage *)pThis, numEditControl), 40102);
            // When no value 40102 is found, the edit's range is not touched and keeps whatever it
            // had before.
            if (docValue != null)
            {
                // The upper bound is 10 either way; only the lower bound depends on qlk. Example:
                // qlk returns 1, giving a range of 6 to 10; qlk returns 0, giving 4 to 10.
                if (qlk(docValue) != 0)
                    CCSNumEdit_SetRange((CCSNumEdit *)numEdit, 6.0, 10.0);
                else
                    CCSNumEdit_SetRange((CCSNumEdit *)numEdit, 4.0, 10.0);
            }
            // The combo's control part sits 84 bytes into the combo object (9004 - 8920), in the
            // same way as the edit's offset of 220.
            CCSControl *roomComboControl;
            if (roomCombo != null)
                roomComboControl = (CCSControl *)((nint)pThis + 9004);
            else
                roomComboControl = null;
            // Uses the same rde and stk pair as the edit lookup, this time for value 3017. A null
            // result leaves the combo list unchanged.
            CDocValue *raumistValue = stk(rde((CParaPage *)pThis, roomComboControl), 3017);
            if (raumistValue != null)
            {
                double raumist = qll(raumistValue);
                // qll reads the value as a double, which goes unchanged into the exact comparison
                // in LZM2Inbetriebnahme2PageApplyRaumist.
                LZM2Inbetriebnahme2PageApplyRaumist(pThis, raumist);
            }
        }
    }

/// <summary>
/// Any value other than -3276.0 adds entry 32253 to the combo. Only that exact value removes the
/// entry. The comparison is exact, so a value that merely rounds to -3276 adds the entry.
/// </summary>
internal static unsafe void LZM2Inbetriebnahme2PageApplyRaumist(CLZM2Inbetriebnahme2Page *pThis, double raumist)
{
    if (raumist != -3276.0)
    {
        ComboBoxAddEntry((CCSComboBox *)((nint)pThis + 8920), 32253);
    }
    else
    {
        CCSComboBox *comboBox = (CCSComboBox *)((nint)pThis + 8920);
        // ComboBoxFindEntry gives the list index of entry 32253. That index is passed as the
        // wParam of CB_DELETESTRING, which removes the item at that zero-based position.
        int value = ComboBoxFindEntry(comboBox, 32253);
        // A result of -1 means the entry is not in the list, and nothing is deleted then.
        // CB_DELETESTRING is sent to the window handle stored at offset 32 of the combo.
        if (value != -1)
            SendMessageA(*(int *)((nint)comboBox + 32), CB_DELETESTRING, (uint)value, 0);
    }
}

/// <summary>
/// Same allocation pattern with 13984 bytes; the page's highest bound control offset is 13472.
/// </summary>
internal static unsafe CObject *CreateLZM2Info1Page()
{
    CLZM2Info1Page *page = (CLZM2Info1Page *)@new(13984u);
    bool constructed = false;
    CLZM2Info1Page *result;
    try
    {
        if (page != null)
        {
            result = ConstructLZM2Info1Page(page);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

/// <summary>
/// Binds 40 controls, then runs the base exchange, with no further steps. Offsets step by 172 from
/// 300 to 3568, then by 176 to 3744, and by 512 from 3744 up to 13472. A control added to either
/// run must keep that spacing.
/// </summary>
internal static unsafe void LZM2Info1PageDoDataExchange(CLZM2Info1Page *pThis, CDataExchange *pDX)
{
        DDX_Control(pDX, 4010, (CWnd*)((nint)pThis + 300));
        DDX_Control(pDX, 4009, (CWnd*)((nint)pThis + 472));
        DDX_Control(pDX, 4014, (CWnd*)((nint)pThis + 644));
        DDX_Control(pDX, 4013, (CWnd*)((nint)pThis + 816));
        DDX_Control(pDX, 4026, (CWnd*)((nint)pThis + 988));
        DDX_Control(pDX, 4024, (CWnd*)((nint)pThis + 1160));
        DDX_Control(pDX, 4036, (CWnd*)((nint)pThis + 1332));
        DDX_Control(pDX, 4028, (CWnd*)((nint)pThis + 1504));
        DDX_Control(pDX, 4030, (CWnd*)((nint)pThis + 1676));
        DDX_Control(pDX, 4006, (CWnd*)((nint)pThis + 1848));
        DDX_Control(pDX, 4005, (CWnd*)((nint)pThis + 2020));
        DDX_Control(pDX, 4034, (CWnd*)((nint)pThis + 2192));
        DDX_Control(pDX, 4018, (CWnd*)((nint)pThis + 2364));
        DDX_Control(pDX, 4032, (CWnd*)((nint)pThis + 2536));
        DDX_Control(pDX, 4016, (CWnd*)((nint)pThis + 2708));
        DDX_Control(pDX, 4040, (CWnd*)((nint)pThis + 2880));
        DDX_Control(pDX, 4038, (CWnd*)((nint)pThis + 3052));
        DDX_Control(pDX, 4004, (CWnd*)((nint)pThis + 3224));
        DDX_Control(pDX, 4022, (CWnd*)((nint)pThis + 3396));
        DDX_Control(pDX, 4020, (CWnd*)((nint)pThis + 3568));
        DDX_Control(pDX, 4008, (CWnd*)((nint)pThis + 3744));
        DDX_Control(pDX, 4007, (CWnd*)((nint)pThis + 4256));
        DDX_Control(pDX, 4012, (CWnd*)((nint)pThis + 4768));
        DDX_Control(pDX, 4011, (CWnd*)((nint)pThis + 5280));
        DDX_Control(pDX, 4025, (CWnd*)((nint)pThis + 5792));
        DDX_Control(pDX, 4023, (CWnd*)((nint)pThis + 6304));
        DDX_Control(pDX, 4035, (CWnd*)((nint)pThis + 6816));
        DDX_Control(pDX, 4027, (CWnd*)((nint)pThis + 7328));
        DDX_Control(pDX, 4029, (CWnd*)((nint)pThis + 7840));
        DDX_Control(pDX, 4003, (CWnd*)((nint)pThis + 8352));
        DDX_Control(pDX, 4002, (CWnd*)((nint)pThis + 8864));
        DDX_Control(pDX, 4033, (CWnd*)((nint)pThis + 9376));
        DDX_Control(pDX, 4017, (CWnd*)((nint)pThis + 9888));
        DDX_Control(pDX, 4031, (CWnd*)((nint)pThis + 10400));
        DDX_Control(pDX, 4015, (CWnd*)((nint)pThis + 10912));
        DDX_Control(pDX, 4039, (CWnd*)((nint)pThis + 11424));
        DDX_Control(pDX, 4037, (CWnd*)((nint)pThis + 11936));
        DDX_Control(pDX, 4001, (CWnd*)((nint)pThis + 12448));
        DDX_Control(pDX, 4021, (CWnd*)((nint)pThis + 12960));
        DDX_Control(pDX, 4019, (CWnd*)((nint)pThis + 13472));
        ParaPageDoDataExchange((CParaPage *)pThis, pDX);
    }

internal static unsafe CObject *CreateLZM2Info2Page()
{
    // Same pattern with 4912 bytes, enough for the last control at offset 4400.
    CLZM2Info2Page *page = (CLZM2Info2Page *)@new(4912u);
    bool constructed = false;
    CLZM2Info2Page *result;
    try
    {
        if (page != null)
        {
            result = ConstructLZM2Info2Page(page);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

/// <summary>
/// Binds nine controls spaced 512 bytes apart from 304, so control k, counted from zero, sits at
/// 304 + 512k; for example, k = 8 gives 4400. The base exchange follows.
/// </summary>
internal static unsafe void LZM2Info2PageDoDataExchange(CLZM2Info2Page *pThis, CDataExchange *pDX)
{
    DDX_Control(pDX, 4049, (CWnd *)((nint)pThis + 304));
    DDX_Control(pDX, 4055, (CWnd *)((nint)pThis + 816));
    DDX_Control(pDX, 4045, (CWnd *)((nint)pThis + 1328));
    DDX_Control(pDX, 4057, (CWnd *)((nint)pThis + 1840));
    DDX_Control(pDX, 4047, (CWnd *)((nint)pThis + 2352));
    DDX_Control(pDX, 4043, (CWnd *)((nint)pThis + 2864));
    DDX_Control(pDX, 4060, (CWnd *)((nint)pThis + 3376));
    DDX_Control(pDX, 4053, (CWnd *)((nint)pThis + 3888));
    DDX_Control(pDX, 4051, (CWnd *)((nint)pThis + 4400));
    ParaPageDoDataExchange((CParaPage *)pThis, pDX);
}

internal static unsafe CObject *CreateLZM2StatusPage()
{
    // Same factory pattern with 4344 bytes for the status page.
    CLZM2StatusPage *page = (CLZM2StatusPage *)@new(4344u);
    bool constructed = false;
    CLZM2StatusPage *result;
    try
    {
        if (page != null)
        {
            result = ConstructLZM2StatusPage(page);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

/// <summary>
/// Returns true for every document without reading pThis.
/// </summary>
internal static unsafe bool yko(CMerlinDoc *pThis)
{
    return true;
}

/// <summary>
/// The body is empty, so this view draws nothing of its own.
/// </summary>
internal static unsafe void MerlinViewOnDraw(CMerlinView *pThis, CDC *pDC)
{
}

/// <summary>
/// Returns the class's own message map and ignores pThis.
/// </summary>
internal static unsafe AFX_MSGMAP *GetMischerDocMessageMap(CMischerDoc *pThis)
{
    return GetMischerDocThisMessageMap();
}

/// <summary>
/// Only module type 12 is accepted, and the bus identifier is never read;
/// Wolf5WRxDocIsSupportedModule, by contrast, accepts most types.
/// </summary>
internal static unsafe bool MischerDocIsSupportedModule(CMischerDoc *pThis, byte modultype, byte buskennung)
{
    return modultype == 12;
}

internal static unsafe void ylj(CMischerDoc *pThis)
{
}

/// <summary>
/// A software number of 0 is never supported and 65 always is. Any other number is decided by IsSoftwareNrInGroup
/// with table 4. The app pointer is read before these checks, even for the early returns.
/// </summary>
internal static unsafe int IsSoftwareOfGroup4(int softwareNr)
{
    // The application pointer comes from offset 4 of the MFC module state and is used only by the
    // table lookup.
    CParasoftApp *app = *(CParasoftApp **)((nint)AfxGetModuleState() + 4);
    if (softwareNr == 0)
        return 0;
    if (softwareNr == 65)
        return 1;
    // The lookup result is normalized, so any nonzero answer becomes 1. Example: 65 returns 1
    // without a lookup, and 7 returns whatever table 4 decides.
    return IsSoftwareNrInGroup(app, 4, softwareNr) != 0 ? 1 : 0;
}

internal static unsafe CObject *CreateMischerPage1()
{
    // Same factory pattern; the first mixer page needs only 328 bytes.
    CMischerPage1 *page = (CMischerPage1 *)@new(328u);
    bool constructed = false;
    CMischerPage1 *result;
    try
    {
        if (page != null)
        {
            result = ConstructMischerPage1(page);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

internal static unsafe void MischerViewOnDraw(CMischerView *pThis, CDC *pDC)
{
}

/// <summary>
/// Builds a fresh first page on each call and hands it to PropertySheetAddPage with the handle at offset 136. It
/// returns true in every case.
/// </summary>
internal static unsafe bool MischerViewCreatePages(CMischerView *pThis)
{
    // Repeats the CreateMischerPage1 allocation and construction inline, with the same 328-byte
    // size, instead of calling that factory.
    CMischerPage1 *page = (CMischerPage1 *)@new(328u);
    bool constructed = false;
    CMischerPage1 *result;
    try
    {
        if (page != null)
        {
            result = ConstructMischerPage1(page);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    // The int at offset 136 is the sheet handle the page is added to. This method keeps no
    // reference to the new page after this call.
    PropertySheetAddPage(*(int *)((nint)pThis + 136), (CPropertyPage *)result);
    return true;
}

/// <summary>
/// Same pattern with 360 bytes, except that the constructor takes an extra argument, here 0.
/// </summary>
internal static unsafe CObject *CreateRszKesselpage1()
{
    CRszKesselpage1 *page = (CRszKesselpage1 *)@new(360u);
    bool constructed = false;
    CRszKesselpage1 *result;
    try
    {
        if (page != null)
        {
            result = ConstructRszKesselpage1(page, 0u);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

internal static unsafe AFX_MSGMAP *GetRszKesselpage1MessageMap(CRszKesselpage1 *pThis)
{
    return GetRszKesselpage1ThisMessageMap();
}

/// <summary>
/// All eight OnChange handlers of this page make the identical call, ymw with 287, so changing one
/// leaves the others as they are.
/// </summary>
internal static unsafe void RszKesselpage1OnChange1(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

internal static unsafe void RszKesselpage1OnChange2(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

internal static unsafe void RszKesselpage1OnChange3(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

internal static unsafe void RszKesselpage1OnChange4(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

internal static unsafe void RszKesselpage1OnChange5(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

internal static unsafe void RszKesselpage1OnChange6(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

internal static unsafe void RszKesselpage1OnChange7(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

internal static unsafe void RszKesselpage1OnChange8(CRszKesselpage1 *pThis)
{
    ymw(pThis, 287);
}

/// <summary>
/// Returns 1 for any device, and pDevice is never read.
/// </summary>
internal static unsafe int RszOlympDocIsDevice(CRszOlympDoc *pThis, CDevice *pDevice)
{
    return 1;
}

/// <summary>
/// Maps module numbers to single bits: 2 to 1, 3 to 2, 4 to 4, 7 to 8 and 5 to 16. Any other
/// number, such as 6, gives 0, and busk is ignored. Each nonzero result is a distinct power of two,
/// so results can be ORed into one mask without overlap.
/// </summary>
internal static unsafe uint RszOlympDocGetModuleBit(CRszOlympDoc *pThis, uint nr, byte busk)
{
    switch (nr)
    {
        case 2u:
            return 1;
        case 3u:
            return 2;
        case 4u:
            return 4;
        case 5u:
            return 16;
        case 7u:
            return 8;
    }
    return 0;
}

/// <summary>
/// This follows the same rule as Wolf5WRxDocIsSupportedModule for type 6, but checks only two slots (151/192 and 152/196)
/// and has no type 3 rule.
/// </summary>
internal static unsafe bool RszOlympDocIsSupportedModule(CRszOlympDoc *pThis, byte modultype, byte buskennung)
{
    bool result = true;
    if (modultype == 6)
    {
        // Both checks always run, and neither can set result back to true. Example: byte 151
        // equals 2, the int at 192 is 0 and buskennung is 2, so the answer is false whatever the
        // second slot holds.
        if (*(byte *)((nint)pThis + 151) == buskennung && *(int *)((nint)pThis + 192) == 0)
            result = false;
        if (*(byte *)((nint)pThis + 152) == buskennung && *(int *)((nint)pThis + 196) == 0)
            result = false;
    }
    return result;
}

/// <summary>
/// Same pattern as IsSoftwareOfGroup4: 0 is rejected, 3 is accepted directly, and every other number is checked
/// through IsSoftwareNrInGroup with table 11.
/// </summary>
internal static unsafe int IsSoftwareOfGroup11(int softwareNr)
{
    // The module state is read before the early returns, as in IsSoftwareOfGroup4.
    CParasoftApp *app = *(CParasoftApp **)((nint)AfxGetModuleState() + 4);
    if (softwareNr == 0)
        return 0;
    if (softwareNr == 3)
        return 1;
    return IsSoftwareNrInGroup(app, 11, softwareNr) != 0 ? 1 : 0;
}

internal static unsafe AFX_MSGMAP *GetRszOlympViewMessageMap(CRszOlympView *pThis)
{
    return GetRszOlympViewThisMessageMap();
}

internal static unsafe void RszOlympViewOnDraw(CRszOlympView *pThis, CDC *pDC)
{
}

internal static unsafe CObject *CreateRszSonderpage()
{
    // Same pattern with 336 bytes and an extra constructor argument of 0.
    CRszSonderpage *page = (CRszSonderpage *)@new(336u);
    bool constructed = false;
    CRszSonderpage *result;
    try
    {
        if (page != null)
        {
            result = ConstructRszSonderpage(page, 0u);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

internal static unsafe AFX_MSGMAP *GetRszSonderpageMessageMap(CRszSonderpage *pThis)
{
    return GetRszSonderpageThisMessageMap();
}

/// <summary>
/// The handlers share four arguments to yow: 343 for handlers 1 and 2, 344 for 3 and 4, 284 for 5
/// to 7, and 287 for 8 and 9. Handlers within one group behave identically.
/// </summary>
internal static unsafe void RszSonderpageOnChange1(CRszSonderpage *pThis)
{
    yow(pThis, 343);
}

internal static unsafe void RszSonderpageOnChange2(CRszSonderpage *pThis)
{
    yow(pThis, 343);
}

internal static unsafe void RszSonderpageOnChange3(CRszSonderpage *pThis)
{
    yow(pThis, 344);
}

internal static unsafe void RszSonderpageOnChange4(CRszSonderpage *pThis)
{
    yow(pThis, 344);
}

internal static unsafe void RszSonderpageOnChange5(CRszSonderpage *pThis)
{
    yow(pThis, 284);
}

internal static unsafe void RszSonderpageOnChange6(CRszSonderpage *pThis)
{
    yow(pThis, 284);
}

internal static unsafe void RszSonderpageOnChange7(CRszSonderpage *pThis)
{
    yow(pThis, 284);
}

internal static unsafe void RszSonderpageOnChange8(CRszSonderpage *pThis)
{
    yow(pThis, 287);
}

internal static unsafe void RszSonderpageOnChange9(CRszSonderpage *pThis)
{
    yow(pThis, 287);
}

/// <summary>
/// Maps eleven combo indices one-to-one onto the schedule's day index: seven days plus four special
/// days. indexError, and any value outside the listed members, such as a cast integer, falls to
/// indexError.
/// </summary>
internal static unsafe CWolfSchaltzeit.eIndexDays Wolf5WRxDocComboDaysToIndexDays(CWolf5WRxDoc *pThis, CWolf5WRxDoc.IndexDaysComboBox days)
{
    switch (days)
    {
        case CWolf5WRxDoc.IndexDaysComboBox.indexDays1:
            return CWolfSchaltzeit.eIndexDays.index1;
        case CWolf5WRxDoc.IndexDaysComboBox.indexDays2:
            return CWolfSchaltzeit.eIndexDays.index2;
        case CWolf5WRxDoc.IndexDaysComboBox.indexDays3:
            return CWolfSchaltzeit.eIndexDays.index3;
        case CWolf5WRxDoc.IndexDaysComboBox.indexDays4:
            return CWolfSchaltzeit.eIndexDays.index4;
        case CWolf5WRxDoc.IndexDaysComboBox.indexDays5:
            return CWolfSchaltzeit.eIndexDays.index5;
        case CWolf5WRxDoc.IndexDaysComboBox.indexDays6:
            return CWolfSchaltzeit.eIndexDays.index6;
        case CWolf5WRxDoc.IndexDaysComboBox.indexDays7:
            return CWolfSchaltzeit.eIndexDays.index7;
        case CWolf5WRxDoc.IndexDaysComboBox.indexFeiertag:
            return CWolfSchaltzeit.eIndexDays.indexFeiertag;
        case CWolf5WRxDoc.IndexDaysComboBox.indexBrueckentag:
            return CWolfSchaltzeit.eIndexDays.indexBrueckentag;
        case CWolf5WRxDoc.IndexDaysComboBox.indexSchulferien:
            return CWolfSchaltzeit.eIndexDays.indexSchulferien;
        case CWolf5WRxDoc.IndexDaysComboBox.indexSonderprogramm:
            return CWolfSchaltzeit.eIndexDays.indexSonderprogramm;
        case CWolf5WRxDoc.IndexDaysComboBox.indexError:
        default:
            return CWolfSchaltzeit.eIndexDays.indexError;
    }
}

internal static unsafe bool Wolf5WRxDocIsMaskBitClear(CWolf5WRxDoc *pThis, int mask)
{
    // The int at offset 172 selects which bit of mask is tested. Example: field 3 gives 1 << 3 =
    // 8, so mask 0x0C has that bit set and the result is false. C# uses only the low five bits of
    // an int shift count, so field 32 tests bit 0.
    return (mask & (1 << *(int *)((nint)pThis + 172))) == 0;
}

/// <summary>
/// This is the exact inverse of Wolf5WRxDocIsMaskBitClear for the same mask and field.
/// </summary>
internal static unsafe bool Wolf5WRxDocIsMaskBitSet(CWolf5WRxDoc *pThis, int mask)
{
    return (mask & (1 << *(int *)((nint)pThis + 172))) != 0;
}

/// <summary>
/// Both pairs must match: the document's int at 172 against the device's int at 28, then the
/// document's int at 168 against the device's int at 20. The field at 172 is the same one used as
/// the bit number in the mask tests.
/// </summary>
internal static unsafe int Wolf5WRxDocIsDevice(CWolf5WRxDoc *pThis, CDevice *pDevice)
{
    if (*(int *)((nint)pThis + 172) != *(int *)((nint)pDevice + 28))
        return 0;
    return *(int *)((nint)pThis + 168) == *(int *)((nint)pDevice + 20) ? 1 : 0;
}

internal static unsafe bool Wolf5WRxDocIsSupportedModule(CWolf5WRxDoc *pThis, byte modultype, byte buskennung)
{
    bool result = true;
    // Type 6 is rejected when any of three slots (151/192, 152/196, 153/200) names this bus and
    // has a zero int. Type 3 needs bit value 2 of the int at 160; for example, 6 passes and 5
    // fails. Every other type is accepted.
    switch (modultype)
    {
        case 6:
            if (*(byte *)((nint)pThis + 151) == buskennung && *(int *)((nint)pThis + 192) == 0)
                result = false;
            if (*(byte *)((nint)pThis + 152) == buskennung && *(int *)((nint)pThis + 196) == 0)
                result = false;
            if (*(byte *)((nint)pThis + 153) == buskennung && *(int *)((nint)pThis + 200) == 0)
                result = false;
            break;
        case 3:
            if ((*(int *)((nint)pThis + 160) & 2) == 0)
                result = false;
            break;
    }
    return result;
}

/// <summary>
/// Same pattern, with 121 and 142 accepted directly and the rest checked through IsSoftwareNrInGroup with table 12.
/// </summary>
internal static unsafe int IsSoftwareOfGroup12(int softwareNr)
{
    // Two numbers bypass the table here, unlike the single direct number in the other group
    // checks.
    CParasoftApp *app = *(CParasoftApp **)((nint)AfxGetModuleState() + 4);
    if (softwareNr == 0)
        return 0;
    if (softwareNr == 121 || softwareNr == 142)
        return 1;
    return IsSoftwareNrInGroup(app, 12, softwareNr) != 0 ? 1 : 0;
}

/// <summary>
/// Returns 1 only for value addresses 3165, 3237 and 3238, and 0 for all others; pThis is not read.
/// </summary>
internal static unsafe int yqq(CWolf5WRxDoc *pThis, int valueAddress)
{
    switch (valueAddress)
    {
        case 3165:
        case 3237:
        case 3238:
            return 1;
    }
    return 0;
}

/// <summary>
/// Only parameter 3019 reports a range, and it is the only parameter for which
/// Wolf5WRxDocGetRangeMin gives a bound other than -1.
/// </summary>
internal static unsafe bool Wolf5WRxDocHasRange(CWolf5WRxDoc *pThis, int parameter)
{
    return parameter == 3019;
}

/// <summary>
/// Parameter 3019 gives 10 and every other parameter gives -1. The parameter matches the one Wolf5WRxDocHasRange
/// reports.
/// </summary>
internal static unsafe int Wolf5WRxDocGetRangeMin(CWolf5WRxDoc *pThis, int parameter)
{
    if (parameter != 3019)
        return -1;
    return 10;
}

internal static unsafe CDocValue *Wolf5WRxDocFindDocValue(CWolf5WRxDoc *pThis, int tgrnummer, byte kennung, byte modultype)
{
    CDocValue *Wert;
    // The value table is embedded at offset 84 of the document and is passed to FindDocTableValue
    // by address.
    CWolf5WRxDoc *values = (CWolf5WRxDoc *)((nint)pThis + 84);

    Wert = FindDocTableValue((ct *)values, tgrnummer, kennung, modultype);
    if (Wert == null)
        Wert = FindDocTableValue((ct *)values, tgrnummer, 0xFF, 0xFF);
    return Wert;
}

internal static unsafe void Wolf5WRxViewOnDraw(CWolf5WRxView *pThis, CDC *pDC)
{
}

internal static unsafe CObject *CreateWolfHeizprogPage1()
{
    // Same pattern with 5472 bytes and a constructor argument of 0; the text fields end at 5448,
    // below that size.
    CWolfHeizprogPage1 *page = (CWolfHeizprogPage1 *)@new(5472u);
    bool constructed = false;
    CWolfHeizprogPage1 *result;
    try
    {
        if (page != null)
        {
            result = ConstructWolfHeizprogPage1(page, 0u);
            constructed = true;
        }
        else
        {
            result = null;
            constructed = true;
        }
    }
    finally
    {
        if (!constructed)
            OperatorDelete(page);
    }
    return (CObject *)result;
}

/// <summary>
/// Always binds three fixed controls first. An index of -1 binds all 14 rows, 0 to 13; any other
/// index binds only that row. An index outside 0 to 13 other than -1 binds no row, because the
/// single pass matches no case. Each row has three controls at 1864, 3040 and 4216 plus 84 times
/// the row, and a text field at 5392 plus 4 times the row. Example: row 5 uses 2284, 3460, 4636 and
/// 5412.
/// </summary>
internal static unsafe void WolfHeizprogPage1BindSchaltzeitRows(CWolfHeizprogPage1 *pThis, CDataExchange *pDX, int index)
{
    DDX_Control(pDX, 1625, (CWnd *)((nint)pThis + 1608));
    DDX_Control(pDX, 1621, (CWnd *)((nint)pThis + 1692));
    DDX_Control(pDX, 2139, (CWnd *)((nint)pThis + 1776));

    int start, end;
    if (index == -1)
    {
        start = 0;
        end = 13;
    }
    else
    {
        start = index;
        end = index;
    }

    // The upper bound is inclusive, so when start equals end the loop still runs once for the
    // chosen row.
    for (int i = start; i <= end; ++i)
    {
        switch (i)
        {
            case 0:
                DDX_Control(pDX, 2134, (CWnd *)((nint)pThis + 1864));
                // The 14 text fields are 4 bytes apart, from 5392 to 5444, so they occupy bytes up
                // to 5448.
                DDX_Text(pDX, 2132, (ATL.ah *)((nint)pThis + 5392));
                DDX_Control(pDX, 2099, (CWnd *)((nint)pThis + 3040));
                DDX_Control(pDX, 2128, (CWnd *)((nint)pThis + 4216));
                break;
            case 1:
                DDX_Control(pDX, 2135, (CWnd *)((nint)pThis + 1864 + 84));
                DDX_Text(pDX, 2133, (ATL.ah *)((nint)pThis + 5396));
                DDX_Control(pDX, 2101, (CWnd *)((nint)pThis + 3040 + 84));
                DDX_Control(pDX, 1630, (CWnd *)((nint)pThis + 4216 + 84));
                break;
            case 2:
                DDX_Control(pDX, 1500, (CWnd *)((nint)pThis + 1864 + 168));
                DDX_Text(pDX, 1455, (ATL.ah *)((nint)pThis + 5400));
                DDX_Control(pDX, 2103, (CWnd *)((nint)pThis + 3040 + 168));
                DDX_Control(pDX, 1634, (CWnd *)((nint)pThis + 4216 + 168));
                break;
            case 3:
                DDX_Control(pDX, 1504, (CWnd *)((nint)pThis + 1864 + 252));
                DDX_Text(pDX, 1463, (ATL.ah *)((nint)pThis + 5404));
                DDX_Control(pDX, 2115, (CWnd *)((nint)pThis + 3040 + 252));
                DDX_Control(pDX, 1638, (CWnd *)((nint)pThis + 4216 + 252));
                break;
            case 4:
                DDX_Control(pDX, 1508, (CWnd *)((nint)pThis + 1864 + 336));
                DDX_Text(pDX, 1472, (ATL.ah *)((nint)pThis + 5408));
                DDX_Control(pDX, 2117, (CWnd *)((nint)pThis + 3040 + 336));
                DDX_Control(pDX, 1642, (CWnd *)((nint)pThis + 4216 + 336));
                break;
            case 5:
                DDX_Control(pDX, 1512, (CWnd *)((nint)pThis + 1864 + 420));
                DDX_Text(pDX, 1482, (ATL.ah *)((nint)pThis + 5412));
                DDX_Control(pDX, 2124, (CWnd *)((nint)pThis + 3040 + 420));
                DDX_Control(pDX, 1646, (CWnd *)((nint)pThis + 4216 + 420));
                break;
            case 6:
                DDX_Control(pDX, 1516, (CWnd *)((nint)pThis + 1864 + 504));
                DDX_Text(pDX, 1490, (ATL.ah *)((nint)pThis + 5416));
                DDX_Control(pDX, 2126, (CWnd *)((nint)pThis + 3040 + 504));
                DDX_Control(pDX, 1650, (CWnd *)((nint)pThis + 4216 + 504));
                break;
            case 7:
                DDX_Control(pDX, 1494, (CWnd *)((nint)pThis + 1864 + 588));
                DDX_Text(pDX, 2136, (ATL.ah *)((nint)pThis + 5420));
                DDX_Control(pDX, 2100, (CWnd *)((nint)pThis + 3040 + 588));
                DDX_Control(pDX, 1627, (CWnd *)((nint)pThis + 4216 + 588));
                break;
            case 8:
                DDX_Control(pDX, 1498, (CWnd *)((nint)pThis + 1864 + 672));
                DDX_Text(pDX, 1451, (ATL.ah *)((nint)pThis + 5424));
                DDX_Control(pDX, 2102, (CWnd *)((nint)pThis + 3040 + 672));
                DDX_Control(pDX, 1632, (CWnd *)((nint)pThis + 4216 + 672));
                break;
            case 9:
                DDX_Control(pDX, 1502, (CWnd *)((nint)pThis + 1864 + 756));
                DDX_Text(pDX, 1459, (ATL.ah *)((nint)pThis + 5428));
                DDX_Control(pDX, 2104, (CWnd *)((nint)pThis + 3040 + 756));
                DDX_Control(pDX, 1636, (CWnd *)((nint)pThis + 4216 + 756));
                break;
            case 10:
                DDX_Control(pDX, 1506, (CWnd *)((nint)pThis + 1864 + 840));
                DDX_Text(pDX, 1467, (ATL.ah *)((nint)pThis + 5432));
                DDX_Control(pDX, 2116, (CWnd *)((nint)pThis + 3040 + 840));
                DDX_Control(pDX, 1640, (CWnd *)((nint)pThis + 4216 + 840));
                break;
            case 11:
                DDX_Control(pDX, 1510, (CWnd *)((nint)pThis + 1864 + 924));
                DDX_Text(pDX, 1478, (ATL.ah *)((nint)pThis + 5436));
                DDX_Control(pDX, 2118, (CWnd *)((nint)pThis + 3040 + 924));
                DDX_Control(pDX, 1644, (CWnd *)((nint)pThis + 4216 + 924));
                break;
            case 12:
                DDX_Control(pDX, 1514, (CWnd *)((nint)pThis + 1864 + 1008));
                DDX_Text(pDX, 1486, (ATL.ah *)((nint)pThis + 5440));
                DDX_Control(pDX, 2125, (CWnd *)((nint)pThis + 3040 + 1008));
                DDX_Control(pDX, 1648, (CWnd *)((nint)pThis + 4216 + 1008));
                break;
            case 13:
                DDX_Control(pDX, 1522, (CWnd *)((nint)pThis + 1864 + 1092));
                DDX_Text(pDX, 1520, (ATL.ah *)((nint)pThis + 5444));
                DDX_Control(pDX, 2127, (CWnd *)((nint)pThis + 3040 + 1092));
                DDX_Control(pDX, 1653, (CWnd *)((nint)pThis + 4216 + 1092));
                break;
        }
    }
}

/// <summary>
/// Returns the class's own message map and ignores pThis.
/// </summary>
internal static unsafe AFX_MSGMAP *GetWolfHeizprogPage1MessageMap(CWolfHeizprogPage1 *pThis)
{
    return GetWolfHeizprogPage1ThisMessageMap();
}

internal static unsafe void WolfHeizprogPage1HandleFirstRow(CWolfHeizprogPage1 *pThis)
{
    // Passes row 0's combo at 4216 and button at 3040, with index 0, to yry. Another row n would
    // use the same bases plus 84 times n.
    yry(pThis, (CComboBox *)((nint)pThis + 4216), (CButton *)((nint)pThis + 3040), 0);
}
}
