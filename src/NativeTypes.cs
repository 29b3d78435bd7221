// The native types of the mixed module, as the managed half uses them: the structs it reads by
// field, the ones only sized by their constructors, the opaque ones it only passes by pointer,
// the C++/CLI runtime's own types, and the Native Wifi API structs (wlanapi.h).
using System.Runtime.InteropServices;

public struct TLSOwner
{
    public int bmp_hWnd;
    public int wmd_hWnd;
}

/// <summary>
/// The explicit layout maps only the two fields read by offset, yet the 728-byte size makes
/// sizeof(TLSUserConfig) cover the whole native object. The window allocates that many bytes before
/// the native constructor runs.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 728)]
public struct TLSUserConfig
{
    /// <summary>
    /// A single byte at offset 52, so only the low byte of the native member is read.
    /// </summary>
    [FieldOffset(52)] public byte bAddFormFrame;
    [FieldOffset(92)] public int iRefresh;
}

/// <summary>
/// The scan state shared by the window, Module1 and the notification callbacks. Bytes 4835 (the
/// pending refresh) and 4840 are read by offset and have no field here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4844)]
public unsafe struct TWLANScanInt
{
    /// <summary>
    /// The int flags act as booleans: 0 is off and anything else is on. OnStartScan flips this one
    /// between 0 and 1.
    /// </summary>
    public int iWLANRefreshON;
    /// <summary>
    /// DoLSUpdate resets this to 0 after Main_WLAN_Refresh, once the tree has been relisted.
    /// </summary>
    public int iTreeRefresh;
    public int iWindowRefresh;
    public int iIsCurWLANConnect;
    public int iIsInternetConnect;
    /// <summary>
    /// Auto-connect happens only when this is nonzero, iIsCurWLANConnect is 0 and the listing found
    /// an open network.
    /// </summary>
    public int iScanAndConnectON;
    /// <summary>
    /// The window sets this after the memset, so the zeroing does not wipe it.
    /// </summary>
    public TLSOwner* pLSOwner;
    public void* hClient;
    public _WLAN_AVAILABLE_NETWORK_LIST* pNetworkList;
    public _GUID InterfaceGuid;
    /// <summary>
    /// C# char is two bytes, so this buffer takes 512 bytes of the struct.
    /// </summary>
    public fixed char strInterfaceDescription[256];
}

/// <summary>
/// These structs have no fields; their declared Size exists only so that sizeof matches the native
/// object for allocation.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 804)] public struct TWLANScan { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TWLAN { }
[StructLayout(LayoutKind.Sequential, Size = 197)] public struct TLSSkin { }
[StructLayout(LayoutKind.Sequential, Size = 1616)] public struct TLSUpdateData { }
[StructLayout(LayoutKind.Sequential, Size = 280)] public struct TDynInf { } // name buffer after an 8-byte pointer
[StructLayout(LayoutKind.Sequential, Size = 1557)] public struct TLSErrorInf { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct SBlock { }

/// <summary>
/// A field-less struct without a Size has sizeof 1 in C#, so these types are only ever used behind
/// pointers and never allocated by sizeof.
/// </summary>
public struct TLSDragSrc { }
public struct TLSStringList { }
public struct TLSList { }
public struct TLSReg { }
public struct TLSFile { }
public struct TLSTools { }
public struct TLSErrHandler { }
public struct TLSLog { }
public struct TLSDragFiles { }
public struct TShellAPI { }
public struct TZenritorTools { }
public struct TZenritorDyn { }
public struct TUserConfigXML { }
public struct tag_TLSLngFil { }
public struct tag_TLSSelFil { }
public struct HKEY__ { }
public struct HWND__ { }
public struct HINSTANCE__ { }
public struct HDROP__ { }
public struct tagMSG { }
public struct in_addr { }
public struct hostent { }
public struct WSAData { }
/// <summary>
/// The 16-byte size keeps the fields that follow an embedded _GUID at their native offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _GUID { }
public struct _EXCEPTION_POINTERS { }
public enum TLSDropEffect { }
public enum TLSDragResult { }

public struct gcroot { }
public enum __enative_startup_state { __uninitialized, __initializing, __initialized }

namespace CrtImplementationDetails
{
    public class Progress
    {
        public enum State { NotStarted, Started, Finished }
    }
    public struct LanguageSupport { }
    public class ThisModule { }
}

namespace std
{
    public struct basic_string { }
    public struct exception { }
    public struct eu { }
    public struct ax { }
    public struct _Container_base_aux { }
    public struct logic_error { }
    public struct runtime_error { }
    public struct _Fac_node { }
    public class locale
    {
        public struct facet { }
    }
}

public struct _L2_NOTIFICATION_DATA
{
    public uint NotificationSource;
    public uint NotificationCode;
    public _GUID InterfaceGuid;
    public uint dwDataSize;
    /// <summary>
    /// Points to dwDataSize bytes whose meaning depends on the source and the code.
    /// </summary>
    public unsafe void* pData;
}

public unsafe struct _DOT11_SSID
{
    /// <summary>
    /// Only the first uSSIDLength bytes of ucSSID, at most 32, hold the SSID.
    /// </summary>
    public uint uSSIDLength;
    public fixed byte ucSSID[32];
}

public unsafe struct _WLAN_AVAILABLE_NETWORK
{
    public fixed char strProfileName[256];
    public _DOT11_SSID dot11Ssid;
    public int dot11BssType;
    public uint uNumberOfBssids;
    public int bNetworkConnectable;
    public uint wlanNotConnectableReason;
    public uint uNumberOfPhyTypes;
    /// <summary>
    /// Only uNumberOfPhyTypes entries are filled; bMorePhyTypes is set when more types exist than
    /// fit here.
    /// </summary>
    public fixed int dot11PhyTypes[8];
    public int bMorePhyTypes;
    public uint wlanSignalQuality;
    public int bSecurityEnabled;
    public int dot11DefaultAuthAlgorithm;
    public int dot11DefaultCipherAlgorithm;
    public uint dwFlags;
    public uint dwReserved;
}

public struct _WLAN_AVAILABLE_NETWORK_LIST
{
    public uint dwNumberOfItems;
    public uint dwIndex;
    /// <summary>
    /// Item i lies at (&amp;Network)[i], read by pointer arithmetic from this field.
    /// </summary>
    public _WLAN_AVAILABLE_NETWORK Network; // the first of dwNumberOfItems
}

public unsafe struct _WLAN_INTERFACE_INFO
{
    public _GUID InterfaceGuid;
    public fixed char strInterfaceDescription[256];
    public int isState;
}

public struct _WLAN_INTERFACE_INFO_LIST
{
    public uint dwNumberOfItems;
    public uint dwIndex;
    public _WLAN_INTERFACE_INFO InterfaceInfo; // the first of dwNumberOfItems
}

public unsafe struct _WLAN_CONNECTION_PARAMETERS
{
    public int wlanConnectionMode;
    /// <summary>
    /// strProfile and pDot11Ssid must stay valid for as long as the native connect call runs.
    /// </summary>
    public char* strProfile;
    public _DOT11_SSID* pDot11Ssid;
    public void* pDesiredBssidList;
    public int dot11BssType;
    public uint dwFlags;
}
