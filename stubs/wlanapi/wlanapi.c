/*
 * Stand-in for the Native Wifi API (wlanapi.dll), the way to the WLAN adapter, a device: built
 * as libwlanapi.so beside WLANScan.exe, where Mono finds DllImport("wlanapi.dll"). Only the
 * functions WLANScan calls, by their real names, signatures and structs. One adapter; the
 * networks in range are read at every scan from the text file named by the environment variable
 * WLANAPI_NETWORKS, one line a network: SSID;signal quality 0-100;open or secured[;profile]
 * ("profile" where a profile is saved). Connect and disconnect change what the next list says,
 * and call the registered callback (source 16, MSM: 3 while connecting, 10 on disconnect).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t DWORD;
typedef uint16_t WCHAR;
typedef struct { unsigned char bytes[16]; } GUID;
typedef struct { DWORD uSSIDLength; unsigned char ucSSID[32]; } DOT11_SSID;

typedef struct {
	WCHAR strProfileName[256];
	DOT11_SSID dot11Ssid;
	int dot11BssType;
	DWORD uNumberOfBssids;
	int bNetworkConnectable;
	DWORD wlanNotConnectableReason;
	DWORD uNumberOfPhyTypes;
	int dot11PhyTypes[8];
	int bMorePhyTypes;
	DWORD wlanSignalQuality;
	int bSecurityEnabled;
	int dot11DefaultAuthAlgorithm;
	int dot11DefaultCipherAlgorithm;
	DWORD dwFlags;
	DWORD dwReserved;
} WLAN_AVAILABLE_NETWORK;

typedef struct { DWORD dwNumberOfItems, dwIndex; WLAN_AVAILABLE_NETWORK Network[1]; } WLAN_AVAILABLE_NETWORK_LIST;
typedef struct { GUID InterfaceGuid; WCHAR strInterfaceDescription[256]; int isState; } WLAN_INTERFACE_INFO;
typedef struct { DWORD dwNumberOfItems, dwIndex; WLAN_INTERFACE_INFO InterfaceInfo[1]; } WLAN_INTERFACE_INFO_LIST;

typedef struct {
	int wlanConnectionMode;
	const WCHAR *strProfile;
	const DOT11_SSID *pDot11Ssid;
	void *pDesiredBssidList;
	int dot11BssType;
	DWORD dwFlags;
} WLAN_CONNECTION_PARAMETERS;

typedef struct { DWORD NotificationSource, NotificationCode; GUID InterfaceGuid; DWORD dwDataSize; void *pData; } WLAN_NOTIFICATION_DATA;
typedef void (*WLAN_NOTIFICATION_CALLBACK)(WLAN_NOTIFICATION_DATA *data, void *context);

#define ERROR_INVALID_PARAMETER 87
#define ERROR_NOT_FOUND 1168
#define WLAN_AVAILABLE_NETWORK_CONNECTED 1
#define WLAN_AVAILABLE_NETWORK_HAS_PROFILE 2
#define WLAN_NOTIFICATION_SOURCE_MSM 16
#define MAX_NETWORKS 64

static const GUID adapter = { { 0x57, 0x4c, 0x41, 0x4e, 1 } };
static const char adapter_name[] = "WLAN stand-in adapter";
static struct network { char ssid[33]; DWORD quality; int secured, profile; } networks[MAX_NETWORKS];
static int count = -1; /* -1: not scanned yet */
static char connected[33];
static WLAN_NOTIFICATION_CALLBACK callback;
static void *callback_context;
static int client;

static void read_networks(void)
{
	const char *path = getenv("WLANAPI_NETWORKS");
	FILE *file = path ? fopen(path, "r") : NULL;
	char line[256], security[16], profile[16];
	int found = 0;
	count = 0;
	while (file && count < MAX_NETWORKS && fgets(line, sizeof line, file)) {
		struct network *n = &networks[count];
		profile[0] = 0;
		if (line[0] == '#' || sscanf(line, "%32[^;\n];%u;%15[^;\n];%15[^;\n]", n->ssid, &n->quality, security, profile) < 3)
			continue;
		n->quality = n->quality > 100 ? 100 : n->quality;
		n->secured = strcmp(security, "secured") == 0;
		n->profile = strcmp(profile, "profile") == 0;
		found |= strcmp(n->ssid, connected) == 0;
		count++;
	}
	if (file)
		fclose(file);
	if (!found)
		connected[0] = 0; /* out of range: no longer connected */
}

static struct network *find_network(const char *ssid)
{
	for (int i = 0; i < count; i++)
		if (strcmp(networks[i].ssid, ssid) == 0)
			return &networks[i];
	return NULL;
}

static void notify(DWORD code)
{
	WLAN_NOTIFICATION_DATA data = { WLAN_NOTIFICATION_SOURCE_MSM, code, adapter, 0, NULL };
	if (callback)
		callback(&data, callback_context);
}

DWORD WlanOpenHandle(DWORD version, void *reserved, DWORD *negotiated, void **handle)
{
	(void)version; (void)reserved;
	if (!handle)
		return ERROR_INVALID_PARAMETER;
	if (negotiated)
		*negotiated = 2;
	*handle = &client;
	return 0;
}

