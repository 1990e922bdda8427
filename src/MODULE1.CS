using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    internal static int deviceInterfaceIndex;
    internal static int deviceStatus;
    internal static int deviceDetected;
    internal static uint requiredSize;
    internal static uint detailDataSize;
    internal static int memberIndex;
    internal static unsafe _SP_DEVICE_INTERFACE_DETAIL_DATA_W* deviceInterfaceDetailData;
    internal static unsafe void* deviceHandle;
    internal static _GUID deviceInterfaceGuid;
    internal static a.pl encryptedFF;
    internal static byte encryptionBlockSize;
    internal static a.pn TEXTES;
    internal static uint device_USB;
    internal static uint global_CleanCache_Counter;
    internal static uint global_WaitTarget_Counter;
    internal static uint global_PayloadsToSend_Counter;
    internal static a.po global_PayloadsToSend_Buffer;
    internal static byte flagS;
    internal static uint updateCounter;
    internal static uint counter100ms;
    internal static byte flagError;
    internal static byte flagNewProgrammation;
    internal static byte flagNewTarget;
    internal static byte flagReadVersion;
    internal static byte targetState;
    internal static byte release;
    internal static byte version;
    internal static byte headsetProgrammationIndex;
    internal static byte coil_hf_22;
    internal static byte coilProgrammationIndex;
    internal static byte bootloaderReloaded;
    internal static uint timeOutError;
    internal static unsafe void* hMutex;
    internal static ushort error;
    internal static a.pp baseDownloadUrl;
    internal static a.pq versionDirectory;
    internal static a.pr bufferTextes;
    internal static byte texteIn;
    internal static byte texteOut;
    internal static int indexVersion;
    internal static uint coilAddress;
    internal static a.ps filesUpdate;
    internal static _REMOTE_DESCRIPTIONS RemoteDescriptions;
    internal static _COILS_DESCRIPTIONS CoilsDescriptions;
    internal static a.pt cryptKey;
    internal static a.pu cryptKeySave;
    internal static byte flagSelectVersion;
    internal static byte target;
    internal static byte flagCloseProgram;
    internal static byte flagAskHeadset;
    internal static byte flagStartCoilUpdate;
    internal static byte flagSkipTarget;
    internal static a.pv DIALOG;

    [DllImport("MSVCR90.dll", EntryPoint = "_unlock", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void _unlock(int _File);
    [DllImport("MSVCR90.dll", EntryPoint = "_lock", CallingConvention = CallingConvention.Cdecl)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _lock(int _File);
    [DllImport("kernel32.dll", EntryPoint = "EnterCriticalSection")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll", EntryPoint = "LeaveCriticalSection")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceInterfaceDetail", CharSet = CharSet.Unicode)]
    public static extern unsafe int SetupDiGetDeviceInterfaceDetailUM(void* DeviceInfoSet, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData, _SP_DEVICE_INTERFACE_DETAIL_DATA_W* DeviceInterfaceDetailData, uint DeviceInterfaceDetailDataSize, uint* RequiredSize, _SP_DEVINFO_DATA* DeviceInfoData);
    [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceRegistryProperty", CharSet = CharSet.Unicode)]
    public static extern unsafe int SetupDiGetDeviceRegistryPropertyUM(void* DeviceInfoSet, _SP_DEVINFO_DATA* DeviceInfoData, uint Property, uint* PropertyRegDataType, byte* PropertyBuffer, uint PropertyBufferSize, uint* RequiredSize);
    [DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInfo", CharSet = CharSet.Unicode)]
    public static extern unsafe int SetupDiEnumDeviceInfoUM(void* DeviceInfoSet, uint MemberIndex, _SP_DEVINFO_DATA* DeviceInfoData);
    [DllImport("setupapi.dll", EntryPoint = "SetupDiDestroyDeviceInfoList", CharSet = CharSet.Unicode)]
    public static extern unsafe int SetupDiDestroyDeviceInfoListUM(void* DeviceInfoSet);
    [DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInterfaces", CharSet = CharSet.Unicode)]
    public static extern unsafe int SetupDiEnumDeviceInterfacesUM(void* DeviceInfoSet, _SP_DEVINFO_DATA* DeviceInfoData, _GUID* InterfaceClassGuid, uint MemberIndex, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData);
    [DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevs", CharSet = CharSet.Unicode)]
    public static extern unsafe void* SetupDiGetClassDevsUM(_GUID* ClassGuid, char* Enumerator, HWND__* hwndParent, uint Flags);
    [DllImport("user32.dll", EntryPoint = "RegisterDeviceNotification", CharSet = CharSet.Unicode)]
    public static extern unsafe void* RegisterDeviceNotificationUM(void* hRecipient, void* NotificationFilter, uint Flags);
    [DllImport("KERNEL32.dll", EntryPoint = "ReleaseActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseActCtx(void* p0);
    [DllImport("KERNEL32.dll", EntryPoint = "DeactivateActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int DeactivateActCtx(uint p0, uint p1);
    [DllImport("MSVCR90.dll", EntryPoint = "clock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int clock();
    [DllImport("KERNEL32.dll", EntryPoint = "ActivateActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ActivateActCtx(void* p0, uint* p1);
    [DllImport("KERNEL32.dll", EntryPoint = "CreateActCtxW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateActCtxW(tagACTCTXW* p0);
    [DllImport("KERNEL32.dll", EntryPoint = "GetModuleHandleW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);
    [DllImport("msvcm90.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@P$AAVException@3@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0, System.Exception p1);
    [DllImport("msvcm90.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0);
    [DllImport("msvcm90.dll", EntryPoint = "?DoDllLanguageSupportValidation@<CrtImplementationDetails>@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void DoDllLanguageSupportValidation();
    [DllImport("msvcm90.dll", EntryPoint = "?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVException@System@@0@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException(System.Exception p0, System.Exception p1);
    [DllImport("msvcm90.dll", EntryPoint = "?RegisterModuleUninitializer@<CrtImplementationDetails>@@YAXP$AAVEventHandler@System@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(System.EventHandler p0);
    [DllImport("MSVCR90.dll", EntryPoint = "_encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "_decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "_encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();
    [DllImport("MSVCR90.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* OperatorNew(uint p0);
    [DllImport("MSVCR90.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OperatorDelete(void* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "?terminate@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();
    [DllImport("MSVCR90.dll", EntryPoint = "strcmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcmp(sbyte* p0, sbyte* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "strcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcpy_s(sbyte* p0, uint p1, sbyte* p2);
    [DllImport("MSVCR90.dll", EntryPoint = "__unDNameHelper", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __unDNameHelper(sbyte* p0, sbyte* p1, int p2, ushort p3);
    [DllImport("MSVCR90.dll", EntryPoint = "strlen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint p0);
    [DllImport("MSVCR90.dll", EntryPoint = "_invoke_watson", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _invoke_watson(char* p0, char* p1, char* p2, uint p3, uint p4);
    [DllImport("MSVCR90.dll", EntryPoint = "___lc_handle_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint* ___lc_handle_func();
    [DllImport("MSVCR90.dll", EntryPoint = "___lc_codepage_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint ___lc_codepage_func();
    [DllImport("MSVCR90.dll", EntryPoint = "__pctype_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* __pctype_func();
    [DllImport("MSVCR90.dll", EntryPoint = "isupper", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int isupper(int p0);
    [DllImport("MSVCR90.dll", EntryPoint = "calloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* calloc(uint p0, uint p1);
    [DllImport("MSVCR90.dll", EntryPoint = "__crtLCMapStringA", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __crtLCMapStringA(localeinfo_struct* p0, uint p1, uint p2, sbyte* p3, int p4, sbyte* p5, int p6, int p7, int p8);
    [DllImport("MSVCR90.dll", EntryPoint = "memcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memcpy(void* p0, void* p1, uint p2);
    [DllImport("MSVCR90.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "memcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memcpy_s(void* p0, uint p1, void* p2, uint p3);
    [DllImport("MSVCR90.dll", EntryPoint = "___mb_cur_max_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ___mb_cur_max_func();
    [DllImport("MSVCR90.dll", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();
    [DllImport("msvcm90.dll", EntryPoint = "?_Mbrtowc@@YAHPA_WPBDIPAHPBU_Cvtvec@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _Mbrtowc(char* p0, sbyte* p1, uint p2, int* p3, _Cvtvec* p4);
    [DllImport("msvcm90.dll", EntryPoint = "?_Wcrtomb@@YAHPAD_WPAHPBU_Cvtvec@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _Wcrtomb(sbyte* p0, [MarshalAs(UnmanagedType.U2)] char p1, int* p2, _Cvtvec* p3);
    [DllImport("msvcm90.dll", EntryPoint = "?_Ios_base_dtor@ios_base@std@@CAXPAV12@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void IosBaseDtor(std.ios_base* p0);
    [DllImport("msvcm90.dll", EntryPoint = "?_Index_func@ios_base@std@@CAAAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* IosBaseIndexFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Sync_func@ios_base@std@@CAAA_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool* IosBaseSyncFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Init_cnt_func@Init@ios_base@std@@CAAAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* IosBaseInitCountFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Id_cnt_func@id@locale@std@@CAAAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* LocaleIdCountFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Locimp_dtor@_Locimp@locale@std@@CAXPAV123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LocimpDtor(std.locale._Locimp* p0);
    [DllImport("msvcm90.dll", EntryPoint = "?_Clocptr_func@_Locimp@locale@std@@CAAAPAV123@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale._Locimp** LocimpClocptrFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Cin_func@std@@YAAAV?$basic_istream@DU?$char_traits@D@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.co* CinFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Wclog_func@std@@YAAAV?$basic_ostream@_WU?$char_traits@_W@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.cu* WclogFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Id_func@?$codecvt@_WDH@std@@SAAAVid@locale@2@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.id* CodecvtWcharIdFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Lockit_ctor@_Lockit@std@@SAXH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LockitCtor(int p0);
    [DllImport("msvcm90.dll", EntryPoint = "?_Lockit_dtor@_Lockit@std@@SAXH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LockitDtor(int p0);
    [DllImport("msvcm90.dll", EntryPoint = "?_BADOFF_func@std@@YAABJXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* BadOffFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Wcerr_func@std@@YAAAV?$basic_ostream@_WU?$char_traits@_W@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.cu* WcerrFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Id_func@?$ctype@G@std@@SAAAVid@locale@2@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.id* CtypeUShortIdFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Cout_func@std@@YAAAV?$basic_ostream@DU?$char_traits@D@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.cr* CoutFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Id_func@?$ctype@_W@std@@SAAAVid@locale@2@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.id* CtypeWcharIdFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Fpz_func@std@@YAAA_JXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long* FpzFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Clog_func@std@@YAAAV?$basic_ostream@DU?$char_traits@D@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.cr* ClogFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Id_func@?$codecvt@GDH@std@@SAAAVid@locale@2@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.id* CodecvtUShortIdFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Cerr_func@std@@YAAAV?$basic_ostream@DU?$char_traits@D@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.cr* CerrFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Wcin_func@std@@YAAAV?$basic_istream@_WU?$char_traits@_W@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.cp* WcinFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Id_func@?$ctype@D@std@@SAAAVid@locale@2@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.id* CtypeCharIdFunc();
    [DllImport("msvcm90.dll", EntryPoint = "?_Wcout_func@std@@YAAAV?$basic_ostream@_WU?$char_traits@_W@std@@@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.cu* WcoutFunc();
    [DllImport("MSVCR90.dll", EntryPoint = "memmove_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memmove_s(void* p0, uint p1, void* p2, uint p3);
    [DllImport("MSVCR90.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void abort();
    [DllImport("MSVCR90.dll", EntryPoint = "strcspn", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strcspn(sbyte* p0, sbyte* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "memset", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memset(void* p0, int p1, uint p2);
    [DllImport("MSVCR90.dll", EntryPoint = "localeconv", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe lconv* localeconv();
    [DllImport("MSVCR90.dll", EntryPoint = "memchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memchr(void* p0, int p1, uint p2);
    [DllImport("msvcm90.dll", EntryPoint = "?_Getgloballocale@locale@std@@CAPAV_Locimp@12@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale._Locimp* GetGlobalLocale();
    [DllImport("msvcm90.dll", EntryPoint = "?_Locimp_Addfac@_Locimp@locale@std@@CAXPAV123@PAVfacet@23@I@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LocimpAddFacet(std.locale._Locimp* p0, std.locale.facet* p1, uint p2);
    [DllImport("msvcm90.dll", EntryPoint = "?_Locinfo_ctor@_Locinfo@std@@SAXPAV12@ABV?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@2@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LocinfoCtor(std._Locinfo* p0, std.ch* p1);
    [DllImport("msvcm90.dll", EntryPoint = "?_Locinfo_ctor@_Locinfo@std@@SAXPAV12@PBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LocinfoCtor(std._Locinfo* p0, sbyte* p1);
    [DllImport("msvcm90.dll", EntryPoint = "?_Locinfo_dtor@_Locinfo@std@@SAXPAV12@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LocinfoDtor(std._Locinfo* p0);
    [DllImport("msvcm90.dll", EntryPoint = "?_Getcvt@@YA?AU_Cvtvec@@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _Cvtvec _Getcvt();
    [DllImport("MSVCR90.dll", EntryPoint = "_callnewh", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int _callnewh(uint p0);
    [DllImport("MSVCR90.dll", EntryPoint = "__AdjustPointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __AdjustPointer(void* p0, PMD* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "?_inconsistency@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _inconsistency();
    [DllImport("MSVCR90.dll", EntryPoint = "_IsExceptionObjectToBeDestroyed", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _IsExceptionObjectToBeDestroyed(void* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "?_ValidateRead@@YAHPBXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _ValidateRead(void* p0, uint p1);
    [DllImport("MSVCR90.dll", EntryPoint = "_getptd", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _tiddata* _getptd();
    [DllImport("MSVCR90.dll", EntryPoint = "_CreateFrameInfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe FrameInfo* _CreateFrameInfo(FrameInfo* p0, void* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "?_ValidateWrite@@YAHPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _ValidateWrite(void* p0, uint p1);
    [DllImport("MSVCR90.dll", EntryPoint = "_FindAndUnlinkFrame", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _FindAndUnlinkFrame(FrameInfo* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* p0, void* p1, uint p2);
    [DllImport("MSVCR90.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "islower", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int islower(int p0);
    [DllImport("MSVCR90.dll", EntryPoint = "__crtGetStringTypeW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __crtGetStringTypeW(localeinfo_struct* p0, uint p1, char* p2, int p3, ushort* p4, int p5, int p6);
    [DllImport("MSVCR90.dll", EntryPoint = "__crtLCMapStringW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __crtLCMapStringW(localeinfo_struct* p0, uint p1, uint p2, char* p3, int p4, char* p5, int p6, int p7);
    [DllImport("MSVCR90.dll", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "fseek", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);
    [DllImport("MSVCR90.dll", EntryPoint = "mbstowcs_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int mbstowcs_s(uint* p0, char* p1, uint p2, sbyte* p3, uint p4);
    [DllImport("MSVCR90.dll", EntryPoint = "_wfsopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* _wfsopen(char* p0, char* p1, int p2);
    [DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("KERNEL32.dll", EntryPoint = "InterlockedExchange", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int InterlockedExchange(int* p0, int p1);
    [DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);
    [DllImport("KERNEL32.dll", EntryPoint = "InitializeCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "_Gettnames", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _Gettnames();
    [DllImport("MSVCR90.dll", EntryPoint = "wcslen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint wcslen(char* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "_Getdays", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* _Getdays();
    [DllImport("MSVCR90.dll", EntryPoint = "_Strftime", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint _Strftime(sbyte* p0, uint p1, sbyte* p2, tm* p3, void* p4);
    [DllImport("MSVCR90.dll", EntryPoint = "_Getmonths", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* _Getmonths();
    [DllImport("MSVCR90.dll", EntryPoint = "tolower", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int tolower(int p0);
    [DllImport("MSVCR90.dll", EntryPoint = "_errno", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* _errno();
    [DllImport("MSVCR90.dll", EntryPoint = "isspace", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int isspace(int p0);
    [DllImport("MSVCR90.dll", EntryPoint = "strtod", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double strtod(sbyte* p0, sbyte** p1);
    [DllImport("MSVCR90.dll", EntryPoint = "___lc_collate_cp_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint ___lc_collate_cp_func();
    [DllImport("MSVCR90.dll", EntryPoint = "__crtCompareStringA", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __crtCompareStringA(localeinfo_struct* p0, uint p1, uint p2, sbyte* p3, int p4, sbyte* p5, int p6, int p7);
    [DllImport("MSVCR90.dll", EntryPoint = "memcmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memcmp(void* p0, void* p1, uint p2);
    [DllImport("KERNEL32.dll", EntryPoint = "GetLocaleInfoA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);
    [DllImport("MSVCR90.dll", EntryPoint = "__crtCompareStringW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __crtCompareStringW(localeinfo_struct* p0, uint p1, uint p2, char* p3, int p4, char* p5, int p6, int p7);
    [DllImport("msvcm90.dll", EntryPoint = "?_Addstd@ios_base@std@@SAXPAV12@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void IosBaseAddStd(std.ios_base* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "fflush", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fflush(_iobuf* p0);
    [DllImport("MSVCR90.dll", EntryPoint = "setvbuf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);
    [DllImport("MSVCR90.dll", EntryPoint = "fsetpos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fsetpos(_iobuf* p0, long* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "fgetpos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fgetpos(_iobuf* p0, long* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "fwrite", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);
    [DllImport("MSVCR90.dll", EntryPoint = "rename", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int rename(sbyte* p0, sbyte* p1);
    [DllImport("urlmon.dll", EntryPoint = "URLDownloadToFileW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int URLDownloadToFileW(IUnknown* p0, char* p1, char* p2, uint p3, IBindStatusCallback* p4);
    [DllImport("WININET.dll", EntryPoint = "DeleteUrlCacheEntryW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteUrlCacheEntryW(char* p0);
    [DllImport("KERNEL32.dll", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* p0);
    [DllImport("KERNEL32.dll", EntryPoint = "ReadFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);
    [DllImport("KERNEL32.dll", EntryPoint = "WriteFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);
    [DllImport("KERNEL32.dll", EntryPoint = "CreateMutexW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateMutexW(_SECURITY_ATTRIBUTES* p0, int p1, char* p2);
    [DllImport("KERNEL32.dll", EntryPoint = "CreateFileW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);
    [DllImport("SHFOLDER.dll", EntryPoint = "SHGetFolderPathW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SHGetFolderPathW(HWND__* p0, int p1, void* p2, uint p3, char* p4);
    [DllImport("MSVCR90.dll", EntryPoint = "ungetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ungetc(int p0, _iobuf* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "fputc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fputc(int p0, _iobuf* p1);
    [DllImport("MSVCR90.dll", EntryPoint = "fgetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fgetc(_iobuf* p0);
    [DllImport("msvcm90.dll", EntryPoint = "?_Init@locale@std@@CAPAV_Locimp@12@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale._Locimp* LocaleInit();
    [DllImport("KERNEL32.dll", EntryPoint = "DeleteFileW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteFileW(char* p0);
    [DllImport("KERNEL32.dll", EntryPoint = "SetCurrentDirectoryW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetCurrentDirectoryW(char* p0);
}
