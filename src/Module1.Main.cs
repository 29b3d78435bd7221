/*
 * Glue between the window, the LS library and the Native Wifi API. It declares the native entry
 * points and the delegates passed to native code, and it works on one TWLANScanInt block that the
 * window allocates. Main_WLAN_Open fills that block's client handle and adapter GUID.
 * Main_WLAN_Refresh replaces the network list the block owns, and Main_ListNetworks, FindNetwork,
 * Main_AfterSelect and Main_WLAN_Connect all read that list, so a refresh must come before them.
 * Any network pointer they take lasts only until the next refresh frees the list. Main_WLAN_Close
 * releases the list and the handle, and the other helpers open links, show the about box and
 * toggle the info window.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1 {
    // The C++/CLI runtime's start-up data: declared for the plumbing in Module1.cs, which nothing in a
    // C# program starts.
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason;
    [FixedAddressValueType]
    internal static uint __native_vcclrit_reason;
    [FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;
    [FixedAddressValueType]
    internal static bool defaultDomainInitializedPerProcess;
    [FixedAddressValueType]
    internal static bool defaultDomainInitializedNative;
    [FixedAddressValueType]
    internal static bool processInitialized;
    [FixedAddressValueType]
    internal static bool nativeInitializedByModule;
    [FixedAddressValueType]
    internal static int domainCount;
    [FixedAddressValueType]
    internal static unsafe std._Fac_node* _Fac_head;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_m;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_m;
    [FixedAddressValueType]
    internal static uint __exit_list_size;

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool HasPerProcess();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool HasNative();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void DefaultDomainInitialize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void DefaultDomainUninitialize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void LanguageSupportInitialize(CrtImplementationDetails.LanguageSupport* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void FacNodeDestruct(std._Fac_node* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void AllocLockHandle(object p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern object GetLockObject();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void FreeLockHandle();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void _app_exit_callback();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void _exit_callback();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int _atexit_m_appdomain(delegate*<void> p0);

    // The LS library's notify thread: it calls OnNotifyEvent with the bits DoSetLSNotifyEvent raises.
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe delegate bool LSNotifyEventProc(TLSOwner* p0, uint* p1, void* p2);

    /// <summary>
    /// Native code keeps only a function pointer made from this delegate. Holding the delegate in a
    /// static field keeps it from being garbage-collected while the notify thread may still call
    /// it.
    /// </summary>
    internal static readonly unsafe LSNotifyEventProc notifyEventProc = OnNotifyEvent;

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool DoCreateLSNotifyThread(TLSOwner* p0, LSNotifyEventProc p1, void* p2, uint* p3);

    // The Native Wifi API (wlanapi.h), by its real names and signatures.
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal unsafe delegate void WLAN_NOTIFICATION_CALLBACK(_L2_NOTIFICATION_DATA* p0, void* p1);

    /// <summary>
    /// This callback is kept in a static field for the same reason: wlanapi holds its function
    /// pointer from WlanRegisterNotification until the client handle is closed.
    /// </summary>
    internal static readonly unsafe WLAN_NOTIFICATION_CALLBACK wlanNotificationCallback = OnWlanNotification;

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanOpenHandle(uint p0, void* p1, uint* p2, void** p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanCloseHandle(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanEnumInterfaces(void* p0, void* p1, _WLAN_INTERFACE_INFO_LIST** p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanScan(void* p0, _GUID* p1, _DOT11_SSID* p2, void* p3, void* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanGetAvailableNetworkList(void* p0, _GUID* p1, uint p2, void* p3, _WLAN_AVAILABLE_NETWORK_LIST** p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanRegisterNotification(void* p0, uint p1, int p2, WLAN_NOTIFICATION_CALLBACK p3, void* p4, void* p5, uint* p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanConnect(void* p0, _GUID* p1, _WLAN_CONNECTION_PARAMETERS* p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint WlanDisconnect(void* p0, _GUID* p1, void* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wlanapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void WlanFreeMemory(void* p0);

    // WLAN_AVAILABLE_NETWORK_CONNECTED and WLAN_AVAILABLE_NETWORK_HAS_PROFILE.
    private const uint WLAN_CONNECTED = 1u;
    /// <summary>
    /// Both flags are bits in a network's dwFlags, so callers test them with a bitwise AND. One
    /// entry can carry both bits.
    /// </summary>
    private const uint WLAN_HAS_PROFILE = 2u;

    /// <summary>
    /// Hands the link to the desktop's URL opener, xdg-open. A null link is the maker's homepage.
    /// </summary>
    internal static unsafe bool Main_WebLink(TLSOwner* pLSOwner, sbyte* pLink, bool bOption) {
        // new string(sbyte*) reads a null-terminated ANSI string. When pLink is null, the homepage
        // text from the language function is opened instead.
        string link = new string(pLink != null ? pLink : XLS_HTTP_ANBIETER(pLSOwner, null));
        try {
            // The link is wrapped in quotes so a link containing spaces or '&' reaches xdg-open as
            // one argument. UseShellExecute false starts the tool directly by name from the PATH.
            // The returned Process is disposed at once without waiting for it.
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + link + "\"") { UseShellExecute = false })?.Dispose();
            return true;
        } catch (Win32Exception) {
            return false;
        }
    }

    /// <summary>
    /// Keeps the window's messages flowing for the given milliseconds.
    /// </summary>
    internal static void YieldForWinXP(uint dwMilliseconds) {
        // Because this is a do-while loop, a 0 ms wait still pumps messages once. Each pass sleeps
        // 10 ms, so the wait can overrun by about one pass. For example, 25 ms takes about three
        // passes.
        Stopwatch watch = Stopwatch.StartNew();
        do {
            Application.DoEvents();
            Thread.Sleep(10);
        } while (watch.ElapsedMilliseconds < dwMilliseconds);
    }

    internal static unsafe bool Main_HelpAbout(TLSOwner* pLSOwner, int hWnd, sbyte* pText, bool bOption) {
        // The text is the message body and the program name from the LS library is the caption.
        MessageBox.Show(new string(pText), new string(XLS_PROGRAM_NAME(pLSOwner, null)));
        return true;
    }

    /// <summary>
    /// Runs the LS library's registration; true only when it registers the product.
    /// </summary>
    internal static unsafe bool Main_DialogRegistry(TLSOwner* pLSOwner, int hWnd, bool bShow, bool bOption) {
        // The window handle arrives as an int and is cast to the native HWND pointer. The
        // library's result is returned unchanged.
        return aoh(pLSOwner, (HWND__*)hWnd, bShow, bOption, null);
    }

    internal static unsafe void LSOwner_Del(TLSOwner* pLSOwner) {
        // After this the pointer is dangling. Callers must clear their copy, as ONDISPOSE_M does
        // with m_pLSOwner.
        FreeMemory(pLSOwner);
    }

    internal static unsafe void LSStringList_Del(TLSStringList* pStringList) {
        FreeMemory(pStringList);
    }

    /// <summary>
    /// Walks the whole tree with an explicit stack instead of recursion. Each collection popped has
    /// its nodes cleared and their child collections pushed, so nodes at every depth are reached.
    /// The visiting order does not matter here. The result is true in every case.
    /// </summary>
    internal static unsafe bool Main_ClearToolTips(TWLANScanInt* scan, TreeView ptvWLANScan) {
        Stack<TreeNodeCollection> pending = new Stack<TreeNodeCollection>();
        pending.Push(ptvWLANScan.Nodes);
        while (pending.Count > 0) {
            foreach (TreeNode node in pending.Pop()) {
                node.ToolTipText = "";
                pending.Push(node.Nodes);
            }
        }
        return true;
    }

    /// <summary>
    /// Opens the WLAN client, takes the first adapter and registers OnWlanNotification for its
    /// MSM notifications (source 16) with the scan state as context.
    /// </summary>
    internal static unsafe bool Main_WLAN_Open(TWLANScanInt* scan) {
        uint version;
        void* client;
        _WLAN_INTERFACE_INFO_LIST* interfaces;
        // Client version 2 is the Native Wifi version for Vista and later. The negotiated version
        // is written to version and not used further.
        if (WlanOpenHandle(2u, null, &version, &client) != 0u) {
            return false;
        }
        // The handle is stored before anything else can fail, so Main_WLAN_Close can still close
        // it after a later false return.
        scan->hClient = client;
        if (WlanEnumInterfaces(client, null, &interfaces) != 0u) {
            return false;
        }
        // Only the first adapter is used. InterfaceInfo is the first element of the list's
        // trailing array.
        bool found = interfaces->dwNumberOfItems > 0u;
        if (found) {
            scan->InterfaceGuid = interfaces->InterfaceInfo.InterfaceGuid;
            // strInterfaceDescription is 256 WCHARs, or 512 bytes, so the copy includes its
            // terminator.
            Buffer.MemoryCopy(interfaces->InterfaceInfo.strInterfaceDescription, scan->strInterfaceDescription, 512, 512);
        }
        // The list is freed whether or not an adapter was found. The GUID and description were
        // copied out first, so nothing still points into it.
        WlanFreeMemory(interfaces);
        // The && short-circuits, so registration is skipped when there is no adapter. The scan
        // pointer is the callback context, so the block must stay at its address until the handle
        // is closed. The argument 1 asks wlanapi to drop repeated notifications.
        return found && WlanRegisterNotification(client, 16u, 1, wlanNotificationCallback, scan, null, null) == 0u;
    }

    /// <summary>
    /// Each resource is null-checked and cleared after release. This makes a second call, or a call
    /// after a failed open, harmless.
    /// </summary>
    internal static unsafe void Main_WLAN_Close(TWLANScanInt* scan) {
        if (scan->pNetworkList != null) {
            WlanFreeMemory(scan->pNetworkList);
            scan->pNetworkList = null;
        }
        if (scan->hClient != null) {
            WlanCloseHandle(scan->hClient, null);
            scan->hClient = null;
        }
    }

    /// <summary>
    /// The refresh: reads the adapter's network list and connection state into the scan state,
    /// after a new scan where bScan says so, and raises iTreeRefresh for the window's next tick.
    /// </summary>
    internal static unsafe bool Main_WLAN_Refresh(TWLANScanInt* scan, bool bScan) {
        _GUID guid = scan->InterfaceGuid;
        _WLAN_AVAILABLE_NETWORK_LIST* list;
        // The || chain stops at the first failure. With bScan, a refused scan request means the
        // list is not read. WlanScan only requests a scan and returns before it finishes, so the
        // list read next can still be the previous one. On false, the old list and flags stay as
        // they were.
        if (scan->hClient == null || (bScan && WlanScan(scan->hClient, &guid, null, null, null) != 0u)
            || WlanGetAvailableNetworkList(scan->hClient, &guid, 0u, null, &list) != 0u) {
            return false;
        }
        // The old list is freed only after the new one was obtained. Network pointers taken from
        // it before this point are invalid from here on.
        if (scan->pNetworkList != null) {
            WlanFreeMemory(scan->pNetworkList);
        }
        scan->pNetworkList = list;
        bool connected = false;
        for (uint i = 0; i < list->dwNumberOfItems; i++) {
            // Network is the first element of the trailing array, so indexing from its address
            // walks all dwNumberOfItems entries. One connected entry is enough to set the flag.
            connected |= ((&list->Network)[i].dwFlags & WLAN_CONNECTED) != 0u;
        }
        scan->iIsCurWLANConnect = connected ? 1 : 0;
        // The && skips the name lookup when no network is connected.
        scan->iIsInternetConnect = connected && IsOnline() ? 1 : 0;
        scan->iTreeRefresh = 1;
        return true;
    }

    /// <summary>
    /// Online means that the host named by the OnlineHost setting resolves.
    /// </summary>
    private static unsafe bool IsOnline() {
        // A missing or empty setting counts as offline, and then no lookup is made.
        string host = ConfigurationManager.AppSettings["OnlineHost"];
        if (string.IsNullOrEmpty(host)) {
            return false;
        }
        // gethostbyname needs an ANSI copy of the name. The finally block frees that copy even if
        // the lookup throws. A non-null result counts as online.
        IntPtr name = Marshal.StringToHGlobalAnsi(host);
        try {
            return gethostbyname((sbyte*)name) != null;
        } finally {
            Marshal.FreeHGlobal(name);
        }
    }

    private static unsafe string SsidText(_DOT11_SSID* ssid) {
        // An SSID is up to 32 bytes with no terminator. The length is clamped so a larger
        // uSSIDLength cannot read past ucSSID. For example, a length of 40 yields 32 characters.
        return new string((sbyte*)ssid->ucSSID, 0, (int)Math.Min(ssid->uSSIDLength, 32u));
    }

    /// <summary>
    /// Linear search of the last refreshed list by SSID text. When several entries share an SSID,
    /// the first one wins. The pointer returned lies inside pNetworkList and is valid only until
    /// the next refresh. The result is null when there is no list or no match.
    /// </summary>
    private static unsafe _WLAN_AVAILABLE_NETWORK* FindNetwork(TWLANScanInt* scan, string ssid) {
        _WLAN_AVAILABLE_NETWORK_LIST* list = scan->pNetworkList;
        for (uint i = 0; list != null && i < list->dwNumberOfItems; i++) {
            _WLAN_AVAILABLE_NETWORK* network = &list->Network + i;
            if (SsidText(&network->dot11Ssid) == ssid) {
                return network;
            }
        }
        return null;
    }

    /// <summary>
    /// Images 1, 3 and 5 (green) are open networks of weak, medium and strong signal; 10, 11 and
    /// 12 (blue) are secured ones.
    /// </summary>
    internal static unsafe int GetNetworkImageIndex(_WLAN_AVAILABLE_NETWORK* network) {
        // Quality above 66 is level 2, 34 to 66 is level 1, and 0 to 33 is level 0. For example,
        // quality 50 gives level 1, which is image 3 when open and 11 when secured. Quality 67
        // gives image 5 or 12.
        int level = network->wlanSignalQuality > 66u ? 2 : (network->wlanSignalQuality > 33u ? 1 : 0);
        return network->bSecurityEnabled != 0 ? 10 + level : 1 + 2 * level;
    }

    /// <summary>
    /// Lists what the last refresh read: the adapter as the top node and each network in range
    /// under it (with bOnlyOpen the open ones alone). A node found with FindTreeNode is updated, and
    /// one gone from range is removed with its item disposed. Returns the strongest open network.
    /// </summary>
    internal static unsafe TreeNode Main_ListNetworks(TWLANScanInt* scan, TreeView ptvWLANScan, bool bOnlyOpen, RichTextBox reInfo) {
        // Only Nodes[0] is the adapter node. It is reused when present and created empty
        // otherwise, and it gets no TWLANItem tag.
        TreeNode root = ptvWLANScan.Nodes.Count > 0 ? ptvWLANScan.Nodes[0] : ptvWLANScan.Nodes.Add("");
        root.Text = new string(scan->strInterfaceDescription);
        List<TreeNode> listed = new List<TreeNode>();
        TreeNode strongestOpen = null;
        uint strongest = 0u;
        // 33 bytes hold up to 32 SSID bytes plus the terminator written below.
        sbyte* name = stackalloc sbyte[33];
        bool exist;
        _WLAN_AVAILABLE_NETWORK_LIST* list = scan->pNetworkList;
        for (uint i = 0; list != null && i < list->dwNumberOfItems; i++) {
            _WLAN_AVAILABLE_NETWORK* network = &list->Network + i;
            bool secured = network->bSecurityEnabled != 0;
            if (bOnlyOpen && secured) {
                continue;
            }
            uint length = Math.Min(network->dot11Ssid.uSSIDLength, 32u);
            Buffer.MemoryCopy(network->dot11Ssid.ucSSID, name, 33, length);
            // new string and FindTreeNode both stop at the first zero byte. An SSID containing a
            // zero byte is therefore cut off there.
            name[length] = 0;
            string ssid = new string(name);
            // FindTreeNode reports through exist whether a node with this name is already in the
            // tree. When it is not, the node it returns is replaced below.
            TreeNode node = FindTreeNode(scan, ptvWLANScan, null, name, &exist);
            if (!exist) {
                node = root.Nodes.Add(ssid);
                // The tag owns an unmanaged copy of the name. That copy is freed when the node is
                // removed below or the tree is cleared.
                node.Tag = new TWLANItem(ssid);
            }
            node.ImageIndex = GetNetworkImageIndex(network);
            node.SelectedImageIndex = node.ImageIndex;
            SetNodeColor(scan, node);
            node.ToolTipText = "Signal: " + network->wlanSignalQuality + "%, " + (secured ? "secured" : "open");
            // An SSID that appears in several entries maps to the same node and is added once per
            // entry. The count written below includes these repeats.
            listed.Add(node);
            // Because of >=, the later entry wins among equal signals. Since strongest starts at
            // 0, an open network at 0% still counts as the strongest open one.
            if (!secured && network->wlanSignalQuality >= strongest) {
                strongest = network->wlanSignalQuality;
                strongestOpen = node;
            }
        }
        // The loop runs backwards so that RemoveAt does not shift nodes that have not yet been
        // checked.
        for (int i = root.Nodes.Count - 1; i >= 0; i--) {
            if (!listed.Contains(root.Nodes[i])) {
                (root.Nodes[i].Tag as IDisposable)?.Dispose();
                // Disposing the tag frees its name and clears bValid. Any code still holding that
                // item then treats it as no network.
                root.Nodes.RemoveAt(i);
            }
        }
        root.Expand();
        reInfo.AppendText(listed.Count + " WLAN(s) listed\n");
        return strongestOpen;
    }

    private static unsafe bool IsConnectedTo(TWLANScanInt* scan, TWLANItem item) {
        _WLAN_AVAILABLE_NETWORK* network = FindNetwork(scan, new string(item.pName));
        return network != null && (network->dwFlags & WLAN_CONNECTED) != 0u;
    }

    private static unsafe void SetConnectText(TWLANScanInt* scan, ToolStripButton btnConnect, bool bConnected) {
        btnConnect.Text = new string(bConnected ? XLS_BTN_DISCONNECT(scan->pLSOwner) : XLS_BTN_CONNECT(scan->pLSOwner));
    }

    /// <summary>
    /// A network node selected enables Connect and Hide, Connect reading Disconnect where that
    /// network is the connected one; the adapter node, or none, disables them.
    /// </summary>
    internal static unsafe bool Main_AfterSelect(TWLANScanInt* scan, TreeView ptvWLANScan, ToolStripButton btnConnect, ToolStripButton btnHide) {
        // The adapter node has no TWLANItem tag, so item is null. A disposed item has bValid
        // false. In both cases the buttons are disabled.
        TWLANItem item = ptvWLANScan.SelectedNode?.Tag as TWLANItem;
        bool network = item != null && item.bValid;
        btnConnect.Enabled = network;
        btnHide.Enabled = network;
        if (network) {
            // Whether the network is connected comes from the last refreshed list, not from the
            // adapter's current state.
            SetConnectText(scan, btnConnect, IsConnectedTo(scan, item));
        }
        return network;
    }

    /// <summary>
    /// Connects to the network of pNode (null: the tree's selected node), or disconnects when it
    /// is the connected one, and writes the outcome into the info box. With bAdjustTCPIP a
    /// successful connect renews the adapter's TCP/IP configuration.
    /// </summary>
    internal static unsafe bool Main_WLAN_Connect(TWLANScanInt* scan, TreeNode pNode, TreeView ptvWLANScan, ToolStripButton btnConnect, RichTextBox reInfo, bool bAdjustTCPIP) {
        // A given pNode takes precedence over the selection. DoLSUpdate passes the strongest open
        // network here.
        TWLANItem item = (pNode ?? ptvWLANScan.SelectedNode)?.Tag as TWLANItem;
        if (item == null || !item.bValid) {
            return false;
        }
        string ssid = new string(item.pName);
        _WLAN_AVAILABLE_NETWORK* network = FindNetwork(scan, ssid);
        // FindNetwork searches only the last refreshed list. A network that has left range since
        // the tree was filled ends here.
        if (network == null) {
            reInfo.AppendText(ssid + ": not in range\n");
            return false;
        }
        _GUID guid = scan->InterfaceGuid;
        // The connected flag from the last refresh decides between connect and disconnect.
        bool disconnect = (network->dwFlags & WLAN_CONNECTED) != 0u;
        uint error;
        if (disconnect) {
            error = WlanDisconnect(scan->hClient, &guid, null);
        } else {
            // Connection modes: 0 a saved profile, 2 discovery of a secured network, 3 of an open one.
            _DOT11_SSID dot11Ssid = network->dot11Ssid;
            char* profile = stackalloc char[256];
            // strProfileName is 256 WCHARs, or 512 bytes, which is exactly the buffer allocated
            // above.
            Buffer.MemoryCopy(network->strProfileName, profile, 512, 512);
            // default zeroes every field that is not set below, including the flags and the BSSID
            // list.
            _WLAN_CONNECTION_PARAMETERS parameters = default;
            bool hasProfile = (network->dwFlags & WLAN_HAS_PROFILE) != 0u;
            parameters.wlanConnectionMode = hasProfile ? 0 : (network->bSecurityEnabled != 0 ? 2 : 3);
            // A profile name is passed only in mode 0. The discovery modes are given the SSID
            // alone.
            parameters.strProfile = hasProfile ? profile : null;
            parameters.pDot11Ssid = &dot11Ssid;
            // BSS type 1 is the infrastructure type, meaning access points rather than ad hoc
            // peers.
            parameters.dot11BssType = 1;
            error = WlanConnect(scan->hClient, &guid, &parameters, null);
        }
        if (error != 0u) {
            // The Win32 code from wlanapi is shown as a number. The button text stays unchanged.
            reInfo.AppendText(ssid + ": refused, error " + error + "\n");
            return false;
        }
        reInfo.AppendText((disconnect ? "Disconnected from " : "Connected to ") + ssid + "\n");
        // After success, the button offers the opposite action: Disconnect after a connect,
        // Connect after a disconnect.
        SetConnectText(scan, btnConnect, !disconnect);
        if (!disconnect && bAdjustTCPIP) {
            reInfo.AppendText(RenewTCPIP());
        }
        return true;
    }

    private static string RenewTCPIP() {
        try {
            // The command's output is captured for the info box and no console window is shown.
            ProcessStartInfo start = new ProcessStartInfo("ipconfig", "/renew");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.CreateNoWindow = true;
            using (Process process = Process.Start(start)) {
                // The output is read to the end before waiting. Otherwise a full output pipe would
                // block ipconfig while this thread waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        } catch (Win32Exception exception) {
            // Only a failed start, raised as Win32Exception, is turned into info text. Other
            // exceptions propagate.
            return "ipconfig: " + exception.Message + "\n";
        }
    }

    /// <summary>
    /// Hides the info window beside the tree, the tree taking its room, or shows it again.
    /// </summary>
    internal static unsafe bool Main_ToolWindow(TWLANScanInt* scan, TreeView ptvWLANScan, RichTextBox reInfo) {
        reInfo.Visible = !reInfo.Visible;
        // When the info box is visible, the tree ends at its left edge. When it is hidden, the
        // tree runs to the parent's client width. For example, a tree at Left 8 gets width 292
        // beside a box at Left 300, and width 592 in a 600-wide parent.
        ptvWLANScan.Width = (reInfo.Visible ? reInfo.Left : ptvWLANScan.Parent.ClientSize.Width) - ptvWLANScan.Left;
        return reInfo.Visible;
    }
}
