/*
 * Provides the native-style routines behind several parameter property pages: binary serialization
 * of a fixed-record array through an archive, factory functions that allocate and construct each
 * page, and dialog data exchange that binds page fields to control IDs. Every object is reached
 * through raw pointers plus byte offsets, so each offset must match the native layout exactly.
 * Serialize reads or writes the element count and then hands the element buffer to
 * SerializeElements. Each DoDataExchange binds its controls first and then calls
 * ParaPageDoDataExchange. A few handlers read control state afterwards and adjust ranges,
 * read-only state or enabled state of other controls.
 */
using System.Runtime.InteropServices;
using static Module1;

internal unsafe partial class Module1
{
 /// <summary>
 /// Writes or reads an array's element count and then its elements, choosing the direction from the
 /// load bit in the archive's int at offset 24. The array keeps its element pointer at offset 4 and
 /// its count at offset 8.
 /// </summary>
 internal static unsafe void Serialize(CIWSDataArray* pOb, CArchive* ar)
 {
  // A cleared load bit means storing: only the current count is written here, and
  // SerializeElements below writes the elements.
  if (((*(int*)((nint)ar + 24)) & (int)CArchive.Mode.load) == 0)
  {
   CArchive_WriteCount(ar, (uint)(*(int*)((nint)pOb + 8)));
  }
  else
  {
   // When loading, the stored count is read first and the array is resized to it before any
   // element bytes are read.
   uint nNewSize = CArchive_ReadCount(ar);
   CIWSDataArray_SetSize(pOb, (int)nNewSize, -1);
  }
  // Pointer and count are fetched only after the branch, so on load they describe the buffer just
  // resized by SetSize rather than the old one.
  SerializeElements(ar, *(IWSData**)((nint)pOb + 4), *(int*)((nint)pOb + 8));
 }
 /// <summary>
 /// Moves nCount 20-byte records between the archive and pElements as raw bytes, in chunks small
 /// enough that each byte count fits below 2^31.
 /// </summary>
 internal static unsafe void SerializeElements(CArchive* ar, IWSData* pElements, int nCount)
 {
  const int endOfFile = 3;
  // A null buffer is accepted only when there is nothing to transfer; with nCount 0 both branches
  // skip their loops.
  if (nCount != 0 && pElements == null)
  {
   AfxThrowInvalidArgException();
  }
  if (((*(int*)((nint)ar + 24)) & (int)CArchive.Mode.load) == 0)
  {
   uint iItem = (uint)nCount;
   IWSData* psz = pElements;
   if (nCount != 0)
   {
    uint nBytes;
    do
    {
     uint nWrite;
     // 0x6666666 equals 107374182, and 107374182 * 20 = 2147483640 bytes, the largest whole-record
     // chunk under 2^31. With nCount 200000000, the first pass writes 107374182 records and the
     // second writes the remaining 92625818.
     if (iItem < 0x6666666)
     {
      nWrite = iItem;
     }
     else
     {
      nWrite = 107374182u;
     }
     nBytes = (nWrite) * 20;
     CArchive_Write(ar, psz, nBytes);
     // Count and pointer advance together, so the next chunk starts right after the bytes just
     // written.
     iItem -= nWrite;
     psz = (IWSData*)((byte*)psz + nBytes);
    }
    while (iItem > 0);
   }
  }
  else
  {
   uint iItem = (uint)nCount;
   IWSData* psz = pElements;
   if (nCount != 0)
   {
    do
    {
     uint nReadx;
     // The chunking matches the storing branch, so a count of 107374182 or more is read back in
     // the same chunk sizes.
     if (iItem < 0x6666666)
     {
      nReadx = iItem;
     }
     else
     {
      nReadx = 107374182u;
     }
     uint nBytes = (nReadx) * 20;
     uint nReads = nBytes;
     // A short read means the stream ended early. The archive exception with code 3 aborts the
     // load instead of leaving part of the array unfilled.
     if (ArchiveRead(ar, psz, nReads) != nReads)
     {
      AfxThrowArchiveException(endOfFile, null);
     }
     iItem -= nReadx;
     psz = (IWSData*)((byte*)psz + nBytes);
    }
    while (iItem > 0);
   }
  }
 }
 /// <summary>
 /// Returns the int kept at offset 164 of the document.
 /// </summary>
 internal static unsafe int GetSubzone(CParaDoc* pDocument)
 {
  return *(int*)((nint)pDocument + 164);
 }
 /// <summary>
 /// A converter that never converts: the read reports false, so it supplies no value, and the write
 /// and update overloads below do nothing.
 /// </summary>
 [return: MarshalAs(UnmanagedType.U1)]
 internal static unsafe bool NullConverter_ReadDdxRange(CCSActionButton.DDX.NullConverter* _this, CDocValue* value)
 {
  return false;
 }
 internal static unsafe void NullConverter_WriteDdxRange(CCSActionButton.DDX.NullConverter* _this, CDocValue* value)
 {
 }
 internal static unsafe void NullConverter_UpdateControlDdxRange(CCSActionButton.DDX.NullConverter* _this, CDocValue* value)
 {
 }
 /// <summary>
 /// Returns the control pointer kept at offset 72 of the converter.
 /// </summary>
 internal static unsafe CCSControl* DDXToFehlercode_GetControl(CWpm2FehlerlistePage.DDXToFehlercode* _this)
 {
  return *(CCSControl**)((nint)_this + 72);
 }
 /// <summary>
 /// Binds two controls to their dialog IDs before the shared page exchange runs, so the base logic
 /// sees them already attached.
 /// </summary>
 internal static unsafe void CWpm2FehlerlistePage_DoDataExchange(CWpm2FehlerlistePage* _this, CDataExchange* pDX)
 {
  // The bound member is addressed by byte offset, and each offset must stay paired with its own
  // control ID.
  DDX_Control(pDX, 2442, (CWnd*)((nint)_this + 300));
  DDX_Control(pDX, 3049, (CWnd*)((nint)_this + 1140));
  ParaPageDoDataExchange((CParaPage*)_this, pDX);
 }
 internal static unsafe void CWpm2FehlerlistePage_DDXToFehlercode_DoDataExchange(CWpm2FehlerlistePage.DDXToFehlercode* _this, CDataExchange* pDX)
 {
 }
 /// <summary>
 /// Stores the label window pointer at offset 40 of the control. The label is only referenced, not
 /// copied.
 /// </summary>
 internal static unsafe void DDXBase_SetStaticLabel(CCSControl* _this, CWnd* label)
 {
  *(CWnd**)((nint)_this + 40) = label;
 }
 /// <summary>
 /// Stores the flag as a single byte at offset 29.
 /// </summary>
 internal static unsafe void DDXBase_SetTrackEnable(DDXBase* _this, [MarshalAs(UnmanagedType.U1)] bool trackEnable)
 {
  *(bool*)((nint)_this + 29) = trackEnable;
 }
 /// <summary>
 /// Allocates 10280 bytes and constructs the page in place. If allocation returns null, the result
 /// is null and the constructor is skipped.
 /// </summary>
 internal static unsafe CObject* Wpm2GeneralParameterPage_CreateObject()
 {
  CWpm2GeneralParameterPage* pMem = (CWpm2GeneralParameterPage*)@new(10280u);
  // The flag is set only after construction returns. If the constructor throws, the finally block
  // frees the raw memory and the exception continues to the caller.
  bool constructed = false;
  CWpm2GeneralParameterPage* result;
  try
  {
   result = pMem != null ? CWpm2GeneralParameterPage_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Applies a years range to two date-time controls, each taken from its own time value at offsets
 /// 10096 and 10104.
 /// </summary>
 internal static unsafe void CWpm2GeneralParameterPage_SetYearsRange(CWpm2GeneralParameterPage* _this)
 {
  CCSDateTimeCtrl* samtherstValue = (CCSDateTimeCtrl*)((nint)_this + 3300);
  // The range is set before SetUpDownControl is called on the same control.
  CDateTimeCtrl_SetYearsRange((CDateTimeCtrl*)samtherstValue, (ATL.CTime*)((nint)_this + 10096));
  CCSDateTimeCtrl_SetUpDownControl(samtherstValue);
  CCSDateTimeCtrl* sommerzeitValue = (CCSDateTimeCtrl*)((nint)_this + 3476);
  CDateTimeCtrl_SetYearsRange((CDateTimeCtrl*)sommerzeitValue, (ATL.CTime*)((nint)_this + 10104));
  CCSDateTimeCtrl_SetUpDownControl(sommerzeitValue);
 }
 /// <summary>
 /// Same allocate-construct-or-free pattern as the other factories, with a 37168-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2Info3Page_CreateObject()
 {
  CWpm2Info3Page* pMem = (CWpm2Info3Page*)@new(37168u);
  bool constructed = false;
  CWpm2Info3Page* result;
  try
  {
   result = pMem != null ? CWpm2Info3Page_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Binds 72 controls laid out at a 512-byte stride from offset 304 to 36656. Each group of six
 /// calls covers one row of control IDs.
 /// </summary>
 internal static unsafe void CWpm2Info3Page_DoDataExchange(CWpm2Info3Page* _this, CDataExchange* pDX)
 {
  DDX_Control(pDX, 4455, (CWnd*)((nint)_this + 304));
  DDX_Control(pDX, 4567, (CWnd*)((nint)_this + 816));
  DDX_Control(pDX, 4581, (CWnd*)((nint)_this + 1328));
  DDX_Control(pDX, 4595, (CWnd*)((nint)_this + 1840));
  DDX_Control(pDX, 4609, (CWnd*)((nint)_this + 2352));
  DDX_Control(pDX, 4623, (CWnd*)((nint)_this + 2864));
  DDX_Control(pDX, 4456, (CWnd*)((nint)_this + 3376));
  DDX_Control(pDX, 4568, (CWnd*)((nint)_this + 3888));
  DDX_Control(pDX, 4582, (CWnd*)((nint)_this + 4400));
  DDX_Control(pDX, 4596, (CWnd*)((nint)_this + 4912));
  DDX_Control(pDX, 4610, (CWnd*)((nint)_this + 5424));
  DDX_Control(pDX, 4624, (CWnd*)((nint)_this + 5936));
  DDX_Control(pDX, 4458, (CWnd*)((nint)_this + 6448));
  DDX_Control(pDX, 4569, (CWnd*)((nint)_this + 6960));
  DDX_Control(pDX, 4583, (CWnd*)((nint)_this + 7472));
  DDX_Control(pDX, 4597, (CWnd*)((nint)_this + 7984));
  DDX_Control(pDX, 4611, (CWnd*)((nint)_this + 8496));
  DDX_Control(pDX, 4625, (CWnd*)((nint)_this + 9008));
  DDX_Control(pDX, 4459, (CWnd*)((nint)_this + 9520));
  DDX_Control(pDX, 4570, (CWnd*)((nint)_this + 10032));
  DDX_Control(pDX, 4584, (CWnd*)((nint)_this + 10544));
  DDX_Control(pDX, 4598, (CWnd*)((nint)_this + 11056));
  DDX_Control(pDX, 4612, (CWnd*)((nint)_this + 11568));
  DDX_Control(pDX, 4626, (CWnd*)((nint)_this + 12080));
  DDX_Control(pDX, 4460, (CWnd*)((nint)_this + 12592));
  DDX_Control(pDX, 4571, (CWnd*)((nint)_this + 13104));
  DDX_Control(pDX, 4585, (CWnd*)((nint)_this + 13616));
  DDX_Control(pDX, 4599, (CWnd*)((nint)_this + 14128));
  DDX_Control(pDX, 4613, (CWnd*)((nint)_this + 14640));
  DDX_Control(pDX, 4627, (CWnd*)((nint)_this + 15152));
  DDX_Control(pDX, 4564, (CWnd*)((nint)_this + 15664));
  DDX_Control(pDX, 4578, (CWnd*)((nint)_this + 16176));
  DDX_Control(pDX, 4592, (CWnd*)((nint)_this + 16688));
  DDX_Control(pDX, 4606, (CWnd*)((nint)_this + 17200));
  DDX_Control(pDX, 4620, (CWnd*)((nint)_this + 17712));
  DDX_Control(pDX, 4634, (CWnd*)((nint)_this + 18224));
  DDX_Control(pDX, 4462, (CWnd*)((nint)_this + 18736));
  DDX_Control(pDX, 4573, (CWnd*)((nint)_this + 19248));
  DDX_Control(pDX, 4587, (CWnd*)((nint)_this + 19760));
  DDX_Control(pDX, 4601, (CWnd*)((nint)_this + 20272));
  DDX_Control(pDX, 4615, (CWnd*)((nint)_this + 20784));
  DDX_Control(pDX, 4629, (CWnd*)((nint)_this + 21296));
  DDX_Control(pDX, 4463, (CWnd*)((nint)_this + 21808));
  DDX_Control(pDX, 4574, (CWnd*)((nint)_this + 22320));
  DDX_Control(pDX, 4588, (CWnd*)((nint)_this + 22832));
  DDX_Control(pDX, 4602, (CWnd*)((nint)_this + 23344));
  DDX_Control(pDX, 4616, (CWnd*)((nint)_this + 23856));
  DDX_Control(pDX, 4630, (CWnd*)((nint)_this + 24368));
  DDX_Control(pDX, 4465, (CWnd*)((nint)_this + 24880));
  DDX_Control(pDX, 4575, (CWnd*)((nint)_this + 25392));
  DDX_Control(pDX, 4589, (CWnd*)((nint)_this + 25904));
  DDX_Control(pDX, 4603, (CWnd*)((nint)_this + 26416));
  DDX_Control(pDX, 4617, (CWnd*)((nint)_this + 26928));
  DDX_Control(pDX, 4631, (CWnd*)((nint)_this + 27440));
  DDX_Control(pDX, 4466, (CWnd*)((nint)_this + 27952));
  DDX_Control(pDX, 4576, (CWnd*)((nint)_this + 28464));
  DDX_Control(pDX, 4590, (CWnd*)((nint)_this + 28976));
  DDX_Control(pDX, 4604, (CWnd*)((nint)_this + 29488));
  DDX_Control(pDX, 4618, (CWnd*)((nint)_this + 30000));
  DDX_Control(pDX, 4632, (CWnd*)((nint)_this + 30512));
  DDX_Control(pDX, 4467, (CWnd*)((nint)_this + 31024));
  DDX_Control(pDX, 4577, (CWnd*)((nint)_this + 31536));
  DDX_Control(pDX, 4591, (CWnd*)((nint)_this + 32048));
  DDX_Control(pDX, 4605, (CWnd*)((nint)_this + 32560));
  DDX_Control(pDX, 4619, (CWnd*)((nint)_this + 33072));
  DDX_Control(pDX, 4633, (CWnd*)((nint)_this + 33584));
  DDX_Control(pDX, 4565, (CWnd*)((nint)_this + 34096));
  DDX_Control(pDX, 4579, (CWnd*)((nint)_this + 34608));
  DDX_Control(pDX, 4593, (CWnd*)((nint)_this + 35120));
  DDX_Control(pDX, 4607, (CWnd*)((nint)_this + 35632));
  DDX_Control(pDX, 4621, (CWnd*)((nint)_this + 36144));
  DDX_Control(pDX, 4635, (CWnd*)((nint)_this + 36656));
  // The base page exchange runs only after all 72 controls are attached.
  ParaPageDoDataExchange((CParaPage*)_this, pDX);
 }
 /// <summary>
 /// Same factory pattern with a 60392-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2InfoIwsPage_CreateObject()
 {
  CWpm2InfoIwsPage* pMem = (CWpm2InfoIwsPage*)@new(60392u);
  bool constructed = false;
  CWpm2InfoIwsPage* result;
  try
  {
   result = pMem != null ? CWpm2InfoIwsPage_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Binds a large control set whose offsets are not in ID order. Several groups sit at 172-byte or
 /// 3072-byte strides. After the base exchange, it sets the enable state of the Vorlaufpumpe fields
 /// and caches a derived value.
 /// </summary>
 internal static unsafe void CWpm2InfoIwsPage_DoDataExchange(CWpm2InfoIwsPage* _this, CDataExchange* pDX)
 {
  DDX_Control(pDX, 3167, (CWnd*)((nint)_this + 300));
  DDX_Control(pDX, 2418, (CWnd*)((nint)_this + 472));
  DDX_Control(pDX, 2425, (CWnd*)((nint)_this + 984));
  // The member at offset 1496 is typed as the page but used below both as a window and as a
  // numeric edit.
  CWpm2InfoIwsPage* cb_VORLAUFPUMPE = (CWpm2InfoIwsPage*)((nint)_this + 1496);
  DDX_Control(pDX, 2411, (CWnd*)cb_VORLAUFPUMPE);
  DDX_Control(pDX, 2665, (CWnd*)((nint)_this + 2008));
  DDX_Control(pDX, 2658, (CWnd*)((nint)_this + 2848));
  DDX_Control(pDX, 2661, (CWnd*)((nint)_this + 3052));
  // These six IDs climb by one while the offsets climb by 172, from 59360 to 60220.
  DDX_Control(pDX, 4452, (CWnd*)((nint)_this + 59360));
  DDX_Control(pDX, 4453, (CWnd*)((nint)_this + 59532));
  DDX_Control(pDX, 4454, (CWnd*)((nint)_this + 59704));
  DDX_Control(pDX, 4455, (CWnd*)((nint)_this + 59876));
  DDX_Control(pDX, 4456, (CWnd*)((nint)_this + 60048));
  DDX_Control(pDX, 4457, (CWnd*)((nint)_this + 60220));
  DDX_Control(pDX, 2951, (CWnd*)((nint)_this + 3168));
  DDX_Control(pDX, 2953, (CWnd*)((nint)_this + 3340));
  DDX_Control(pDX, 2955, (CWnd*)((nint)_this + 3512));
  DDX_Control(pDX, 2957, (CWnd*)((nint)_this + 3684));
  DDX_Control(pDX, 2959, (CWnd*)((nint)_this + 3856));
  DDX_Control(pDX, 2961, (CWnd*)((nint)_this + 4028));
  DDX_Control(pDX, 4468, (CWnd*)((nint)_this + 56952));
  DDX_Control(pDX, 4469, (CWnd*)((nint)_this + 57124));
  DDX_Control(pDX, 4470, (CWnd*)((nint)_this + 57296));
  DDX_Control(pDX, 4471, (CWnd*)((nint)_this + 57468));
  DDX_Control(pDX, 4472, (CWnd*)((nint)_this + 57640));
  DDX_Control(pDX, 4473, (CWnd*)((nint)_this + 57812));
  DDX_Control(pDX, 4474, (CWnd*)((nint)_this + 57984));
  DDX_Control(pDX, 4475, (CWnd*)((nint)_this + 58156));
  DDX_Control(pDX, 4476, (CWnd*)((nint)_this + 58328));
  DDX_Control(pDX, 4477, (CWnd*)((nint)_this + 58500));
  DDX_Control(pDX, 4478, (CWnd*)((nint)_this + 58672));
  DDX_Control(pDX, 4479, (CWnd*)((nint)_this + 58844));
  DDX_Control(pDX, 4480, (CWnd*)((nint)_this + 59016));
  DDX_Control(pDX, 4481, (CWnd*)((nint)_this + 59188));
  // From here on, each row binds three controls near offset 4200 and 10696 plus fourteen controls
  // spaced 3072 bytes apart. The mapping per ID has to be kept exactly as listed.
  DDX_Control(pDX, 4482, (CWnd*)((nint)_this + 10696));
  DDX_Control(pDX, 4483, (CWnd*)((nint)_this + 4200));
  DDX_Control(pDX, 4484, (CWnd*)((nint)_this + 7448));
  DDX_Control(pDX, 2419, (CWnd*)((nint)_this + 13944));
  DDX_Control(pDX, 2420, (CWnd*)((nint)_this + 17016));
  DDX_Control(pDX, 2421, (CWnd*)((nint)_this + 20088));
  DDX_Control(pDX, 2422, (CWnd*)((nint)_this + 23160));
  DDX_Control(pDX, 2423, (CWnd*)((nint)_this + 26232));
  DDX_Control(pDX, 2424, (CWnd*)((nint)_this + 29304));
  DDX_Control(pDX, 2426, (CWnd*)((nint)_this + 32376));
  DDX_Control(pDX, 2427, (CWnd*)((nint)_this + 35448));
  DDX_Control(pDX, 2428, (CWnd*)((nint)_this + 38520));
  DDX_Control(pDX, 2429, (CWnd*)((nint)_this + 41592));
  DDX_Control(pDX, 2430, (CWnd*)((nint)_this + 44664));
  DDX_Control(pDX, 2431, (CWnd*)((nint)_this + 47736));
  DDX_Control(pDX, 2432, (CWnd*)((nint)_this + 50808));
  DDX_Control(pDX, 2433, (CWnd*)((nint)_this + 53880));
  DDX_Control(pDX, 2504, (CWnd*)((nint)_this + 10872));
  DDX_Control(pDX, 2505, (CWnd*)((nint)_this + 4376));
  DDX_Control(pDX, 2506, (CWnd*)((nint)_this + 7624));
  DDX_Control(pDX, 2434, (CWnd*)((nint)_this + 14456));
  DDX_Control(pDX, 2435, (CWnd*)((nint)_this + 17528));
  DDX_Control(pDX, 2436, (CWnd*)((nint)_this + 20600));
  DDX_Control(pDX, 2437, (CWnd*)((nint)_this + 23672));
  DDX_Control(pDX, 2438, (CWnd*)((nint)_this + 26744));
  DDX_Control(pDX, 2439, (CWnd*)((nint)_this + 29816));
  DDX_Control(pDX, 2440, (CWnd*)((nint)_this + 32888));
  DDX_Control(pDX, 2441, (CWnd*)((nint)_this + 35960));
  DDX_Control(pDX, 2442, (CWnd*)((nint)_this + 39032));
  DDX_Control(pDX, 2443, (CWnd*)((nint)_this + 42104));
  DDX_Control(pDX, 2444, (CWnd*)((nint)_this + 45176));
  DDX_Control(pDX, 2445, (CWnd*)((nint)_this + 48248));
  DDX_Control(pDX, 2446, (CWnd*)((nint)_this + 51320));
  DDX_Control(pDX, 2447, (CWnd*)((nint)_this + 54392));
  DDX_Control(pDX, 2507, (CWnd*)((nint)_this + 11384));
  DDX_Control(pDX, 2508, (CWnd*)((nint)_this + 4888));
  DDX_Control(pDX, 2509, (CWnd*)((nint)_this + 8136));
  DDX_Control(pDX, 2448, (CWnd*)((nint)_this + 14968));
  DDX_Control(pDX, 2449, (CWnd*)((nint)_this + 18040));
  DDX_Control(pDX, 2450, (CWnd*)((nint)_this + 21112));
  DDX_Control(pDX, 2451, (CWnd*)((nint)_this + 24184));
  DDX_Control(pDX, 2452, (CWnd*)((nint)_this + 27256));
  DDX_Control(pDX, 2453, (CWnd*)((nint)_this + 30328));
  DDX_Control(pDX, 2454, (CWnd*)((nint)_this + 33400));
  DDX_Control(pDX, 2455, (CWnd*)((nint)_this + 36472));
  DDX_Control(pDX, 2456, (CWnd*)((nint)_this + 39544));
  DDX_Control(pDX, 2457, (CWnd*)((nint)_this + 42616));
  DDX_Control(pDX, 2458, (CWnd*)((nint)_this + 45688));
  DDX_Control(pDX, 2459, (CWnd*)((nint)_this + 48760));
  DDX_Control(pDX, 2460, (CWnd*)((nint)_this + 51832));
  DDX_Control(pDX, 2461, (CWnd*)((nint)_this + 54904));
  DDX_Control(pDX, 2510, (CWnd*)((nint)_this + 11896));
  DDX_Control(pDX, 2511, (CWnd*)((nint)_this + 5400));
  DDX_Control(pDX, 2512, (CWnd*)((nint)_this + 8648));
  DDX_Control(pDX, 2462, (CWnd*)((nint)_this + 15480));
  DDX_Control(pDX, 2463, (CWnd*)((nint)_this + 18552));
  DDX_Control(pDX, 2464, (CWnd*)((nint)_this + 21624));
  DDX_Control(pDX, 2465, (CWnd*)((nint)_this + 24696));
  DDX_Control(pDX, 2466, (CWnd*)((nint)_this + 27768));
  DDX_Control(pDX, 2467, (CWnd*)((nint)_this + 30840));
  DDX_Control(pDX, 2468, (CWnd*)((nint)_this + 33912));
  DDX_Control(pDX, 2469, (CWnd*)((nint)_this + 36984));
  DDX_Control(pDX, 2470, (CWnd*)((nint)_this + 40056));
  DDX_Control(pDX, 2471, (CWnd*)((nint)_this + 43128));
  DDX_Control(pDX, 2472, (CWnd*)((nint)_this + 46200));
  DDX_Control(pDX, 2473, (CWnd*)((nint)_this + 49272));
  DDX_Control(pDX, 2474, (CWnd*)((nint)_this + 52344));
  DDX_Control(pDX, 2475, (CWnd*)((nint)_this + 55416));
  DDX_Control(pDX, 2513, (CWnd*)((nint)_this + 12408));
  DDX_Control(pDX, 2514, (CWnd*)((nint)_this + 5912));
  DDX_Control(pDX, 2515, (CWnd*)((nint)_this + 9160));
  DDX_Control(pDX, 2476, (CWnd*)((nint)_this + 15992));
  DDX_Control(pDX, 2477, (CWnd*)((nint)_this + 19064));
  DDX_Control(pDX, 2478, (CWnd*)((nint)_this + 22136));
  DDX_Control(pDX, 2479, (CWnd*)((nint)_this + 25208));
  DDX_Control(pDX, 2480, (CWnd*)((nint)_this + 28280));
  DDX_Control(pDX, 2481, (CWnd*)((nint)_this + 31352));
  DDX_Control(pDX, 2482, (CWnd*)((nint)_this + 34424));
  DDX_Control(pDX, 2483, (CWnd*)((nint)_this + 37496));
  DDX_Control(pDX, 2484, (CWnd*)((nint)_this + 40568));
  DDX_Control(pDX, 2485, (CWnd*)((nint)_this + 43640));
  DDX_Control(pDX, 2486, (CWnd*)((nint)_this + 46712));
  DDX_Control(pDX, 2487, (CWnd*)((nint)_this + 49784));
  DDX_Control(pDX, 2488, (CWnd*)((nint)_this + 52856));
  DDX_Control(pDX, 2489, (CWnd*)((nint)_this + 55928));
  DDX_Control(pDX, 2516, (CWnd*)((nint)_this + 12920));
  DDX_Control(pDX, 2517, (CWnd*)((nint)_this + 6424));
  DDX_Control(pDX, 2518, (CWnd*)((nint)_this + 9672));
  DDX_Control(pDX, 2490, (CWnd*)((nint)_this + 16504));
  DDX_Control(pDX, 2491, (CWnd*)((nint)_this + 19576));
  DDX_Control(pDX, 2492, (CWnd*)((nint)_this + 22648));
  DDX_Control(pDX, 2493, (CWnd*)((nint)_this + 25720));
  DDX_Control(pDX, 2494, (CWnd*)((nint)_this + 28792));
  DDX_Control(pDX, 2495, (CWnd*)((nint)_this + 31864));
  DDX_Control(pDX, 2496, (CWnd*)((nint)_this + 34936));
  DDX_Control(pDX, 2497, (CWnd*)((nint)_this + 38008));
  DDX_Control(pDX, 2498, (CWnd*)((nint)_this + 41080));
  DDX_Control(pDX, 2499, (CWnd*)((nint)_this + 44152));
  DDX_Control(pDX, 2500, (CWnd*)((nint)_this + 47224));
  DDX_Control(pDX, 2501, (CWnd*)((nint)_this + 50296));
  DDX_Control(pDX, 2502, (CWnd*)((nint)_this + 53368));
  DDX_Control(pDX, 2503, (CWnd*)((nint)_this + 56440));
  DDX_Control(pDX, 2519, (CWnd*)((nint)_this + 13432));
  DDX_Control(pDX, 2520, (CWnd*)((nint)_this + 6936));
  DDX_Control(pDX, 2521, (CWnd*)((nint)_this + 10184));
  // The base exchange must run first so that the controls and document values read below are up to
  // date.
  ParaPageDoDataExchange((CParaPage*)_this, pDX);
  CCSControl* vorlaufpumpeControl;
  // cb_VORLAUFPUMPE is _this plus 1496, so this test fails only when _this itself is null. The
  // embedded control at offset 1716 is then the key used to find its data-exchange object.
  if (cb_VORLAUFPUMPE != null)
  {
   vorlaufpumpeControl = (CCSControl*)((nint)_this + 1716);
  }
  else
  {
   vorlaufpumpeControl = null;
  }
  // A null return skips the whole update, including the cached value at offset 2748.
  DDXBase* pBase = CParaPage_GetDDXBase((CParaPage*)_this, vorlaufpumpeControl);
  if (pBase != null)
  {
   CDocValue* value = DDXBase_GetKeyValue(pBase, 3315);
   if (value != null)
   {
    // A key value of -40 or below enables the Vorlaufpumpe fields, and anything above disables
    // them. For example, -40.0 enables them and -39.5 disables them.
    if (CDocValue_GetDouble(value) <= -40)
    {
     CWpm2InfoIwsPage_EnableVorlaufpumpeFelder(_this, true);
    }
    else
    {
     CWpm2InfoIwsPage_EnableVorlaufpumpeFelder(_this, false);
    }
   }
   *(int*)((nint)_this + 2748) = (int)(CCSNumEdit_GetValueAsDouble((CCSNumEdit*)cb_VORLAUFPUMPE) * 60.0);
  }
 }
 /// <summary>
 /// Routes a group box's fault update by the control ID of the group box. Three IDs get
 /// page-specific handling, and every other ID falls through to the base page's update.
 /// </summary>
 internal static unsafe void CWpm2InfoIwsPage_UpdateIwsStoerungen(CWpm2InfoIwsPage* _this, CParaPage.Groupbox* grpBox, ParameterExport.ParameterGroup group)
 {
  // The group box's first int is passed to GetGroupboxCtrlId to obtain the ID that is compared
  // below.
  int grpClsid = GetGroupboxCtrlId(*(int*)grpBox);
  if (grpClsid == 3158)
  {
   // The three special branches do not also call CParaPage_UpdateStoerungen, so any base behaviour
   // they need must happen inside them.
   CWpm2InfoIwsPage_UpdateEingaenge(_this, grpBox, group);
  }
  else if (grpClsid == 4511)
  {
   CWpm2InfoIwsPage_UpdateNachheizungen(_this, grpBox, group);
  }
  else if (grpClsid == 4529)
  {
   CWpm2InfoIwsPage_UpdateVortemperaturNachheizungen(_this, grpBox, group);
  }
  else
  {
   CParaPage_UpdateStoerungen((CParaPage*)_this, grpBox, group);
  }
 }
 /// <summary>
 /// Stores the display enum as an int at offset 116 of the converter.
 /// </summary>
 internal static unsafe void CCSNumEdit_DDXOneOfMany_WriteDdxRange(CCSNumEdit.DDXOneOfMany* _this, CCSNumEdit.Display text)
 {
  *(int*)((nint)_this + 116) = (int)text;
 }
 /// <summary>
 /// Same factory pattern with a 22352-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2InfoPage_CreateObject()
 {
  CWpm2InfoPage* pMem = (CWpm2InfoPage*)@new(22352u);
  bool constructed = false;
  CWpm2InfoPage* result;
  try
  {
   result = pMem != null ? CWpm2InfoPage_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Same factory pattern with a 22016-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2IwsHtInfoPage_CreateObject()
 {
  CWpm2IwsHtInfoPage* pMem = (CWpm2IwsHtInfoPage*)@new(22016u);
  bool constructed = false;
  CWpm2IwsHtInfoPage* result;
  try
  {
   result = pMem != null ? CWpm2IwsHtInfoPage_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Always returns true, whatever the page state.
 /// </summary>
 [return: MarshalAs(UnmanagedType.U1)]
 internal static unsafe bool CWpm2PevePage_GetIWS_Flag(CWpm2PevePage* _this)
 {
  return true;
 }
 /// <summary>
 /// Same factory pattern with a 908-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2PevePage_CreateObject()
 {
  CWpm2PevePage* pMem = (CWpm2PevePage*)@new(908u);
  bool constructed = false;
  CWpm2PevePage* result;
  try
  {
   result = pMem != null ? CWpm2PevePage_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Binds seven controls and then transfers five fields, each followed by an MFC DDV range check.
 /// Those checks act only when saving, and on failure they abort the exchange through Fail.
 /// </summary>
 internal static unsafe void CWpm2PevePage_DoDataExchange(CWpm2PevePage* _this, CDataExchange* pDX)
 {
  DDX_Control(pDX, 4603, (CWnd*)((nint)_this + 300));
  DDX_Control(pDX, 4604, (CWnd*)((nint)_this + 384));
  DDX_Control(pDX, 2407, (CWnd*)((nint)_this + 468));
  DDX_Control(pDX, 2408, (CWnd*)((nint)_this + 552));
  DDX_Control(pDX, 2409, (CWnd*)((nint)_this + 636));
  DDX_Control(pDX, 2410, (CWnd*)((nint)_this + 720));
  DDX_Control(pDX, 2440, (CWnd*)((nint)_this + 804));
  int* epGrpNr = (int*)((nint)_this + 888);
  DDX_Text(pDX, 2407, epGrpNr);
  // The group number must lie in 0 to 65535, the unsigned 16-bit range.
  DDV_MinMaxInt(pDX, *epGrpNr, 0, 65535);
  int* epAdr = (int*)((nint)_this + 892);
  DDX_Text(pDX, 2408, epAdr);
  // The address must lie in -32768 to 32767, the signed 16-bit range.
  DDV_MinMaxInt(pDX, *epAdr, -32768, 32767);
  // The string field at offset 896 is exchanged without any range check.
  DDX_Text(pDX, 2409, (ATL.CString*)((nint)_this + 896));
  int* epMonitor = (int*)((nint)_this + 900);
  // A combo with no selection gives index -1, which fails the 0 to 1 check when saving.
  DDX_CBIndex(pDX, 4603, epMonitor);
  DDV_MinMaxInt(pDX, *epMonitor, 0, 1);
  int* epGwId = (int*)((nint)_this + 904);
  DDX_CBIndex(pDX, 4604, epGwId);
  // The combo index for the field at offset 904 must lie in 0 to 5.
  DDV_MinMaxInt(pDX, *epGwId, 0, 5);
 }
 /// <summary>
 /// Returns the class's static message map, which MFC uses to route commands and notifications to
 /// this page.
 /// </summary>
 internal static unsafe AFX_MSGMAP* CWpm2PevePage_GetMessageMap(CWpm2PevePage* _this)
 {
  return CWpm2PevePage_GetThisMessageMap();
 }
 /// <summary>
 /// Sends CB_GETCURSEL to the window handle read from offset 332. When the selection is index 1,
 /// the edit whose handle is read from offset 584 becomes read-only. Any other result, including
 /// CB_ERR when nothing is selected, makes it editable again.
 /// </summary>
 internal static unsafe void CWpm2PevePage_OnCbnSelendokCbEpMonitor(CWpm2PevePage* _this)
 {
  const uint CB_GETCURSEL = 0x0147;
  const uint EM_SETREADONLY = 0x00CF;
  if (SendMessageA(*(int*)((nint)_this + 332), CB_GETCURSEL, 0u, 0) == 1)
  {
   // A wParam of 1 sets the edit read-only and 0 clears it. The same handle is used in both
   // branches.
   SendMessageA(*(int*)((nint)_this + 584), EM_SETREADONLY, 1u, 0);
  }
  else
  {
   SendMessageA(*(int*)((nint)_this + 584), EM_SETREADONLY, 0u, 0);
  }
 }
 /// <summary>
 /// Same factory pattern with a 16208-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2StartUp1Page_CreateObject()
 {
  CWpm2StartUp1Page* pMem = (CWpm2StartUp1Page*)@new(16208u);
  bool constructed = false;
  CWpm2StartUp1Page* result;
  try
  {
   result = pMem != null ? CWpm2StartUp1Page_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Supplies this page's message map for MFC command routing.
 /// </summary>
 internal static unsafe AFX_MSGMAP* CWpm2StartUp1Page_GetMessageMap(CWpm2StartUp1Page* _this)
 {
  return CWpm2StartUp1Page_GetThisMessageMap();
 }
 /// <summary>
 /// Same factory pattern with a 17216-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2StartUp1PageIwsHT_CreateObject()
 {
  CWpm2StartUp1PageIwsHT* pMem = (CWpm2StartUp1PageIwsHT*)@new(17216u);
  bool constructed = false;
  CWpm2StartUp1PageIwsHT* result;
  try
  {
   result = pMem != null ? CWpm2StartUp1PageIwsHT_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Supplies this page's message map for MFC command routing.
 /// </summary>
 internal static unsafe AFX_MSGMAP* CWpm2StartUp1PageIwsHT_GetMessageMap(CWpm2StartUp1PageIwsHT* _this)
 {
  return CWpm2StartUp1PageIwsHT_GetThisMessageMap();
 }
 /// <summary>
 /// Same factory pattern with a 24224-byte page.
 /// </summary>
 internal static unsafe CObject* Wpm2StartUp2Page_CreateObject()
 {
  CWpm2StartUp2Page* pMem = (CWpm2StartUp2Page*)@new(24224u);
  bool constructed = false;
  CWpm2StartUp2Page* result;
  try
  {
   result = pMem != null ? CWpm2StartUp2Page_Construct(pMem) : null;
   constructed = true;
  }
  finally
  {
   if (!constructed)
   {
    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), pMem);
   }
  }
  return (CObject*)result;
 }
 /// <summary>
 /// Supplies this page's message map for MFC command routing.
 /// </summary>
 internal static unsafe AFX_MSGMAP* CWpm2StartUp2Page_GetMessageMap(CWpm2StartUp2Page* _this)
 {
  return CWpm2StartUp2Page_GetThisMessageMap();
 }
 /// <summary>
 /// Sets the allowed range of the numeric edit at offset 3744 from the given mode. Mode 4390 allows
 /// 7 to 25, and every other mode allows 10 to 25.
 /// </summary>
 internal static unsafe void CWpm2StartUp2Page_EnableLimitsKueModus(CWpm2StartUp2Page* _this, int kuehlmodus)
 {
  if (kuehlmodus == 4390)
  {
   CCSNumEdit_SetRange((CCSNumEdit*)((nint)_this + 3744), 7.0, 25.0);
  }
  else
  {
   CCSNumEdit_SetRange((CCSNumEdit*)((nint)_this + 3744), 10.0, 25.0);
  }
 }
 /// <summary>
 /// Sets the ranges of two numeric edits and the enabled state of two controls from the given
 /// function value. The konfig bits matter only for function 32160.
 /// </summary>
 internal static unsafe void CWpm2StartUp2Page_EnableLimitsKueFunktion(CWpm2StartUp2Page* _this, int konfig, int kuehlfunktion)
 {
  // Function 32161 raises both lower limits to 3.0, enables the control at 1596 and disables the
  // one at 1164.
  if (kuehlfunktion == 32161)
  {
   CCSNumEdit_SetRange((CCSNumEdit*)((nint)_this + 6304), 3.0, 10.0);
   CCSNumEdit_SetRange((CCSNumEdit*)((nint)_this + 5792), 3.0, 10.0);
   CWnd_EnableWindow((CWnd*)((nint)_this + 1596), 1);
   CWnd_EnableWindow((CWnd*)((nint)_this + 1164), 0);
  }
  else
  {
   // Every other function uses a lower limit of 1.0 for both edits.
   CCSNumEdit_SetRange((CCSNumEdit*)((nint)_this + 6304), 1.0, 10.0);
   CCSNumEdit_SetRange((CCSNumEdit*)((nint)_this + 5792), 1.0, 10.0);
   if (kuehlfunktion == 32160)
   {
    CWnd_EnableWindow((CWnd*)((nint)_this + 1164), 1);
    // Bit value 2 of konfig disables the control at 1596. For example, konfig 3 gives 3 & 2 = 2
    // and disables it, while konfig 1 leaves it enabled.
    if ((konfig & 2) > 0)
    {
     CWnd_EnableWindow((CWnd*)((nint)_this + 1596), 0);
    }
    else
    {
     CWnd_EnableWindow((CWnd*)((nint)_this + 1596), 1);
    }
   }
   else
   {
    // Any function value other than 32160 and 32161 disables both controls.
    CWnd_EnableWindow((CWnd*)((nint)_this + 1596), 0);
    CWnd_EnableWindow((CWnd*)((nint)_this + 1164), 0);
   }
  }
 }
}
