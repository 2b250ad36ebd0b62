/*
 * Native dialog pages and bus-configuration objects are handled here through raw byte offsets into
 * their memory. The Bind methods attach dialog control IDs to members at fixed offsets in a page
 * and then pass the same CDataExchange to ParaPageDoDataExchange. The Create methods allocate a
 * fixed-size block, construct a page in it, and hand the block to the unwind helper if
 * construction throws. InitializeBusConfig zeroes the device container slot at offset 324, and the
 * Find methods return null until a nonzero value is stored there. The rest are small field
 * readers, node and sequence wrappers, document-value lookups with a fallback pointer,
 * native-layout structs with copy and destroy helpers, a window-handle wrapper, an event proxy
 * into the native app object, and a shared log4net logger.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Each DDX_Control pairs a dialog control ID with a member at a byte offset into the page, and
	/// these offsets must match the native page layout. The spacing gives the member sizes: 512
	/// bytes from 304 to 12080, 304 from 12680 to 13592, and 172 from 14320 to 19136. After all
	/// controls are bound, ParaPageDoDataExchange and then zqd receive the same exchange object.
	/// </summary>
	internal unsafe static void BindInfoPageOneControls(CWpmMeInfo1Page* a, CDataExchange* pDX)
	{
		// Calls run in ascending offset order, but the IDs do not: 3078 sits at 7472, 4727 at 8496
		// and 4678 at 14320. To find the member a control uses, go by its offset, not by where its
		// ID falls in the run.
		DDX_Control(pDX, 4677, (CWnd*)((System.IntPtr)(void*)a + 304));
		DDX_Control(pDX, 4679, (CWnd*)((System.IntPtr)(void*)a + 816));
		DDX_Control(pDX, 4680, (CWnd*)((System.IntPtr)(void*)a + 1328));
		DDX_Control(pDX, 4681, (CWnd*)((System.IntPtr)(void*)a + 1840));
		DDX_Control(pDX, 4682, (CWnd*)((System.IntPtr)(void*)a + 2352));
		DDX_Control(pDX, 4683, (CWnd*)((System.IntPtr)(void*)a + 2864));
		DDX_Control(pDX, 4684, (CWnd*)((System.IntPtr)(void*)a + 3376));
		DDX_Control(pDX, 4685, (CWnd*)((System.IntPtr)(void*)a + 3888));
		DDX_Control(pDX, 4686, (CWnd*)((System.IntPtr)(void*)a + 4400));
		DDX_Control(pDX, 4687, (CWnd*)((System.IntPtr)(void*)a + 4912));
		DDX_Control(pDX, 4688, (CWnd*)((System.IntPtr)(void*)a + 5424));
		DDX_Control(pDX, 4689, (CWnd*)((System.IntPtr)(void*)a + 5936));
		DDX_Control(pDX, 4690, (CWnd*)((System.IntPtr)(void*)a + 6448));
		DDX_Control(pDX, 4691, (CWnd*)((System.IntPtr)(void*)a + 6960));
		DDX_Control(pDX, 3078, (CWnd*)((System.IntPtr)(void*)a + 7472));
		DDX_Control(pDX, 4692, (CWnd*)((System.IntPtr)(void*)a + 7984));
		DDX_Control(pDX, 4727, (CWnd*)((System.IntPtr)(void*)a + 8496));
		DDX_Control(pDX, 4693, (CWnd*)((System.IntPtr)(void*)a + 9008));
		DDX_Control(pDX, 4694, (CWnd*)((System.IntPtr)(void*)a + 9520));
		DDX_Control(pDX, 4695, (CWnd*)((System.IntPtr)(void*)a + 10032));
		DDX_Control(pDX, 4696, (CWnd*)((System.IntPtr)(void*)a + 10544));
		DDX_Control(pDX, 4697, (CWnd*)((System.IntPtr)(void*)a + 11056));
		DDX_Control(pDX, 4698, (CWnd*)((System.IntPtr)(void*)a + 11568));
		DDX_Control(pDX, 4699, (CWnd*)((System.IntPtr)(void*)a + 12080));
		DDX_Control(pDX, 4700, (CWnd*)((System.IntPtr)(void*)a + 12680));
		DDX_Control(pDX, 4701, (CWnd*)((System.IntPtr)(void*)a + 12984));
		DDX_Control(pDX, 4702, (CWnd*)((System.IntPtr)(void*)a + 13288));
		DDX_Control(pDX, 3272, (CWnd*)((System.IntPtr)(void*)a + 13592));
		// This offset is 216 bytes past 13592, and the next is 512 bytes further at 14320, so this
		// member sits outside both the 304-byte and the 172-byte runs.
		DDX_Control(pDX, 2432, (CWnd*)((System.IntPtr)(void*)a + 13808));
		DDX_Control(pDX, 4678, (CWnd*)((System.IntPtr)(void*)a + 14320));
		DDX_Control(pDX, 4703, (CWnd*)((System.IntPtr)(void*)a + 14492));
		DDX_Control(pDX, 4704, (CWnd*)((System.IntPtr)(void*)a + 14664));
		DDX_Control(pDX, 4705, (CWnd*)((System.IntPtr)(void*)a + 14836));
		DDX_Control(pDX, 4706, (CWnd*)((System.IntPtr)(void*)a + 15008));
		DDX_Control(pDX, 4707, (CWnd*)((System.IntPtr)(void*)a + 15180));
		DDX_Control(pDX, 4708, (CWnd*)((System.IntPtr)(void*)a + 15352));
		DDX_Control(pDX, 4709, (CWnd*)((System.IntPtr)(void*)a + 15524));
		DDX_Control(pDX, 4710, (CWnd*)((System.IntPtr)(void*)a + 15696));
		DDX_Control(pDX, 4711, (CWnd*)((System.IntPtr)(void*)a + 15868));
		DDX_Control(pDX, 4712, (CWnd*)((System.IntPtr)(void*)a + 16040));
		DDX_Control(pDX, 4713, (CWnd*)((System.IntPtr)(void*)a + 16212));
		DDX_Control(pDX, 4714, (CWnd*)((System.IntPtr)(void*)a + 16384));
		DDX_Control(pDX, 4715, (CWnd*)((System.IntPtr)(void*)a + 16556));
		DDX_Control(pDX, 3119, (CWnd*)((System.IntPtr)(void*)a + 16728));
		DDX_Control(pDX, 4716, (CWnd*)((System.IntPtr)(void*)a + 16900));
		DDX_Control(pDX, 4728, (CWnd*)((System.IntPtr)(void*)a + 17072));
		DDX_Control(pDX, 4717, (CWnd*)((System.IntPtr)(void*)a + 17244));
		DDX_Control(pDX, 4718, (CWnd*)((System.IntPtr)(void*)a + 17416));
		DDX_Control(pDX, 1709, (CWnd*)((System.IntPtr)(void*)a + 17588));
		DDX_Control(pDX, 4719, (CWnd*)((System.IntPtr)(void*)a + 17760));
		DDX_Control(pDX, 4720, (CWnd*)((System.IntPtr)(void*)a + 17932));
		DDX_Control(pDX, 4721, (CWnd*)((System.IntPtr)(void*)a + 18104));
		DDX_Control(pDX, 4722, (CWnd*)((System.IntPtr)(void*)a + 18276));
		DDX_Control(pDX, 4723, (CWnd*)((System.IntPtr)(void*)a + 18448));
		DDX_Control(pDX, 4724, (CWnd*)((System.IntPtr)(void*)a + 18620));
		DDX_Control(pDX, 4725, (CWnd*)((System.IntPtr)(void*)a + 18792));
		DDX_Control(pDX, 4726, (CWnd*)((System.IntPtr)(void*)a + 18964));
		DDX_Control(pDX, 3151, (CWnd*)((System.IntPtr)(void*)a + 19136));
		ParaPageDoDataExchange((CParaPage*)(void*)a, pDX);
		zqd(a, pDX);
	}

	/// <summary>
	/// Binds eleven controls from 304 to 5424 in 512-byte steps, the same first slots and stride as
	/// BindInfoPageOneControls, and then runs only ParaPageDoDataExchange.
	/// </summary>
	internal unsafe static void BindInfoPageTwoControls(CWpmMeInfo2Page* a, CDataExchange* pDX)
	{
		DDX_Control(pDX, 4500, (CWnd*)((System.IntPtr)(void*)a + 304));
		DDX_Control(pDX, 4502, (CWnd*)((System.IntPtr)(void*)a + 816));
		DDX_Control(pDX, 4484, (CWnd*)((System.IntPtr)(void*)a + 1328));
		DDX_Control(pDX, 4506, (CWnd*)((System.IntPtr)(void*)a + 1840));
		DDX_Control(pDX, 4510, (CWnd*)((System.IntPtr)(void*)a + 2352));
		DDX_Control(pDX, 4485, (CWnd*)((System.IntPtr)(void*)a + 2864));
		DDX_Control(pDX, 4487, (CWnd*)((System.IntPtr)(void*)a + 3376));
		DDX_Control(pDX, 4488, (CWnd*)((System.IntPtr)(void*)a + 3888));
		DDX_Control(pDX, 4489, (CWnd*)((System.IntPtr)(void*)a + 4400));
		DDX_Control(pDX, 4490, (CWnd*)((System.IntPtr)(void*)a + 4912));
		DDX_Control(pDX, 4491, (CWnd*)((System.IntPtr)(void*)a + 5424));
		ParaPageDoDataExchange((CParaPage*)(void*)a, pDX);
	}

	/// <summary>
	/// aazw is applied to the int at offset 0 of the group box. Only a result of 4520 sends the
	/// group to zqp with this page; every other box goes to rdp with the page seen as a CParaPage.
	/// </summary>
	internal unsafe static void BindGroupBox(CWpmMeInfo2Page* a, CParaPage.Groupbox* grpBox, ParameterExport.ParameterGroup group)
	{
		if (aazw(*(int*)((System.IntPtr)(void*)grpBox + 0)) == 4520)
		{
			zqp(a, group);
			return;
		}
		rdp((CParaPage*)(void*)a, grpBox, group);
	}

	/// <summary>
	/// Allocates an 18168-byte block and constructs the page in it with zqs. The flag is set only
	/// after zqs returns, so if it throws, the finally block hands the raw block and OperatorDelete to the
	/// unwind helper to free it. A failed allocation returns null instead of throwing.
	/// </summary>
	internal unsafe static CObject* CreateStartUpPageOne()
	{
		CWpmMeStartUp1Page* ptr = (CWpmMeStartUp1Page*)(void*)@new(18168u);
		bool intPtr = false;
		try
		{
			if (ptr != null)
			{
				var ptr1 = zqs(ptr);
				intPtr = true;
				return (CObject*)(void*)ptr1;
			}
			else
			{
				CWpmMeStartUp1Page* ptr2 = (CWpmMeStartUp1Page*)(void*)(System.IntPtr)0;
				intPtr = true;
				return (CObject*)(void*)ptr2;
			}
		}
		finally
		{
			if (!intPtr)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), ptr);
			}
		}
	}

	internal unsafe static void BindStartUpPageTwoControls(CWpmMeStartup2Page* a, CDataExchange* pDX)
	{
		// Offsets rise in 512-byte steps from 304 to 7984. The calls for 1840, 8740, 10364 and
		// 12600 come before their lower neighbours, so match members by offset, not by call
		// position.
		DDX_Control(pDX, 4734, (CWnd*)((System.IntPtr)(void*)a + 304));
		DDX_Control(pDX, 4737, (CWnd*)((System.IntPtr)(void*)a + 816));
		DDX_Control(pDX, 4736, (CWnd*)((System.IntPtr)(void*)a + 1840));
		DDX_Control(pDX, 4735, (CWnd*)((System.IntPtr)(void*)a + 1328));
		DDX_Control(pDX, 2783, (CWnd*)((System.IntPtr)(void*)a + 2352));
		DDX_Control(pDX, 2787, (CWnd*)((System.IntPtr)(void*)a + 2864));
		DDX_Control(pDX, 2792, (CWnd*)((System.IntPtr)(void*)a + 3376));
		DDX_Control(pDX, 2794, (CWnd*)((System.IntPtr)(void*)a + 3888));
		DDX_Control(pDX, 2796, (CWnd*)((System.IntPtr)(void*)a + 4400));
		DDX_Control(pDX, 2799, (CWnd*)((System.IntPtr)(void*)a + 4912));
		DDX_Control(pDX, 2801, (CWnd*)((System.IntPtr)(void*)a + 5424));
		DDX_Control(pDX, 2803, (CWnd*)((System.IntPtr)(void*)a + 5936));
		DDX_Control(pDX, 2806, (CWnd*)((System.IntPtr)(void*)a + 6448));
		DDX_Control(pDX, 2808, (CWnd*)((System.IntPtr)(void*)a + 6960));
		DDX_Control(pDX, 2833, (CWnd*)((System.IntPtr)(void*)a + 7472));
		// 8740 is 756 bytes past 7984, and 9496 to 9848 are 176 apart. From 9848 to 12944 the step
		// is 172 bytes.
		DDX_Control(pDX, 4738, (CWnd*)((System.IntPtr)(void*)a + 8740));
		DDX_Control(pDX, 3355, (CWnd*)((System.IntPtr)(void*)a + 7984));
		DDX_Control(pDX, 4739, (CWnd*)((System.IntPtr)(void*)a + 9496));
		DDX_Control(pDX, 1623, (CWnd*)((System.IntPtr)(void*)a + 9672));
		DDX_Control(pDX, 4730, (CWnd*)((System.IntPtr)(void*)a + 9848));
		DDX_Control(pDX, 4731, (CWnd*)((System.IntPtr)(void*)a + 10020));
		DDX_Control(pDX, 4733, (CWnd*)((System.IntPtr)(void*)a + 10364));
		DDX_Control(pDX, 4732, (CWnd*)((System.IntPtr)(void*)a + 10192));
		DDX_Control(pDX, 2781, (CWnd*)((System.IntPtr)(void*)a + 10536));
		DDX_Control(pDX, 2785, (CWnd*)((System.IntPtr)(void*)a + 10708));
		DDX_Control(pDX, 2791, (CWnd*)((System.IntPtr)(void*)a + 10880));
		DDX_Control(pDX, 2793, (CWnd*)((System.IntPtr)(void*)a + 11052));
		DDX_Control(pDX, 2795, (CWnd*)((System.IntPtr)(void*)a + 11224));
		DDX_Control(pDX, 2798, (CWnd*)((System.IntPtr)(void*)a + 11396));
		DDX_Control(pDX, 2800, (CWnd*)((System.IntPtr)(void*)a + 11568));
		DDX_Control(pDX, 2802, (CWnd*)((System.IntPtr)(void*)a + 11740));
		DDX_Control(pDX, 2805, (CWnd*)((System.IntPtr)(void*)a + 11912));
		DDX_Control(pDX, 2807, (CWnd*)((System.IntPtr)(void*)a + 12084));
		DDX_Control(pDX, 2831, (CWnd*)((System.IntPtr)(void*)a + 12256));
		DDX_Control(pDX, 2809, (CWnd*)((System.IntPtr)(void*)a + 12600));
		DDX_Control(pDX, 2811, (CWnd*)((System.IntPtr)(void*)a + 12428));
		DDX_Control(pDX, 2814, (CWnd*)((System.IntPtr)(void*)a + 12772));
		DDX_Control(pDX, 2817, (CWnd*)((System.IntPtr)(void*)a + 12944));
		ParaPageDoDataExchange((CParaPage*)(void*)a, pDX);
	}

	/// <summary>
	/// Uses the same allocate-then-construct pattern as CreateStartUpPageOne, with a 4512-byte
	/// block and zrn as the constructor. The flag stays false only if zrn throws, and a null
	/// allocation returns null.
	/// </summary>
	internal unsafe static CObject* CreateStatusPage()
	{
		CWpmMeStatusPage* ptr = (CWpmMeStatusPage*)(void*)@new(4512u);
		bool intPtr = false;
		try
		{
			if (ptr != null)
			{
				var ptr1 = zrn(ptr);
				intPtr = true;
				return (CObject*)(void*)ptr1;
			}
			else
			{
				CWpmMeStatusPage* ptr2 = (CWpmMeStatusPage*)(void*)(System.IntPtr)0;
				intPtr = true;
				return (CObject*)(void*)ptr2;
			}
		}
		finally
		{
			if (!intPtr)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), ptr);
			}
		}
	}

	/// <summary>
	/// The base offset here is 300, not the 304 used by the other pages. Offsets step by 172 up to
	/// 988, then 260 to 1248, then 304 at a time up to 4288, for sixteen controls in all.
	/// </summary>
	internal unsafe static void BindStatusPageControls(CWpmMeStatusPage* a, CDataExchange* pDX)
	{
		DDX_Control(pDX, 3270, (CWnd*)((System.IntPtr)(void*)a + 300));
		DDX_Control(pDX, 3297, (CWnd*)((System.IntPtr)(void*)a + 472));
		DDX_Control(pDX, 3293, (CWnd*)((System.IntPtr)(void*)a + 644));
		DDX_Control(pDX, 3277, (CWnd*)((System.IntPtr)(void*)a + 816));
		DDX_Control(pDX, 3304, (CWnd*)((System.IntPtr)(void*)a + 988));
		DDX_Control(pDX, 3300, (CWnd*)((System.IntPtr)(void*)a + 1248));
		DDX_Control(pDX, 3275, (CWnd*)((System.IntPtr)(void*)a + 1552));
		DDX_Control(pDX, 3279, (CWnd*)((System.IntPtr)(void*)a + 1856));
		DDX_Control(pDX, 3287, (CWnd*)((System.IntPtr)(void*)a + 2160));
		DDX_Control(pDX, 3283, (CWnd*)((System.IntPtr)(void*)a + 2464));
		DDX_Control(pDX, 3301, (CWnd*)((System.IntPtr)(void*)a + 2768));
		DDX_Control(pDX, 3268, (CWnd*)((System.IntPtr)(void*)a + 3072));
		DDX_Control(pDX, 3295, (CWnd*)((System.IntPtr)(void*)a + 3376));
		DDX_Control(pDX, 3291, (CWnd*)((System.IntPtr)(void*)a + 3680));
		DDX_Control(pDX, 3264, (CWnd*)((System.IntPtr)(void*)a + 3984));
		DDX_Control(pDX, 3260, (CWnd*)((System.IntPtr)(void*)a + 4288));
		ParaPageDoDataExchange((CParaPage*)(void*)a, pDX);
	}

	/// <summary>
	/// All four GetPageRuntimeClass methods make the identical argument-free call to aazq.
	/// </summary>
	internal unsafe static CRuntimeClass* GetPageRuntimeClass()
	{
		return aazq();
	}

	internal unsafe static CRuntimeClass* GetPageRuntimeClassTwo()
	{
		return aazq();
	}

	internal unsafe static CRuntimeClass* GetPageRuntimeClassThree()
	{
		return aazq();
	}

	internal unsafe static CRuntimeClass* GetPageRuntimeClassFour()
	{
		return aazq();
	}

	/// <summary>
	/// The six ints at offsets 0 through 20 are copied field by field, but the slot at 24 goes
	/// through zsw rather than a plain copy. Returning a lets calls be chained like an assignment
	/// operator.
	/// </summary>
	internal unsafe static BusAddressInfo* CopyBusAddressInfo(BusAddressInfo* a, BusAddressInfo* @ref)
	{
		*(int*)((System.IntPtr)(void*)a + 0) = *(int*)((System.IntPtr)(void*)@ref + 0);
		*(int*)((System.IntPtr)(void*)a + 4) = *(int*)((System.IntPtr)(void*)@ref + 4);
		*(int*)((System.IntPtr)(void*)a + 8) = *(int*)((System.IntPtr)(void*)@ref + 8);
		*(int*)((System.IntPtr)(void*)a + 12) = *(int*)((System.IntPtr)(void*)@ref + 12);
		*(int*)((System.IntPtr)(void*)a + 16) = *(int*)((System.IntPtr)(void*)@ref + 16);
		*(int*)((System.IntPtr)(void*)a + 20) = *(int*)((System.IntPtr)(void*)@ref + 20);
		zsw((std.PointerSlot*)((System.IntPtr)(void*)a + 24), (std.PointerSlot*)((System.IntPtr)(void*)@ref + 24));
		return a;
	}

	/// <summary>
	/// The getters below read offsets 0, 4, 8, 16 and 20 of the layout that CopyBusAddressInfo
	/// copies. None of them reads offset 12.
	/// </summary>
	internal unsafe static int GetAddressCode(BusAddressInfo* a)
	{
		return *(int*)((System.IntPtr)(void*)a + 0);
	}

	internal unsafe static int GetAddressSubcode(BusAddressInfo* a)
	{
		return *(int*)((System.IntPtr)(void*)a + 4);
	}

	internal unsafe static int GetAddressRegion(BusAddressInfo* a)
	{
		return *(int*)((System.IntPtr)(void*)a + 8);
	}

	internal unsafe static int GetAddressLine(BusAddressInfo* a)
	{
		return *(int*)((System.IntPtr)(void*)a + 16);
	}

	internal unsafe static int GetAddressIndex(BusAddressInfo* a)
	{
		return *(int*)((System.IntPtr)(void*)a + 20);
	}

	/// <summary>
	/// Clears the int at 300 and sets the byte at 304 to -1 (all bits set), then builds a 260-byte
	/// CBusView with qgx. If qgx throws, the finally block releases the block and the exception
	/// leaves before any field from 308 on is written.
	/// </summary>
	internal unsafe static void InitializeBusConfig(CBusConfig* a)
	{
		*(int*)((System.IntPtr)(void*)a + 300) = 0;
		*(sbyte*)((System.IntPtr)(void*)a + 304) = (sbyte)-1;
		AfxGetModuleState();
		CBusView* ptr = (CBusView*)(void*)@new(260u);
		bool intPtr = false;
		CBusView* view;
		try
		{
			if (ptr != null)
			{
				view = qgx(ptr, null);
			}
			else
			{
				view = (CBusView*)(void*)(System.IntPtr)0;
			}
			// The flag is set after both branches, so a failed allocation stores a null view and
			// never reaches the unwind helper.
			intPtr = true;
		}
		finally
		{
			if (!intPtr)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), ptr);
			}
		}
		*(int*)((System.IntPtr)(void*)a + 308) = (int)view;
		*(int*)((System.IntPtr)(void*)a + 312) = 0;
		*(int*)((System.IntPtr)(void*)a + 324) = 0;
		*(int*)((System.IntPtr)(void*)a + 328) = -1;
	}

	/// <summary>
	/// A zero at offset 324, as InitializeBusConfig leaves it, returns null without calling zvo.
	/// Otherwise the stored value is passed on as a uint together with deviceType.
	/// </summary>
	internal unsafe static CDevice* FindDeviceByType(CBusConfig* a, byte deviceType)
	{
		uint num = (uint)(*(int*)((System.IntPtr)(void*)a + 324));
		if (num == 0)
		{
			return (CDevice*)(void*)(System.IntPtr)0;
		}
		var ptr = zvo(num, deviceType);
		return (CDevice*)(void*)ptr;
	}

	internal unsafe static CDevice* FindFirstDevice(CBusConfig* a)
	{
		uint num = (uint)(*(int*)((System.IntPtr)(void*)a + 324));
		if (num == 0)
		{
			return (CDevice*)(void*)(System.IntPtr)0;
		}
		var ptr = zvp(num);
		return (CDevice*)(void*)ptr;
	}

	/// <summary>
	/// Uses the same zero guard on offset 324, then forwards the device type and bus byte to zvq.
	/// </summary>
	internal unsafe static CDevice* FindDeviceByTypeAndBus(CBusConfig* a, byte deviceType, byte buskennung)
	{
		uint num = (uint)(*(int*)((System.IntPtr)(void*)a + 324));
		if (num == 0)
		{
			return (CDevice*)(void*)(System.IntPtr)0;
		}
		var ptr = zvq(num, deviceType, buskennung);
		return (CDevice*)(void*)ptr;
	}

	/// <summary>
	/// Identical to FindDeviceByTypeAndBus except that the lookup goes through zvr.
	/// </summary>
	internal unsafe static CDevice* FindDeviceByTypeAndBusKey(CBusConfig* a, byte deviceType, byte buskennung)
	{
		uint num = (uint)(*(int*)((System.IntPtr)(void*)a + 324));
		if (num == 0)
		{
			return (CDevice*)(void*)(System.IntPtr)0;
		}
		var ptr = zvr(num, deviceType, buskennung);
		return (CDevice*)(void*)ptr;
	}

	/// <summary>
	/// Reads the view pointer that InitializeBusConfig stored at 308 and treats the int at offset
	/// 32 of the view as its HWND. Only a null view or a zero handle triggers qht; a view that
	/// already has a handle leaves offset 312 unchanged.
	/// </summary>
	internal unsafe static void RefreshBusViewHandle(CBusConfig* a)
	{
		HWND__* hWND;
		CWnd* intPtr;
		CWnd* intPtr1;
		CWnd* ptr = (CWnd*)(void*)(System.IntPtr)(*(int*)((System.IntPtr)(void*)a + 308));
		intPtr1 = ptr;
		if (intPtr1 == null || *(int*)((System.IntPtr)(void*)intPtr1 + 32) == 0)
		{
			qht(ptr, 110, (CWnd*)null);
			// Offset 308 is reloaded instead of reusing ptr, so the handle copied to 312 comes
			// from whatever view pointer is stored there after qht returns. If that pointer is
			// null, 312 becomes 0.
			intPtr = (CWnd*)(void*)(System.IntPtr)(*(int*)((System.IntPtr)(void*)a + 308));
			if (intPtr == null)
			{
				hWND = (HWND__*)(void*)(System.IntPtr)0;
			}
			else
			{
				hWND = (HWND__*)(void*)(System.IntPtr)(*(int*)((System.IntPtr)(void*)intPtr + 32));
			}
			*(int*)((System.IntPtr)(void*)a + 312) = (int)hWND;
		}
	}

	/// <summary>
	/// Both bytes are stored through sbyte casts, so values from 128 to 255 keep their bit pattern,
	/// for example 200 is stored as -56.
	/// </summary>
	internal unsafe static void SetDeviceModuleInfo(CDevice* a, byte oneAvailableModulType, byte oneAvailableId)
	{
		*(sbyte*)((System.IntPtr)(void*)a + 6) = (sbyte)oneAvailableModulType;
		*(sbyte*)((System.IntPtr)(void*)a + 7) = (sbyte)oneAvailableId;
	}

	/// <summary>
	/// An hzk_nr of 255 returns 0 without touching the device. Any other value returns the byte at
	/// offset 4, whichever number was passed.
	/// </summary>
	internal unsafe static byte GetDeviceModuleType(CDevice* a, byte hzk_nr)
	{
		if (hzk_nr != 255)
		{
			return (byte)(*(sbyte*)((System.IntPtr)(void*)a + 4));
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Reads the byte at 36 + hzk_nr; for example, hzk_nr 2 reads offset 38. Values 0 to 2 address
	/// the three bytes that ContainsComplexBusId scans, and 255 returns 0.
	/// </summary>
	internal unsafe static byte GetComplexDeviceSlot(CComplexDevice* a, byte hzk_nr)
	{
		if (hzk_nr != 255)
		{
			return (byte)(*(sbyte*)((System.IntPtr)(void*)a + (int)hzk_nr + 36));
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Scans exactly the bytes at offsets 36, 37 and 38 and returns 1 at the first match, or 0 if
	/// none match. Both sides are compared as sbyte, so a buskennung of 255 matches a stored -1.
	/// </summary>
	internal unsafe static int ContainsComplexBusId(CComplexDevice* a, byte buskennung)
	{
		int i = 0;
		CComplexDevice* ptr = (CComplexDevice*)((System.IntPtr)(void*)a + 36);
		do
		{
			if (*(sbyte*)((System.IntPtr)(void*)ptr + i) == (sbyte)buskennung)
			{
				return 1;
			}
			i = i + 1;
		}
		while (i < 3);
		return 0;
	}

	/// <summary>
	/// Reads the byte at 39 + hzk_nr as unsigned, for example offset 40 for hzk_nr 1. There is no
	/// 255 check here, so the result is always 0 to 255.
	/// </summary>
	internal unsafe static int GetComplexDeviceSlotFlag(CComplexDevice* a, byte hzk_nr)
	{
		return *(byte*)((System.IntPtr)(void*)a + 39 + (int)hzk_nr);
	}

	/// <summary>
	/// Uses the same layout and logic as the CComplexDevice versions: slot bytes at 36 to 38 and
	/// flag bytes from 39.
	/// </summary>
	internal unsafe static byte GetWpm2DeviceSlot(CWpm2Device* a, byte hzk_nr)
	{
		if (hzk_nr != 255)
		{
			return (byte)(*(sbyte*)((System.IntPtr)(void*)a + (int)hzk_nr + 36));
		}
		else
		{
			return 0;
		}
	}

	internal unsafe static int ContainsWpm2BusId(CWpm2Device* a, byte buskennung)
	{
		int i = 0;
		CWpm2Device* ptr = (CWpm2Device*)((System.IntPtr)(void*)a + 36);
		do
		{
			if (*(sbyte*)((System.IntPtr)(void*)ptr + i) == (sbyte)buskennung)
			{
				return 1;
			}
			i = i + 1;
		}
		while (i < 3);
		return 0;
	}

	internal unsafe static int GetWpm2DeviceSlotFlag(CWpm2Device* a, byte hzk_nr)
	{
		return *(byte*)((System.IntPtr)(void*)a + 39 + (int)hzk_nr);
	}

	/// <summary>
	/// The array is handed to aaov as a CPtrArray at the same address; AppendDevicePointer uses the
	/// same cast.
	/// </summary>
	internal unsafe static void ClearDeviceArray(DeviceArray* a)
	{
		aaov((CPtrArray*)(void*)a);
	}

	/// <summary>
	/// Post-increment: it returns the current value and stores one more. For example, a stored 5
	/// returns 5 and leaves 6.
	/// </summary>
	internal unsafe static int NextBusConfigSequence(BusConfigImpl* a)
	{
		int intPtr = *(int*)((System.IntPtr)(void*)a + 44);
		*(int*)((System.IntPtr)(void*)a + 44) = intPtr + 1;
		return intPtr;
	}

	/// <summary>
	/// The uint is stored through an int cast, so values above int.MaxValue keep their bits; for
	/// example, 0xFFFFFFFF is stored as -1.
	/// </summary>
	internal unsafe static void SetDeviceConfig(CDevice* a, uint config)
	{
		*(int*)((System.IntPtr)(void*)a + 24) = (int)config;
	}

	/// <summary>
	/// Each of the three CAN readers is released by passing its own address to qyt as a CParaDoc.
	/// </summary>
	internal unsafe static void ReleaseCanPreReader(CanBusConfigImpl.PreReader* a)
	{
		qyt((CParaDoc*)(void*)a);
	}

	internal unsafe static void ReleaseCanSecondReader(CanBusConfigImpl.SecondReader* a)
	{
		qyt((CParaDoc*)(void*)a);
	}

	internal unsafe static void ReleaseCanPostReader(CanBusConfigImpl.PostReader* a)
	{
		qyt((CParaDoc*)(void*)a);
	}

	/// <summary>
	/// Group 11 searches the table at 156, group 4669 the table at 456, and any other group the
	/// table at 756. A null result falls back to the pointer stored at offset 972, so callers
	/// receive that pointer rather than null.
	/// </summary>
	internal unsafe static CDocValue* FindCanDocValue(CanBusConfigImpl* a, int tgrnummer, byte kennung, byte modultype)
	{
		CDocValue* ptr;
		if (tgrnummer == 11)
		{
			ptr = FindDocTableValue((DocTable*)((System.IntPtr)(void*)a + 156), 11, kennung, modultype);
		}
		else if (tgrnummer == 4669)
		{
			ptr = FindDocTableValue((DocTable*)((System.IntPtr)(void*)a + 456), 4669, kennung, modultype);
		}
		else
		{
			ptr = FindDocTableValue((DocTable*)((System.IntPtr)(void*)a + 756), tgrnummer, kennung, modultype);
		}
		if (ptr == null)
		{
			return (CDocValue*)(void*)(System.IntPtr)(*(int*)((System.IntPtr)(void*)a + 972));
		}
		else
		{
			return ptr;
		}
	}

	/// <summary>
	/// The SequenceBase lies 4 bytes into the SequenceTail. ClearSequenceHeader passes its pointer
	/// to zxz directly instead.
	/// </summary>
	internal unsafe static void ClearSequenceStorage(std.SequenceTail* a)
	{
		zxz((std.SequenceBase*)((System.IntPtr)(void*)a + 4));
	}

	/// <summary>
	/// The int at offset 8 is taken as the current count and passed to aaoe as the index for the
	/// new element. The count before the call is returned, so an array holding 3 pointers returns
	/// 3.
	/// </summary>
	internal unsafe static int AppendDevicePointer(DeviceArray* a, CDevice* newElement)
	{
		int intPtr = *(int*)((System.IntPtr)(void*)a + 8);
		aaoe((CPtrArray*)(void*)a, intPtr, newElement);
		return intPtr;
	}

	internal unsafe static void ClearSequenceHeader(std.SequenceBase* a)
	{
		zxz(a);
	}

	/// <summary>
	/// Iterators must share a nonzero first word, which names their container. Otherwise the CRT
	/// invalid-parameter handler is called, and if it returns, the comparison still runs. Equality
	/// is decided only by the second word.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool AreIteratorsEqual(std.SequenceBase.SequenceIterator* a, std.SequenceBase.SequenceIterator* _Right)
	{
		uint num = (uint)(*(int*)((System.IntPtr)(void*)a + 0));
		if (num == 0 || (int)num != *(int*)((System.IntPtr)(void*)_Right + 0))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((System.IntPtr)(void*)a + 4) == *(int*)((System.IntPtr)(void*)_Right + 4);
	}

	/// <summary>
	/// Node links are laid out as head at 0, left at 4 and right at 8, and the value storage starts
	/// at offset 28.
	/// </summary>
	internal unsafe static std.ListNodes._Node** GetNodeHeadLink(std.ListNodes._Node* _Pnode)
	{
		return (std.ListNodes._Node**)(void*)_Pnode;
	}

	internal unsafe static std.ListNodes._Node** GetNodeRightLink(std.ListNodes._Node* _Pnode)
	{
		return (std.ListNodes._Node**)((System.IntPtr)(void*)_Pnode + 8);
	}

	/// <summary>
	/// Follows the pointer stored at header + 4 and returns the address 4 bytes into that node,
	/// which is the node's left-link slot.
	/// </summary>
	internal unsafe static std.ListNodes._Node** GetSequenceEndLink(std.SequenceHeader* a)
	{
		return (std.ListNodes._Node**)(void*)((System.IntPtr)(*(int*)((System.IntPtr)(void*)a + 4)) + 4);
	}

	internal unsafe static sbyte* GetNodeValueStorage(std.ListNodes._Node* _Pnode)
	{
		return (sbyte*)((System.IntPtr)(void*)_Pnode + 28);
	}

	internal unsafe static std.ListNodes._Node** GetNodeLeftLink(std.ListNodes._Node* _Pnode)
	{
		return (std.ListNodes._Node**)((System.IntPtr)(void*)_Pnode + 4);
	}

	/// <summary>
	/// The count argument is ignored; exactly one node is freed with delete.
	/// </summary>
	internal unsafe static void DeallocateNode(std.ListAllocator* a, std.ListNodes._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DeallocateTreeNode(std.ListAllocatorTwo* a, std.sr._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// The SequenceTail is 12 bytes into the node, and its base is 4 more, so zxz receives node +
	/// 16.
	/// </summary>
	internal unsafe static void ClearNodeList(std.ListAllocator* a, std.ListNodes._Node* _Ptr)
	{
		std.SequenceTail* intPtr = (std.SequenceTail*)((System.IntPtr)(void*)_Ptr + 12);
		zxz((std.SequenceBase*)((System.IntPtr)(void*)intPtr + 4));
	}

	/// <summary>
	/// The default forward_iterator_tag carries no data; it only selects the forward-iterator path
	/// of zyz.
	/// </summary>
	internal unsafe static void InsertRangeAt(std.SequenceBase* a, std.SequenceBase.SequencePosition _Where, std.SequenceBase.SequenceIterator _First, std.SequenceBase.SequenceIterator _Last)
	{
		std.forward_iterator_tag forwardIterator = default(std.forward_iterator_tag);
		zyz(a, _Where, _First, _Last, forwardIterator);
	}

	/// <summary>
	/// Releases the reader the same way the CAN readers are released, through qyt as a CParaDoc.
	/// </summary>
	internal unsafe static void ReleaseEBusPreReader(EBusConfigImpl.PreReader* a)
	{
		qyt((CParaDoc*)(void*)a);
	}

	internal unsafe static void ReleaseEBusPostReader(EBusConfigImpl.PostReader* a)
	{
		qyt((CParaDoc*)(void*)a);
	}

	/// <summary>
	/// Group 3256 searches the table at 156 and every other group the table at 456. A miss falls
	/// back to the pointer stored at offset 672.
	/// </summary>
	internal unsafe static CDocValue* FindEBusDocValue(EBusConfigImpl* a, int tgrnummer, byte kennung, byte modultype)
	{
		CDocValue* ptr;
		if (tgrnummer == 3256)
		{
			ptr = FindDocTableValue((DocTable*)((System.IntPtr)(void*)a + 156), 3256, kennung, modultype);
		}
		else
		{
			ptr = FindDocTableValue((DocTable*)((System.IntPtr)(void*)a + 456), tgrnummer, kennung, modultype);
		}
		if (ptr == null)
		{
			return (CDocValue*)(void*)(System.IntPtr)(*(int*)((System.IntPtr)(void*)a + 672));
		}
		else
		{
			return ptr;
		}
	}
}

namespace ATL
{
	/// <summary>
	/// A 4-byte handle that is copied through aaau and destroyed through StringDestroy.
	/// IntervalKey's destructor reuses StringDestroy on its own first bytes.
	/// </summary>
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
	[Microsoft.VisualC.DebugInfoInPDB]
	internal struct ValueHandle
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void AssignFrom(ValueHandle* a, ValueHandle* e)
		{
			Module1.aaau(a, e);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void DestroyValue(ValueHandle* a)
		{
			Module1.StringDestroy(a);
		}
	}
}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
internal struct DDXBase
{
	[Microsoft.VisualC.DebugInfoInPDB]
	[System.CLSCompliant(false)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	public struct DDXInfo
	{
		/// <summary>
		/// Copies the 24-byte struct as six ints at offsets 0 to 20.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void AssignInfo(DDXInfo* a, DDXInfo* e)
		{
			*(int*)((System.IntPtr)(void*)a + 0) = *(int*)((System.IntPtr)(void*)e + 0);
			*(int*)((System.IntPtr)(void*)a + 4) = *(int*)((System.IntPtr)(void*)e + 4);
			*(int*)((System.IntPtr)(void*)a + 8) = *(int*)((System.IntPtr)(void*)e + 8);
			*(int*)((System.IntPtr)(void*)a + 12) = *(int*)((System.IntPtr)(void*)e + 12);
			*(int*)((System.IntPtr)(void*)a + 16) = *(int*)((System.IntPtr)(void*)e + 16);
			*(int*)((System.IntPtr)(void*)a + 20) = *(int*)((System.IntPtr)(void*)e + 20);
		}
	}
}

/// <summary>
/// A 36-byte device whose bytes at 4, 6 and 7 and int at 24 are read and written by the Module1
/// helpers. Assignment is delegated to rkk rather than copied field by field.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
internal struct CDevice
{
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static void AssignDevice(CDevice* a, CDevice* e)
	{
		Module1.rkk(a, e);
	}
}

namespace Microsoft.VisualC.MFC
{
	/// <summary>
	/// Wraps a native window handle as an IWin32Window, so it can be used wherever WinForms expects
	/// an owner window.
	/// </summary>
	public class CWin32Window : System.Windows.Forms.IWin32Window
	{
		private unsafe HWND__* m_hWnd;

		public unsafe CWin32Window(HWND__* hWnd)
		{
			m_hWnd = hWnd;
		}

		public virtual unsafe IntPtr Handle
		{
			get
			{
				// Returns the stored handle unchanged as an IntPtr; a null handle gives
				// IntPtr.Zero.
				IntPtr intPtr;
				HWND__* intPtr1 = m_hWnd;
				intPtr = (IntPtr)intPtr1;
				return intPtr;
			}
		}
	}
}

[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1044)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct CParasoftApp
{
	/// <summary>
	/// Holds a raw pointer into the native app struct so that managed events can reach it. After
	/// detach clears the pointer, each handler throws ArgumentNullException instead of calling into
	/// native code.
	/// </summary>
	public class delegate_proxy_type
	{
		private unsafe CParasoftApp* m_p_native_target;

		public unsafe delegate_proxy_type(CParasoftApp* pNativeTarget)
		{
			m_p_native_target = pNativeTarget;
		}

		public unsafe void detach()
		{
			m_p_native_target = (CParasoftApp*)IntPtr.Zero;
		}

		public unsafe void OnSendTelegramms(System.Object arg0, CommunicationService.SendEventArgsTelegramm arg1)
		{
			CParasoftApp* ptr = m_p_native_target;
			if (ptr == null)
			{
				throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			else
			{
				Module1.rkw(ptr, arg0, arg1);
				return ;
			}
		}

		/// <summary>
		/// Fills the request in place: the language index comes from rkv, and MaxProtocolItems is
		/// the int at offset 1020 of the 1044-byte app struct.
		/// </summary>
		public unsafe void OnApplicationDataRequest(object arg0, Utilities.ApplicationStatus.ApplicationDataRequestArgs arg1)
		{
			CParasoftApp* ptr;
			CParasoftApp* ptr1 = m_p_native_target;
			if (ptr1 == null)
			{
				throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			else
			{
				ptr = ptr1;
				arg1.DataloggerLanguageIndex = (int)Module1.rkv(ptr);
				arg1.MaxProtocolItems = *(int*)((IntPtr)ptr + 1020);
			}
		}
	}
}

namespace std
{
	/// <summary>
	/// These tag types hold no data, so their assignment helpers have nothing to copy.
	/// </summary>
	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	internal struct CopyTagOne
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void AssignTagOne(CopyTagOne* a, CopyTagOne* e)
		{
		}
	}

	[Microsoft.VisualC.MiscellaneousBits(64)]
	[Microsoft.VisualC.DebugInfoInPDB]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct CopyTagTwo
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void AssignTagTwo(CopyTagTwo* a, CopyTagTwo* e)
		{
		}
	}

	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	internal struct CopyTagThree
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void AssignTagThree(CopyTagThree* a, CopyTagThree* e)
		{
		}
	}
}

public class Globals
{
	/// <summary>
	/// A single logger is fetched by name when Globals is first used and is then shared by every
	/// caller.
	/// </summary>
	public static log4net.ILog sLogger = log4net.LogManager.GetLogger("Parasoft");
}

/// <summary>
/// Its 172-byte size equals the member spacing used from 14320 to 19136 in BindInfoPageOneControls
/// and from 9848 on in BindStartUpPageTwoControls.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 172)]
internal struct CWRSTimeInterval
{
	[System.CLSCompliant(false)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[Microsoft.VisualC.DebugInfoInPDB]
	[Microsoft.VisualC.MiscellaneousBits(64)]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 104)]
	public struct IntervalDdxBlock
	{
		[Microsoft.VisualC.DebugInfoInPDB]
		[Microsoft.VisualC.MiscellaneousBits(64)]
		[System.CLSCompliant(false)]
		[System.Runtime.CompilerServices.NativeCppClass]
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
		public struct IntervalKey
		{
			/// <summary>
			/// Destroys the key by passing its first 4 bytes to StringDestroy as a ValueHandle.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public unsafe static void DestroyIntervalKey(IntervalKey* a)
			{
				Module1.StringDestroy((ATL.ValueHandle*)(void*)a);
			}
		}
	}
}
