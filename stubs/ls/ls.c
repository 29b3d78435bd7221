/*
 * Stand-in for the maker's LS support library, which cannot be had: built as lib<Unknown>.so
 * beside WLANScan.exe, where Mono finds the DllImport("<Unknown>") declarations of Module1.
 * It holds only the functions that run. The XLS_ text functions return their own names, since
 * the real texts live in native code that is not ours to read. The licence check and the
 * registration always refuse. libc, which this library links, serves memset, strcpy, strlen and
 * gethostbyname.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef unsigned char bool8;
typedef bool8 (*notify_proc)(void *owner, unsigned int *events, void *param);

/* The owner handle: the window reads and writes the two window handles at its start (TLSOwner). */
typedef struct owner {
	int bmp_hWnd;
	int wmd_hWnd;
	struct owner *parent;
	pthread_mutex_t lock;
	pthread_cond_t cond;
	pthread_t thread;
	int running, stop;
	unsigned int events;
	unsigned long posted, delivered;
	notify_proc proc;
	void *param;
} owner;

#define XLS_TEXT(name) const char *name(void *o) { (void)o; return #name; }
#define XLS_TEXT2(name) const char *name(void *o, const char *p) { (void)o; (void)p; return #name; }

XLS_TEXT2(XLS_PROGRAM_NAME)
XLS_TEXT2(XLS_PROGRAM_INFO_URL)
XLS_TEXT2(XLS_HTTP_ANBIETER)
XLS_TEXT(XLS_BTN_SCHLIESSEN)
XLS_TEXT(XLS_BTN_SCAN_START)
XLS_TEXT(XLS_BTN_SCAN_STOP)
XLS_TEXT(XLS_BTN_CONNECT)
XLS_TEXT(XLS_BTN_DISCONNECT)
XLS_TEXT(XLS_TXT_AUSBLENDEN)
XLS_TEXT(XLS_TXT_MODIFY_TCPIPCONFIG)
XLS_TEXT(XLS_TXT_ONLY_OPEN_WLANSCAN)
XLS_TEXT(XLS_INFO_WLANSCANNER)
XLS_TEXT(XLS_BTN_HELP)
XLS_TEXT(XLS_BTN_ABOUT)
XLS_TEXT(XLS_BTN_UPDATEVIEW)
XLS_TEXT(XLS_BTN_LIZENZ_NOW)
XLS_TEXT(XLS_TXT_FACEBOOKLINK)
XLS_TEXT(XLS_TXT_TWITTERLINK)
XLS_TEXT(XLS_TXT_BZN_WLANSCAN)

/* The licence check: the product is never registered here. */
bool8 XLS_IsRegOK(void *o, const char *product, bool8 b)
{
	(void)o; (void)product; (void)b;
	return 0;
}

/* The registration dialog: it always refuses. */
bool8 aoh(void *o, void *hwnd, bool8 b1, bool8 b2, const char *p)
{
	(void)o; (void)hwnd; (void)b1; (void)b2; (void)p;
	return 0;
}

/* The Windows C runtime names that libc lacks. */
void *new(unsigned int size) { return malloc(size); }
void delete(void *p) { free(p); }
int _stricmp(const char *a, const char *b) { return strcasecmp(a, b); }

/* A new owner handle for each call, freed by the caller with delete. */
owner *GetLSOwnerHandle(const char *product, owner *parent, bool8 *created, bool8 b, const char *user)
{
	owner *o = calloc(1, sizeof *o);
	(void)product; (void)b; (void)user;
	if (o) {
		o->parent = parent;
		pthread_mutex_init(&o->lock, NULL);
		pthread_cond_init(&o->cond, NULL);
	}
	if (created)
		*created = o != NULL;
	return o;
}

/* The notify thread: it hands the raised event bits to the callback, one batch at a time. */
static void *notify_thread(void *arg)
{
	owner *o = arg;
	pthread_mutex_lock(&o->lock);
	while (!o->stop) {
		if (o->events) {
			unsigned int events = o->events;
			unsigned long posted = o->posted;
			o->events = 0;
			pthread_mutex_unlock(&o->lock);
			o->proc(o, &events, o->param);
			pthread_mutex_lock(&o->lock);
			o->delivered = posted;
			pthread_cond_broadcast(&o->cond);
		} else {
			pthread_cond_wait(&o->cond, &o->lock);
		}
	}
	pthread_mutex_unlock(&o->lock);
	return NULL;
}

bool8 DoCreateLSNotifyThread(owner *o, notify_proc proc, void *param, unsigned int *handle)
{
	if (!o || o->running || !proc)
		return 0;
	o->proc = proc;
	o->param = param;
	o->stop = 0;
	if (pthread_create(&o->thread, NULL, notify_thread, o))
		return 0;
	o->running = 1;
	if (handle)
		*handle = 1;
	return 1;
}

/* Raises event bits for the notify thread; with wait, returns once they were handed on. */
bool8 DoSetLSNotifyEvent(owner *o, unsigned int events, bool8 wait)
{
	unsigned long posted;
	if (!o || !o->running)
		return 0;
	pthread_mutex_lock(&o->lock);
	o->events |= events;
	posted = ++o->posted;
	pthread_cond_broadcast(&o->cond);
	while (wait && o->delivered < posted)
		pthread_cond_wait(&o->cond, &o->lock);
	pthread_mutex_unlock(&o->lock);
	return 1;
}

bool8 DoCloseLSNotifyThread(owner *o, unsigned int *handle)
{
	if (!o || !o->running)
		return 0;
	pthread_mutex_lock(&o->lock);
	o->stop = 1;
	pthread_cond_broadcast(&o->cond);
	pthread_mutex_unlock(&o->lock);
	pthread_join(o->thread, NULL);
	o->running = 0;
	if (handle)
		*handle = 0;
	return 1;
}
