/*
 * Creates and wires up MFC-style property pages and documents for several controller families,
 * working on raw native memory through fixed byte offsets. Each CreateObject function allocates a
 * block of a fixed size, runs the matching constructor, and frees the block if that constructor
 * throws. The DoDataExchange functions bind dialog control ids to control members inside the page
 * block, then hand over to the shared ParaPage exchange. The SupportsSoftware-style checks reject
 * software number 0 and accept one or two hard-coded numbers; for any other number they ask the
 * application object from the module state whether it belongs to a group. Helpers manage a vector
 * of 16-byte error records whose begin, end and capacity-end pointers sit at offsets 4, 8 and 12,
 * and KM351ViewCreatePages builds three KM351 pages and adds them to the property sheet held by
 * the view.
 */
using CCoreStd = std;
using ATL;
using CommDTO.Service;
using CommParameter;
using Common;
using Data;
using MFCMIFC80;
using CCoCoMFC;
using ProtScheduler.Parameter;
using View;
using Internal;
using CSpitConst.MiniTastatureAndroid.Plugins.ParameterServiceImpl;
using CSpitConst.MiniTastatureAndroid.Plugins.ParameterServiceInterface;
using CSpitConst.MiniTastatureAndroid.Plugins.Startup;
using CSProtokollScheduler.ComfortSorftGui.Protocol.IDL;
using CTools.Dictionary;
using CSProtokollScheduler.ComfortSorftGui.Protocol.T140;
using CSProtokollScheduler.ComfortSorftGui.Protocol.MK4Dll;
using ProtCommon;
using Com.Attributes;
using ParamDesc;
using Declarations;
using CCoCoDTOServiceImpl.Protocol.KMParameter;
using System.Runtime.InteropServices;
using CSProtokollScheduler.ComfortSorftGui.Protocol.T140.AnlageInterface;
using CSProtocolUserInterface.ComfortSorftGui.Protocol;
using CSProtokollScheduler.ComfortSorftGui.Protocol.T140.Module;
using CSProtokollScheduler.ComfortSorftGui.Protocol.T140.Module.IDL;
using CSProtokollScheduler.ComfortSorftGui.Protocol.T140.LZM4;
using CSParsa14ServiceImpl.Parsa.ParameterGroup;
using ServiceCommonCCDTOImpl.Element.Parameter;
using CSProtokollScheduler.ComfortSorftGui.Protocol.T140.LZM4.IDL;
using CSProtokollScheduler.ProtokollUtility;
using Protocol;
using CSpitConst.MiniTastatureAndroid.Services.Utilities;
using Com.Quasato.Mlink.Presentation.Services.Backend;
using CCoCoDialogs;
using CSShowParameter.ComfortSorftGui.PollingGroup.GUIParameter;
using CSShowParameter.ComfortSorftGui.PollingGroup;
using CSShowParameter.Protocol.Mk4Dll;
using CSComfortSoft.ParameterGroup;
using CommGUIComfortSoftConst;
using QuasatoAudioLib;
using CSGui.Parameter.Element.Configuration;
using CSGui.Parameter;
using WsCareFreeCommTaskServiceService;
using System.IO.Ports;
using CSComboDefinition;
using ComfortSoft.Parameterdefinition;
using CSComfortSoft.Helper;
using System.Runtime.CompilerServices;
using CSProtokollScheduler.ProtokollSchedulerLib.Common;
using CSProtokollScheduler.ProtokollScheduler.Common;
using CSProtokollScheduler.Quasato_System_Manager.promotion_wizard;
using CSProtokollScheduler.CCoCoDTOServiceImpl;
using CSMimefen.MimefenComfortSoft.Parameter.Element.Component;
using CSCoCoUserRights.UserManagementClasses;
using Logfile;
using Com.Quasato.Cmc.BAL.UserService;
using CommunicationService.Device;
using Com.Quasato.Fmsg.Protocol.ComfortSoft.Element.PObject;

