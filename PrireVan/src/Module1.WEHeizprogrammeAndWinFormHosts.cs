/*
 * Glue code between MFC property pages and views on one side and hosted WinForms controls on the
 * other. Each page binds its dialog controls by walking a table of (control ID, byte offset) rows
 * and calling DDX_Control on the CWnd at that offset inside the page object. Heizprogramme helpers
 * read the selected program and parameter straight from raw memory and throw an invalid-argument
 * exception on any out-of-range index. Create helpers allocate a fixed-size block and construct a
 * page or view in it, freeing the block if the constructor throws. WinForms host views find their
 * managed control through a control site and a GCHandle, and pinned handles are freed and zeroed
 * through small holder helpers.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.VisualC.MFC;

internal unsafe partial class Module1
{
    #region Speicherlayout

    /// <summary>
    /// Byte offsets read through raw pointers: the current app pointer inside the module state, the
    /// control-site pointer inside a host view, the events-helper GCHandle inside a control site,
    /// and the proxy GCHandle inside a delegate-proxy factory.
    /// </summary>
    private const int ModuleStateCurrentAppOffset = 4;
    private const int HostViewControlSiteOffset = 172;
    private const int ControlSiteEventsHelperOffset = 240;
    private const int DelegateProxyHandleOffset = 4;

    /// <summary>
    /// Offsets inside a Heizprogramme page: a flag byte that gates the base data exchange, the
    /// program list, and the two selection indices read by GetCurrentProgrammParameter.
    /// </summary>
    private const int HeizprogrammeDataExchangeFlagOffset = 165;
    private const int HeizprogrammeProgrammListOffset = 1644;
    private const int HeizprogrammeSelectedProgrammOffset = 1664;
    private const int HeizprogrammeSelectedParameterOffset = 1668;
    /// <summary>
    /// Both the program list and each parameter list keep their data pointer at +4 and their
    /// element count at +8, read as 32-bit ints.
    /// </summary>
    private const int ArrayDataOffset = 4;
    private const int ArraySizeOffset = 8;
    /// <summary>
    /// A program entry is 40 bytes with its parameter list at +8; a parameter is 20 bytes, so index
    /// i lies at data + i * 20.
    /// </summary>
    private const int ProgrammEntrySize = 40;
    private const int ProgrammEntryParametersOffset = 8;
    private const int ProgrammParameterSize = 20;

    #endregion

    #region Steuerelement-Zuordnungen (Control-ID, Offset)

    /// <summary>
    /// Each row pairs a dialog control ID with the byte offset of its CWnd member inside the page;
    /// BindControls binds the rows in table order.
    /// </summary>
    private static readonly int[,] HeizprogrammeControls =
    {
        { 4323, 300 },
        { 4328, 384 },
        { 4329, 556 },
        { 4327, 728 },
        { 4325, 900 },
        { 4330, 1072 },
        { 4331, 1244 },
        { 4326, 1416 },
    };

    /// <summary>
    /// Rows for the Eve process-value page; the offsets lie inside the 26784-byte block allocated
    /// by CreateEveProzesswertePage.
    /// </summary>
    private static readonly int[,] EveProzesswerteControls =
    {
        { 4545, 304 },
        { 4547, 816 },
        { 4549, 1328 },
        { 4551, 1840 },
        { 4553, 2352 },
        { 4555, 2864 },
        { 4557, 3376 },
        { 4559, 3888 },
        { 4561, 4400 },
        { 4563, 4912 },
        { 4565, 5424 },
        { 4567, 5936 },
        { 4569, 6448 },
        { 4546, 6960 },
        { 4548, 7132 },
        { 4550, 7304 },
        { 4552, 7476 },
        { 4554, 7648 },
        { 4556, 7820 },
        { 4558, 7992 },
        { 4560, 8164 },
        { 4562, 8336 },
        { 4564, 8508 },
        { 4566, 8680 },
        { 4568, 8852 },
        { 4570, 9024 },
        { 4571, 9196 },
        { 4573, 9380 },
        { 4575, 9568 },
        { 4577, 10080 },
        { 4579, 10592 },
        { 4581, 11104 },
        { 4583, 11616 },
        { 4585, 12128 },
        { 4587, 12640 },
        { 4589, 13152 },
        { 4623, 13664 },
        { 4625, 14176 },
        { 4591, 14688 },
        { 4593, 15200 },
        { 4595, 15712 },
        { 4597, 16224 },
        { 4599, 16736 },
        { 4627, 17248 },
        { 4629, 17760 },
        { 4572, 18272 },
        { 4574, 18444 },
        { 4576, 18616 },
        { 4578, 18788 },
        { 4580, 18960 },
        { 4582, 19132 },
        { 4584, 19304 },
        { 4586, 19476 },
        { 4588, 19648 },
        { 4590, 19820 },
        { 4624, 19992 },
        { 4626, 20164 },
        { 4592, 20336 },
        { 4594, 20508 },
        { 4596, 20680 },
        { 4598, 20852 },
        { 4600, 21024 },
        { 4628, 21196 },
        { 4630, 21368 },
        { 4601, 21632 },
        { 4604, 21936 },
        { 4606, 22240 },
        { 4608, 22544 },
        { 4610, 22848 },
        { 4612, 23152 },
        { 4614, 23456 },
        { 4616, 23760 },
        { 4618, 24064 },
        { 4620, 24368 },
        { 4622, 24672 },
        { 4602, 24888 },
        { 4603, 25060 },
        { 4605, 25232 },
        { 4607, 25404 },
        { 4609, 25576 },
        { 4611, 25748 },
        { 4613, 25920 },
        { 4615, 26092 },
        { 4617, 26264 },
        { 4619, 26436 },
        { 4621, 26608 },
    };

    /// <summary>
    /// Rows for the HT process-value page; the offsets lie inside the 37304-byte block allocated by
    /// CreateHtProzesswertePage. Rows are bound in listed order, which is not always ascending
    /// offset order.
    /// </summary>
    private static readonly int[,] HtProzesswerteControls =
    {
        { 4547, 304 },
        { 4640, 816 },
        { 4551, 1328 },
        { 4642, 1840 },
        { 4555, 2352 },
        { 4557, 2864 },
        { 4559, 3376 },
        { 4561, 3888 },
        { 4643, 4400 },
        { 4563, 4912 },
        { 4565, 5424 },
        { 4567, 5936 },
        { 4569, 6448 },
        { 4631, 6960 },
        { 4633, 7472 },
        { 4635, 7984 },
        { 4637, 8496 },
        { 4579, 9008 },
        { 4593, 9520 },
        { 4599, 10032 },
        { 4669, 10544 },
        { 4671, 11056 },
        { 4673, 11568 },
        { 4675, 12080 },
        { 4548, 12592 },
        { 4639, 12764 },
        { 4552, 12936 },
        { 4641, 13108 },
        { 4556, 13280 },
        { 4558, 13452 },
        { 4560, 13624 },
        { 4562, 13796 },
        { 4644, 13968 },
        { 4564, 14140 },
        { 4566, 14312 },
        { 4568, 14484 },
        { 4570, 14656 },
        { 4632, 14828 },
        { 4634, 15000 },
        { 4636, 15172 },
        { 4638, 15344 },
        { 4580, 15516 },
        { 4594, 15688 },
        { 4600, 15860 },
        { 4670, 16032 },
        { 4672, 16204 },
        { 4674, 16376 },
        { 4676, 16548 },
        { 4571, 16720 },
        { 4573, 16904 },
        { 4575, 17088 },
        { 4577, 17600 },
        { 4581, 18112 },
        { 4583, 18624 },
        { 4585, 19136 },
        { 4587, 19648 },
        { 4589, 20160 },
        { 4623, 20672 },
        { 4625, 21184 },
        { 4591, 21696 },
        { 4646, 22208 },
        { 4595, 22720 },
        { 4647, 23232 },
        { 4651, 23744 },
        { 4653, 24256 },
        { 4597, 24768 },
        { 4627, 25280 },
        { 4629, 25792 },
        { 4655, 26304 },
        { 4657, 26816 },
        { 4572, 27328 },
        { 4574, 27500 },
        { 4576, 27672 },
        { 4578, 27844 },
        { 4582, 28016 },
        { 4584, 28188 },
        { 4586, 28360 },
        { 4588, 28532 },
        { 4590, 28704 },
        { 4624, 28876 },
        { 4626, 29048 },
        { 4592, 29220 },
        { 4645, 29392 },
        { 4596, 29564 },
        { 4648, 29736 },
        { 4652, 29908 },
        { 4654, 30080 },
        { 4598, 30252 },
        { 4628, 30424 },
        { 4630, 30596 },
        { 4656, 30768 },
        { 4658, 30940 },
        { 4601, 31200 },
        { 4650, 31504 },
        { 4606, 31808 },
        { 4608, 32112 },
        { 4661, 32720 },
        { 4660, 32416 },
        { 4614, 33024 },
        { 4616, 33328 },
        { 4618, 33632 },
        { 4620, 33936 },
        { 4622, 34240 },
        { 4664, 34544 },
        { 4666, 34848 },
        { 4602, 35064 },
        { 4649, 35236 },
        { 4605, 35408 },
        { 4607, 35580 },
        { 4662, 35924 },
        { 4659, 35752 },
        { 4613, 36096 },
        { 4615, 36268 },
        { 4617, 36440 },
        { 4619, 36612 },
        { 4621, 36784 },
        { 4663, 36956 },
        { 4665, 37128 },
    };

    /// <summary>
    /// Ordnet die Steuerelemente einer Seite der Reihe nach ihren Control-IDs zu.
    /// </summary>
    private static void BindControls(CDataExchange* pDX, byte* page, int[,] controls)
    {
        // Row count comes from the first dimension, so adding a row to a table is enough to bind
        // one more control.
        for (int row = 0; row < controls.GetLength(0); row++)
        {
            // Example: the first Heizprogramme row binds ID 4323 to the CWnd at page + 300.
            DDX_Control(pDX, controls[row, 0], (CWnd*)(page + controls[row, 1]));
        }
    }

    #endregion

    #region Heizprogramme

    /// <summary>
    /// Binds the controls first, then runs the base page exchange only when the flag byte is set.
    /// </summary>
    internal static void BindHeizprogrammeControls(CWEHeizprogramme* page, CDataExchange* pDX)
    {
        BindControls(pDX, (byte*)page, HeizprogrammeControls);
        // A zero byte at +165 skips ParaPageDoDataExchange, so only the control subclassing takes
        // place.
        if (*((byte*)page + HeizprogrammeDataExchangeFlagOffset) != 0)
        {
            ParaPageDoDataExchange((CParaPage*)page, pDX);
        }
    }

    /// <summary>
    /// The page argument is not used; every call returns the same message map.
    /// </summary>
    internal static AFX_MSGMAP* GetHeizprogrammeMessageMap(CWEHeizprogramme* page)
    {
        return GetHeizprogrammeThisMessageMap();
    }

    /// <summary>
    /// Hands wParam to the shared handler, ignores lParam and always reports the message as handled
    /// by returning 1.
    /// </summary>
    internal static int OnHeizprogrammeCommandOne(CWEHeizprogramme* page, uint wParam, int lParam)
    {
        HandleHeizprogrammeCommand(page, wParam);
        return 1;
    }

    /// <summary>
    /// Identical to OnHeizprogrammeCommandOne; the three entries differ only in the message they
    /// are registered for.
    /// </summary>
    internal static int OnHeizprogrammeCommandTwo(CWEHeizprogramme* page, uint wParam, int lParam)
    {
        HandleHeizprogrammeCommand(page, wParam);
        return 1;
    }

    /// <summary>
    /// Same body as the other two command handlers: wParam goes to HandleHeizprogrammeCommand and 1
    /// is returned.
    /// </summary>
    internal static int OnHeizprogrammeCommandThree(CWEHeizprogramme* page, uint wParam, int lParam)
    {
        HandleHeizprogrammeCommand(page, wParam);
        return 1;
    }

    /// <summary>
    /// Liefert den gewählten Parameter des gewählten Heizprogramms.
    /// </summary>
    internal static CWEHeizprogramme.CProgrammParameter* GetCurrentProgrammParameter(CWEHeizprogramme* page)
    {
        // Both indices are checked against their list's element count before any address is
        // formed.
        byte* self = (byte*)page;
        int programm = *(int*)(self + HeizprogrammeSelectedProgrammOffset);
        if (programm >= 0 && programm < *(int*)(self + HeizprogrammeProgrammListOffset + ArraySizeOffset))
        {
            // Example: with program index 2 the parameter list starts at data + 2 * 40 + 8 = data
            // + 88 within the program array.
            ProgrammParameterList* parameters = (ProgrammParameterList*)(*(int*)(self + HeizprogrammeProgrammListOffset + ArrayDataOffset) + programm * ProgrammEntrySize + ProgrammEntryParametersOffset);
            int parameter = *(int*)(self + HeizprogrammeSelectedParameterOffset);
            if (parameter >= 0 && parameter < *(int*)((byte*)parameters + ArraySizeOffset))
            {
                // Example: parameter index 3 gives the parameter list's data pointer + 60.
                return (CWEHeizprogramme.CProgrammParameter*)(parameter * ProgrammParameterSize + *(int*)((byte*)parameters + ArrayDataOffset));
            }
            // A parameter index outside the list throws here, so the throw below is reached only
            // for a bad program index.
            AfxThrowInvalidArgException();
        }
        // The null return after the throw is reached only if AfxThrowInvalidArgException returns.
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Uses the same bounds rule as GetCurrentProgrammParameter: negative indices and indices at or
    /// past the count throw; a count of zero rejects every index.
    /// </summary>
    internal static CWEHeizprogramme.CProgrammParameter* GetProgrammParameterAt(ProgrammParameterList* parameters, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)parameters + ArraySizeOffset))
        {
            return (CWEHeizprogramme.CProgrammParameter*)(nIndex * ProgrammParameterSize + *(int*)((byte*)parameters + ArrayDataOffset));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    #endregion

    #region Freischaltung nach Softwarenummer

    /// <summary>
    /// Returns 1 or 0 as an int flag. Zero is never enabled, the three listed numbers always are,
    /// and any other number depends on group 31 of the current app.
    /// </summary>
    internal static int IsSoftwareNrEnabled(int softwareNr)
    {
        // The app pointer is read from the module state before the zero check, but only the group
        // lookup below uses it.
        CParasoftApp* app = (CParasoftApp*)(*(int*)((byte*)AfxGetModuleState() + ModuleStateCurrentAppOffset));
        if (softwareNr == 0)
        {
            return 0;
        }
        switch (softwareNr)
        {
            case 315:
            case 316:
            case 169:
                return 1;
        }
        // Example: 315 returns 1 at once, while 500 returns whatever IsSoftwareNrInGroup(app, 31,
        // 500) decides, mapped to 1 when nonzero.
        return IsSoftwareNrInGroup(app, 31, softwareNr) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Same pattern as IsSoftwareNrEnabled, with the single fixed number 340 and group 36 used for
    /// everything else.
    /// </summary>
    internal static int IsWpmSoftwareNrEnabled(int softwareNr)
    {
        CParasoftApp* app = (CParasoftApp*)(*(int*)((byte*)AfxGetModuleState() + ModuleStateCurrentAppOffset));
        if (softwareNr == 0)
        {
            return 0;
        }
        if (softwareNr == 340)
        {
            return 1;
        }
        return IsSoftwareNrInGroup(app, 36, softwareNr) != 0 ? 1 : 0;
    }

    #endregion

    #region Merlin

    /// <summary>
    /// Allocates 17568 bytes and constructs the page in place; a null allocation gives a null
    /// result without calling the constructor.
    /// </summary>
    internal static CObject* CreateMerlinHeizkreisPage()
    {
        CBMMerlinHeizkreisPage* memory = (CBMMerlinHeizkreisPage*)OperatorNew(17568u);
        bool constructed = false;
        CBMMerlinHeizkreisPage* page;
        try
        {
            page = memory != null ? ConstructMerlinHeizkreisPage(memory) : null;
            constructed = true;
        }
        finally
        {
            // The flag stays false only when the constructor throws; the block is then released
            // through OperatorDelete while the exception keeps propagating.
            if (!constructed)
            {
                delegate*<void*, void> deleter = &OperatorDelete;
                ___CxxCallUnwindDelDtor(deleter, memory);
            }
        }
        return (CObject*)page;
    }

    /// <summary>
    /// The body is empty, so the device context is not used.
    /// </summary>
    internal static void OnDrawMerlinView(CBMMerlinView* view, CDC* pDC)
    {
    }

    #endregion

    #region Eve-Prozesswerte

    /// <summary>
    /// Same allocate-construct-release pattern as CreateMerlinHeizkreisPage, with a 26784-byte
    /// block.
    /// </summary>
    internal static CObject* CreateEveProzesswertePage()
    {
        CIWSEveProzesswertePage* memory = (CIWSEveProzesswertePage*)OperatorNew(26784u);
        bool constructed = false;
        CIWSEveProzesswertePage* page;
        try
        {
            page = memory != null ? ConstructEveProzesswertePage(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delegate*<void*, void> deleter = &OperatorDelete;
                ___CxxCallUnwindDelDtor(deleter, memory);
            }
        }
        return (CObject*)page;
    }

    /// <summary>
    /// Unlike the Heizprogramme page, the base data exchange always runs after the controls are
    /// bound.
    /// </summary>
    internal static void BindEveProzesswerteControls(CIWSEveProzesswertePage* page, CDataExchange* pDX)
    {
        BindControls(pDX, (byte*)page, EveProzesswerteControls);
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }

    /// <summary>
    /// Returns the form-view runtime class.
    /// </summary>
    internal static CRuntimeClass* GetEveProzesswerteRuntimeClass()
    {
        return GetFormViewRuntimeClass();
    }

    #endregion

    #region WinForms-Einbettung

    /// <summary>
    /// The body is empty, so the device context is not used.
    /// </summary>
    internal static void OnDrawWinFormView(CWinFormsView* view, CDC* pDC)
    {
    }

    /// <summary>
    /// Liefert das in der Control-Site gehostete .NET-Steuerelement.
    /// </summary>
    internal static Control GetManagedControl(CWinFormsControlSite* site)
    {
        // The events helper is reached through a GCHandle whose 32-bit value sits at site + 240;
        // its target is expected to be a CWinFormsEventsHelper.
        IntPtr helperHandle = new IntPtr(*(int*)((byte*)site + ControlSiteEventsHelperOffset));
        Control control = ((CWinFormsEventsHelper)GCHandle.FromIntPtr(helperHandle).Target).m_pControl;
        // Throws an invalid-argument exception when the handle target or the helper's control is
        // null.
        if (GCHandle.FromIntPtr(helperHandle).Target == null || control == null)
        {
            AfxThrowInvalidArgException();
        }
        return control;
    }

    /// <summary>
    /// Destroys the child's window through the CWnd base.
    /// </summary>
    internal static void DestroyWinFormChild(WinFormChildWindow* child)
    {
        WndDestroyWindow((CWnd*)child);
    }

    /// <summary>
    /// Liefert das Steuerelement der Host-Sicht oder null, wenn keine Control-Site besteht.
    /// </summary>
    private static Control GetHostedControl(byte* view)
    {
        // The control-site pointer at view + 172 is null when no site exists, and in that case no
        // handle lookup is attempted.
        CWinFormsControlSite* site = (CWinFormsControlSite*)(*(int*)(view + HostViewControlSiteOffset));
        Control control = null;
        if (site != null)
        {
            control = GetManagedControl(site);
        }
        return control;
    }

    #endregion

    #region CoCo-Host-Sicht

    /// <summary>
    /// Allocates 188 bytes for the CoCo host view and constructs it in place; a constructor
    /// exception releases the block before propagating.
    /// </summary>
    internal static CObject* CreateCoCoWinFormHostView()
    {
        CCoCoWinFormHostView* memory = (CCoCoWinFormHostView*)OperatorNew(188u);
        bool constructed = false;
        CCoCoWinFormHostView* view;
        try
        {
            view = memory != null ? ConstructCoCoWinFormHostView(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delegate*<void*, void> deleter = &OperatorDelete;
                ___CxxCallUnwindDelDtor(deleter, memory);
            }
        }
        return (CObject*)view;
    }

    /// <summary>
    /// Returns the WinForms-view runtime class.
    /// </summary>
    internal static CRuntimeClass* GetCoCoWinFormHostRuntimeClass()
    {
        return GetWinFormsViewRuntimeClass();
    }

    /// <summary>
    /// The body is empty, so the device context is not used.
    /// </summary>
    internal static void OnDrawCoCoWinFormHost(CCoCoWinFormHostView* view, CDC* pDC)
    {
    }

    /// <summary>
    /// With no control site the null from GetHostedControl passes through the cast and is returned
    /// as null.
    /// </summary>
    internal static CoCoDialogs.CoCoDialogUserControl GetCoCoDialogControl(CCoCoWinFormHostView* view)
    {
        return (CoCoDialogs.CoCoDialogUserControl)GetHostedControl((byte*)view);
    }

    /// <summary>
    /// Passes straight through to the WinForms view's PreCreateWindow and returns its result.
    /// </summary>
    internal static int PreCreateCoCoWindow(CCoCoWinFormHostView* view, tagCREATESTRUCTA* cs)
    {
        return WinFormsViewPreCreateWindow((CWinFormsView*)view, cs);
    }

    /// <summary>
    /// Runs the base CView initial update with no extra steps.
    /// </summary>
    internal static void OnInitialUpdateCoCo(CCoCoWinFormHostView* view)
    {
        ViewOnInitialUpdate((CView*)view);
    }

    /// <summary>
    /// Forwards every argument unchanged to the WinForms view's Create and returns its result.
    /// </summary>
    internal static int CreateCoCoWindow(CCoCoWinFormHostView* view, sbyte* lpszClassName, sbyte* lpszWindowName, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, uint nID, CCreateContext* pContext)
    {
        return WinFormsViewCreate((CWinFormsView*)view, lpszClassName, lpszWindowName, dwStyle, rect, pParentWnd, nID, pContext);
    }

    /// <summary>
    /// Forwards resizing to the WinForms view's OnSize so the hosted control follows the view's
    /// size.
    /// </summary>
    internal static void ResizeCoCoWindow(CCoCoWinFormHostView* view, uint nType, int cx, int cy)
    {
        WinFormsViewOnSize((CWinFormsView*)view, nType, cx, cy);
    }

    [DebuggerStepThrough]
    internal static void FreeCoCoManagedHandle(CoCoHandleHolder* holder)
    {
        // The holder's first 32 bits store a GCHandle. It is freed and the slot is zeroed so the
        // holder no longer holds the freed value.
        GCHandle.FromIntPtr(new IntPtr(*(int*)holder)).Free();
        *(int*)holder = 0;
    }

    /// <summary>
    /// The proxy is created lazily on the first call, then every later call returns the same
    /// instance stored in the factory's handle at +4.
    /// </summary>
    internal static CCoCoWinFormHostView.delegate_proxy_type GetOrCreateCoCoDelegateProxy(msclr.delegate_map.@internal.CoCoDelegateProxyFactory* factory, CCoCoWinFormHostView* pNativeTarget)
    {
        GCHandle proxyHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)factory + DelegateProxyHandleOffset)));
        if (proxyHandle.Target == null)
        {
            // Setting Target on this copied GCHandle changes the shared handle entry, so the
            // factory sees the new proxy.
            proxyHandle.Target = new CCoCoWinFormHostView.delegate_proxy_type(pNativeTarget);
        }
        return (CCoCoWinFormHostView.delegate_proxy_type)proxyHandle.Target;
    }

    #endregion

    #region Protokoll-Host-Sicht

    /// <summary>
    /// Same free-then-zero pattern as FreeCoCoManagedHandle, applied to the protocol holder.
    /// </summary>
    [DebuggerStepThrough]
    internal static void FreeProtocolManagedHandle(ProtocolHandleHolder* holder)
    {
        GCHandle.FromIntPtr(new IntPtr(*(int*)holder)).Free();
        *(int*)holder = 0;
    }

    /// <summary>
    /// Returns the form-view runtime class, while GetProtocolHostRuntimeClass returns the
    /// WinForms-view class.
    /// </summary>
    internal static CRuntimeClass* GetProtocolRuntimeClass()
    {
        return GetFormViewRuntimeClass();
    }

    /// <summary>
    /// Same 188-byte allocation and in-place construction as the CoCo host view, with the same
    /// release on a constructor exception.
    /// </summary>
    internal static CObject* CreateProtocolWinFormHostView()
    {
        CProtocolWinFormHostView* memory = (CProtocolWinFormHostView*)OperatorNew(188u);
        bool constructed = false;
        CProtocolWinFormHostView* view;
        try
        {
            view = memory != null ? ConstructProtocolWinFormHostView(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delegate*<void*, void> deleter = &OperatorDelete;
                ___CxxCallUnwindDelDtor(deleter, memory);
            }
        }
        return (CObject*)view;
    }

    internal static CRuntimeClass* GetProtocolHostRuntimeClass()
    {
        return GetWinFormsViewRuntimeClass();
    }

    /// <summary>
    /// The view argument is not used; every call returns the protocol view's message map.
    /// </summary>
    internal static AFX_MSGMAP* GetProtocolMessageMap(CProtocolWinFormHostView* view)
    {
        return GetProtocolThisMessageMap();
    }

    /// <summary>
    /// Needs a hosted control that is a UCProtocolDlg; with no control site the call is made on
    /// null.
    /// </summary>
    internal static void ExportProtocolLogData(CProtocolWinFormHostView* view)
    {
        ((ProtocolUserInterface.UCProtocolDlg)GetHostedControl((byte*)view)).ExportLogData();
    }

    /// <summary>
    /// Same lookup as ExportProtocolLogData, then asks the dialog to save its configuration.
    /// </summary>
    internal static void SaveProtocolConfiguration(CProtocolWinFormHostView* view)
    {
        ((ProtocolUserInterface.UCProtocolDlg)GetHostedControl((byte*)view)).SaveConfiguration();
    }

    /// <summary>
    /// Lazily creates the protocol delegate proxy in the factory's handle at +4 and returns the
    /// same instance afterwards.
    /// </summary>
    internal static CProtocolWinFormHostView.delegate_proxy_type GetOrCreateProtocolDelegateProxy(msclr.delegate_map.@internal.ProtocolDelegateProxyFactory* factory, CProtocolWinFormHostView* pNativeTarget)
    {
        GCHandle proxyHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)factory + DelegateProxyHandleOffset)));
        if (proxyHandle.Target == null)
        {
            proxyHandle.Target = new CProtocolWinFormHostView.delegate_proxy_type(pNativeTarget);
        }
        return (CProtocolWinFormHostView.delegate_proxy_type)proxyHandle.Target;
    }

    /// <summary>
    /// Frees the delegate handle stored in the holder's first 32 bits and zeroes that slot.
    /// </summary>
    [DebuggerStepThrough]
    internal static void FreeProtocolDelegateHandle(ProtocolDelegateHolder* holder)
    {
        GCHandle.FromIntPtr(new IntPtr(*(int*)holder)).Free();
        *(int*)holder = 0;
    }

    #endregion

    #region HT-Prozesswerte

    /// <summary>
    /// Allocates 37304 bytes, the largest block here, and constructs the HT page in place,
    /// releasing the block if the constructor throws.
    /// </summary>
    internal static CObject* CreateHtProzesswertePage()
    {
        CIWSHTProzesswertePage* memory = (CIWSHTProzesswertePage*)OperatorNew(37304u);
        bool constructed = false;
        CIWSHTProzesswertePage* page;
        try
        {
            page = memory != null ? ConstructHtProzesswertePage(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delegate*<void*, void> deleter = &OperatorDelete;
                ___CxxCallUnwindDelDtor(deleter, memory);
            }
        }
        return (CObject*)page;
    }

    /// <summary>
    /// Binds every HT row in table order, then always runs the base page exchange.
    /// </summary>
    internal static void BindHtProzesswerteControls(CIWSHTProzesswertePage* page, CDataExchange* pDX)
    {
        BindControls(pDX, (byte*)page, HtProzesswerteControls);
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }

    #endregion

    #region WPM

    /// <summary>
    /// Returns true for every module type and bus identifier, marshalled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CanOpenWpmMeDocument(CWpmMeDoc* document, byte modultype, byte buskennung)
    {
        return true;
    }

    /// <summary>
    /// Allocates 19312 bytes for the info page and constructs it in place; a null allocation yields
    /// null, and a constructor exception frees the block.
    /// </summary>
    internal static CObject* CreateWpmMeInfo1Page()
    {
        CWpmMeInfo1Page* memory = (CWpmMeInfo1Page*)OperatorNew(19312u);
        bool constructed = false;
        CWpmMeInfo1Page* page;
        try
        {
            page = memory != null ? ConstructWpmMeInfo1Page(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delegate*<void*, void> deleter = &OperatorDelete;
                ___CxxCallUnwindDelDtor(deleter, memory);
            }
        }
        return (CObject*)page;
    }

    #endregion
}
