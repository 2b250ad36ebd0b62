/*
 * These static helpers do four jobs. They keep the module's load and unload bookkeeping: a count
 * of app domains, a one-shot unload guard, exit callbacks, and a failure message held in a GC
 * handle. They manage a reference-counted lock and the exit lists built on it. They read and write
 * native records, tree nodes and tagged values at fixed byte offsets, and convert fixed-point
 * numbers with round-half-away-from-zero. They also back window and tree-control handlers, one of
 * which sends the selected tree item's data to an application handler by numeric range. State
 * passes between methods through static fields such as appDomainCount, uninitialized and
 * lockReferenceCount, so the order of calls matters. For example, ConstructLanguageSupport must
 * allocate the handle before any SetMessage or GetMessageText call on the same record.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Returns true when __native_dllmain_reason is still uint.MaxValue, or when
	/// __native_vcclrit_reason has been set. Otherwise it returns true only if the dllmain reason
	/// is neither 0 nor 1. For example, reason 1 with the vcclrit reason unset gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedLoadAllowed()
	{
		int num;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		if ((byte)num == 0)
		{
			return true;
		}
		int num2;
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		if ((byte)num2 != 0)
		{
			return true;
		}
		int num3;
		if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
		{
			num3 = 1;
		}
		else
		{
			num3 = 0;
		}
		return (byte)num3 != 0;
	}

	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True if per-process setup is wanted and not yet done. It is also true if native setup is
	/// wanted, not done, and the native startup state is still __uninitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int num;
		if ((ShouldInitializePerProcess() && !perProcessInitialized) || (ShouldInitializeNative() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Putting perAppDomainInitialized back to 0 makes OnDomainUnload skip its body. Clearing
	/// uninitialized in the next method lets that body run once more.
	/// </summary>
	internal static void ResetPerAppDomainInitialized()
	{
		perAppDomainInitialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetInitializationStarted()
	{
		initializationStarted = false;
	}

	internal static void ResetVtablesProgress()
	{
		vtablesProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetNativeProgress()
	{
		nativeProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetPerProcessProgress()
	{
		perProcessProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetPerAppDomainProgress()
	{
		perAppDomainProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* __formal)
	{
		// The message is stored before the work runs, so a caller that reads the handle after a
		// throw gets the text for this stage.
		SetMessage((GcStringRoot*)__formal, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		RunDefaultAppDomainInitialization();
	}

	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* __formal)
	{
		SetMessage((GcStringRoot*)__formal, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(OnDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// _cexit runs, and the native startup state goes back to __uninitialized, only when native
	/// setup came from the constructor. The per-process and native flags are cleared in every case.
	/// </summary>
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		perProcessInitialized = false;
		if (nativeInitializedFromConstructor)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			nativeInitializedFromConstructor = false;
		}
		nativeInitialized = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// Interlocked.Exchange lets only the first caller since the last reset of uninitialized
		// run the body, even when the event fires on several threads. The decrement result is
		// captured before the exit callback runs. The domain that takes the count from 1 to 0 also
		// uninitializes the default domain; taking it from 2 to 1 does not.
		if (perAppDomainInitialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			bool num = Interlocked.Decrement(ref appDomainCount) == 0;
			_app_exit_callback();
			if (num)
			{
				UninitializeInDefaultDomain();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void CleanupAfterFailure(CrtImplementationDetails.LanguageSupport* __formal, Exception innerException)
	{
		try
		{
			// This mirrors OnDomainUnload without the once-only guard. It undoes the increment
			// made in InitializeModule after a failed load.
			bool num = Interlocked.Decrement(ref appDomainCount) == 0;
			RunAppExitCallback();
			if (num)
			{
				UninitializeInDefaultDomain();
			}
		}
		catch (Exception source)
		{
			// A failure during cleanup is rethrown wrapped together with the load failure that
			// started it. The second catch does the same for a thrown object that is not an
			// Exception, passing null as the source.
			ThrowNestedModuleLoadException(innerException, source);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeModule(CrtImplementationDetails.LanguageSupport* __formal)
	{
		// flag records whether appDomainCount was raised, so that cleanup decrements it only in
		// that case.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetMessage((GcStringRoot*)__formal, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The empty try puts the increment and the flag set in a finally block of a
			// constrained region. A thread abort is not delivered while a finally block runs, so
			// the count and the flag cannot fall out of step.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref appDomainCount);
				flag = true;
			}
			RunInitializationSteps(__formal);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				CleanupAfterFailure(__formal, ex);
			}
			// The text read here is whatever the last SetMessage stored. It therefore names the
			// stage that failed, or "failed to load" if no later stage set a message. Cleanup runs
			// first, then the wrapped exception is thrown.
			ThrowModuleLoadException(GetMessageText((GcStringRoot*)__formal), ex);
		}
		catch
		{
			if (flag)
			{
				CleanupAfterFailure(__formal, null);
			}
			ThrowModuleLoadException(GetMessageText((GcStringRoot*)__formal), null);
		}
	}

	/// <summary>
	/// Must run before SetMessage or GetMessageText on the same record, because both read the
	/// handle from the record's first 4 bytes.
	/// </summary>
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* __formal)
	{
		AllocateHandle((GcStringRoot*)__formal);
		return __formal;
	}

	internal unsafe static void DestructLanguageSupport(CrtImplementationDetails.LanguageSupport* __formal)
	{
		FreeHandle((GcStringRoot*)__formal);
	}

	[DebuggerStepThrough]
	internal unsafe static GcStringRoot* AllocateHandle(GcStringRoot* __this)
	{
		// The handle is allocated with no target. Its value is stored as an int in the first 4
		// bytes, where FreeHandle, SetMessage and GetMessageText read it back.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)__this = (int)value;
		return __this;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(GcStringRoot* __this)
	{
		// After freeing, the slot is set to 0 so the record no longer holds the freed handle's
		// value.
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)__this = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static GcStringRoot* SetMessage(GcStringRoot* __this, string message)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle handle = (GCHandle)value;
		// Swapping the target keeps the new string reachable for as long as the handle lives,
		// while the native record holds only the int.
		handle.Target = message;
		return __this;
	}

	internal unsafe static string GetMessageText(GcStringRoot* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle handle = (GCHandle)value;
		// Returns null if no message has been set since the handle was allocated.
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockHandleValue()
	{
		// Boxes the GCHandle rebuilt from lockHandle. Returns null when no handle is stored.
		if (lockHandle != null)
		{
			IntPtr value = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		int num;
		if (GetLockObject() == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void AddLockReference()
	{
		// The lock object is created on first use, or after it has been released. The count is
		// reset to 0 first, so the increment below leaves the first caller at 1.
		if (!HasLockObject())
		{
			object obj = new object();
			lockHandle = null;
			SetLockObject(obj);
			lockReferenceCount = 0;
		}
		lockReferenceCount = lockReferenceCount + 1;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterLock()
	{
		// Does nothing and returns false when no lock object exists. ExitLock follows the same
		// rule, so the two return values show whether the monitor was actually entered or left.
		bool flagged = false;
		if (HasLockObject())
		{
			Monitor.Enter(GetLockObject());
			flagged = true;
		}
		return flagged;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool flagged = false;
		if (HasLockObject())
		{
			Monitor.Exit(GetLockObject());
			flagged = true;
		}
		return flagged;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return HasLockObject();
	}

	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		// The lock object is released when the count reaches 0. For example, after two
		// InitializeLock calls, only the second RemoveLockReference releases it.
		lockReferenceCount = lockReferenceCount - 1;
		if (lockReferenceCount == 0)
		{
			ReleaseLockObject();
		}
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool expected = true;
		int result = 0;
		// The 128-byte block holds 32 entries of 4 bytes. Begin and end both start at the block's
		// start, which means the list is empty. The start is stored encoded by _encode_pointer.
		// The method returns 0 and allocates nothing when the lock cannot be set up.
		if (InitializeLock() == expected)
		{
			IntPtr val = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(val.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool expected = true;
		// Same setup for the app-domain exit list. Unlike _initatexit_m, this one returns 1 even
		// when the lock could not be set up and nothing was allocated.
		if (InitializeLock() == expected)
		{
			IntPtr val = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(val.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		IntPtr pointer;
		RuntimeMethodHandle handle;
		ModuleHandle module = GetThisModuleHandle();
		// The parameter carries a metadata token rather than an address. It is cast to int,
		// resolved in this module, and the method's native entry pointer is returned.
		handle = module.ResolveMethodHandle((int)methodToken);
		pointer = handle.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConstIteratorNotEqual(std.BusAddressMap.const_iterator* _Left, std.BusAddressMap.const_iterator* _Right)
	{
		// The first int of each iterator names its container. A zero container, or iterators from
		// two different containers, go to _invalid_parameter_noinfo. Otherwise the iterators are
		// compared by the node pointer at offset 4.
		uint container = (uint)(*(int*)_Left);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)_Left + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// KeySet nodes keep the left link at offset 0, the parent at 4 and the right link at 8. The
	/// three accessors below return the addresses of those slots.
	/// </summary>
	internal unsafe static std.KeySetTypes._Node** LeftOf(std.KeySetTypes._Node* _Pnode)
	{
		return (std.KeySetTypes._Node**)_Pnode;
	}

	internal unsafe static std.KeySetTypes._Node** ParentOf(std.KeySetTypes._Node* _Pnode)
	{
		return (std.KeySetTypes._Node**)((byte*)_Pnode + 4);
	}

	internal unsafe static std.KeySetTypes._Node** RightOf(std.KeySetTypes._Node* _Pnode)
	{
		return (std.KeySetTypes._Node**)((byte*)_Pnode + 8);
	}

	internal unsafe static std.KeySetTypes._Node** RootOf(std.KeySet* __this)
	{
		// The set keeps its head node pointer at offset 4. The root is read from the head's parent
		// slot, head + 4.
		return (std.KeySetTypes._Node**)(*(int*)((byte*)__this + 4) + 4);
	}

	internal unsafe static void Deallocate(std.KeyNodeAllocator* __this, std.KeySetTypes._Node* _Ptr, uint count)
	{
		// count is ignored; a single node is deleted.
		delete(_Ptr);
	}

	internal unsafe static std.BusAddressMapTypes._Node** LeftOf(std.BusAddressMapTypes._Node* _Pnode)
	{
		return (std.BusAddressMapTypes._Node**)_Pnode;
	}

	internal unsafe static std.BusAddressMapTypes._Node** ParentOf(std.BusAddressMapTypes._Node* _Pnode)
	{
		return (std.BusAddressMapTypes._Node**)((byte*)_Pnode + 4);
	}

	internal unsafe static std.BusAddressMapTypes._Node** RightOf(std.BusAddressMapTypes._Node* _Pnode)
	{
		return (std.BusAddressMapTypes._Node**)((byte*)_Pnode + 8);
	}

	internal unsafe static std.BusAddressMapTypes._Node** RootOf(std.BusAddressMap* __this)
	{
		// Same head-and-parent lookup as the KeySet version, applied to the map's head pointer.
		return (std.BusAddressMapTypes._Node**)(*(int*)((byte*)__this + 4) + 4);
	}

	internal unsafe static void Deallocate(std.BusAddressNodeAllocator* __this, std.BusAddressMapTypes._Node* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal unsafe static sbyte* ColorOf(std.KeySetTypes._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 20);
	}

	internal unsafe static void EraseSubtree(std.KeySet* __this, std.KeySetTypes._Node* _Rootnode)
	{
		std.KeySetTypes._Node* ptr = _Rootnode;
		// A nonzero byte at offset 21 marks the end node, so passing in that node deletes nothing.
		if (*(sbyte*)((byte*)_Rootnode + 21) == 0)
		{
			// The right subtree is erased by recursion. The left chain is walked in a loop,
			// reading each node's left link before deleting it, so recursion depth follows right
			// links only.
			do
			{
				EraseSubtree(__this, *(std.KeySetTypes._Node**)((byte*)ptr + 8));
				ptr = *(std.KeySetTypes._Node**)ptr;
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*(sbyte*)((byte*)ptr + 21) == 0);
		}
	}

	internal unsafe static sbyte* ColorOf(std.BusAddressMapTypes._Node* _Pnode)
	{
		// Map nodes carry a larger payload, so the colour byte sits at offset 48 instead of 20.
		return (sbyte*)((byte*)_Pnode + 48);
	}

	internal unsafe static void DestroyNodeValue(std.BusAddressNodeAllocator* __this, std.BusAddressMapTypes._Node* _Ptr)
	{
		// The stored value starts at offset 12, right after the three links. Only the pointer slot
		// at offset 24 inside it is released.
		BusAddressInfo* info = (BusAddressInfo*)((byte*)_Ptr + 12);
		ReleasePointerSlot((PointerSlot*)((byte*)info + 24));
	}

	internal unsafe static void DestroyBusAddressInfo(BusAddressInfo* __this)
	{
		ReleasePointerSlot((PointerSlot*)((byte*)__this + 24));
	}

	internal unsafe static sbyte* What(std.logic_error* __this)
	{
		// Returns the character data of the string stored at offset 12 of the error object.
		return StringData((std.StringValue*)((byte*)__this + 12));
	}

	internal unsafe static void delete(void* _Ptr, void* _Args)
	{
	}

	internal unsafe static std.ios_base* Scientific(std.ios_base* _Iosbase)
	{
		// Sets bit 4096 under mask 12288. This clears the other bit of that mask, 8192, and leaves
		// all other flags unchanged.
		SetFlags(_Iosbase, 4096, 12288);
		return _Iosbase;
	}

	internal unsafe static CParameterFileInfo* AssignParameterFileInfo(CParameterFileInfo* __this, CParameterFileInfo* __that)
	{
		// The two handles at offsets 0 and 4 are assigned through AssignValueHandle rather than
		// copied raw. Then the bytes at 8 and 9 and the ints at 12 and 16 are copied directly;
		// bytes 10 and 11 are left as they were.
		AssignValueHandle((ValueHandle*)__this, (ValueHandle*)__that);
		AssignValueHandle((ValueHandle*)((byte*)__this + 4), (ValueHandle*)((byte*)__that + 4));
		*((byte*)__this + 8) = *((byte*)__that + 8);
		*((byte*)__this + 9) = *((byte*)__that + 9);
		*(int*)((byte*)__this + 12) = *(int*)((byte*)__that + 12);
		*(int*)((byte*)__this + 16) = *(int*)((byte*)__that + 16);
		return __this;
	}

	internal unsafe static transmitData_t* InitTransmitData(transmitData_t* __this)
	{
		*(short*)__this = 255;
		*(sbyte*)((byte*)__this + 2) = -1;
		*(sbyte*)((byte*)__this + 3) = -1;
		*(sbyte*)((byte*)__this + 4) = -1;
		*(sbyte*)((byte*)__this + 5) = -1;
		*(short*)((byte*)__this + 6) = 0;
		return __this;
	}

	internal unsafe static int GetLength(CTelegramm* __this)
	{
		// The three size getters ignore the object and return fixed values: 12 for the total and
		// data length, 4 for the header.
		return 12;
	}

	internal unsafe static int GetDataLength(CTelegramm* __this)
	{
		return 12;
	}

	internal unsafe static ushort GetHeaderLength(CTelegramm* __this)
	{
		return 4;
	}

	internal unsafe static TelInfo* AssignTelInfo(TelInfo* __this, TelInfo* @ref)
	{
		*(int*)__this = *(int*)@ref;
		*(int*)((byte*)__this + 4) = *(int*)((byte*)@ref + 4);
		*(int*)((byte*)__this + 8) = *(int*)((byte*)@ref + 8);
		*(int*)((byte*)__this + 12) = *(int*)((byte*)@ref + 12);
		*((byte*)__this + 16) = *((byte*)@ref + 16);
		return __this;
	}

	internal static short ConvertKelvin(short kelvin)
	{
		// kelvin*18 is rounded half away from zero to a whole tenth. The remainder has the sign of
		// num, so values of 5 and above, or -5 and below, move the result one step away from zero.
		// The last digit of the input then adjusts the result by one. For example, 3 gives 54,
		// which rounds to 5, and the digit 3 adds one to give 6. Likewise 6 gives 108, which
		// rounds to 11, and the digit 6 takes one off to give 10.
		int num = kelvin * 18;
		int num2 = num - (num / 10 * 10);
		int num3 = (num - num2) / 10;
		int num4 = num3;
		if (num2 > 4)
		{
			num4 = num3 + 1;
		}
		if (num2 < -4)
		{
			num4 = num3 - 1;
		}
		int num5 = kelvin % 10;
		int num6 = num5;
		// Every adjustment has a mirror for negative input, so -k always yields the negative of
		// the result for k. For example, -3 gives -6.
		if ((kelvin < 0 && (num6 == -3 || num6 == -4)) || (kelvin > 0 && (num6 == 6 || num6 == 7)))
		{
			num4--;
		}
		if (kelvin <= 0 || (num6 != 3 && num6 != 4))
		{
			if (kelvin < 0 && (num6 == -6 || num6 == -7))
			{
				num4++;
			}
			if (kelvin < 0 && num5 == -5)
			{
				num4--;
			}
		}
		else
		{
			num4++;
		}
		if (kelvin > 0 && num5 == 5)
		{
			num4++;
		}
		return (short)num4;
	}

	internal static short ConvertRankine(short rankine)
	{
		// Works like ConvertKelvin's rounding but divides by 1.8 and has no digit adjustments. For
		// example, 10 gives 1000/18 = 55, and the remainder 5 rounds the result up to 6.
		int num = rankine * 100 / 18;
		int num2 = num - (num / 10 * 10);
		int num3 = (num - num2) / 10;
		int num4 = num3;
		if (num2 > 4)
		{
			num4 = num3 + 1;
		}
		if (num2 < -4)
		{
			num4 = num3 - 1;
		}
		return (short)num4;
	}

	internal static short ConvertFahrenheit(short fahrenheit)
	{
		// The difference is cast to short before scaling, so inputs below -32448 wrap around. For
		// example, 500 gives 180*100/18 = 1000, which yields 100.
		int num = (short)(fahrenheit - 320) * 100 / 18;
		int num2 = num - (num / 10 * 10);
		int num3 = (num - num2) / 10;
		int num4 = num3;
		if (num2 > 4)
		{
			num4 = num3 + 1;
		}
		if (num2 < -4)
		{
			num4 = num3 - 1;
		}
		return (short)num4;
	}

	internal unsafe static transmitData_t* InitTransmitData(transmitData_t* __this, ushort _tgrID, byte _moduleID, byte _moduleTypeID, byte _internModuleSubtypeID, byte _externModuleSubtypeID, ushort eeprom)
	{
		*(ushort*)__this = _tgrID;
		*((byte*)__this + 2) = _moduleID;
		*((byte*)__this + 3) = _moduleTypeID;
		*((byte*)__this + 4) = _internModuleSubtypeID;
		// An extern subtype of byte.MaxValue means none was given, so the intern subtype is stored
		// in both bytes.
		if (_externModuleSubtypeID == byte.MaxValue)
		{
			*((byte*)__this + 5) = _internModuleSubtypeID;
		}
		else
		{
			*((byte*)__this + 5) = _externModuleSubtypeID;
		}
		*(ushort*)((byte*)__this + 6) = eeprom;
		return __this;
	}

	internal unsafe static CBasicValue* InitBasicValue(CBasicValue* __this, int value)
	{
		*(long*)((byte*)__this + 12) = 0L;
		*(short*)((byte*)__this + 20) = 255;
		*(sbyte*)((byte*)__this + 20 + 2) = -1;
		*(sbyte*)((byte*)__this + 20 + 3) = -1;
		*(sbyte*)((byte*)__this + 20 + 4) = -1;
		*(sbyte*)((byte*)__this + 20 + 5) = -1;
		*(short*)((byte*)__this + 20 + 6) = 0;
		*(int*)((byte*)__this + 8) = 2;
		*(int*)__this = value;
		*(long*)((byte*)__this + 12) = -2147483648L;
		*(sbyte*)((byte*)__this + 28) = 0;
		*(int*)((byte*)__this + 32) = 0;
		*(sbyte*)((byte*)__this + 29) = 0;
		*(sbyte*)((byte*)__this + 36) = 0;
		return __this;
	}

	internal unsafe static CBasicValue* InitBasicValue(CBasicValue* __this, double value)
	{
		*(long*)((byte*)__this + 12) = 0L;
		*(short*)((byte*)__this + 20) = 255;
		*(sbyte*)((byte*)__this + 20 + 2) = -1;
		*(sbyte*)((byte*)__this + 20 + 3) = -1;
		*(sbyte*)((byte*)__this + 20 + 4) = -1;
		*(sbyte*)((byte*)__this + 20 + 5) = -1;
		*(short*)((byte*)__this + 20 + 6) = 0;
		*(int*)((byte*)__this + 8) = 3;
		*(double*)__this = value;
		*(long*)((byte*)__this + 12) = -2147483648L;
		*(sbyte*)((byte*)__this + 28) = 0;
		*(int*)((byte*)__this + 32) = 0;
		*(sbyte*)((byte*)__this + 29) = 0;
		*(sbyte*)((byte*)__this + 36) = 0;
		return __this;
	}

	internal unsafe static CBasicValue* InitBasicValue(CBasicValue* __this, long value)
	{
		*(long*)((byte*)__this + 12) = 0L;
		*(short*)((byte*)__this + 20) = 255;
		*(sbyte*)((byte*)__this + 20 + 2) = -1;
		*(sbyte*)((byte*)__this + 20 + 3) = -1;
		*(sbyte*)((byte*)__this + 20 + 4) = -1;
		*(sbyte*)((byte*)__this + 20 + 5) = -1;
		*(short*)((byte*)__this + 20 + 6) = 0;
		*(int*)((byte*)__this + 8) = 4;
		*(long*)__this = value;
		*(long*)((byte*)__this + 12) = -2147483648L;
		*(sbyte*)((byte*)__this + 28) = 0;
		*(int*)((byte*)__this + 32) = 0;
		*(sbyte*)((byte*)__this + 29) = 0;
		*(sbyte*)((byte*)__this + 36) = 0;
		return __this;
	}

	internal unsafe static int GetIntValue(CBasicValue* __this)
	{
		int num = 0;
		// Tag 2 returns the stored int and tag 3 rounds the stored double through RoundToInt. Any
		// other tag, including 4 for long, returns 0.
		switch (*(int*)((byte*)__this + 8))
		{
		case 2:
			num = *(int*)__this;
			break;
		case 3:
			num = RoundToInt(*(double*)__this);
			break;
		}
		return num;
	}

	internal unsafe static double GetDoubleValue(CBasicValue* __this)
	{
		double num = 0.0;
		// Tags other than 2 and 3 return 0.0, so a long value written by InitBasicValue reads back
		// as 0.0.
		switch (*(int*)((byte*)__this + 8))
		{
		case 2:
			num = *(int*)__this;
			break;
		case 3:
			num = *(double*)__this;
			break;
		}
		return num;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsInvalidValue(CBasicValue* __this)
	{
		switch (*(int*)((byte*)__this + 8))
		{
		case 2:
			// For int values only the low 16 bits are checked. For example, 0x00018000 has the low
			// word 0x8000 and counts as invalid.
			switch (*(int*)__this & 0xFFFF)
			{
			case 32768:
			case 32776:
				return true;
			default:
				return false;
			}
		case 3:
			switch ((ushort)GetWordValue(__this))
			{
			case 32768:
			case 32776:
				return true;
			default:
				return false;
			}
		case 6:
			// Tag 6 reads the first two bytes as a big-endian word: byte 0 forms the high half and
			// byte 1 the low half.
			if ((ushort)((*(byte*)__this << 8) | *((byte*)__this + 1)) != 32768)
			{
				break;
			}
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnusedValue(CBasicValue* __this)
	{
		switch (*(int*)((byte*)__this + 8))
		{
		case 2:
			// For int values the low word 0xFFFF counts as unused, so -1 is unused. Double values
			// (tag 3) are never reported as unused.
			if ((*(int*)__this & 0xFFFF) != 65535)
			{
				break;
			}
			return true;
		case 6:
			if ((ushort)((*(byte*)__this << 8) | *((byte*)__this + 1)) != 65535)
			{
				break;
			}
			return true;
		}
		return false;
	}

	internal static void ThrowHResult(int hr)
	{
		// That one code goes to AfxThrowMemoryException. AfxThrowOleException follows with no
		// else, so every other code goes there.
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal unsafe static ATL.CTime* InitCurrentTime(ATL.CTime* __this)
	{
		*(long*)__this = _time64(null);
		return __this;
	}

	internal unsafe static CArchive* ExtractInt(CArchive* ar, int* n)
	{
		return ReadArchiveValue(ar, n);
	}

	internal static double Power(double _X, int _Y)
	{
		uint num;
		// The exponent's magnitude is taken as uint, so int.MinValue still gives 2147483648.
		num = ((_Y < 0) ? ((uint)(-_Y)) : ((uint)_Y));
		double num2 = 1.0;
		// Squaring loop: multiply in _X when the low bit is set, then square _X. For 2 to the
		// power 5 (binary 101) the steps are 2, then skip, then 32. An exponent of 0 leaves 1.0. A
		// negative exponent returns the reciprocal.
		while (true)
		{
			if ((num & 1u) != 0)
			{
				num2 *= _X;
			}
			num >>= 1;
			if (num == 0)
			{
				break;
			}
			_X *= _X;
		}
		double result;
		if (_Y >= 0)
		{
			result = num2;
		}
		else
		{
			result = 1.0 / num2;
		}
		return result;
	}

	internal unsafe static void DoDataExchange(CBusView* __this, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CBusView* __this)
	{
		return GetBusViewMessageMap();
	}

	internal unsafe static void OnTreeSelectionChanged(CBusView* __this, tagNMHDR* pNMHDR, int* pResult)
	{
		uint itemData;
		// The application object is read from offset 4 of the module state, as AfxGetApp does.
		CParasoftApp* app = (CParasoftApp*)*(int*)((byte*)AfxGetModuleState() + 4);
		CTreeCtrl* tree = (CTreeCtrl*)GetDlgItem((CWnd*)__this, 1577);
		_TREEITEM* item = (_TREEITEM*)SendMessageA(*(int*)((byte*)tree + 32), 4362u, 9u, 0);
		itemData = GetItemData(tree, item);
		// Each test subtracts in uint arithmetic, so values below the base wrap to large numbers
		// and fail. For example, itemData - 37000u < 16u matches 37000 to 37015. The ranges do not
		// overlap, so at most one handler runs per selection.
		if (itemData - 37000u < 16u)
		{
			onSensor(app, itemData);
		}
		if (itemData - 38000u < 16u)
		{
			onMinimum(app, itemData);
		}
		// This range starts one higher than the others: it matches 39001 to 39015, and 39000
		// itself is excluded.
		if (itemData - 39000u - 1u <= 14u)
		{
			onMaximum(app, itemData);
		}
		if (itemData - 40000u < 16u)
		{
			onOffset(app, itemData);
		}
		if (itemData - 44000u < 2u)
		{
			onRgeltag(app, itemData);
		}
		if (itemData - 42000u < 8u)
		{
			onZeit(app, itemData);
		}
		if (itemData - 43000u < 3u)
		{
			onAblauf(app, itemData);
		}
		if (itemData - 45000u < 8u)
		{
			onBtrieb(app, itemData);
		}
		if (itemData - 40100u < 3u)
		{
			onNachlauf(app, itemData);
		}
		if (itemData - 40103u <= 4u)
		{
			onReglerfunktion(app, itemData);
		}
		if (itemData - 40016u < 16u)
		{
			onHeizkurve(app, itemData);
		}
		if (itemData - 44008u < 3u)
		{
			onRbedeinheit(app, itemData);
		}
		if (itemData - 40032u < 4u)
		{
			onBlockade(app, itemData);
		}
		if (itemData - 40036u < 4u)
		{
			onKaeltelimit(app, itemData);
		}
		if (itemData - 43500u < 8u)
		{
			onProgramm(app, itemData);
		}
		if (itemData - 40200u < 16u)
		{
			onFeuerwerte(app, itemData);
		}
		if (itemData - 40250u < 16u)
		{
			onRbwerte(app, itemData);
		}
		if (itemData - 40266u < 16u)
		{
			onLwerte(app, itemData);
		}
		if (itemData - 43600u < 8u)
		{
			onGappe(app, itemData);
		}
		if (itemData - 43650u < 8u)
		{
			onGabsenk(app, itemData);
		}
		if (itemData - 40400u < 5u)
		{
			onNumerisch(app, itemData);
		}
		if (itemData - 40420u < 5u)
		{
			onLogischaus(app, itemData);
		}
		if (itemData - 43620u < 16u)
		{
			onMisch(app, itemData);
		}
		if (itemData - 40230u < 16u)
		{
			onRgelkreiswerte(app, itemData);
		}
		if (itemData - 43610u < 8u)
		{
			onGaufbereitung(app, itemData);
		}
		if (itemData - 43700u < 8u)
		{
			onSystem(app, itemData);
		}
		if (itemData - 44011u < 2u)
		{
			onClock(app, itemData);
		}
		if (itemData - 44020u < 16u)
		{
			onJana(app, itemData);
		}
		if (itemData - 40315u < 2u)
		{
			onPinbelegung(app, itemData);
		}
		if (itemData - 40444u < 2u)
		{
			onKaskadenzaehler(app, itemData);
		}
		if (itemData - 40428u < 16u)
		{
			onParameter(app, itemData);
		}
		if (itemData - 42020u < 16u)
		{
			onSensorautomatik(app, itemData);
		}
		*pResult = 0;
	}

	internal unsafe static void Enable(CWnd* __this)
	{
		// The native window handle sits at offset 32 of the window object. Disable uses the same
		// slot.
		EnableWindow(*(int*)((byte*)__this + 32), 1);
	}

	internal unsafe static void Disable(CWnd* __this)
	{
		EnableWindow(*(int*)((byte*)__this + 32), 0);
	}

	internal unsafe static void Dump(CObject* __this, CDumpContext* dc)
	{
	}

	internal unsafe static void AssertValid(CObject* __this)
	{
	}

	internal unsafe static void Serialize(CObject* __this, CArchive* ar)
	{
	}

	internal unsafe static int SetItemData(CTreeCtrl* __this, _TREEITEM* hItem, uint dwData)
	{
		return SetItem(__this, hItem, 4u, 0, 0, 0, 0u, 0u, (int)dwData);
	}

	internal unsafe static _TREEITEM* InsertItem(CTreeCtrl* __this, sbyte* lpszItem, int nImage, int nSelectedImage, _TREEITEM* hParent, _TREEITEM* hInsertAfter)
	{
		return InsertItem(__this, 35u, lpszItem, nImage, nSelectedImage, 0u, 0u, 0, hParent, hInsertAfter);
	}

	internal unsafe static CImageList* SetImageList(CTreeCtrl* __this, CImageList* pImageList, int nImageListType)
	{
		_IMAGELIST* imagelist;
		if (pImageList == null)
		{
			imagelist = null;
		}
		else
		{
			// A null image list passes a null handle, which detaches any list. Otherwise the
			// handle is read from offset 4.
			imagelist = (_IMAGELIST*)*(int*)((byte*)pImageList + 4);
		}
		return FromHandle(SendMessageA(*(int*)((byte*)__this + 32), 4361u, (uint)nImageListType, imagelist));
	}

	internal unsafe static int Create(CDialog* __this, uint nIDTemplate, CWnd* pParentWnd)
	{
		// The template ID is narrowed to 16 bits, so IDs above 65535 lose their high bits.
		return Create(__this, (ushort)nIDTemplate, pParentWnd);
	}

	internal unsafe static void DoDataExchange(CWnd* __this, CDataExchange* pDX)
	{
	}

	internal unsafe static HICON__* LoadIcon(CWinApp* __this, uint nIDResource)
	{
		// The resource ID is narrowed to 16 bits. That value serves both to find the module
		// holding the resource and to load the icon.
		ushort id = (ushort)nIDResource;
		return LoadIconA(AfxFindResourceHandle(id, 14), id);
	}

	internal unsafe static HINSTANCE__* GetModule(CDllIsolationWrapperBase* __this)
	{
		// The module handle is cached at offset 4. An already-loaded module with the name stored
		// at offset 12 is used first; only when none is found is the module loaded. Offset 8 is
		// written only on the load path: 1 when the load succeeded, 0 when it failed. If both
		// lookups fail the cache stays 0, and the next call tries again.
		if (*(int*)((byte*)__this + 4) == 0)
		{
			HINSTANCE__* loaded;
			HINSTANCE__* existing;
			ATL.AnsiString* moduleName = (ATL.AnsiString*)((byte*)__this + 12);
			existing = GetModuleHandleA(GetString(moduleName));
			*(int*)((byte*)__this + 4) = (int)existing;
			if (existing == null)
			{
				loaded = LoadLibraryA(GetString(moduleName));
				*(int*)((byte*)__this + 4) = (int)loaded;
				int num;
				if (loaded == null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				int num2 = num;
				*(sbyte*)((byte*)__this + 8) = (sbyte)num2;
			}
		}
		return (HINSTANCE__*)*(int*)((byte*)__this + 4);
	}

	internal unsafe static CWinApp* AfxGetApp()
	{
		return (CWinApp*)*(int*)((byte*)AfxGetModuleState() + 4);
	}

	internal unsafe static void DeleteMemory(void* __p)
	{
		delete(__p);
	}

	internal unsafe static CRuntimeClass* GetRuntimeClass()
	{
		return GetThisClass();
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CChildFrame* __this)
	{
		return GetChildFrameMessageMap();
	}

	internal unsafe static void ForwardToFrameWnd(CMDIChildWnd* __this)
	{
		CallFrameWndDefault((CFrameWnd*)__this);
	}

	internal unsafe static int PreCreateWindow(CChildFrame* __this, tagCREATESTRUCTA* cs)
	{
		return MdiChildPreCreateWindow((CMDIChildWnd*)__this, cs);
	}

	internal unsafe static void AssertValid(CChildFrame* __this)
	{
		CallFrameWndAssertValid((CFrameWnd*)__this);
	}

	internal unsafe static void* Allocate(uint nSize)
	{
		return @new(nSize);
	}

	internal unsafe static void DestroyComException(CComException* __this)
	{
	}

	internal unsafe static CComException* AssignComException(CComException* __this, CComException* ex)
	{
		*(int*)__this = *(int*)ex;
		return __this;
	}

	internal unsafe static void DestroyCSException(CCSException* __this)
	{
		ReleaseValueHandle((ValueHandle*)__this);
	}

	internal unsafe static void DoDataExchange(CDialogBarStoerung* __this, CDataExchange* pDX)
	{
		DDX_Control(pDX, 2440, (CWnd*)((byte*)__this + 164));
	}

	internal unsafe static int Create(CDialogBarStoerung* __this, uint nIDTemplate, int nStyle)
	{
		// Docking is disabled whether or not creation succeeded. The creation result is returned
		// as is.
		int result = CreateDialogBar((CDialogBar*)__this, nIDTemplate, nStyle);
		EnableDocking((CWnd*)__this, 0);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDirty(CBaseParaPage* __this)
	{
		return false;
	}

	internal unsafe static int GetPageValue(CParaPage* __this)
	{
		// The page value is the int at offset 168 of the page object.
		return *(int*)((byte*)__this + 168);
	}
}