internal partial class Module1
{
    /// <summary>
    /// Allocates 13960 bytes and constructs a KM9ExpertAnlagePage2 in place, returning it as a
    /// CObject pointer, or null when the allocation yields null. On success the caller owns the
    /// block. The highest control offset bound by the exchange below is 13448, which leaves 512
    /// bytes before the end of the 13960-byte block, so the size here must grow with the page
    /// layout.
    /// </summary>
    internal static unsafe CObject* KM9ExpertAnlagePage2CreateObject()
    {
        KM9ExpertAnlagePage2* ptr = (KM9ExpertAnlagePage2*)@new(13960u);
        bool b = default(bool);
        KM9ExpertAnlagePage2* result;
        try
        {
            // A null allocation skips construction, and b is still set to true so the finally
            // block does not try to free a null pointer.
            if (ptr != null)
            {
                result = KM9ExpertAnlagePage2Ctor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            // b is false only when the constructor threw before the assignment completed. In that
            // case the half-built block is released through the unwind delete helper and the
            // exception keeps propagating.
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Binds each dialog control id to the control object embedded at a fixed byte offset in the
    /// page, then runs the ParaPage base exchange last. Most offsets step by 512 (304, 816, 1328,
    /// ...), but 12592, 12764 and 12936 step by 172 before the final 512-byte step to 13448. Adding
    /// or resizing a member therefore means recomputing every later offset.
    /// </summary>
    internal static unsafe void KM9ExpertAnlagePage2DoDataExchange(KM9ExpertAnlagePage2* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 3052, (CWnd*)((byte*)page + 304));
        DDX_Control(pDX, 1083, (CWnd*)((byte*)page + 816));
        DDX_Control(pDX, 3006, (CWnd*)((byte*)page + 1328));
        DDX_Control(pDX, 1013, (CWnd*)((byte*)page + 1840));
        DDX_Control(pDX, 1020, (CWnd*)((byte*)page + 2352));
        DDX_Control(pDX, 1016, (CWnd*)((byte*)page + 2864));
        DDX_Control(pDX, 3044, (CWnd*)((byte*)page + 3376));
        DDX_Control(pDX, 3040, (CWnd*)((byte*)page + 3888));
        DDX_Control(pDX, 3028, (CWnd*)((byte*)page + 4400));
        DDX_Control(pDX, 3032, (CWnd*)((byte*)page + 4912));
        DDX_Control(pDX, 1051, (CWnd*)((byte*)page + 5424));
        DDX_Control(pDX, 3024, (CWnd*)((byte*)page + 5936));
        DDX_Control(pDX, 1009, (CWnd*)((byte*)page + 6448));
        DDX_Control(pDX, 1025, (CWnd*)((byte*)page + 6960));
        DDX_Control(pDX, 2992, (CWnd*)((byte*)page + 7472));
        DDX_Control(pDX, 3036, (CWnd*)((byte*)page + 7984));
        DDX_Control(pDX, 1034, (CWnd*)((byte*)page + 8496));
        DDX_Control(pDX, 1055, (CWnd*)((byte*)page + 9008));
        DDX_Control(pDX, 1028, (CWnd*)((byte*)page + 9520));
        DDX_Control(pDX, 3014, (CWnd*)((byte*)page + 10032));
        DDX_Control(pDX, 1040, (CWnd*)((byte*)page + 10544));
        DDX_Control(pDX, 1037, (CWnd*)((byte*)page + 11056));
        DDX_Control(pDX, 1031, (CWnd*)((byte*)page + 11568));
        DDX_Control(pDX, 3048, (CWnd*)((byte*)page + 12080));
        DDX_Control(pDX, 3469, (CWnd*)((byte*)page + 12592));
        DDX_Control(pDX, 3467, (CWnd*)((byte*)page + 12764));
        DDX_Control(pDX, 3468, (CWnd*)((byte*)page + 12936));
        DDX_Control(pDX, 3470, (CWnd*)((byte*)page + 13448));
        // The base exchange runs after all of this page's own bindings, so those controls are
        // already bound when it starts.
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }

    /// <summary>
    /// Same allocate, construct or free pattern for CKM9ExpertAnlagePage3 with an 11592-byte block;
    /// its exchange binds controls up to offset 11392.
    /// </summary>
    internal static unsafe CObject* KM9ExpertAnlagePage3CreateObject()
    {
        CKM9ExpertAnlagePage3* ptr = (CKM9ExpertAnlagePage3*)@new(11592u);
        bool b = default(bool);
        CKM9ExpertAnlagePage3* result;
        try
        {
            if (ptr != null)
            {
                result = KM9ExpertAnlagePage3Ctor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Spacing here is irregular. 300 and 384 are only 84 bytes apart, and the run from 8064 to
    /// 9648 steps by 176 with one 352-byte step between 8592 and 8944. The tail from 10020 steps by
    /// 196, except the 392-byte step to 11196. These gaps follow the sizes of the control members,
    /// so the offsets must match the page layout exactly.
    /// </summary>
    internal static unsafe void KM9ExpertAnlagePage3DoDataExchange(CKM9ExpertAnlagePage3* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 2931, (CWnd*)((byte*)page + 300));
        DDX_Control(pDX, 2913, (CWnd*)((byte*)page + 384));
        DDX_Control(pDX, 2899, (CWnd*)((byte*)page + 896));
        DDX_Control(pDX, 1047, (CWnd*)((byte*)page + 1408));
        DDX_Control(pDX, 1189, (CWnd*)((byte*)page + 1920));
        DDX_Control(pDX, 1199, (CWnd*)((byte*)page + 2432));
        DDX_Control(pDX, 2893, (CWnd*)((byte*)page + 2944));
        DDX_Control(pDX, 1173, (CWnd*)((byte*)page + 3456));
        DDX_Control(pDX, 1176, (CWnd*)((byte*)page + 3968));
        DDX_Control(pDX, 1179, (CWnd*)((byte*)page + 4480));
        DDX_Control(pDX, 2905, (CWnd*)((byte*)page + 4992));
        DDX_Control(pDX, 1159, (CWnd*)((byte*)page + 5504));
        DDX_Control(pDX, 1005, (CWnd*)((byte*)page + 6016));
        DDX_Control(pDX, 1192, (CWnd*)((byte*)page + 6528));
        DDX_Control(pDX, 1170, (CWnd*)((byte*)page + 7040));
        DDX_Control(pDX, 1196, (CWnd*)((byte*)page + 7552));
        DDX_Control(pDX, 1115, (CWnd*)((byte*)page + 8064));
        DDX_Control(pDX, 1111, (CWnd*)((byte*)page + 8240));
        DDX_Control(pDX, 1106, (CWnd*)((byte*)page + 8416));
        DDX_Control(pDX, 1101, (CWnd*)((byte*)page + 8592));
        DDX_Control(pDX, 1134, (CWnd*)((byte*)page + 8944));
        DDX_Control(pDX, 1078, (CWnd*)((byte*)page + 9120));
        DDX_Control(pDX, 1074, (CWnd*)((byte*)page + 9296));
        DDX_Control(pDX, 1069, (CWnd*)((byte*)page + 9472));
        DDX_Control(pDX, 1063, (CWnd*)((byte*)page + 9648));
        DDX_Control(pDX, 2964, (CWnd*)((byte*)page + 10020));
        DDX_Control(pDX, 1202, (CWnd*)((byte*)page + 10216));
        DDX_Control(pDX, 1125, (CWnd*)((byte*)page + 10412));
        DDX_Control(pDX, 1144, (CWnd*)((byte*)page + 10608));
        DDX_Control(pDX, 1087, (CWnd*)((byte*)page + 10804));
        DDX_Control(pDX, 1092, (CWnd*)((byte*)page + 11196));
        DDX_Control(pDX, 1139, (CWnd*)((byte*)page + 11392));
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }

    /// <summary>
    /// Sends message 331 with zero arguments to the window handle read from offset 32 of the combo
    /// box, then adds 15 entries by resource id. The ids are not in ascending order: 40292 follows
    /// 40298, and 40308 and 40309 come before 40293. Sorting these calls would change the sequence
    /// in which entries are added.
    /// </summary>
    internal static unsafe void KM9ExpertAnlagePage3FillComboBox(CKM9ExpertAnlagePage3* page, CCSComboBox* comboBox)
    {
        SendMessageA(*(int*)((byte*)comboBox + 32), 331u, 0u, 0);
        ComboBoxAddEntry(comboBox, 40282);
        ComboBoxAddEntry(comboBox, 40287);
        ComboBoxAddEntry(comboBox, 40288);
        ComboBoxAddEntry(comboBox, 40289);
        ComboBoxAddEntry(comboBox, 40290);
        ComboBoxAddEntry(comboBox, 40291);
        ComboBoxAddEntry(comboBox, 40296);
        ComboBoxAddEntry(comboBox, 40297);
        ComboBoxAddEntry(comboBox, 40298);
        ComboBoxAddEntry(comboBox, 40292);
        ComboBoxAddEntry(comboBox, 40308);
        ComboBoxAddEntry(comboBox, 40309);
        ComboBoxAddEntry(comboBox, 40293);
        ComboBoxAddEntry(comboBox, 40294);
        ComboBoxAddEntry(comboBox, 40295);
    }

    /// <summary>
    /// Allocate, construct or free pattern for CKM9FachmannParameterAnlage with a 2520-byte block.
    /// </summary>
    internal static unsafe CObject* KM9FachmannParameterAnlageCreateObject()
    {
        CKM9FachmannParameterAnlage* ptr = (CKM9FachmannParameterAnlage*)@new(2520u);
        bool b = default(bool);
        CKM9FachmannParameterAnlage* result;
        try
        {
            if (ptr != null)
            {
                result = KM9FachmannParameterAnlageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe void xtp(CKM9FachmannParameterHeizkreisPage* page)
    {
    }

    /// <summary>
    /// Adds no bindings of its own; the KM9 page is reinterpreted as the E8 Heizkreis page and that
    /// exchange is used whole.
    /// </summary>
    internal static unsafe void KM9FachmannParameterHeizkreisPageDoDataExchange(CKM9FachmannParameterHeizkreisPage* page, CDataExchange* pDX)
    {
        E8FachmannParameterHeizkreisPageDoDataExchange((CE8FachmannParameterHeizkreisPage*)page, pDX);
    }

    /// <summary>
    /// Casts the page to the E8 Heizkreis type and returns wyb's result unchanged.
    /// </summary>
    internal static unsafe int xty(CKM9FachmannParameterHeizkreisPage* page)
    {
        return wyb((CE8FachmannParameterHeizkreisPage*)page);
    }

    internal static unsafe void xtz(CKM9FachmannParameterHeizkreisPage* page)
    {
    }

    /// <summary>
    /// Allocates 14384 bytes for CKM9HeizkreisPage, constructed by KM9HeizkreisPageCtor and freed
    /// here only if that constructor throws.
    /// </summary>
    internal static unsafe CObject* KM9HeizkreisPageCreateObject()
    {
        CKM9HeizkreisPage* ptr = (CKM9HeizkreisPage*)@new(14384u);
        bool b = default(bool);
        CKM9HeizkreisPage* result;
        try
        {
            if (ptr != null)
            {
                result = KM9HeizkreisPageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Allocates 12168 bytes for CKM9SecureParamPage. The highest offset bound by its exchange is
    /// 11968, which leaves 200 bytes at the end of the block.
    /// </summary>
    internal static unsafe CObject* KM9SecureParamPageCreateObject()
    {
        CKM9SecureParamPage* ptr = (CKM9SecureParamPage*)@new(12168u);
        bool b = default(bool);
        CKM9SecureParamPage* result;
        try
        {
            if (ptr != null)
            {
                result = KM9SecureParamPageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Binds 36 controls, then runs the base exchange. Offsets up to 2268 step by 88 or 196, and
    /// from 2360 they step by 512. The exception is the 1024-byte jump from 5944 to 6968, where
    /// this function binds nothing, and the last two steps (11576, 11772, 11968) are 196 each.
    /// </summary>
    internal static unsafe void KM9SecureParamPageDoDataExchange(CKM9SecureParamPage* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1006, (CWnd*)((byte*)page + 408));
        DDX_Control(pDX, 1010, (CWnd*)((byte*)page + 496));
        DDX_Control(pDX, 1014, (CWnd*)((byte*)page + 692));
        DDX_Control(pDX, 1017, (CWnd*)((byte*)page + 780));
        DDX_Control(pDX, 1021, (CWnd*)((byte*)page + 976));
        DDX_Control(pDX, 1026, (CWnd*)((byte*)page + 1064));
        DDX_Control(pDX, 1029, (CWnd*)((byte*)page + 1260));
        DDX_Control(pDX, 1032, (CWnd*)((byte*)page + 1348));
        DDX_Control(pDX, 1035, (CWnd*)((byte*)page + 1436));
        DDX_Control(pDX, 1038, (CWnd*)((byte*)page + 1524));
        DDX_Control(pDX, 1041, (CWnd*)((byte*)page + 1720));
        DDX_Control(pDX, 1048, (CWnd*)((byte*)page + 1808));
        DDX_Control(pDX, 1052, (CWnd*)((byte*)page + 1896));
        DDX_Control(pDX, 1056, (CWnd*)((byte*)page + 1984));
        DDX_Control(pDX, 1146, (CWnd*)((byte*)page + 2180));
        DDX_Control(pDX, 1155, (CWnd*)((byte*)page + 2268));
        DDX_Control(pDX, 1135, (CWnd*)((byte*)page + 2360));
        DDX_Control(pDX, 1088, (CWnd*)((byte*)page + 2872));
        DDX_Control(pDX, 1070, (CWnd*)((byte*)page + 3384));
        DDX_Control(pDX, 1044, (CWnd*)((byte*)page + 3896));
        DDX_Control(pDX, 1093, (CWnd*)((byte*)page + 4408));
        DDX_Control(pDX, 1116, (CWnd*)((byte*)page + 4920));
        DDX_Control(pDX, 1107, (CWnd*)((byte*)page + 5432));
        DDX_Control(pDX, 1059, (CWnd*)((byte*)page + 5944));
        DDX_Control(pDX, 1064, (CWnd*)((byte*)page + 6968));
        DDX_Control(pDX, 1097, (CWnd*)((byte*)page + 7480));
        DDX_Control(pDX, 1102, (CWnd*)((byte*)page + 7992));
        DDX_Control(pDX, 1151, (CWnd*)((byte*)page + 8504));
        DDX_Control(pDX, 1140, (CWnd*)((byte*)page + 9016));
        DDX_Control(pDX, 1075, (CWnd*)((byte*)page + 9528));
        DDX_Control(pDX, 1164, (CWnd*)((byte*)page + 10040));
        DDX_Control(pDX, 1122, (CWnd*)((byte*)page + 10552));
        DDX_Control(pDX, 1130, (CWnd*)((byte*)page + 11064));
        DDX_Control(pDX, 1080, (CWnd*)((byte*)page + 11576));
        DDX_Control(pDX, 1084, (CWnd*)((byte*)page + 11772));
        DDX_Control(pDX, 1113, (CWnd*)((byte*)page + 11968));
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }

    /// <summary>
    /// Has an empty body, so the view draws nothing through this function.
    /// </summary>
    internal static unsafe void KM9ViewOnDraw(CKM9View* view, CDC* pDC)
    {
    }

    /// <summary>
    /// Adds no bindings of its own; the page is cast to the E8 Warmwasser page and that exchange
    /// does all the work.
    /// </summary>
    internal static unsafe void KM9WarmwasserPageDoDataExchange(CKM9WarmwasserPage* page, CDataExchange* pDX)
    {
        E8WarmwasserPageDoDataExchange((CE8WarmwasserPage*)page, pDX);
    }

    /// <summary>
    /// Returns 1 when the software number counts as group 20 and 0 otherwise. The number 0 is
    /// rejected first and 61441 is accepted without a lookup. Every other number is checked with
    /// IsSoftwareNrInGroup for group 20, and any nonzero answer is normalised to 1.
    /// </summary>
    internal static unsafe int IsSoftwareOfGroup20(int softwareNr)
    {
        // The application object pointer is read from offset 4 of the current module state. It is
        // fetched before the early returns but only used for the group lookup.
        CParasoftApp* ptr = (CParasoftApp*)(*(int*)((byte*)AfxGetModuleState() + 4));
        if (softwareNr == 0)
        {
            return 0;
        }

        if (softwareNr == 61441)
        {
            return 1;
        }

        int result;
        // Example: softwareNr 0 returns 0 at the first test and 61441 returns 1 at the second. A
        // number such as 100 reaches this call, and a nonzero answer like 7 becomes 1.
        if (IsSoftwareNrInGroup(ptr, 20, softwareNr) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Allocates 9536 bytes for CKM351FachmannparameterPage. Its exchange binds up to offset 9360,
    /// which leaves 176 bytes.
    /// </summary>
    internal static unsafe CObject* KM351FachmannparameterPageCreateObject()
    {
        CKM351FachmannparameterPage* ptr = (CKM351FachmannparameterPage*)@new(9536u);
        bool b = default(bool);
        CKM351FachmannparameterPage* result;
        try
        {
            if (ptr != null)
            {
                result = KM351FachmannparameterPageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Binds 20 controls at 512-byte steps from 304 to 9008, then two more at 176-byte steps (9184,
    /// 9360), before the base exchange.
    /// </summary>
    internal static unsafe void KM351FachmannparameterPageDoDataExchange(CKM351FachmannparameterPage* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 3525, (CWnd*)((byte*)page + 304));
        DDX_Control(pDX, 1043, (CWnd*)((byte*)page + 816));
        DDX_Control(pDX, 1051, (CWnd*)((byte*)page + 1328));
        DDX_Control(pDX, 1053, (CWnd*)((byte*)page + 1840));
        DDX_Control(pDX, 3522, (CWnd*)((byte*)page + 2352));
        DDX_Control(pDX, 3524, (CWnd*)((byte*)page + 2864));
        DDX_Control(pDX, 1065, (CWnd*)((byte*)page + 3376));
        DDX_Control(pDX, 1044, (CWnd*)((byte*)page + 3888));
        DDX_Control(pDX, 1042, (CWnd*)((byte*)page + 4400));
        DDX_Control(pDX, 1046, (CWnd*)((byte*)page + 4912));
        DDX_Control(pDX, 1062, (CWnd*)((byte*)page + 5424));
        DDX_Control(pDX, 1045, (CWnd*)((byte*)page + 5936));
        DDX_Control(pDX, 3523, (CWnd*)((byte*)page + 6448));
        DDX_Control(pDX, 1048, (CWnd*)((byte*)page + 6960));
        DDX_Control(pDX, 1049, (CWnd*)((byte*)page + 7472));
        DDX_Control(pDX, 1067, (CWnd*)((byte*)page + 7984));
        DDX_Control(pDX, 3526, (CWnd*)((byte*)page + 8496));
        DDX_Control(pDX, 1035, (CWnd*)((byte*)page + 9008));
        DDX_Control(pDX, 1036, (CWnd*)((byte*)page + 9184));
        DDX_Control(pDX, 1037, (CWnd*)((byte*)page + 9360));
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }

    /// <summary>
    /// Destroys only the string member at offset 4 of a 16-byte error record; the record's memory
    /// stays allocated.
    /// </summary>
    internal static unsafe void KM351FehlerDtor(CFehler* error)
    {
        StringDestroy((ah*)((byte*)error + 4));
    }

    /// <summary>
    /// Allocates 2040 bytes for CKM351FehlerhistoriePage using the same allocate, construct or free
    /// pattern.
    /// </summary>
    internal static unsafe CObject* KM351FehlerhistoriePageCreateObject()
    {
        CKM351FehlerhistoriePage* ptr = (CKM351FehlerhistoriePage*)@new(2040u);
        bool b = default(bool);
        CKM351FehlerhistoriePage* result;
        try
        {
            if (ptr != null)
            {
                result = KM351FehlerhistoriePageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Binds three controls spaced 512 bytes apart from offset 504 and one more at 388, below them.
    /// xwz is called on the page only after the base exchange has finished.
    /// </summary>
    internal static unsafe void KM351FehlerhistoriePageDoDataExchange(CKM351FehlerhistoriePage* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1081, (CWnd*)((byte*)page + 504));
        DDX_Control(pDX, 1082, (CWnd*)((byte*)page + 1016));
        DDX_Control(pDX, 1078, (CWnd*)((byte*)page + 1528));
        DDX_Control(pDX, 1019, (CWnd*)((byte*)page + 388));
        ParaPageDoDataExchange((CParaPage*)page, pDX);
        xwz(page);
    }

    /// <summary>
    /// Registers xxc through _atexit_m so that it is called when the runtime runs its exit
    /// handlers.
    /// </summary>
    internal static unsafe void KM351FehlerhistorieRegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&xxc));
    }

    /// <summary>
    /// Orders error records by the 64-bit value at offset 8, strictly ascending, which makes it
    /// usable as a sort predicate. Equal keys give false. Example: keys 5 and 9 give true, 9 and 5
    /// give false, and 5 and 5 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KM351FehlerLess(CFehler* lhs, CFehler* rhs)
    {
        int result;
        if (*(long*)((byte*)lhs + 8) < *(long*)((byte*)rhs + 8))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    /// <summary>
    /// Destroys the vector by tidying it: every record's string is destroyed, the storage block is
    /// deleted, and the three pointers are zeroed.
    /// </summary>
    internal static unsafe void KM351FehlerVectorDestroy(std.rm* vector)
    {
        KM351FehlerVectorTidy(vector);
    }

    /// <summary>
    /// Counts records as (end - begin) &gt;&gt; 4, because each record is 16 bytes. In C#,
    /// subtraction binds tighter than the shift. Example: begin 0x1000 and end 0x1030 give 48
    /// &gt;&gt; 4 = 3. A null begin returns 0 without reading end.
    /// </summary>
    internal static unsafe uint KM351FehlerVectorSize(std.rm* vector)
    {
        uint num = (uint)(*(int*)((byte*)vector + 4));
        int result;
        if (num == 0)
        {
            result = 0;
        }
        else
        {
            result = *(int*)((byte*)vector + 8) - (int)num >> 4;
        }

        return (uint)result;
    }

    /// <summary>
    /// When begin is non-null, destroys the string of each record from begin to end in 16-byte
    /// steps, then deletes the block at begin. The begin, end and capacity-end words are zeroed in
    /// every case, so a second call only rewrites zeros.
    /// </summary>
    internal static unsafe void KM351FehlerVectorTidy(std.rm* vector)
    {
        // A uint pointer plus one element is 4 bytes further on, so ptr addresses the begin word
        // at offset 4.
        uint* ptr = (uint*)vector + 1;
        if (*ptr != 0)
        {
            CFehler* ptr2 = (CFehler*)(*(int*)((byte*)vector + 8));
            CFehler* current = (CFehler*)(*ptr);
            // begin equal to end means storage exists but holds no records. The loop is skipped,
            // but the block is still deleted below.
            if (current != ptr2)
            {
                do
                {
                    StringDestroy((ah*)((byte*)current + 4));
                    current = (CFehler*)((byte*)current + 16);
                }
                while (current != ptr2);
            }

            delete((void*)*ptr);
        }

        *ptr = 0u;
        *(uint*)((byte*)vector + 8) = 0u;
        *(uint*)((byte*)vector + 12) = 0u;
    }

    /// <summary>
    /// Destroys the string of each record in [first, last) in 16-byte steps. It frees no memory and
    /// leaves the vector's pointers unchanged. An empty range, where first equals last, does
    /// nothing.
    /// </summary>
    internal static unsafe void KM351FehlerVectorDestroyRange(std.rm* vector, CFehler* first, CFehler* last)
    {
        CFehler* ptr = first;
        if (first != last)
        {
            do
            {
                StringDestroy((ah*)((byte*)ptr + 4));
                ptr = (CFehler*)((byte*)ptr + 16);
            }
            while (ptr != last);
        }
    }

    /// <summary>
    /// Releases the whole block with a single delete, regardless of count.
    /// </summary>
    internal static unsafe void KM351FehlerDeallocate(std.rn* allocator, CFehler* error, uint count)
    {
        delete((void*)error);
    }

    /// <summary>
    /// Destroys the string of one record. As in KM351FehlerDtor, the record's memory is left in
    /// place.
    /// </summary>
    internal static unsafe void KM351FehlerDestroy(std.rn* allocator, CFehler* error)
    {
        StringDestroy((ah*)((byte*)error + 4));
    }

    /// <summary>
    /// Allocates 10016 bytes for CKM351ProzesswertePage. The highest offset its exchange binds is
    /// 9504, which leaves 512 bytes.
    /// </summary>
    internal static unsafe CObject* KM351ProzesswertePageCreateObject()
    {
        CKM351ProzesswertePage* ptr = (CKM351ProzesswertePage*)@new(10016u);
        bool b = default(bool);
        CKM351ProzesswertePage* result;
        try
        {
            if (ptr != null)
            {
                result = KM351ProzesswertePageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Binds 26 controls, and binding order does not follow offset order. The first 15 lie from
    /// 3648 upward, in 512-byte steps broken by 184-byte steps at 6208 to 6576 and 8624 to 8992.
    /// The last 11 lie from 392 to 3432 in 304-byte steps.
    /// </summary>
    internal static unsafe void KM351ProzesswertePageDoDataExchange(CKM351ProzesswertePage* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1063, (CWnd*)((byte*)page + 3648));
        DDX_Control(pDX, 1069, (CWnd*)((byte*)page + 4160));
        DDX_Control(pDX, 1055, (CWnd*)((byte*)page + 4672));
        DDX_Control(pDX, 1058, (CWnd*)((byte*)page + 5184));
        DDX_Control(pDX, 1064, (CWnd*)((byte*)page + 5696));
        DDX_Control(pDX, 1067, (CWnd*)((byte*)page + 6208));
        DDX_Control(pDX, 1066, (CWnd*)((byte*)page + 6392));
        DDX_Control(pDX, 1065, (CWnd*)((byte*)page + 6576));
        DDX_Control(pDX, 1061, (CWnd*)((byte*)page + 7088));
        DDX_Control(pDX, 1056, (CWnd*)((byte*)page + 7600));
        DDX_Control(pDX, 1062, (CWnd*)((byte*)page + 8112));
        DDX_Control(pDX, 1070, (CWnd*)((byte*)page + 8624));
        DDX_Control(pDX, 1060, (CWnd*)((byte*)page + 8808));
        DDX_Control(pDX, 1057, (CWnd*)((byte*)page + 8992));
        DDX_Control(pDX, 1059, (CWnd*)((byte*)page + 9504));
        DDX_Control(pDX, 3560, (CWnd*)((byte*)page + 392));
        DDX_Control(pDX, 3559, (CWnd*)((byte*)page + 696));
        DDX_Control(pDX, 3557, (CWnd*)((byte*)page + 1000));
        DDX_Control(pDX, 3558, (CWnd*)((byte*)page + 1304));
        DDX_Control(pDX, 3565, (CWnd*)((byte*)page + 1608));
        DDX_Control(pDX, 3563, (CWnd*)((byte*)page + 1912));
        DDX_Control(pDX, 3562, (CWnd*)((byte*)page + 2216));
        DDX_Control(pDX, 3561, (CWnd*)((byte*)page + 2520));
        DDX_Control(pDX, 3555, (CWnd*)((byte*)page + 2824));
        DDX_Control(pDX, 3556, (CWnd*)((byte*)page + 3128));
        DDX_Control(pDX, 3564, (CWnd*)((byte*)page + 3432));
        ParaPageDoDataExchange((CParaPage*)page, pDX);
    }

    /// <summary>
    /// Creates the Prozesswerte, Fachmannparameter and Fehlerhistorie pages in that order. Each is
    /// constructed with the value at view offset 136 and added to the sheet named by that same
    /// value. The function returns true whenever it finishes. A constructor exception frees its own
    /// block and then propagates.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KM351ViewCreatePages(CKM351View* view)
    {
        // Both static display modes are set to 2 before any page is constructed, so every
        // constructor below sees that value.
        djn = (CCSNumEdit.Display)2;
        djm = (CCSNumEdit.Display)2;
        CKM351ProzesswertePage* ptr = (CKM351ProzesswertePage*)@new(10016u);
        bool b = default(bool);
        CKM351ProzesswertePage* result;
        try
        {
            if (ptr != null)
            {
                // Unlike the CreateObject path, this constructor also receives the value stored at
                // offset 136 of the view.
                result = KM351ProzesswertePageCtor(ptr, *(int*)((byte*)view + 136));
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }

        PropertySheetAddPage(*(int*)((byte*)view + 136), (CPropertyPage*)result);
        CKM351FachmannparameterPage* ptr2 = (CKM351FachmannparameterPage*)@new(9536u);
        bool b2 = default(bool);
        CKM351FachmannparameterPage* result2;
        try
        {
            if (ptr2 != null)
            {
                result2 = KM351FachmannparameterPageCtor(ptr2, *(int*)((byte*)view + 136));
                b2 = true;
            }
            else
            {
                result2 = null;
                b2 = true;
            }
        }
        finally
        {
            if (!b2)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr2);
            }
        }

        // Added after the Prozesswerte page, so it is the second page handed to the sheet.
        PropertySheetAddPage(*(int*)((byte*)view + 136), (CPropertyPage*)result2);
        CKM351FehlerhistoriePage* ptr3 = (CKM351FehlerhistoriePage*)@new(2040u);
        bool b3 = default(bool);
        CKM351FehlerhistoriePage* result3;
        try
        {
            if (ptr3 != null)
            {
                result3 = KM351FehlerhistoriePageCtor(ptr3, *(int*)((byte*)view + 136));
                b3 = true;
            }
            else
            {
                result3 = null;
                b3 = true;
            }
        }
        finally
        {
            if (!b3)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr3);
            }
        }

        // Added last, after the Fachmannparameter page.
        PropertySheetAddPage(*(int*)((byte*)view + 136), (CPropertyPage*)result3);
        return true;
    }

    /// <summary>
    /// Returns the class's static message map, as MFC's GetMessageMap does, so every document
    /// instance gets the same map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* KmCICHDocGetMessageMap(CKmCICHDoc* doc)
    {
        return KmCICHDocGetThisMessageMap();
    }

    internal static unsafe void xzu(CKmCICHDoc* doc)
    {
    }

    /// <summary>
    /// Number 0 gives 0 and 90 gives 1 without a lookup; any other number gives 1 only if it is in
    /// group 9.
    /// </summary>
    internal static unsafe int KmCICHSupportsSoftware(int softwareNr)
    {
        CParasoftApp* ptr = (CParasoftApp*)(*(int*)((byte*)AfxGetModuleState() + 4));
        if (softwareNr == 0)
        {
            return 0;
        }

        if (softwareNr == 90)
        {
            return 1;
        }

        int result;
        if (IsSoftwareNrInGroup(ptr, 9, softwareNr) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    internal static unsafe void yah(CKmCICHPage2* page)
    {
        rco((CParaPage*)page);
    }

    /// <summary>
    /// Has an empty body, so this view draws nothing here.
    /// </summary>
    internal static unsafe void KmCICHViewOnDraw(CKmCICHView* view, CDC* pDC)
    {
    }

    /// <summary>
    /// Returns 0 only for parameter -4711 and 1 for every other value, whatever the heizkreis byte
    /// is. Example: parameter 12 gives 1.
    /// </summary>
    internal static unsafe int LagoSD3DocIsParameterAvailable(CLagoSD3Doc* doc, int parameter, byte heizkreis)
    {
        int result;
        if (parameter != -4711)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    internal static unsafe void LagoSD3ViewOnDraw(CLagoSD3View* view, CDC* pDC)
    {
    }

    /// <summary>
    /// Allocates 35368 bytes for CSolarPage1, the largest block created in this file.
    /// </summary>
    internal static unsafe CObject* SolarPage1CreateObject()
    {
        CSolarPage1* ptr = (CSolarPage1*)@new(35368u);
        bool b = default(bool);
        CSolarPage1* result;
        try
        {
            if (ptr != null)
            {
                result = SolarPage1Ctor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Allocates 10104 bytes for CSolarPage2 using the same allocate, construct or free pattern.
    /// </summary>
    internal static unsafe CObject* SolarPage2CreateObject()
    {
        CSolarPage2* ptr = (CSolarPage2*)@new(10104u);
        bool b = default(bool);
        CSolarPage2* result;
        try
        {
            if (ptr != null)
            {
                result = SolarPage2Ctor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Allocates 380 bytes for CLzmDoc and constructs it with LzmDocCtor.
    /// </summary>
    internal static unsafe CObject* LzmDocCreateObject()
    {
        CLzmDoc* ptr = (CLzmDoc*)@new(380u);
        bool b = default(bool);
        CLzmDoc* result;
        try
        {
            if (ptr != null)
            {
                result = LzmDocCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Maps nr to a single-bit flag: 0 gives 1, 1 gives 2 and 3 gives 4. Every other value,
    /// including 2, gives 0. The result depends only on nr.
    /// </summary>
    internal static unsafe uint LzmDocGetNumberFlag(CLzmDoc* doc, uint nr, byte busk)
    {
        switch (nr)
        {
        case 0u:
            return 1u;
        case 1u:
            return 2u;
        default:
        {
            uint result;
            if (nr == 3)
            {
                result = 4u;
            }
            else
            {
                result = 0u;
            }

            return result;
        }
        }
    }

    /// <summary>
    /// Returns true for every module type and bus id.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LzmDocIsModuleSupported(CLzmDoc* doc, byte modultype, byte buskennung)
    {
        return true;
    }

    /// <summary>
    /// Number 0 gives 0, while 5 and 178 are accepted without a lookup. Any other number gives 1
    /// only if it is in group 13.
    /// </summary>
    internal static unsafe int LzmSupportsSoftware(int softwareNr)
    {
        CParasoftApp* ptr = (CParasoftApp*)(*(int*)((byte*)AfxGetModuleState() + 4));
        if (softwareNr == 0)
        {
            return 0;
        }

        switch (softwareNr)
        {
        case 5:
        case 178:
            return 1;
        default:
        {
            int result;
            if (IsSoftwareNrInGroup(ptr, 13, softwareNr) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result;
        }
        }
    }

    /// <summary>
    /// Allocates 352 bytes for CLzmParaPage1.
    /// </summary>
    internal static unsafe CObject* LzmParaPage1CreateObject()
    {
        CLzmParaPage1* ptr = (CLzmParaPage1*)@new(352u);
        bool b = default(bool);
        CLzmParaPage1* result;
        try
        {
            if (ptr != null)
            {
                result = LzmParaPage1Ctor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Returns the class's static message map, so the result is the same for every page instance.
    /// </summary>
    internal static unsafe AFX_MSGMAP* LzmParaPage1GetMessageMap(CLzmParaPage1* page)
    {
        return LzmParaPage1GetThisMessageMap();
    }

    /// <summary>
    /// Allocates 416 bytes for CLzmParaPage2.
    /// </summary>
    internal static unsafe CObject* LzmParaPage2CreateObject()
    {
        CLzmParaPage2* ptr = (CLzmParaPage2*)@new(416u);
        bool b = default(bool);
        CLzmParaPage2* result;
        try
        {
            if (ptr != null)
            {
                result = LzmParaPage2Ctor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Returns the class's static message map; it is the same for every instance.
    /// </summary>
    internal static unsafe AFX_MSGMAP* LzmParaPage2GetMessageMap(CLzmParaPage2* page)
    {
        return LzmParaPage2GetThisMessageMap();
    }

    /// <summary>
    /// Allocates 9328 bytes for CLZM2AllgemeineParameterPage. The block includes the date-time
    /// controls and stored times that the loader below reads by offset.
    /// </summary>
    internal static unsafe CObject* LZM2AllgemeineParameterPageCreateObject()
    {
        CLZM2AllgemeineParameterPage* ptr = (CLZM2AllgemeineParameterPage*)@new(9328u);
        bool b = default(bool);
        CLZM2AllgemeineParameterPage* result;
        try
        {
            if (ptr != null)
            {
                result = LZM2AllgemeineParameterPageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Copies the time at offset 9144 into the control at 2980, and the time at 9152 into the
    /// control at 3156. svf is called on each control only after its time has been set. The two
    /// time members are 8 bytes apart and the two controls 176 bytes apart.
    /// </summary>
    internal static unsafe void LZM2AllgemeineParameterPageLoadDateTimeControls(CLZM2AllgemeineParameterPage* page)
    {
        CDateTimeCtrl* ptr = (CDateTimeCtrl*)((byte*)page + 2980);
        DateTimeCtrlSetTime(ptr, (CTime*)((byte*)page + 9144));
        svf((CCSDateTimeCtrl*)ptr);
        CDateTimeCtrl* ptr2 = (CDateTimeCtrl*)((byte*)page + 3156);
        DateTimeCtrlSetTime(ptr2, (CTime*)((byte*)page + 9152));
        svf((CCSDateTimeCtrl*)ptr2);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool yhk(CLZM2Doc* doc)
    {
        return true;
    }

    /// <summary>
    /// Returns true for every module type and bus id.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LZM2DocIsModuleSupported(CLZM2Doc* doc, byte modultype, byte buskennung)
    {
        return true;
    }

    /// <summary>
    /// Number 0 gives 0 and 221 gives 1 without a lookup; any other number gives 1 only if it is in
    /// group 24.
    /// </summary>
    internal static unsafe int LZM2SupportsSoftware(int softwareNr)
    {
        CParasoftApp* ptr = (CParasoftApp*)(*(int*)((byte*)AfxGetModuleState() + 4));
        if (softwareNr == 0)
        {
            return 0;
        }

        if (softwareNr == 221)
        {
            return 1;
        }

        int result;
        if (IsSoftwareNrInGroup(ptr, 24, softwareNr) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Allocates 12552 bytes for CLZM2Inbetriebnahme1Page. The block is freed here only if
    /// LZM2Inbetriebnahme1PageCtor throws.
    /// </summary>
    internal static unsafe CObject* LZM2Inbetriebnahme1PageCreateObject()
    {
        CLZM2Inbetriebnahme1Page* ptr = (CLZM2Inbetriebnahme1Page*)@new(12552u);
        bool b = default(bool);
        CLZM2Inbetriebnahme1Page* result;
        try
        {
            if (ptr != null)
            {
                result = LZM2Inbetriebnahme1PageCtor(ptr);
                b = true;
            }
            else
            {
                result = null;
                b = true;
            }
        }
        finally
        {
            if (!b)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)ptr);
            }
        }
        return (CObject*)result;
    }
}
