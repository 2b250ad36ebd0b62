/*
 * Provides the MFC glue for a set of Vario, Galveto DFB and WPM property pages and documents,
 * reading and writing every native field through raw byte offsets. The CreateObject factories
 * reserve memory with @new, run a constructor routine on it, and give the memory back if that
 * routine throws. The DoDataExchange functions bind each dialog control ID to a control member at
 * a fixed offset and then pass the exchange to ParaPageDoDataExchange. Message handlers pass fixed
 * parameter numbers to shared routines. The SupportsSoftware checks reject 0, accept a few listed
 * numbers directly and send the rest to IsSoftwareNrInGroup. Each offset must match the native
 * layout of the type it is applied to.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1 {
  /// <summary>
  /// Every SupportsSoftware check below calls this first and reads the application object pointer
  /// from offset 4 of the returned state as a 32-bit value.
  /// </summary>
  [DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

  /// <summary>
  /// Every DoDataExchange here binds its controls through this call, which ties dialog control nIDC
  /// to the CWnd object at the given address.
  /// </summary>
  [DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  public static extern unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* control);

  /// <summary>
  /// Binds sixteen controls, each found at a fixed byte offset from the start of the page. From 696
  /// to 5816 the offsets step by 512, so each of those members takes at most 512 bytes. Inserting
  /// or resizing a member would shift every later address. The last three step by 196 (6328, 6524,
  /// 6720).
  /// </summary>
  internal static unsafe void VarioBenutzerHZKundWWPageDoDataExchange(CVarioBenutzerHZKundWWPage* page, CDataExchange* pDX) {
    // Offset 300 is the first byte past the base page's fields. Every page here starts its
    // controls at 300 except VarioFachmannSolar2, which starts at 304.
    DDX_Control(pDX, 3669, (CWnd*)((byte*)page + 300));
    DDX_Control(pDX, 3670, (CWnd*)((byte*)page + 496));
    DDX_Control(pDX, 2421, (CWnd*)((byte*)page + 696));
    DDX_Control(pDX, 2419, (CWnd*)((byte*)page + 1208));
    DDX_Control(pDX, 2418, (CWnd*)((byte*)page + 1720));
    DDX_Control(pDX, 3666, (CWnd*)((byte*)page + 2232));
    DDX_Control(pDX, 3664, (CWnd*)((byte*)page + 2744));
    DDX_Control(pDX, 3663, (CWnd*)((byte*)page + 3256));
    DDX_Control(pDX, 3662, (CWnd*)((byte*)page + 3768));
    DDX_Control(pDX, 2425, (CWnd*)((byte*)page + 4280));
    DDX_Control(pDX, 3665, (CWnd*)((byte*)page + 4792));
    DDX_Control(pDX, 3667, (CWnd*)((byte*)page + 5304));
    DDX_Control(pDX, 3668, (CWnd*)((byte*)page + 5816));
    DDX_Control(pDX, 3654, (CWnd*)((byte*)page + 6328));
    DDX_Control(pDX, 3652, (CWnd*)((byte*)page + 6524));
    DDX_Control(pDX, 3653, (CWnd*)((byte*)page + 6720));

    // Runs only after all of this page's controls are bound, so every control is attached before
    // ParaPageDoDataExchange gets the exchange.
    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  internal static unsafe CObject* VarioDatumUhrzeitPageCreateObject() {
    CVarioDatumUhrzeitPage* page = (CVarioDatumUhrzeitPage*)@new(1872);

    // Stays false only if udc throws. The null branch also sets it to true, so a null pointer is
    // never passed to the release call.
    bool constructed = false;
    CVarioDatumUhrzeitPage* result;
    try {
      if (page != null)
        result = udc(page);
      else
        result = null;
      // Set after the whole try body finishes, so it is true on every normal path and false on
      // every exceptional one.
      constructed = true;
    } finally {
      // Runs only when udc threw partway through. ___CxxCallUnwindDelDtor hands the raw block to
      // OperatorDelete while the exception keeps propagating. Without this step the 1872 bytes
      // would stay allocated with no owner.
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds seven controls. The first five offsets step by 176 (300 to 1004), then 1184 and 1696
  /// follow 512 apart, so any change to the page layout must be carried into these numbers.
  /// </summary>
  internal static unsafe void VarioDatumUhrzeitPageDoDataExchange(CVarioDatumUhrzeitPage* page, CDataExchange* pDX) {
    DDX_Control(pDX, 3828, (CWnd*)((byte*)page + 300));
    DDX_Control(pDX, 3831, (CWnd*)((byte*)page + 476));
    DDX_Control(pDX, 3830, (CWnd*)((byte*)page + 652));
    DDX_Control(pDX, 3833, (CWnd*)((byte*)page + 828));
    DDX_Control(pDX, 3829, (CWnd*)((byte*)page + 1004));
    DDX_Control(pDX, 3835, (CWnd*)((byte*)page + 1184));
    DDX_Control(pDX, 3832, (CWnd*)((byte*)page + 1696));

    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  /// <summary>
  /// Reads the 32-bit int at offset 24 and reinterprets its bits as unsigned, so a stored -1 comes
  /// back as 4294967295 rather than being rejected.
  /// </summary>
  internal static unsafe uint GetDeviceValue(CDevice* device) {
    return (uint)*(int*)((byte*)device + 24);
  }

  /// <summary>
  /// Returns the double at offset 8, the same field that IsEqualMatches compares against.
  /// </summary>
  internal static unsafe double IsEqualGetValue(CCSNumEdit.IsEqual* comparer) {
    return *(double*)((byte*)comparer + 8);
  }

  /// <summary>
  /// Compares exactly, with no tolerance: 0.1 + 0.2 does not match a stored 0.3, and NaN never
  /// matches, not even another NaN. The result crosses to native code as a one-byte bool.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqualMatches(CCSNumEdit.IsEqual* comparer, double value) {
    if (value == *(double*)((byte*)comparer + 8))
      return true;

    return false;
  }

  /// <summary>
  /// Follows the same allocate, construct or release pattern as VarioDatumUhrzeitPageCreateObject,
  /// with 12624 bytes and uee. That size equals the last control offset, 12112, plus 512.
  /// </summary>
  internal static unsafe CObject* VarioFachmannAnlagePageCreateObject() {
    CVarioFachmannAnlagePage* page = (CVarioFachmannAnlagePage*)@new(12624);

    bool constructed = false;
    CVarioFachmannAnlagePage* result;
    try {
      if (page != null)
        result = uee(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 29 controls. The first eight step by 196 (300 to 1672), then from 1872 to 12112 they
  /// step by 512. The last member therefore ends exactly at the 12624 bytes allocated by
  /// VarioFachmannAnlagePageCreateObject.
  /// </summary>
  internal static unsafe void VarioFachmannAnlagePageDoDataExchange(CVarioFachmannAnlagePage* page, CDataExchange* pDX) {
    DDX_Control(pDX, 3845, (CWnd*)((byte*)page + 300));
    DDX_Control(pDX, 3843, (CWnd*)((byte*)page + 496));
    DDX_Control(pDX, 3842, (CWnd*)((byte*)page + 692));
    DDX_Control(pDX, 3841, (CWnd*)((byte*)page + 888));
    DDX_Control(pDX, 3840, (CWnd*)((byte*)page + 1084));
    DDX_Control(pDX, 3847, (CWnd*)((byte*)page + 1280));
    DDX_Control(pDX, 3846, (CWnd*)((byte*)page + 1476));
    DDX_Control(pDX, 3844, (CWnd*)((byte*)page + 1672));
    DDX_Control(pDX, 3770, (CWnd*)((byte*)page + 1872));
    DDX_Control(pDX, 3772, (CWnd*)((byte*)page + 2384));
    DDX_Control(pDX, 3762, (CWnd*)((byte*)page + 2896));
    DDX_Control(pDX, 3764, (CWnd*)((byte*)page + 3408));
    DDX_Control(pDX, 3713, (CWnd*)((byte*)page + 3920));
    DDX_Control(pDX, 3726, (CWnd*)((byte*)page + 4432));
    DDX_Control(pDX, 3756, (CWnd*)((byte*)page + 4944));
    DDX_Control(pDX, 3758, (CWnd*)((byte*)page + 5456));
    DDX_Control(pDX, 3791, (CWnd*)((byte*)page + 5968));
    DDX_Control(pDX, 3751, (CWnd*)((byte*)page + 6480));
    DDX_Control(pDX, 3760, (CWnd*)((byte*)page + 6992));
    DDX_Control(pDX, 3793, (CWnd*)((byte*)page + 7504));
    DDX_Control(pDX, 3792, (CWnd*)((byte*)page + 8016));
    DDX_Control(pDX, 3776, (CWnd*)((byte*)page + 8528));
    DDX_Control(pDX, 3774, (CWnd*)((byte*)page + 9040));
    DDX_Control(pDX, 3768, (CWnd*)((byte*)page + 9552));
    DDX_Control(pDX, 3766, (CWnd*)((byte*)page + 10064));
    DDX_Control(pDX, 3786, (CWnd*)((byte*)page + 10576));
    DDX_Control(pDX, 3788, (CWnd*)((byte*)page + 11088));
    DDX_Control(pDX, 3778, (CWnd*)((byte*)page + 11600));
    DDX_Control(pDX, 3780, (CWnd*)((byte*)page + 12112));

    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  /// <summary>
  /// Allocates 9432 bytes and constructs them with uep. The same release-on-throw path runs if uep
  /// throws.
  /// </summary>
  internal static unsafe CObject* VarioFachmannHZKPageCreateObject() {
    CVarioFachmannHZKPage* page = (CVarioFachmannHZKPage*)@new(9432);

    bool constructed = false;
    CVarioFachmannHZKPage* result;
    try {
      if (page != null)
        result = uep(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 21 controls. Most offsets step by 512 from 496 to 8688, then 8864 follows 176 later and
  /// 9060 and 9256 follow at 196. From 9256 to the 9432-byte end leaves 176 bytes.
  /// </summary>
  internal static unsafe void VarioFachmannHZKPageDoDataExchange(CVarioFachmannHZKPage* page, CDataExchange* pDX) {
    DDX_Control(pDX, 3799, (CWnd*)((byte*)page + 300));
    DDX_Control(pDX, 3796, (CWnd*)((byte*)page + 496));
    DDX_Control(pDX, 3822, (CWnd*)((byte*)page + 1008));
    DDX_Control(pDX, 3782, (CWnd*)((byte*)page + 1520));
    DDX_Control(pDX, 3794, (CWnd*)((byte*)page + 2032));
    DDX_Control(pDX, 3780, (CWnd*)((byte*)page + 2544));
    DDX_Control(pDX, 3728, (CWnd*)((byte*)page + 3056));
    DDX_Control(pDX, 3814, (CWnd*)((byte*)page + 3568));
    DDX_Control(pDX, 3816, (CWnd*)((byte*)page + 4080));
    DDX_Control(pDX, 3815, (CWnd*)((byte*)page + 4592));
    DDX_Control(pDX, 3818, (CWnd*)((byte*)page + 5104));
    DDX_Control(pDX, 3811, (CWnd*)((byte*)page + 5616));
    DDX_Control(pDX, 3813, (CWnd*)((byte*)page + 6128));
    DDX_Control(pDX, 3812, (CWnd*)((byte*)page + 6640));
    DDX_Control(pDX, 3790, (CWnd*)((byte*)page + 7152));
    DDX_Control(pDX, 3784, (CWnd*)((byte*)page + 7664));
    DDX_Control(pDX, 3817, (CWnd*)((byte*)page + 8176));
    DDX_Control(pDX, 3810, (CWnd*)((byte*)page + 8688));
    DDX_Control(pDX, 3797, (CWnd*)((byte*)page + 8864));
    DDX_Control(pDX, 3798, (CWnd*)((byte*)page + 9060));
    DDX_Control(pDX, 3820, (CWnd*)((byte*)page + 9256));

    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  /// <summary>
  /// Allocates 9728 bytes for the Solar1 page and runs ufa on them. On a throw the memory is
  /// released exactly as in the other factories.
  /// </summary>
  internal static unsafe CObject* VarioFachmannSolar1PageCreateObject() {
    CVarioFachmannSolar1Page* page = (CVarioFachmannSolar1Page*)@new(9728);

    bool constructed = false;
    CVarioFachmannSolar1Page* result;
    try {
      if (page != null)
        result = ufa(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Reinterprets the CCSNumEditX pointer as a CCSNumEdit pointer without any adjustment before
  /// passing it to tcg. This works only if the CCSNumEdit part starts at the same address.
  /// </summary>
  internal static unsafe void NumEditXBaseCall(CCSNumEditX* edit) {
    tcg((CCSNumEdit*)edit);
  }

  /// <summary>
  /// Ignores page and returns ufh(), so every instance of this page shares one message map.
  /// </summary>
  internal static unsafe AFX_MSGMAP* VarioFachmannSolar1PageGetMessageMap(CVarioFachmannSolar1Page* page) {
    return ufh();
  }

  /// <summary>
  /// Passes the page unchanged to ufl and adds no work of its own.
  /// </summary>
  internal static unsafe void VarioFachmannSolar1PageHandler(CVarioFachmannSolar1Page* page) {
    ufl(page);
  }

  /// <summary>
  /// Allocates 10232 bytes for the Solar2 page and runs ufs on them, with the same release-on-throw
  /// guard.
  /// </summary>
  internal static unsafe CObject* VarioFachmannSolar2PageCreateObject() {
    CVarioFachmannSolar2Page* page = (CVarioFachmannSolar2Page*)@new(10232);

    bool constructed = false;
    CVarioFachmannSolar2Page* result;
    try {
      if (page != null)
        result = ufs(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 20 controls at a uniform 512-byte stride starting at 304: 304 + 19 × 512 = 10032, the
  /// last offset. That leaves 200 bytes before the 10232-byte end.
  /// </summary>
  internal static unsafe void VarioFachmannSolar2PageDoDataExchange(CVarioFachmannSolar2Page* page, CDataExchange* pDX) {
    DDX_Control(pDX, 3722, (CWnd*)((byte*)page + 304));
    DDX_Control(pDX, 3721, (CWnd*)((byte*)page + 816));
    DDX_Control(pDX, 3719, (CWnd*)((byte*)page + 1328));
    DDX_Control(pDX, 3717, (CWnd*)((byte*)page + 1840));
    DDX_Control(pDX, 3742, (CWnd*)((byte*)page + 2352));
    DDX_Control(pDX, 3743, (CWnd*)((byte*)page + 2864));
    DDX_Control(pDX, 3747, (CWnd*)((byte*)page + 3376));
    DDX_Control(pDX, 3746, (CWnd*)((byte*)page + 3888));
    DDX_Control(pDX, 3748, (CWnd*)((byte*)page + 4400));
    DDX_Control(pDX, 3749, (CWnd*)((byte*)page + 4912));
    DDX_Control(pDX, 3744, (CWnd*)((byte*)page + 5424));
    DDX_Control(pDX, 3745, (CWnd*)((byte*)page + 5936));
    DDX_Control(pDX, 3740, (CWnd*)((byte*)page + 6448));
    DDX_Control(pDX, 3741, (CWnd*)((byte*)page + 6960));
    DDX_Control(pDX, 3712, (CWnd*)((byte*)page + 7472));
    DDX_Control(pDX, 3715, (CWnd*)((byte*)page + 7984));
    DDX_Control(pDX, 3708, (CWnd*)((byte*)page + 8496));
    DDX_Control(pDX, 3711, (CWnd*)((byte*)page + 9008));
    DDX_Control(pDX, 3750, (CWnd*)((byte*)page + 9520));
    DDX_Control(pDX, 3739, (CWnd*)((byte*)page + 10032));

    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  /// <summary>
  /// Allocates 3928 bytes and runs ugd on them. If ugd throws, the block is handed back through
  /// OperatorDelete.
  /// </summary>
  internal static unsafe CObject* VarioFachmannWMZundWWPageCreateObject() {
    CVarioFachmannWMZundWWPage* page = (CVarioFachmannWMZundWWPage*)@new(3928);

    bool constructed = false;
    CVarioFachmannWMZundWWPage* result;
    try {
      if (page != null)
        result = ugd(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds nine controls. After 300 and 480, offsets step by 512 from 992 to 3552, and the last one
  /// follows 176 later at 3728.
  /// </summary>
  internal static unsafe void VarioFachmannWMZundWWPageDoDataExchange(CVarioFachmannWMZundWWPage* page, CDataExchange* pDX) {
    DDX_Control(pDX, 3681, (CWnd*)((byte*)page + 300));
    DDX_Control(pDX, 3672, (CWnd*)((byte*)page + 480));
    DDX_Control(pDX, 3670, (CWnd*)((byte*)page + 992));
    DDX_Control(pDX, 3667, (CWnd*)((byte*)page + 1504));
    DDX_Control(pDX, 3666, (CWnd*)((byte*)page + 2016));
    DDX_Control(pDX, 3680, (CWnd*)((byte*)page + 2528));
    DDX_Control(pDX, 3679, (CWnd*)((byte*)page + 3040));
    DDX_Control(pDX, 3678, (CWnd*)((byte*)page + 3552));
    DDX_Control(pDX, 3673, (CWnd*)((byte*)page + 3728));

    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  /// <summary>
  /// Allocates 5512 bytes for the service page and runs ugo on them, with the same release-on-throw
  /// guard.
  /// </summary>
  internal static unsafe CObject* VarioServicePageCreateObject() {
    CVarioServicePage* page = (CVarioServicePage*)@new(5512);

    bool constructed = false;
    CVarioServicePage* result;
    try {
      if (page != null)
        result = ugo(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 21 controls. The first eleven sit 88 bytes apart (300 to 1180), then 1272 begins a
  /// 512-byte run up to 3832, followed by 4016, 4528, 5040 and 5224. The last member ends within
  /// the 5512 bytes allocated for this page.
  /// </summary>
  internal static unsafe void VarioServicePageDoDataExchange(CVarioServicePage* page, CDataExchange* pDX) {
    DDX_Control(pDX, 3859, (CWnd*)((byte*)page + 300));
    DDX_Control(pDX, 3857, (CWnd*)((byte*)page + 388));
    DDX_Control(pDX, 3856, (CWnd*)((byte*)page + 476));
    DDX_Control(pDX, 3855, (CWnd*)((byte*)page + 564));
    DDX_Control(pDX, 3853, (CWnd*)((byte*)page + 652));
    DDX_Control(pDX, 3852, (CWnd*)((byte*)page + 740));
    DDX_Control(pDX, 3851, (CWnd*)((byte*)page + 828));
    DDX_Control(pDX, 3850, (CWnd*)((byte*)page + 916));
    DDX_Control(pDX, 3849, (CWnd*)((byte*)page + 1004));
    DDX_Control(pDX, 3858, (CWnd*)((byte*)page + 1092));
    DDX_Control(pDX, 3845, (CWnd*)((byte*)page + 1180));
    DDX_Control(pDX, 2417, (CWnd*)((byte*)page + 1272));
    DDX_Control(pDX, 2416, (CWnd*)((byte*)page + 1784));
    DDX_Control(pDX, 2415, (CWnd*)((byte*)page + 2296));
    DDX_Control(pDX, 2414, (CWnd*)((byte*)page + 2808));
    DDX_Control(pDX, 2419, (CWnd*)((byte*)page + 3320));
    DDX_Control(pDX, 2421, (CWnd*)((byte*)page + 3832));
    DDX_Control(pDX, 2413, (CWnd*)((byte*)page + 4016));
    DDX_Control(pDX, 3843, (CWnd*)((byte*)page + 4528));
    DDX_Control(pDX, 2420, (CWnd*)((byte*)page + 5040));
    DDX_Control(pDX, 3844, (CWnd*)((byte*)page + 5224));

    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  /// <summary>
  /// Writes to the static djn, shared by every caller, so each call replaces whatever the previous
  /// one stored.
  /// </summary>
  internal static unsafe void SetNumEditDisplayPrimary(CCSNumEdit.Display text) {
    djn = text;
  }

  /// <summary>
  /// Writes djm, a separate static from the one SetNumEditDisplayPrimary sets, so the two values
  /// never overwrite each other.
  /// </summary>
  internal static unsafe void SetNumEditDisplaySecondary(CCSNumEdit.Display text) {
    djm = text;
  }

  /// <summary>
  /// Fills a ProgrammParameter in place and returns the same pointer, so the call can be used as an
  /// expression. buskennung goes at 0, module as an int at 4, the three connector pointers as
  /// 32-bit ints at 8, 12 and 16, and the two flags as single bytes at 20 and 21. Bytes after 21
  /// are left untouched.
  /// </summary>
  internal static unsafe ProgrammParameter* ProgrammParameterConstruct(ProgrammParameter* parameter, int buskennung, ModuleType module, DDXBase* connectorTempHeizzeit1, DDXBase* connectorTempHeizzeit2, DDXBase* connectorTempHeizzeit3, [MarshalAs(UnmanagedType.U1)] bool isBlockProgramm, [MarshalAs(UnmanagedType.U1)] bool nurMoUndSaInfonummern) {
    *(int*)parameter = buskennung;
    *(int*)((byte*)parameter + 4) = (int)module;
    *(int*)((byte*)parameter + 8) = (int)connectorTempHeizzeit1;
    *(int*)((byte*)parameter + 12) = (int)connectorTempHeizzeit2;
    *(int*)((byte*)parameter + 16) = (int)connectorTempHeizzeit3;
    *(bool*)((byte*)parameter + 20) = isBlockProgramm;
    *(bool*)((byte*)parameter + 21) = nurMoUndSaInfonummern;
    // Returns the caller's own pointer; no new storage is created.
    return parameter;
  }

  /// <summary>
  /// Allocates 8640 bytes and runs uhq on them. That size equals the last control offset, 8128,
  /// plus 512.
  /// </summary>
  internal static unsafe CObject* VarioWMZundSolarCreateObject() {
    CVarioWMZundSolar* page = (CVarioWMZundSolar*)@new(8640);

    bool constructed = false;
    CVarioWMZundSolar* result;
    try {
      if (page != null)
        result = uhq(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Binds 18 controls. The first four step by 172 (300 to 816), then offsets run in 512 steps from
  /// 992, except 3040, 3792 and 4544, which are 752 apart.
  /// </summary>
  internal static unsafe void VarioWMZundSolarDoDataExchange(CVarioWMZundSolar* page, CDataExchange* pDX) {
    DDX_Control(pDX, 3650, (CWnd*)((byte*)page + 300));
    DDX_Control(pDX, 3648, (CWnd*)((byte*)page + 472));
    DDX_Control(pDX, 3592, (CWnd*)((byte*)page + 644));
    DDX_Control(pDX, 3587, (CWnd*)((byte*)page + 816));
    DDX_Control(pDX, 3651, (CWnd*)((byte*)page + 992));
    DDX_Control(pDX, 3649, (CWnd*)((byte*)page + 1504));
    DDX_Control(pDX, 2420, (CWnd*)((byte*)page + 2016));
    DDX_Control(pDX, 2415, (CWnd*)((byte*)page + 2528));
    DDX_Control(pDX, 2446, (CWnd*)((byte*)page + 3040));
    DDX_Control(pDX, 2440, (CWnd*)((byte*)page + 3792));
    DDX_Control(pDX, 2416, (CWnd*)((byte*)page + 4544));
    DDX_Control(pDX, 3646, (CWnd*)((byte*)page + 5056));
    DDX_Control(pDX, 2413, (CWnd*)((byte*)page + 5568));
    DDX_Control(pDX, 2414, (CWnd*)((byte*)page + 6080));
    DDX_Control(pDX, 2418, (CWnd*)((byte*)page + 6592));
    DDX_Control(pDX, 2417, (CWnd*)((byte*)page + 7104));
    DDX_Control(pDX, 2419, (CWnd*)((byte*)page + 7616));
    DDX_Control(pDX, 3647, (CWnd*)((byte*)page + 8128));

    ParaPageDoDataExchange((CParaPage*)page, pDX);
  }

  /// <summary>
  /// Writes 1 at offset 108 alongside the bounds at 112 and 116. No check compares the bounds, so
  /// (50, 10) is stored as min 50 and max 10.
  /// </summary>
  internal static unsafe void DocValueSetRange(CDocValue* value, int iMinVal, int iMaxVal) {
    *(int*)((byte*)value + 108) = 1;
    *(int*)((byte*)value + 112) = iMinVal;
    *(int*)((byte*)value + 116) = iMaxVal;
  }

  /// <summary>
  /// Returns 1 only when the int at offset 168 of the doc equals the int at offset 20 of the
  /// device, and 0 otherwise.
  /// </summary>
  internal static unsafe int DfbDocIsDevice(CGalvetoDfbDoc* doc, CDevice* pDevice) {
    int result;
    if (*(int*)((byte*)doc + 168) != *(int*)((byte*)pDevice + 20))
      result = 0;
    else
      result = 1;

    return result;
  }

  internal static unsafe int DfbSupportsSoftware(int softwareNr) {
    CParasoftApp* app;
    int result;
    // The app pointer is read before any check, so AfxGetModuleState runs even when softwareNr is
    // 0.
    app = (CParasoftApp*)*(int*)((byte*)AfxGetModuleState() + 4);

    // Zero is rejected before both the 112 shortcut and the group lookup.
    if (softwareNr == 0)
      return 0;

    // 112 is always accepted without consulting IsSoftwareNrInGroup.
    if (softwareNr == 112)
      return 1;

    // Every other number is checked by IsSoftwareNrInGroup against table 16. Any non-zero answer counts as
    // supported.
    if (IsSoftwareNrInGroup(app, 16, softwareNr) != 0)
      result = 1;
    else
      result = 0;

    return result;
  }

  /// <summary>
  /// Returns 1 for every parameter and heizkreis, reading neither them nor the doc.
  /// </summary>
  internal static unsafe int DfbDocIsParameterAvailable(CGalvetoDfbDoc* doc, int parameter, byte heizkreis) {
    return 1;
  }

  /// <summary>
  /// Only parameter 3019 reports a range. Its bounds come from DfbDocGetRangeMin and
  /// DfbDocGetRangeMax, which return -1 for every other number.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DfbDocHasRange(CGalvetoDfbDoc* doc, int parameter) {
    bool result;
    result = (parameter == 3019);
    return result;
  }

  /// <summary>
  /// Returns 10 for 3019 and -1 for anything else. A caller should test DfbDocHasRange first, since
  /// -1 here marks a missing range, not a bound.
  /// </summary>
  internal static unsafe int DfbDocGetRangeMin(CGalvetoDfbDoc* doc, int parameter) {
    int result;

    if (parameter != 3019)
      result = -1;
    else
      result = 10;

    return result;
  }

  /// <summary>
  /// Returns 60 for 3019, so the only range reported is 10 to 60. Every other number returns -1.
  /// </summary>
  internal static unsafe int DfbDocGetRangeMax(CGalvetoDfbDoc* doc, int parameter) {
    int result;

    if (parameter != 3019)
      result = -1;
    else
      result = 60;

    return result;
  }

  /// <summary>
  /// Allocates 528 bytes and runs uiu with an extra argument of 0, unlike the one-argument
  /// constructors used by the other factories here.
  /// </summary>
  internal static unsafe CObject* DfbHzkDatenPage1CreateObject() {
    CGalvetoDfbHzkDatenPage1* page = (CGalvetoDfbHzkDatenPage1*)@new(528);

    bool constructed = false;
    CGalvetoDfbHzkDatenPage1* result;
    try {
      if (page != null)
        result = uiu(page, 0);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns uiz() for every instance and never reads page.
  /// </summary>
  internal static unsafe AFX_MSGMAP* DfbHzkDatenPage1GetMessageMap(CGalvetoDfbHzkDatenPage1* page) {
    return uiz();
  }

  /// <summary>
  /// Allocates 1688 bytes and runs ujh on them, releasing the block through OperatorDelete if ujh
  /// throws.
  /// </summary>
  internal static unsafe CObject* DfbSpezialPageCreateObject() {
    CGalvetoDfbSpezialPage* page = (CGalvetoDfbSpezialPage*)@new(1688);

    bool constructed = false;
    CGalvetoDfbSpezialPage* result;
    try {
      if (page != null)
        result = ujh(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  internal static unsafe void DfbViewOnDraw(CGalvetoDfbView* view, CDC* pDC) {
  }

  /// <summary>
  /// Allocates 340 bytes for the document and runs ukg on them. The document is guarded on a throw
  /// the same way the pages are.
  /// </summary>
  internal static unsafe CObject* WpmDocCreateObject() {
    CWpmDoc* doc = (CWpmDoc*)@new(340);

    bool constructed = false;
    CWpmDoc* result;
    try {
      if (doc != null)
        result = ukg(doc);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), doc);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns true for every module type and bus id, without reading the doc.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WpmDocIsModuleSupported(CWpmDoc* doc, byte modultype, byte buskennung) {
    return true;
  }

  /// <summary>
  /// Returns 0 for 0, returns 1 for 72 and 25 directly, and asks IsSoftwareNrInGroup about group 3
  /// for every other number.
  /// </summary>
  internal static unsafe int WpmSupportsSoftware(int softwareNr) {
    CParasoftApp* app;
    int result;
    app = (CParasoftApp*)*(int*)((byte*)AfxGetModuleState() + 4);

    if (softwareNr == 0)
      return 0;

    // For example, 25 returns 1 without any group lookup, while 26 falls through to the group 3
    // check.
    switch (softwareNr) {
      case 72:
      case 25:
        return 1;
    }

    if (IsSoftwareNrInGroup(app, 3, softwareNr) != 0)
      result = 1;
    else
      result = 0;

    return result;
  }

  /// <summary>
  /// Maps 0 to 1, 1 to 2 and 3 to 4, and everything else, including 2, to 0. Neither doc nor busk
  /// is read. The three nonzero results are distinct bits, so combining them gives 1 | 2 | 4 = 7
  /// with no overlap.
  /// </summary>
  internal static unsafe uint WpmDocGetNumberFlag(CWpmDoc* doc, uint nr, byte busk) {
    int result;

    switch (nr) {
      case 0:
        return 1;

      case 1:
        return 2;

      default:
        // Value 3 is handled in the default branch because the switch itself lists only 0 and 1.
        if (nr == 3)
          result = 4;
        else
          result = 0;
        break;
    }

    return (uint)result;
  }

  /// <summary>
  /// Allocates 388 bytes and runs ukz on them, with the same release-on-throw guard.
  /// </summary>
  internal static unsafe CObject* WpmErrorPageCreateObject() {
    CWpmErrorPage* page = (CWpmErrorPage*)@new(388);

    bool constructed = false;
    CWpmErrorPage* result;
    try {
      if (page != null)
        result = ukz(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Allocates 408 bytes and runs ulj on them, releasing the block if ulj throws.
  /// </summary>
  internal static unsafe CObject* WpmInfoPage1CreateObject() {
    CWpmInfoPage1* page = (CWpmInfoPage1*)@new(408);

    bool constructed = false;
    CWpmInfoPage1* result;
    try {
      if (page != null)
        result = ulj(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Allocates 368 bytes and runs uls on them, with the same unwind handling as the other
  /// factories.
  /// </summary>
  internal static unsafe CObject* WpmParaPage1CreateObject() {
    CWpmParaPage1* page = (CWpmParaPage1*)@new(368);

    bool constructed = false;
    CWpmParaPage1* result;
    try {
      if (page != null)
        result = uls(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns ulx() regardless of the instance passed in.
  /// </summary>
  internal static unsafe AFX_MSGMAP* WpmParaPage1GetMessageMap(CWpmParaPage1* page) {
    return ulx();
  }

  /// <summary>
  /// Handler1 through Handler5 all pass only the page to uly. They are separate entry points with
  /// the same effect.
  /// </summary>
  internal static unsafe void WpmParaPage1Handler1(CWpmParaPage1* page) {
    uly(page);
  }

  internal static unsafe void WpmParaPage1Handler2(CWpmParaPage1* page) {
    uly(page);
  }

  internal static unsafe void WpmParaPage1Handler3(CWpmParaPage1* page) {
    uly(page);
  }

  internal static unsafe void WpmParaPage1Handler4(CWpmParaPage1* page) {
    uly(page);
  }

  internal static unsafe void WpmParaPage1Handler5(CWpmParaPage1* page) {
    uly(page);
  }

  /// <summary>
  /// Each HandleN method from here to Handle305 passes its own number N, together with 255, to ume.
  /// A new entry would follow the same shape.
  /// </summary>
  internal static unsafe void WpmParaPage1Handle481(CWpmParaPage1* page) {
    ume(page, 481, 255);
  }

  internal static unsafe void WpmParaPage1Handle482(CWpmParaPage1* page) {
    ume(page, 482, 255);
  }

  internal static unsafe void WpmParaPage1Handle477(CWpmParaPage1* page) {
    ume(page, 477, 255);
  }

  internal static unsafe void WpmParaPage1Handle478(CWpmParaPage1* page) {
    ume(page, 478, 255);
  }

  internal static unsafe void WpmParaPage1Handle479(CWpmParaPage1* page) {
    ume(page, 479, 255);
  }

  internal static unsafe void WpmParaPage1Handle480(CWpmParaPage1* page) {
    ume(page, 480, 255);
  }

  internal static unsafe void WpmParaPage1Handle277(CWpmParaPage1* page) {
    ume(page, 277, 255);
  }

  internal static unsafe void WpmParaPage1Handle305(CWpmParaPage1* page) {
    ume(page, 305, 255);
  }

  /// <summary>
  /// Allocates 388 bytes and runs umr on them, with the same release-on-throw guard.
  /// </summary>
  internal static unsafe CObject* WpmParaPage2CreateObject() {
    CWpmParaPage2* page = (CWpmParaPage2*)@new(388);

    bool constructed = false;
    CWpmParaPage2* result;
    try {
      if (page != null)
        result = umr(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns umw() for every instance and ignores page.
  /// </summary>
  internal static unsafe AFX_MSGMAP* WpmParaPage2GetMessageMap(CWpmParaPage2* page) {
    return umw();
  }

  /// <summary>
  /// Handle287A through D all pass 287 to umx, and Handle308A through C all pass 308, so several
  /// entry points lead to one parameter number.
  /// </summary>
  internal static unsafe void WpmParaPage2Handle287A(CWpmParaPage2* page) {
    umx(page, 287);
  }

  internal static unsafe void WpmParaPage2Handle287B(CWpmParaPage2* page) {
    umx(page, 287);
  }

  internal static unsafe void WpmParaPage2Handle287C(CWpmParaPage2* page) {
    umx(page, 287);
  }

  internal static unsafe void WpmParaPage2Handle287D(CWpmParaPage2* page) {
    umx(page, 287);
  }

  internal static unsafe void WpmParaPage2Handle308A(CWpmParaPage2* page) {
    umx(page, 308);
  }

  internal static unsafe void WpmParaPage2Handle308B(CWpmParaPage2* page) {
    umx(page, 308);
  }

  internal static unsafe void WpmParaPage2Handle308C(CWpmParaPage2* page) {
    umx(page, 308);
  }

  /// <summary>
  /// From Handle307 on, each handler passes its number with 255 to unf rather than passing a lone
  /// number to umx.
  /// </summary>
  internal static unsafe void WpmParaPage2Handle307(CWpmParaPage2* page) {
    unf(page, 307, 255);
  }

  internal static unsafe void WpmParaPage2Handle311(CWpmParaPage2* page) {
    unf(page, 311, 255);
  }

  internal static unsafe void WpmParaPage2Handle301(CWpmParaPage2* page) {
    unf(page, 301, 255);
  }

  internal static unsafe void WpmParaPage2Handle302(CWpmParaPage2* page) {
    unf(page, 302, 255);
  }

  internal static unsafe void WpmParaPage2Handle303(CWpmParaPage2* page) {
    unf(page, 303, 255);
  }

  internal static unsafe void WpmParaPage2Handle300(CWpmParaPage2* page) {
    unf(page, 300, 255);
  }

  internal static unsafe void WpmParaPage2Handle261(CWpmParaPage2* page) {
    unf(page, 261, 255);
  }

  internal static unsafe void WpmParaPage2Handle263(CWpmParaPage2* page) {
    unf(page, 263, 255);
  }

  internal static unsafe void WpmParaPage2Handle273(CWpmParaPage2* page) {
    unf(page, 273, 255);
  }

  internal static unsafe void WpmParaPage2Handle310(CWpmParaPage2* page) {
    unf(page, 310, 255);
  }

  internal static unsafe void WpmParaPage2Handle309(CWpmParaPage2* page) {
    unf(page, 309, 255);
  }

  internal static unsafe void WpmParaPage2Handle304(CWpmParaPage2* page) {
    unf(page, 304, 255);
  }

  /// <summary>
  /// Allocates 340 bytes and runs unz on them, releasing the block if unz throws.
  /// </summary>
  internal static unsafe CObject* WpmParaPage3CreateObject() {
    CWpmParaPage3* page = (CWpmParaPage3*)@new(340);

    bool constructed = false;
    CWpmParaPage3* result;
    try {
      if (page != null)
        result = unz(page);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), page);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns uoe() and never reads page.
  /// </summary>
  internal static unsafe AFX_MSGMAP* WpmParaPage3GetMessageMap(CWpmParaPage3* page) {
    return uoe();
  }

  /// <summary>
  /// The lettered variants pass 313 three times, 445 twice and 312 three times to uof. Several
  /// entry points share one number.
  /// </summary>
  internal static unsafe void WpmParaPage3Handle313A(CWpmParaPage3* page) {
    uof(page, 313);
  }

  internal static unsafe void WpmParaPage3Handle313B(CWpmParaPage3* page) {
    uof(page, 313);
  }

  internal static unsafe void WpmParaPage3Handle313C(CWpmParaPage3* page) {
    uof(page, 313);
  }

  internal static unsafe void WpmParaPage3Handle445A(CWpmParaPage3* page) {
    uof(page, 445);
  }

  internal static unsafe void WpmParaPage3Handle445B(CWpmParaPage3* page) {
    uof(page, 445);
  }

  internal static unsafe void WpmParaPage3Handle312A(CWpmParaPage3* page) {
    uof(page, 312);
  }

  internal static unsafe void WpmParaPage3Handle312B(CWpmParaPage3* page) {
    uof(page, 312);
  }

  internal static unsafe void WpmParaPage3Handle312C(CWpmParaPage3* page) {
    uof(page, 312);
  }

  /// <summary>
  /// Handle316 through Handle315 each pass their own number with 255 to uoo.
  /// </summary>
  internal static unsafe void WpmParaPage3Handle316(CWpmParaPage3* page) {
    uoo(page, 316, 255);
  }

  internal static unsafe void WpmParaPage3Handle266(CWpmParaPage3* page) {
    uoo(page, 266, 255);
  }

  internal static unsafe void WpmParaPage3Handle317(CWpmParaPage3* page) {
    uoo(page, 317, 255);
  }

  internal static unsafe void WpmParaPage3Handle318(CWpmParaPage3* page) {
    uoo(page, 318, 255);
  }

  internal static unsafe void WpmParaPage3Handle314(CWpmParaPage3* page) {
    uoo(page, 314, 255);
  }

  internal static unsafe void WpmParaPage3Handle315(CWpmParaPage3* page) {
    uoo(page, 315, 255);
  }

  /// <summary>
  /// Returns an address inside the doc, at offset 304, not a copy. Writes through it change the
  /// doc, and it is valid only while the doc lives. With a 324-byte CWpm2Doc, 20 bytes lie from 304
  /// to the end.
  /// </summary>
  internal static unsafe ax* Wpm2DocGetData(CWpm2Doc* doc) {
    return (ax*)((byte*)doc + 304);
  }

  /// <summary>
  /// Allocates 324 bytes and runs upm on them, with the same release-on-throw guard as the other
  /// factories.
  /// </summary>
  internal static unsafe CObject* Wpm2DocCreateObject() {
    CWpm2Doc* doc = (CWpm2Doc*)@new(324);

    bool constructed = false;
    CWpm2Doc* result;
    try {
      if (doc != null)
        result = upm(doc);
      else
        result = null;
      constructed = true;
    } finally {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), doc);
    }
    return (CObject*)result;
  }

  /// <summary>
  /// Returns true for every module type and bus id.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool Wpm2DocIsModuleSupported(CWpm2Doc* doc, byte modultype, byte buskennung) {
    return true;
  }

  /// <summary>
  /// Returns 0 for 0, returns 1 for 65, 165 and 331 directly, and leaves every other number to
  /// IsSoftwareNrInGroup with group 14.
  /// </summary>
  internal static unsafe int Wpm2SupportsSoftware(int softwareNr) {
    CParasoftApp* app;
    int result;
    app = (CParasoftApp*)*(int*)((byte*)AfxGetModuleState() + 4);

    if (softwareNr == 0)
      return 0;

    switch (softwareNr) {
      case 65:
      case 165:
      case 331:
        return 1;
    }

    if (IsSoftwareNrInGroup(app, 14, softwareNr) != 0)
      result = 1;
    else
      result = 0;

    return result;
  }

  /// <summary>
  /// Reads the int at offset 8. For the pointer returned by Wpm2DocGetData that is offset 312 of
  /// the CWpm2Doc.
  /// </summary>
  internal static unsafe int GetAxValue(ax* data) {
    return *(int*)((byte*)data + 8);
  }
}