DWORD WlanCloseHandle(void *handle, void *reserved)
{
	(void)handle; (void)reserved;
	callback = NULL;
	return 0;
}

void WlanFreeMemory(void *memory) { free(memory); }

DWORD WlanEnumInterfaces(void *handle, void *reserved, WLAN_INTERFACE_INFO_LIST **list)
{
	WLAN_INTERFACE_INFO_LIST *l = calloc(1, sizeof *l);
	(void)handle; (void)reserved;
	if (!l)
		return ERROR_NOT_FOUND;
	l->dwNumberOfItems = 1;
	l->InterfaceInfo[0].InterfaceGuid = adapter;
	for (size_t i = 0; i < sizeof adapter_name; i++)
		l->InterfaceInfo[0].strInterfaceDescription[i] = (WCHAR)adapter_name[i];
	l->InterfaceInfo[0].isState = connected[0] ? 1 : 4; /* connected, disconnected */
	*list = l;
	return 0;
}

DWORD WlanScan(void *handle, const GUID *guid, const DOT11_SSID *ssid, const void *ie, void *reserved)
{
	(void)handle; (void)guid; (void)ssid; (void)ie; (void)reserved;
	read_networks();
	return 0;
}

DWORD WlanGetAvailableNetworkList(void *handle, const GUID *guid, DWORD flags, void *reserved, WLAN_AVAILABLE_NETWORK_LIST **list)
{
	WLAN_AVAILABLE_NETWORK_LIST *l;
	(void)handle; (void)guid; (void)flags; (void)reserved;
	if (count < 0)
		read_networks();
	l = calloc(1, sizeof *l + (count ? count - 1 : 0) * sizeof(WLAN_AVAILABLE_NETWORK));
	if (!l)
		return ERROR_NOT_FOUND;
	l->dwNumberOfItems = (DWORD)count;
	for (int i = 0; i < count; i++) {
		WLAN_AVAILABLE_NETWORK *a = &l->Network[i];
		struct network *n = &networks[i];
		a->dot11Ssid.uSSIDLength = (DWORD)strlen(n->ssid);
		memcpy(a->dot11Ssid.ucSSID, n->ssid, a->dot11Ssid.uSSIDLength);
		if (n->profile)
			for (size_t c = 0; c <= strlen(n->ssid); c++)
				a->strProfileName[c] = (WCHAR)(unsigned char)n->ssid[c];
		a->dot11BssType = 1;
		a->uNumberOfBssids = 1;
		a->bNetworkConnectable = 1;
		a->wlanSignalQuality = n->quality;
		a->bSecurityEnabled = n->secured;
		a->dot11DefaultAuthAlgorithm = n->secured ? 7 : 1;   /* RSNA-PSK, open */
		a->dot11DefaultCipherAlgorithm = n->secured ? 4 : 0; /* CCMP, none */
		a->dwFlags = (strcmp(n->ssid, connected) == 0 ? WLAN_AVAILABLE_NETWORK_CONNECTED : 0)
			| (n->profile ? WLAN_AVAILABLE_NETWORK_HAS_PROFILE : 0);
	}
	*list = l;
	return 0;
}

DWORD WlanRegisterNotification(void *handle, DWORD source, int ignore_duplicate, WLAN_NOTIFICATION_CALLBACK proc, void *context, void *reserved, DWORD *previous)
{
	(void)handle; (void)ignore_duplicate; (void)reserved;
	if (previous)
		*previous = callback ? WLAN_NOTIFICATION_SOURCE_MSM : 0;
	callback = source ? proc : NULL;
	callback_context = context;
	return 0;
}

/* Mode 0 connects with the saved profile of that name; the others by SSID. A secured network
 * with no saved profile has no key, and is refused. */
DWORD WlanConnect(void *handle, const GUID *guid, const WLAN_CONNECTION_PARAMETERS *parameters, void *reserved)
{
	char ssid[33] = "";
	struct network *n;
	(void)handle; (void)guid; (void)reserved;
	if (!parameters)
		return ERROR_INVALID_PARAMETER;
	if (parameters->wlanConnectionMode == 0 && parameters->strProfile) {
		for (int i = 0; i < 32 && parameters->strProfile[i]; i++)
			ssid[i] = (char)parameters->strProfile[i];
	} else if (parameters->pDot11Ssid && parameters->pDot11Ssid->uSSIDLength <= 32) {
		memcpy(ssid, parameters->pDot11Ssid->ucSSID, parameters->pDot11Ssid->uSSIDLength);
	}
	n = find_network(ssid);
	if (!n || (n->secured && !n->profile))
		return ERROR_NOT_FOUND;
	strcpy(connected, ssid);
	notify(3);
	return 0;
}

DWORD WlanDisconnect(void *handle, const GUID *guid, void *reserved)
{
	(void)handle; (void)guid; (void)reserved;
	if (connected[0]) {
		connected[0] = 0;
		notify(10);
	}
	return 0;
}
