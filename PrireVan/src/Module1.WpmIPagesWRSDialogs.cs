/*
 * Helpers for several MFC property pages and sub-dialogs. Factories allocate and construct each
 * page on the heap, DoDataExchange routines bind dialog control IDs to control members at fixed
 * byte offsets, small accessors return constant dialog resource IDs, and a pair of routines moves
 * a pointer array through a CArchive. All page state is reached through raw offsets from the
 * object pointer, so every offset here must match the native layout of its class. The combo
 * helpers share one box at offset 816: UpdateKueFunktionEntries adds or removes entries by item
 * data, and SyncKueFunktionButtons reads the selected item's data to set two radio buttons. For
 * serialization, StatusDisplayArraySerialize handles the count and resizing, then
 * SerializeStatusDisplayPointers moves the element bytes in chunks.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
  /// <summary>
  /// These are the standard Win32 button and combo-box message codes passed to SendMessageA below.
  /// BM_GETCHECK reports 1 for a checked button and 0 for an unchecked one.
  /// </summary>
  private const uint BM_GETCHECK = 240u;
  private const uint BM_SETCHECK = 241u;
  private const uint CB_DELETESTRING = 324u;
  private const uint CB_GETCURSEL = 327u;
  private const uint CB_GETITEMDATA = 336u;

  /// <summary>
  /// Reads the item data of the selected entry in the combo at offset 816 and sets the radio
  /// buttons at 1596 and 1164 from it. Item 32161 forces the first on and the second off. Item
  /// 32160 swaps them only when a flag bit is set. Any other value, including the case of no
  /// selection, clears both. The tgu call runs on every path.
  /// </summary>
  internal static unsafe void Wpm2StartUp2PageSyncKueFunktionButtons([In] CWpm2StartUp2Page* page)
  {
    int itemData = 0;
    // The int 32 bytes into each control member is passed to SendMessageA as the window handle, so
    // 816 + 32 addresses the combo itself.
    int index = SendMessageA(*(int*)((nint)page + 816 + 32), CB_GETCURSEL, 0u, 0);
    // CB_GETCURSEL returns -1 when nothing is selected. itemData then stays 0, which falls through
    // to the final else and clears both buttons.
    if (index != -1)
      itemData = SendMessageA(*(int*)((nint)page + 816 + 32), CB_GETITEMDATA, (uint) index, 0);
    if (itemData == 32161)
    {
      // The byte cast and ternary reduce to one test: BM_SETCHECK with 1 is sent only if the
      // button does not already report 1. An already checked button gets no extra message.
      if ((byte) (SendMessageA(*(int*)((nint)page + 1596 + 32), BM_GETCHECK, 0u, 0) == 1 ? 1 : 0) == 0)
        SendMessageA(*(int*)((nint)page + 1596 + 32), BM_SETCHECK, 1u, 0);
      // BM_SETCHECK with 0 is sent only when the button reports a state other than 0, for example
      // checked (1) or indeterminate (2).
      if ((byte) (SendMessageA(*(int*)((nint)page + 1164 + 32), BM_GETCHECK, 0u, 0) == 0 ? 1 : 0) == 0)
        SendMessageA(*(int*)((nint)page + 1164 + 32), BM_SETCHECK, 0u, 0);
    }
    else if (itemData == 32160)
    {
      // Only the bit with value 2 of the int at offset 24220 is tested. If it is clear, item 32160
      // leaves both buttons exactly as they were.
      if ((*(int*)((nint)page + 24220) & 2) > 0)
      {
        // This branch uses the radio-button helpers rather than raw messages and sets the opposite
        // pair from the 32161 branch: 1596 off and 1164 on.
        RadioButtonUncheck((CCSRadioButton*) ((nint)page + 1596));
        RadioButtonCheck((CCSRadioButton*) ((nint)page + 1164));
      }
    }
    else
    {
      RadioButtonUncheck((CCSRadioButton*) ((nint)page + 1596));
      RadioButtonUncheck((CCSRadioButton*) ((nint)page + 1164));
    }
    // Runs after every branch, with the radio box at 22728 and the button at 1596 as arguments.
    tgu((CCSRadioBox*) ((nint)page + 22728), (CCSRadioButton*) ((nint)page + 1596));
  }

  /// <summary>
  /// Adds or removes the two combo entries according to the konfig bits. Bit 1 controls item 32160
  /// and bit 4 controls item 32161. An entry is deleted only when ComboBoxFindEntry finds it, because an index of
  /// -1 means it is not in the list.
  /// </summary>
  internal static unsafe void Wpm2StartUp2PageUpdateKueFunktionEntries([In] CWpm2StartUp2Page* page, int konfig)
  {
    CWpm2StartUp2Page* combo;
    int secondIndex;
    CCSComboBox* secondBox;
    int firstIndex;
    CCSComboBox* firstBox;
    bool hasSecond;
    // Both flags are taken from konfig before anything changes, so the two entries are handled
    // independently. For example, konfig 5 adds both, konfig 0 removes both, and konfig 2 also
    // removes both because bit 2 is not consulted.
    bool hasFirst = (byte) ((konfig & 1) > 0 ? 1 : 0) != 0;
    hasSecond = (byte) ((konfig & 4) > 0 ? 1 : 0) != 0;
    if (hasFirst)
    {
      combo = (CWpm2StartUp2Page*) ((nint)page + 816);
      ComboBoxAddEntry((CCSComboBox*) combo, 32160);
    }
    else
    {
      combo = (CWpm2StartUp2Page*) ((nint)page + 816);
      firstBox = (CCSComboBox*) combo;
      firstIndex = ComboBoxFindEntry(firstBox, 32160);
      if (firstIndex != -1)
        SendMessageA(*(int*)((nint)firstBox + 32), CB_DELETESTRING, (uint) firstIndex, 0);
    }
    // combo is assigned in both branches above, so the second entry is always added to or removed
    // from the same box at offset 816.
    if (hasSecond)
    {
      ComboBoxAddEntry((CCSComboBox*) combo, 32161);
    }
    else
    {
      secondBox = (CCSComboBox*) combo;
      secondIndex = ComboBoxFindEntry(secondBox, 32161);
      if (secondIndex != -1)
        SendMessageA(*(int*)((nint)secondBox + 32), CB_DELETESTRING, (uint) secondIndex, 0);
    }
  }

  /// <summary>
  /// This and the other parameterless factories have the same shape. They allocate the object, and
  /// if allocation returns null they return null. If the constructor throws, the finally block
  /// frees the raw memory through OperatorDelete, because constructed is still false at that point.
  /// </summary>
  internal static unsafe CObject* Wpm2StartUp2PageIwsHTCreateObject ()
  {
    // The size passed to @new must cover every offset used on this class. The DoDataExchange below
    // reaches a member at offset 11792.
    CWpm2StartUp2PageIwsHT* mem = (CWpm2StartUp2PageIwsHT*) @new(11992U);
    bool constructed = false;
    CWpm2StartUp2PageIwsHT* result;
    try
    {
      if (mem != null)
      {
        result = Wpm2StartUp2PageIwsHTCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWpm2StartUp2PageIwsHT*)null;
        // A failed allocation is also marked as constructed, so the finally block does not pass a
        // null block to OperatorDelete.
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 33 control IDs to members, then runs the base ParaPageDoDataExchange, then uxz and then
  /// uya. The gaps between neighbouring offsets, such as 172 and 512 bytes, bound how large each
  /// member may be, so a new member must fit without overlapping the next.
  /// </summary>
  internal static unsafe void Wpm2StartUp2PageIwsHTDoDataExchange ([In] CWpm2StartUp2PageIwsHT* page, [In] CDataExchange* pDX)
  {
    DDX_Control(pDX, 2777, (CWnd*) ((nint)page + 300));
    DDX_Control(pDX, 2827, (CWnd*) ((nint)page + 1056));
    DDX_Control(pDX, 2806, (CWnd*) ((nint)page + 1228));
    DDX_Control(pDX, 2804, (CWnd*) ((nint)page + 1400));
    DDX_Control(pDX, 2812, (CWnd*) ((nint)page + 1572));
    DDX_Control(pDX, 2800, (CWnd*) ((nint)page + 1744));
    DDX_Control(pDX, 2826, (CWnd*) ((nint)page + 1916));
    DDX_Control(pDX, 2814, (CWnd*) ((nint)page + 2088));
    DDX_Control(pDX, 2808, (CWnd*) ((nint)page + 2260));
    DDX_Control(pDX, 2796, (CWnd*) ((nint)page + 2432));
    DDX_Control(pDX, 2794, (CWnd*) ((nint)page + 2604));
    DDX_Control(pDX, 2476, (CWnd*) ((nint)page + 2776));
    DDX_Control(pDX, 2474, (CWnd*) ((nint)page + 3288));
    DDX_Control(pDX, 2790, (CWnd*) ((nint)page + 3800));
    DDX_Control(pDX, 2478, (CWnd*) ((nint)page + 4312));
    DDX_Control(pDX, 2462, (CWnd*) ((nint)page + 4824));
    DDX_Control(pDX, 2459, (CWnd*) ((nint)page + 5336));
    DDX_Control(pDX, 2450, (CWnd*) ((nint)page + 5848));
    DDX_Control(pDX, 2786, (CWnd*) ((nint)page + 6360));
    DDX_Control(pDX, 2453, (CWnd*) ((nint)page + 6872));
    DDX_Control(pDX, 2782, (CWnd*) ((nint)page + 7384));
    DDX_Control(pDX, 2471, (CWnd*) ((nint)page + 7896));
    DDX_Control(pDX, 2465, (CWnd*) ((nint)page + 8408));
    DDX_Control(pDX, 2480, (CWnd*) ((nint)page + 8920));
    DDX_Control(pDX, 2456, (CWnd*) ((nint)page + 9432));
    DDX_Control(pDX, 1628, (CWnd*) ((nint)page + 9944));
    DDX_Control(pDX, 2816, (CWnd*) ((nint)page + 10120));
    DDX_Control(pDX, 1623, (CWnd*) ((nint)page + 10292));
    DDX_Control(pDX, 2802, (CWnd*) ((nint)page + 10468));
    DDX_Control(pDX, 2776, (CWnd*) ((nint)page + 10644));
    DDX_Control(pDX, 2770, (CWnd*) ((nint)page + 11400));
    DDX_Control(pDX, 2774, (CWnd*) ((nint)page + 11596));
    DDX_Control(pDX, 2772, (CWnd*) ((nint)page + 11792));
    // The page's own controls are bound before the base exchange runs, so the base sees them
    // already attached.
    ParaPageDoDataExchange((CParaPage*) page, pDX);
    uxz(page);
    uya(page);
  }

  /// <summary>
  /// Ignores the page argument and returns the class's static message map.
  /// </summary>
  internal static unsafe AFX_MSGMAP* Wpm2StartUp2PageIwsHTGetMessageMap ([In] CWpm2StartUp2PageIwsHT* page)
  {
    return Wpm2StartUp2PageIwsHTGetThisMessageMap();
  }

  internal static unsafe CCSControl* DDXToIwsStatusGetControl ([In] CWpm2StatusPage.DDXToIwsStatus* ddx)
  {
    // Reads the int at offset 72 of the helper and reinterprets it as the control pointer, so a
    // zero field yields null.
    return (CCSControl*) *(int*)((nint)ddx + 72);
  }

  internal static unsafe CObject* Wpm2StatusPageCreateObject ()
  {
    // The 10496-byte block is the size of the status page as allocated here; the page's offsets
    // must stay below it.
    CWpm2StatusPage* mem = (CWpm2StatusPage*) @new(10496U);
    bool constructed = false;
    CWpm2StatusPage* result;
    try
    {
      if (mem != null)
      {
        result = Wpm2StatusPageCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWpm2StatusPage*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// The body is empty, so calling it leaves the helper and the exchange object untouched.
  /// </summary>
  internal static unsafe void DDXToIwsStatusDoDataExchange ([In] CWpm2StatusPage.DDXToIwsStatus* ddx, [In] CDataExchange* pDX)
  {
  }

  /// <summary>
  /// Bit 1 of the archive mode word at offset 24 selects loading when set and storing when clear.
  /// Either way, the element buffer pointer at offset 4 and the count at offset 8 are then handed
  /// to SerializeStatusDisplayPointers.
  /// </summary>
  internal static unsafe void StatusDisplayArraySerialize ([In] pb* array, [In] CArchive* ar)
  {
    if ((*(int*)((nint)ar + 24) & 1) == 0)
    {
      // The count is written ahead of the elements, so a later load can read it back and size the
      // array before the element bytes arrive.
      ArchiveWriteCount(ar, (uint) *(int*)((nint)array + 8));
    }
    else
    {
      uint count = ArchiveReadCount(ar);
      // The array has to be resized before SerializeStatusDisplayPointers reads into its buffer. The buffer pointer at offset
      // 4 and the count at offset 8 are read only after this call.
      StatusDisplayArraySetSize(array, (int) count, -1);
    }
    // Only the element bytes are transferred here, 4 bytes per element as the chunk shift shows.
    // The objects they refer to are not written or read by this call.
    SerializeStatusDisplayPointers(ar, (CCSStatusDisplay**) *(int*)((nint)array + 4), *(int*)((nint)array + 8));
  }

  /// <summary>
  /// Moves nCount 4-byte elements between the archive and pElements in chunks of at most 536870911
  /// elements. That keeps each chunk's byte count, chunk &lt;&lt; 2, at 2147483644 or less, inside
  /// the 32-bit size argument.
  /// </summary>
  internal static unsafe void SerializeStatusDisplayPointers ([In] CArchive* ar, [In] CCSStatusDisplay** pElements, int nCount)
  {
    uint remainingRead;
    uint remainingWrite;
    uint chunkRead;
    uint chunkWrite;
    CCSStatusDisplay** readPos;
    CCSStatusDisplay** writePos;
    // A zero count with a null buffer does nothing. A nonzero count with a null buffer throws
    // before the archive is touched.
    if (nCount != 0 && pElements == null)
      AfxThrowInvalidArgException();
    if ((*(int*)((nint)ar + 24) & 1) == 0)
    {
      remainingWrite = (uint) nCount;
      writePos = pElements;
      if ((uint) nCount > 0U)
      {
        do
        {
          // For example, nCount 600000000 gives a chunk of 536870911 and then one of 63129089,
          // written as 2147483644 and 252516356 bytes.
          if (remainingWrite < 536870911U)
            chunkWrite = remainingWrite;
          else
            chunkWrite = 536870911U;
          ArchiveWrite(ar, (void*) writePos, chunkWrite << 2);
          remainingWrite = remainingWrite - chunkWrite;
          // Advances the cursor by the bytes just written, so the next chunk starts right after
          // them.
          writePos = (CCSStatusDisplay**) ((int)(chunkWrite << 2) + (nint)writePos);
        }
        while (remainingWrite > 0U);
      }
    }
    else
    {
      remainingRead = (uint) nCount;
      readPos = pElements;
      if ((uint) nCount > 0U)
      {
        do
        {
          if (remainingRead < 536870911U)
            chunkRead = remainingRead;
          else
            chunkRead = 536870911U;
          uint size = chunkRead << 2;
          // A short read means the archive ran out of data. Cause 3 is
          // CArchiveException::endOfFile in MFC's enumeration, and the break matters only if the
          // throw call returns.
          if (ArchiveRead(ar, (void*) readPos, size) != size)
          {
            AfxThrowArchiveException(3, 0);
            break;
          }
          remainingRead = remainingRead - chunkRead;
          // Advances the read cursor by the bytes just filled, mirroring the store path.
          readPos = (CCSStatusDisplay**) ((int)(chunkRead << 2) + (nint)readPos);
        }
        while (remainingRead > 0U);
      }
    }
  }

  /// <summary>
  /// Ignores all arguments and reports every module type and bus ID as supported.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WpmIDocIsModuleSupported ([In] CWpmIDoc* doc, byte modultype, byte buskennung)
  {
    return true;
  }

  /// <summary>
  /// A softwareNr of 0 always returns 0 and 190 always returns 1. Any other number returns 1 only
  /// when IsSoftwareNrInGroup finds it under list 19.
  /// </summary>
  internal static unsafe int WpmISupportsSoftware (int softwareNr)
  {
    // The application object comes from offset 4 of the current module state. It is used only for
    // the group lookup after the two fixed numbers are checked.
    CParasoftApp* app = (CParasoftApp*) *(int*)((nint)AfxGetModuleState() + 4);
    if (softwareNr == 0)
      return 0;
    if (softwareNr == 190)
      return 1;
    int result;
    if (IsSoftwareNrInGroup(app, 19, softwareNr) != 0)
      result = 1;
    else
      result = 0;
    return result;
  }

  internal static unsafe CObject* WpmIInfo1PageCreateObject ()
  {
    // 13960 bytes covers the last member bound below, at offset 13448.
    CWpmIInfo1Page* mem = (CWpmIInfo1Page*) @new(13960U);
    bool constructed = false;
    CWpmIInfo1Page* result;
    try
    {
      if (mem != null)
      {
        result = WpmIInfo1PageCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWpmIInfo1Page*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 30 controls, then runs the base exchange, then vag with the same exchange object. The
  /// member at 988 is bound after the one at 3208, so binding follows this list rather than offset
  /// order.
  /// </summary>
  internal static unsafe void WpmIInfo1PageDoDataExchange ([In] CWpmIInfo1Page* page, [In] CDataExchange* pDX)
  {
    DDX_Control(pDX, 3199, (CWnd*) ((nint)page + 300));
    DDX_Control(pDX, 3197, (CWnd*) ((nint)page + 472));
    DDX_Control(pDX, 3131, (CWnd*) ((nint)page + 644));
    DDX_Control(pDX, 3130, (CWnd*) ((nint)page + 816));
    DDX_Control(pDX, 3181, (CWnd*) ((nint)page + 1160));
    DDX_Control(pDX, 3180, (CWnd*) ((nint)page + 1672));
    DDX_Control(pDX, 3099, (CWnd*) ((nint)page + 2184));
    DDX_Control(pDX, 3133, (CWnd*) ((nint)page + 2696));
    DDX_Control(pDX, 3134, (CWnd*) ((nint)page + 3208));
    DDX_Control(pDX, 3148, (CWnd*) ((nint)page + 988));
    DDX_Control(pDX, 3159, (CWnd*) ((nint)page + 3720));
    DDX_Control(pDX, 3165, (CWnd*) ((nint)page + 4232));
    DDX_Control(pDX, 3166, (CWnd*) ((nint)page + 4744));
    DDX_Control(pDX, 3168, (CWnd*) ((nint)page + 5256));
    DDX_Control(pDX, 3170, (CWnd*) ((nint)page + 5768));
    DDX_Control(pDX, 3172, (CWnd*) ((nint)page + 6280));
    DDX_Control(pDX, 3174, (CWnd*) ((nint)page + 6792));
    DDX_Control(pDX, 3176, (CWnd*) ((nint)page + 7304));
    DDX_Control(pDX, 3178, (CWnd*) ((nint)page + 7816));
    DDX_Control(pDX, 3182, (CWnd*) ((nint)page + 8328));
    DDX_Control(pDX, 3184, (CWnd*) ((nint)page + 8840));
    DDX_Control(pDX, 3186, (CWnd*) ((nint)page + 9352));
    DDX_Control(pDX, 3209, (CWnd*) ((nint)page + 9864));
    DDX_Control(pDX, 3211, (CWnd*) ((nint)page + 10376));
    DDX_Control(pDX, 3213, (CWnd*) ((nint)page + 10888));
    DDX_Control(pDX, 3215, (CWnd*) ((nint)page + 11400));
    DDX_Control(pDX, 3217, (CWnd*) ((nint)page + 11912));
    DDX_Control(pDX, 3219, (CWnd*) ((nint)page + 12424));
    DDX_Control(pDX, 3221, (CWnd*) ((nint)page + 12936));
    DDX_Control(pDX, 3223, (CWnd*) ((nint)page + 13448));
    ParaPageDoDataExchange((CParaPage*) page, pDX);
    vag(page, pDX);
  }

  internal static unsafe CObject* WpmIInfo2PageCreateObject ()
  {
    // The smallest page in this set; its exchange below reaches only offset 1840.
    CWpmIInfo2Page* mem = (CWpmIInfo2Page*) @new(2352U);
    bool constructed = false;
    CWpmIInfo2Page* result;
    try
    {
      if (mem != null)
      {
        result = WpmIInfo2PageCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWpmIInfo2Page*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Unlike the other pages here, the first bound member sits at offset 304 rather than 300. The
  /// base exchange runs last.
  /// </summary>
  internal static unsafe void WpmIInfo2PageDoDataExchange ([In] CWpmIInfo2Page* page, [In] CDataExchange* pDX)
  {
    DDX_Control(pDX, 3249, (CWnd*) ((nint)page + 304));
    DDX_Control(pDX, 3247, (CWnd*) ((nint)page + 816));
    DDX_Control(pDX, 3256, (CWnd*) ((nint)page + 1328));
    DDX_Control(pDX, 3254, (CWnd*) ((nint)page + 1840));
    ParaPageDoDataExchange((CParaPage*) page, pDX);
  }

  internal static unsafe CObject* WpmIStartUp1PageCreateObject ()
  {
    // 18360 bytes covers the int at 18348 that WpmIStartUp1PageEnableLimitsKueModus reads.
    CWpmIStartUp1Page* mem = (CWpmIStartUp1Page*) @new(18360U);
    bool constructed = false;
    CWpmIStartUp1Page* result;
    try
    {
      if (mem != null)
      {
        result = WpmIStartUp1PageCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWpmIStartUp1Page*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  internal static unsafe AFX_MSGMAP* WpmIStartUp1PageGetMessageMap ([In] CWpmIStartUp1Page* page)
  {
    return WpmIStartUp1PageGetThisMessageMap();
  }

  /// <summary>
  /// With kuehlmodus 1 and the int at offset 18348 at least 4, the edits at 3560 and 3048 accept 5
  /// to 25 and the edit at 992 accepts 0 to 10. In every other case the lower bounds rise to 10, 10
  /// and 1. For example, kuehlmodus 1 with 3 stored still gets the narrower ranges.
  /// </summary>
  internal static unsafe void WpmIStartUp1PageEnableLimitsKueModus ([In] CWpmIStartUp1Page* page, int kuehlmodus)
  {
    if ((byte) (kuehlmodus == 1 ? 1 : 0) != 0 && *(int*)((nint)page + 18348) >= 4)
    {
      CCSNumEdit_SetRange((CCSNumEdit*) ((nint)page + 3560), 5.0, 25.0);
      CCSNumEdit_SetRange((CCSNumEdit*) ((nint)page + 3048), 5.0, 25.0);
      CCSNumEdit_SetRange((CCSNumEdit*) ((nint)page + 992), 0.0, 10.0);
    }
    else
    {
      CCSNumEdit_SetRange((CCSNumEdit*) ((nint)page + 3560), 10.0, 25.0);
      CCSNumEdit_SetRange((CCSNumEdit*) ((nint)page + 3048), 10.0, 25.0);
      CCSNumEdit_SetRange((CCSNumEdit*) ((nint)page + 992), 1.0, 10.0);
    }
  }

  internal static unsafe CObject* WpmIStartUp2PageCreateObject ()
  {
    // The block size must cover every offset the page's own methods use.
    CWpmIStartUp2Page* mem = (CWpmIStartUp2Page*) @new(10272U);
    bool constructed = false;
    CWpmIStartUp2Page* result;
    try
    {
      if (mem != null)
      {
        result = WpmIStartUp2PageCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWpmIStartUp2Page*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns true when every bit of the mask stored at offset 4 is also set in value. For example,
  /// mask 6 with value 7 gives 6 == 6, true, while value 5 gives 4, false. A zero mask matches any
  /// value.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StaticOnOffAreAllBitsSetMatches ([In] CCSStaticOnOff.DDXToInt.AreAllBitsSet* check, int value)
  {
    int mask = *(int*)((nint)check + 4);
    return (mask & value) == mask;
  }

  internal static unsafe CObject* WpmIStatusPageCreateObject ()
  {
    // Same factory shape with a 4648-byte block.
    CWpmIStatusPage* mem = (CWpmIStatusPage*) @new(4648U);
    bool constructed = false;
    CWpmIStatusPage* result;
    try
    {
      if (mem != null)
      {
        result = WpmIStatusPageCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWpmIStatusPage*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns the address of the member embedded at offset 240, not a pointer read from it, so the
  /// result is valid only as long as the document is.
  /// </summary>
  internal static unsafe CMultiDevice* ParaDocGetMultiDevice ([In] CParaDoc* doc)
  {
    return (CMultiDevice*)((nint)doc + 240);
  }

  /// <summary>
  /// Writes only the int at offset 6884; no control or other field is refreshed here.
  /// </summary>
  internal static unsafe void HGSubDlgExtSetSoftwareNr ([In] CHGSubDlgExt* dlg, int softwareNumber)
  {
    *(int*)((nint)dlg + 6884) = softwareNumber;
  }

  internal static unsafe void vcv ([In] CHGSubDlgExt* dlg) => vhc(dlg, 0);

  internal static unsafe CObject* CreateWRSAnlagenParameterBM ()
  {
    // 15528 is exactly 15520 plus the 8-byte time value stored at offset 15520, the highest field
    // this class writes.
    CWRSAnlagenParameterBM* mem = (CWRSAnlagenParameterBM*) @new(15528U);
    bool constructed = false;
    CWRSAnlagenParameterBM* result;
    try
    {
      if (mem != null)
      {
        result = WRSAnlagenParameterBMCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWRSAnlagenParameterBM*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 52 controls and exchanges date-time control 4227 with the time value at 15520. Because
  /// that exchange runs before the final check, a nonzero byte at offset 165 then overwrites
  /// whatever the control supplied with the current time from _time64(null).
  /// </summary>
  internal static unsafe void WRSAnlagenParameterBMDoDataExchange ([In] CWRSAnlagenParameterBM* dlg, [In] CDataExchange* pDX)
  {
    DDX_Control(pDX, 4352, (CWnd*) ((nint)dlg + 300));
    DDX_Control(pDX, 4228, (CWnd*) ((nint)dlg + 1104));
    DDX_Control(pDX, 4226, (CWnd*) ((nint)dlg + 1280));
    DDX_Control(pDX, 4229, (CWnd*) ((nint)dlg + 1760));
    DDX_Control(pDX, 4246, (CWnd*) ((nint)dlg + 1936));
    DDX_Control(pDX, 4244, (CWnd*) ((nint)dlg + 2108));
    DDX_Control(pDX, 4242, (CWnd*) ((nint)dlg + 2280));
    DDX_Control(pDX, 4240, (CWnd*) ((nint)dlg + 2452));
    DDX_Control(pDX, 4238, (CWnd*) ((nint)dlg + 2624));
    DDX_Control(pDX, 4236, (CWnd*) ((nint)dlg + 2796));
    DDX_Control(pDX, 4234, (CWnd*) ((nint)dlg + 2968));
    DDX_Control(pDX, 4247, (CWnd*) ((nint)dlg + 3144));
    DDX_Control(pDX, 4243, (CWnd*) ((nint)dlg + 3656));
    DDX_Control(pDX, 4241, (CWnd*) ((nint)dlg + 4168));
    DDX_Control(pDX, 4239, (CWnd*) ((nint)dlg + 4680));
    DDX_Control(pDX, 4237, (CWnd*) ((nint)dlg + 5192));
    DDX_Control(pDX, 4235, (CWnd*) ((nint)dlg + 5704));
    DDX_Control(pDX, 4200, (CWnd*) ((nint)dlg + 6216));
    DDX_Control(pDX, 4232, (CWnd*) ((nint)dlg + 6728));
    DDX_Control(pDX, 4225, (CWnd*) ((nint)dlg + 6900));
    DDX_Control(pDX, 4213, (CWnd*) ((nint)dlg + 7072));
    DDX_Control(pDX, 4211, (CWnd*) ((nint)dlg + 7244));
    DDX_Control(pDX, 4209, (CWnd*) ((nint)dlg + 7416));
    DDX_Control(pDX, 4207, (CWnd*) ((nint)dlg + 7588));
    DDX_Control(pDX, 4205, (CWnd*) ((nint)dlg + 7760));
    DDX_Control(pDX, 4203, (CWnd*) ((nint)dlg + 7932));
    DDX_Control(pDX, 4201, (CWnd*) ((nint)dlg + 8104));
    DDX_Control(pDX, 4199, (CWnd*) ((nint)dlg + 8276));
    DDX_Control(pDX, 4230, (CWnd*) ((nint)dlg + 8448));
    DDX_Control(pDX, 4221, (CWnd*) ((nint)dlg + 8620));
    DDX_Control(pDX, 4219, (CWnd*) ((nint)dlg + 8792));
    DDX_Control(pDX, 4217, (CWnd*) ((nint)dlg + 8964));
    DDX_Control(pDX, 4215, (CWnd*) ((nint)dlg + 9136));
    DDX_Control(pDX, 4197, (CWnd*) ((nint)dlg + 9308));
    DDX_Control(pDX, 4195, (CWnd*) ((nint)dlg + 9480));
    DDX_Control(pDX, 4233, (CWnd*) ((nint)dlg + 9656));
    DDX_Control(pDX, 4214, (CWnd*) ((nint)dlg + 10168));
    DDX_Control(pDX, 4212, (CWnd*) ((nint)dlg + 10680));
    DDX_Control(pDX, 4206, (CWnd*) ((nint)dlg + 11192));
    DDX_Control(pDX, 4204, (CWnd*) ((nint)dlg + 11704));
    DDX_Control(pDX, 4202, (CWnd*) ((nint)dlg + 12216));
    // Offsets 13240 and 12728 are bound out of order; each ID still maps to its own member.
    DDX_Control(pDX, 4251, (CWnd*) ((nint)dlg + 13240));
    DDX_Control(pDX, 4222, (CWnd*) ((nint)dlg + 12728));
    DDX_Control(pDX, 4220, (CWnd*) ((nint)dlg + 13752));
    DDX_Control(pDX, 4196, (CWnd*) ((nint)dlg + 14264));
    DDX_Control(pDX, 4210, (CWnd*) ((nint)dlg + 14776));
    DDX_Control(pDX, 4208, (CWnd*) ((nint)dlg + 14952));
    DDX_Control(pDX, 4224, (CWnd*) ((nint)dlg + 15128));
    DDX_Control(pDX, 4223, (CWnd*) ((nint)dlg + 15324));
    DDX_DateTimeCtrl(pDX, 4227, (ATL.CTime*) ((nint)dlg + 15520));
    DDX_Control(pDX, 4245, (CWnd*) ((nint)dlg + 1544));
    DDX_Control(pDX, 4248, (CWnd*) ((nint)dlg + 888));
    DDX_Control(pDX, 4250, (CWnd*) ((nint)dlg + 584));
    // When the byte at 165 is zero, neither the base exchange nor the time reset runs.
    if (*(byte*)((nint)dlg + 165) != 0)
    {
      ParaPageDoDataExchange((CParaPage*) dlg, pDX);
      *(long*) ((nint)dlg + 15520) = _time64((long*)null);
    }
  }

  /// <summary>
  /// Pushes the time value at 15520 into the date-time member at 1760, which the exchange binds to
  /// ID 4229, then calls svf on that control. It should run after the stored time is set, or the
  /// control shows the old value.
  /// </summary>
  internal static unsafe void WRSAnlagenParameterBMLoadDateTime ([In] CWRSAnlagenParameterBM* dlg)
  {
    DateTimeCtrlSetTime((CDateTimeCtrl*) ((nint)dlg + 1760), (ATL.CTime*) ((nint)dlg + 15520));
    svf((CCSDateTimeCtrl*) ((nint)dlg + 1760));
  }

  /// <summary>
  /// Writes only the int at offset 2676; nothing else is updated.
  /// </summary>
  internal static unsafe void WRSZusatzdatenHGSetSoftwareNr ([In] CWRSZusatzdatenHG* dlg, int softwareNumber)
  {
    *(int*)((nint)dlg + 2676) = softwareNumber;
  }

  internal static unsafe CObject* CreateWRSAnzeigeHzk_GHR_GG3_GU3_Ver1 ()
  {
    // 24952 bytes, the same size CreateWRSAnzeigeHzkKM351 allocates.
    CWRSAnzeigeHzk_GHR_GG3_GU3_Ver1* mem = (CWRSAnzeigeHzk_GHR_GG3_GU3_Ver1*) @new(24952U);
    bool constructed = false;
    CWRSAnzeigeHzk_GHR_GG3_GU3_Ver1* result;
    try
    {
      if (mem != null)
      {
        result = WRSAnzeigeHzk_GHR_GG3_GU3_Ver1Ctor(mem);
        constructed = true;
      }
      else
      {
        result = (CWRSAnzeigeHzk_GHR_GG3_GU3_Ver1*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// LinesDtor, MixerClientDtor, PumpClientDtor and KaskadeClientDtor each hand all teardown to
  /// aagu with the object viewed as a CWnd; none releases a field of its own.
  /// </summary>
  internal static unsafe void LinesDtor ([In] CLines* wnd)
  {
    aagu((CWnd*) wnd);
  }

  internal static unsafe void MixerClientDtor ([In] CMixerClient* wnd)
  {
    aagu((CWnd*) wnd);
  }

  internal static unsafe void PumpClientDtor ([In] CPumpClient* wnd)
  {
    aagu((CWnd*) wnd);
  }

  internal static unsafe CObject* CreateWRSAnzeigeHzk_GHR_GG3_GU3_Ver2 ()
  {
    CWRSAnzeigeHzk_GHR_GG3_GU3_Ver2* mem = (CWRSAnzeigeHzk_GHR_GG3_GU3_Ver2*) @new(24768U);
    bool constructed = false;
    CWRSAnzeigeHzk_GHR_GG3_GU3_Ver2* result;
    try
    {
      if (mem != null)
      {
        result = WRSAnzeigeHzk_GHR_GG3_GU3_Ver2Ctor(mem);
        constructed = true;
      }
      else
      {
        result = (CWRSAnzeigeHzk_GHR_GG3_GU3_Ver2*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Each of these accessors ignores its pointer and returns a constant dialog resource ID. The
  /// seven constants are all different.
  /// </summary>
  internal static unsafe uint GetHzkTelegramsDialogId ([In] CHzkTelegrams* dlg) => 30735U;

  internal static unsafe uint GetBM0TelegramsDialogId ([In] CBM0Telegrams* dlg) => 360U;

  internal static unsafe uint GetAFBTelegramsDialogId ([In] CAFBTelegrams* dlg) => 30736U;

  internal static unsafe uint GetAussentempTelegramsDialogId ([In] CAussentempTelegrams* dlg) => 30739U;

  internal static unsafe uint GetHGSubDlgExtDialogId ([In] CHGSubDlgExt* dlg) => 30748U;

  /// <summary>
  /// vfh, vfi and vgo have empty bodies, so their arguments have no effect.
  /// </summary>
  internal static unsafe void vfh ([In] CHGSubDlgExt* dlg, [MarshalAs(UnmanagedType.U1)] bool flag)
  {
  }

  internal static unsafe void vfi ([In] CHGSubDlgExt* dlg, [In] CParaDoc* pDoc, [In] CParaPage* page)
  {
  }

  internal static unsafe uint GetSpeicherDialogId ([In] CSpeicherSubDlg* dlg) => 30743U;

  internal static unsafe uint GetWaermetauscherDialogId ([In] CWaermetauscherSubDlg* dlg) => 30742U;

  /// <summary>
  /// Binds 13 controls. The members at 2304 to 2648 are bound before the one at 1280, so order
  /// follows the ID list, not the offsets.
  /// </summary>
  internal static unsafe void HzkTelegramsDoDataExchange ([In] CHzkTelegrams* dlg, [In] CDataExchange* pDX)
  {
    DDX_Control(pDX, 1054, (CWnd*) ((nint)dlg + 248));
    DDX_Control(pDX, 1047, (CWnd*) ((nint)dlg + 760));
    DDX_Control(pDX, 1048, (CWnd*) ((nint)dlg + 932));
    DDX_Control(pDX, 1049, (CWnd*) ((nint)dlg + 1104));
    DDX_Control(pDX, 1059, (CWnd*) ((nint)dlg + 2304));
    DDX_Control(pDX, 1060, (CWnd*) ((nint)dlg + 2476));
    DDX_Control(pDX, 1061, (CWnd*) ((nint)dlg + 2648));
    DDX_Control(pDX, 1055, (CWnd*) ((nint)dlg + 1280));
    DDX_Control(pDX, 1056, (CWnd*) ((nint)dlg + 1792));
    DDX_Control(pDX, 1062, (CWnd*) ((nint)dlg + 2824));
    DDX_Control(pDX, 1063, (CWnd*) ((nint)dlg + 3336));
    DDX_Control(pDX, 1064, (CWnd*) ((nint)dlg + 3848));
    DDX_Control(pDX, 1050, (CWnd*) ((nint)dlg + 4360));
  }

  internal static unsafe void vgo ([In] CAFBTelegrams* dlg, [MarshalAs(UnmanagedType.U1)] bool flag)
  {
  }

  internal static unsafe void AussentempTelegramsDoDataExchange ([In] CAussentempTelegrams* dlg, [In] CDataExchange* pDX)
  {
    // The first two members are bound before the ones at lower offsets 248 and 420.
    DDX_Control(pDX, 1075, (CWnd*) ((nint)dlg + 592));
    DDX_Control(pDX, 1076, (CWnd*) ((nint)dlg + 1104));
    DDX_Control(pDX, 1071, (CWnd*) ((nint)dlg + 248));
    DDX_Control(pDX, 1074, (CWnd*) ((nint)dlg + 420));
  }

  /// <summary>
  /// Binds 13 controls. IDs 1078 and 1092 sit at the same offsets as in
  /// WaermetauscherSubDlgDoDataExchange, while 1079 and 4280 sit at different ones, so the two
  /// layouts must not be assumed equal.
  /// </summary>
  internal static unsafe void SpeicherSubDlgDoDataExchange ([In] CSpeicherSubDlg* dlg, [In] CDataExchange* pDX)
  {
    DDX_Control(pDX, 1078, (CWnd*) ((nint)dlg + 248));
    DDX_Control(pDX, 1079, (CWnd*) ((nint)dlg + 768));
    DDX_Control(pDX, 1092, (CWnd*) ((nint)dlg + 420));
    DDX_Control(pDX, 4280, (CWnd*) ((nint)dlg + 1280));
    DDX_Control(pDX, 1115, (CWnd*) ((nint)dlg + 592));
    DDX_Control(pDX, 4283, (CWnd*) ((nint)dlg + 1792));
    DDX_Control(pDX, 4358, (CWnd*) ((nint)dlg + 2472));
    DDX_Control(pDX, 2000, (CWnd*) ((nint)dlg + 2564));
    DDX_Control(pDX, 4440, (CWnd*) ((nint)dlg + 2744));
    DDX_Control(pDX, 4439, (CWnd*) ((nint)dlg + 2960));
    DDX_Control(pDX, 1080, (CWnd*) ((nint)dlg + 3132));
    DDX_Control(pDX, 1108, (CWnd*) ((nint)dlg + 2388));
    DDX_Control(pDX, 1104, (CWnd*) ((nint)dlg + 2304));
  }

  internal static unsafe void WaermetauscherSubDlgDoDataExchange ([In] CWaermetauscherSubDlg* dlg, [In] CDataExchange* pDX)
  {
    // Binds 11 controls; the members at 2984, 3068 and 3152 are spaced 84 bytes apart, tighter
    // than the rest.
    DDX_Control(pDX, 1078, (CWnd*) ((nint)dlg + 248));
    DDX_Control(pDX, 1079, (CWnd*) ((nint)dlg + 936));
    DDX_Control(pDX, 1092, (CWnd*) ((nint)dlg + 420));
    DDX_Control(pDX, 4280, (CWnd*) ((nint)dlg + 1448));
    DDX_Control(pDX, 4281, (CWnd*) ((nint)dlg + 1960));
    DDX_Control(pDX, 4282, (CWnd*) ((nint)dlg + 2472));
    DDX_Control(pDX, 1113, (CWnd*) ((nint)dlg + 592));
    DDX_Control(pDX, 1114, (CWnd*) ((nint)dlg + 764));
    DDX_Control(pDX, 2440, (CWnd*) ((nint)dlg + 2984));
    DDX_Control(pDX, 1120, (CWnd*) ((nint)dlg + 3068));
    DDX_Control(pDX, 1121, (CWnd*) ((nint)dlg + 3152));
  }

  internal static unsafe CObject* CreateWRSAnzeigeHzkKM351 ()
  {
    // Same 24952-byte block as the Ver1 display page.
    CWRSAnzeigeHzkKM351* mem = (CWRSAnzeigeHzkKM351*) @new(24952U);
    bool constructed = false;
    CWRSAnzeigeHzkKM351* result;
    try
    {
      if (mem != null)
      {
        result = WRSAnzeigeHzkKM351Ctor(mem);
        constructed = true;
      }
      else
      {
        result = (CWRSAnzeigeHzkKM351*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Stores telegrId at 0, modul at 4, bitMask at 8, busk at 12 and the availability flag as one
  /// byte at 16. bitMask comes before busk in memory, although it follows busk in the parameter
  /// list. The same pointer is returned so the call can be used inside an expression.
  /// </summary>
  internal static unsafe TelInfo* TelInfoCtor ([In] TelInfo* info, int telegrId, ModuleType modul, int busk, [MarshalAs(UnmanagedType.U1)] bool modulAvailable, int bitMask)
  {
    *(int*)info = telegrId;
    *(int*)((nint)info + 4) = (int) modul;
    *(int*)((nint)info + 8) = bitMask;
    *(int*)((nint)info + 12) = busk;
    *(bool*)((nint)info + 16) = modulAvailable;
    return info;
  }

  internal static unsafe CObject* CreateWRSAnzeigeHzkRxx ()
  {
    // At 25000 bytes, this is the largest block allocated in this set.
    CWRSAnzeigeHzkRxx* mem = (CWRSAnzeigeHzkRxx*) @new(25000U);
    bool constructed = false;
    CWRSAnzeigeHzkRxx* result;
    try
    {
      if (mem != null)
      {
        result = WRSAnzeigeHzkRxxCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWRSAnzeigeHzkRxx*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  internal static unsafe CObject* CreateWRSAnzeigeHzkRxx2 ()
  {
    CWRSAnzeigeHzkRxx2* mem = (CWRSAnzeigeHzkRxx2*) @new(24768U);
    bool constructed = false;
    CWRSAnzeigeHzkRxx2* result;
    try
    {
      if (mem != null)
      {
        result = WRSAnzeigeHzkRxx2Ctor(mem);
        constructed = true;
      }
      else
      {
        result = (CWRSAnzeigeHzkRxx2*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsFixedListSoftwareNr (int softwareNr)
  {
    // Exactly five software numbers match; every other value, including 0 and negatives, returns
    // false.
    switch (softwareNr)
    {
      case 61441:
      case 61953:
      case 61444:
      case 61955:
      case 61954:
        return true;
      default:
        return false;
    }
  }

  internal static unsafe CObject* CreateWRSAnzeigeKaskade ()
  {
    // 10528 bytes for the cascade display page, much smaller than the Hzk display pages above.
    CWRSAnzeigeKaskade* mem = (CWRSAnzeigeKaskade*) @new(10528U);
    bool constructed = false;
    CWRSAnzeigeKaskade* result;
    try
    {
      if (mem != null)
      {
        result = WRSAnzeigeKaskadeCtor(mem);
        constructed = true;
      }
      else
      {
        result = (CWRSAnzeigeKaskade*)null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)mem);
    }
    return (CObject*)result;
  }

  internal static unsafe void KaskadeClientDtor ([In] CKaskadeClient* wnd)
  {
    aagu((CWnd*) wnd);
  }
}
