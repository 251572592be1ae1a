/*
 * Stands in for the Windows kernel32, user32 and gdi32 calls the project's code makes (GetShortPathName;
 * RegisterWindowMessage, GetDesktopWindow, GetWindow, GetWindowThreadProcessId, SendMessage,
 * SendMessageTimeout, SetWindowPos, SetForegroundWindow, GetIconInfo, CreateIconIndirect, DestroyIcon;
 * DeleteObject), as libwin32.so mapped in place of those DLLs by Mono dllmap files.
 *
 * Windows are the X windows of the display the forms run on (Mono's WinForms X11 driver: a form is a
 * top-level X window whose first child is the form's Handle). A message sent to a window goes to the
 * process that made it as an X ClientMessage of type _SWF_PostMessageAtom, which Mono's driver turns
 * into a call of that window's WndProc. The data of WM_COPYDATA travels through the spool of the
 * receiving process: every process that loads this library maps /dev/shm/win32.<pid> below 2 GB, the
 * sender copies the COPYDATASTRUCT and its bytes there, and lParam is their address in the receiver.
 */
#include <X11/Xlibint.h>
#include <X11/Xatom.h>
#include <X11/extensions/XResproto.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/mman.h>
#include <unistd.h>

#ifndef MAP_32BIT
#define MAP_32BIT 0
#endif
#define SPOOL_SIZE (1 << 20)
#define SPOOL_HEAD 64
#define WM_GETTEXT 13
#define WM_GETTEXTLENGTH 14
#define WM_COPYDATA 74
#define EM_GETSCROLLPOS 0x4DD
#define EM_SETSCROLLPOS 0x4DE
#define BITMAP_MAGIC 0x57334250

struct spool
{
	uint64_t base;
	uint64_t next;
};

struct copydata
{
	intptr_t data;
	int size;
	intptr_t bytes;
};

struct iconinfo
{
	int icon;
	int xHotspot;
	int yHotspot;
	void *mask;
	void *color;
};

struct bitmap
{
	int magic;
	int width;
	int height;
	uint32_t argb[];
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static int (*otherErrors)(Display *, XErrorEvent *);
static int failed;

/* The process's own spool, which senders write into. */
static char spoolName[32];
static int spoolFile = -1;

__attribute__((constructor)) static void OpenSpool(void)
{
	snprintf(spoolName, sizeof spoolName, "/win32.%d", (int)getpid());
	int file = shm_open(spoolName, O_CREAT | O_RDWR | O_TRUNC, 0600);
	if (0 > file)
		return;
	struct spool *spool = MAP_FAILED;
	/* lParam reaches Mono as a 32-bit value of the X event, so the spool must lie below 2 GB. */
	if (0 == ftruncate(file, SPOOL_SIZE))
		spool = mmap((void *)0x40000000, SPOOL_SIZE, PROT_READ | PROT_WRITE, MAP_SHARED | MAP_32BIT, file, 0);
	if (MAP_FAILED != spool && 0x80000000u - SPOOL_SIZE < (uintptr_t)spool)
		munmap(spool, SPOOL_SIZE), spool = MAP_FAILED;
	if (MAP_FAILED == spool)
	{
		close(file);
		shm_unlink(spoolName);
		return;
	}
	spool->base = (uintptr_t)spool;
	/* The shared lock, held until the process ends, tells senders the spool is alive. */
	flock(file, LOCK_SH);
	spoolFile = file;
}

__attribute__((destructor)) static void CloseSpool(void)
{
	if (0 <= spoolFile)
		shm_unlink(spoolName);
}

/* Errors of this library's own requests only set a flag; those of other connections (Mono's) go on. */
static int OnError(Display *d, XErrorEvent *e)
{
	if (d == display)
	{
		failed = 1;
		return 0;
	}
	return otherErrors ? otherErrors(d, e) : 0;
}

/* Takes the lock and returns the library's own X connection, or NULL (lock released) without one. */
static Display *Enter(void)
{
	pthread_mutex_lock(&lock);
	if (!display)
		display = XOpenDisplay(NULL);
	if (!display)
	{
		pthread_mutex_unlock(&lock);
		return NULL;
	}
	int (*previous)(Display *, XErrorEvent *) = XSetErrorHandler(OnError);
	if (OnError != previous)
		otherErrors = previous;
	failed = 0;
	return display;
}

static void Leave(void)
{
	pthread_mutex_unlock(&lock);
}

/* The parent and children of w, bottom first; 0 if w is gone. */
static int Tree(Window w, Window *parent, Window **children, unsigned *count)
{
	Window root;
	*children = NULL;
	*count = 0;
	return XQueryTree(display, w, &root, parent, children, count) && !failed;
}

static Window TopLevel(Window w)
{
	Window parent, *children;
	unsigned count;
	while (Tree(w, &parent, &children, &count))
	{
		XFree(children);
		if (!parent || DefaultRootWindow(display) == parent)
			return w;
		w = parent;
	}
	return 0;
}

/* A top-level window stands for the form whose Handle is its first child. */
static Window FormHandle(Window w)
{
	Window parent, *children, handle = w;
	unsigned count;
	if (Tree(w, &parent, &children, &count) && DefaultRootWindow(display) == parent && count)
		handle = children[0];
	XFree(children);
	return handle;
}

/* The process that made window w, from the X server's X-Resource extension. */
static int ProcessOf(Window w)
{
	Display *dpy = display;
	int opcode, event, error, pid = 0;
	if (!XQueryExtension(dpy, "X-Resource", &opcode, &event, &error))
		return 0;
	xXResQueryClientIdsReq *request;
	xXResQueryClientIdsReply reply;
	xXResClientIdSpec spec = { (CARD32)w, X_XResLocalClientPIDMask };
	LockDisplay(dpy);
	GetReqExtra(XResQueryClientIds, sz_xXResClientIdSpec, request);
	request->reqType = opcode;
	request->XResReqType = X_XResQueryClientIds;
	request->numSpecs = 1;
	memcpy(request + 1, &spec, sizeof spec);
	if (_XReply(dpy, (xReply *)&reply, 0, xFalse))
	{
		for (CARD32 i = 0; i < reply.numIds; i++)
		{
			xXResClientIdValue value;
			CARD32 data = 0;
			_XRead(dpy, (char *)&value, sz_xResClientIdValue);
			if ((value.spec.mask & X_XResLocalClientPIDMask) && 4 == value.length)
				_XRead(dpy, (char *)&data, 4), pid = data;
			else
				_XEatData(dpy, value.length);
		}
	}
	UnlockDisplay(dpy);
	SyncHandle();
	return pid;
}

/* The caption of window w as UTF-8 (_NET_WM_NAME, else WM_NAME); free with XFree. */
static char *Caption(Window w)
{
	Atom type;
	int format;
	unsigned long count, rest;
	unsigned char *text = NULL;
	XGetWindowProperty(display, w, XInternAtom(display, "_NET_WM_NAME", False), 0, 4096, False,
			XInternAtom(display, "UTF8_STRING", False), &type, &format, &count, &rest, &text);
	if (!failed && text && 8 == format)
		return (char *)text;
	if (text)
		XFree(text);
	text = NULL;
	failed = 0;
	XFetchName(display, w, (char **)&text);
	return (char *)text;
}

/* Copies the COPYDATASTRUCT and its bytes into the spool of process pid; returns their address there. */
static intptr_t ToSpool(int pid, const struct copydata *data)
{
	char name[32];
	size_t size = (sizeof *data + (size_t)data->size + 15) & ~(size_t)15;
	snprintf(name, sizeof name, "/win32.%d", pid);
	if (0 > data->size || SPOOL_SIZE - SPOOL_HEAD < size)
		return 0;
	int file = shm_open(name, O_RDWR, 0);
	if (0 > file)
		return 0;
	intptr_t address = 0;
	struct spool *spool = mmap(NULL, SPOOL_SIZE, PROT_READ | PROT_WRITE, MAP_SHARED, file, 0);
	/* Nobody holding the shared lock means the spool is left over from an ended process. */
	if (MAP_FAILED != spool && 0 != flock(file, LOCK_EX | LOCK_NB))
	{
		uint64_t start, next;
		do
		{
			start = __atomic_load_n(&spool->next, __ATOMIC_SEQ_CST);
			next = (SPOOL_SIZE - SPOOL_HEAD < start + size ? 0 : start) + size;
		}
		while (!__atomic_compare_exchange_n(&spool->next, &start, next, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST));
		start = next - size;
		struct copydata *copy = (struct copydata *)((char *)spool + SPOOL_HEAD + start);
		address = spool->base + SPOOL_HEAD + start;
		copy->data = data->data;
		copy->size = data->size;
		copy->bytes = address + sizeof *copy;
		memcpy(copy + 1, (void *)data->bytes, data->size);
	}
	if (MAP_FAILED != spool)
		munmap(spool, SPOOL_SIZE);
	close(file);
	return address;
}

int GetShortPathName(const char *longPath, char *shortPath, int size)
{
	int length = longPath ? (int)strlen(longPath) : 0;
	if (!longPath || size <= length)
		return longPath ? length + 1 : 0;
	memcpy(shortPath, longPath, length + 1);
	return length;
}

unsigned RegisterWindowMessage(const char *name)
{
	/* FNV-1a of the name without regard to case, into the range of registered messages. */
	uint32_t hash = 2166136261u;
	for (; *name; name++)
		hash = (hash ^ (unsigned char)(('A' <= *name && 'Z' >= *name) ? *name + 32 : *name)) * 16777619u;
	return 0xC000 + hash % 0x4000;
}

Window GetDesktopWindow(void)
{
	if (!Enter())
		return 0;
	Window root = DefaultRootWindow(display);
	Leave();
	return root;
}

/* GW_HWNDFIRST 0, GW_HWNDLAST 1, GW_HWNDNEXT 2, GW_HWNDPREV 3, GW_CHILD 5; Z order is top first. */
Window GetWindow(Window w, unsigned command)
{
	Window parent, *children, found = 0;
	unsigned count;
	if (!Enter())
		return 0;
	if (5 == command)
	{
		if (Tree(w, &parent, &children, &count) && count)
			found = children[count - 1];
		XFree(children);
	}
	else if (4 > command && Tree(w, &parent, &children, &count))
	{
		XFree(children);
		if (parent && Tree(parent, &parent, &children, &count))
		{
			for (unsigned i = 0; i < count; i++)
			{
				if (children[i] != w)
					continue;
				if (0 == command || 1 == command)
					found = children[0 == command ? count - 1 : 0];
				else if (2 == command && 0 < i)
					found = children[i - 1];
				else if (3 == command && i + 1 < count)
					found = children[i + 1];
			}
		}
		XFree(children);
	}
	Leave();
	return found;
}

int GetWindowThreadProcessId(Window w, int *processId)
{
	int pid = 0;
	if (Enter())
	{
		pid = ProcessOf(w);
		Leave();
	}
	if (processId)
		*processId = pid;
	/* A form's thread is its process's main thread, whose id is the process id. */
	return pid;
}

int SendMessageTimeout(Window w, unsigned message, unsigned wParam, char *lParam, unsigned flags, unsigned timeout, int *result)
{
	if ((WM_GETTEXT != message && WM_GETTEXTLENGTH != message) || !Enter())
		return 0;
	char *text = Caption(w);
	int length = text ? (int)strlen(text) : 0, done = !failed;
	if (WM_GETTEXT == message)
	{
		length = wParam && lParam ? (length < (int)wParam ? length : (int)wParam - 1) : 0;
		if (lParam && wParam)
		{
			memcpy(lParam, text ? text : "", length);
			lParam[length] = 0;
		}
	}
	if (text)
		XFree(text);
	Leave();
	if (result)
		*result = length;
	return done;
}

intptr_t SendMessage(Window w, unsigned message, uintptr_t wParam, intptr_t lParam)
{
	/* Mono's text boxes keep no scroll position to read or set: the position is the origin. */
	if (EM_GETSCROLLPOS == message || EM_SETSCROLLPOS == message)
	{
		if (EM_GETSCROLLPOS == message && lParam)
			memset((void *)lParam, 0, 2 * sizeof(int));
		return 1;
	}
	if (!Enter())
		return 0;
	Window handle = FormHandle(w);
	if (WM_COPYDATA == message)
		lParam = lParam ? ToSpool(ProcessOf(handle), (struct copydata *)lParam) : 0;
	XEvent event = { 0 };
	event.xclient.type = ClientMessage;
	event.xclient.window = handle;
	event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
	event.xclient.format = 32;
	event.xclient.data.l[0] = handle;
	event.xclient.data.l[1] = message;
	event.xclient.data.l[2] = wParam;
	event.xclient.data.l[3] = lParam;
	int sent = !failed && (WM_COPYDATA != message || lParam) && XSendEvent(display, handle, False, NoEventMask, &event);
	XSync(display, False);
	sent = sent && !failed;
	Leave();
	return sent;
}

static void NetState(Window top, const char *type, long a, long b)
{
	XEvent event = { 0 };
	event.xclient.type = ClientMessage;
	event.xclient.window = top;
	event.xclient.message_type = XInternAtom(display, type, False);
	event.xclient.format = 32;
	event.xclient.data.l[0] = a;
	event.xclient.data.l[1] = b;
	XSendEvent(display, DefaultRootWindow(display), False, SubstructureRedirectMask | SubstructureNotifyMask, &event);
}

/* Only the Z order: HWND_TOPMOST (-1) keeps the window above the others, HWND_NOTOPMOST (-2) ends that. */
int SetWindowPos(Window w, intptr_t after, int x, int y, int width, int height, unsigned flags)
{
	if (!Enter())
		return 0;
	Window top = TopLevel(w);
	if (top && (-1 == after || -2 == after))
		NetState(top, "_NET_WM_STATE", -1 == after ? 1 : 0, XInternAtom(display, "_NET_WM_STATE_ABOVE", False));
	if (top && -2 != after)
		XRaiseWindow(display, top);
	XSync(display, False);
	int done = top && !failed;
	Leave();
	return done;
}

int SetForegroundWindow(Window w)
{
	if (!Enter())
		return 0;
	Window top = TopLevel(w);
	if (top)
	{
		XRaiseWindow(display, top);
		NetState(top, "_NET_ACTIVE_WINDOW", 2, CurrentTime);
		XSetInputFocus(display, top, RevertToParent, CurrentTime);
	}
	XSync(display, False);
	int done = top && !failed;
	Leave();
	return done;
}

/* An HICON here is the GDI+ bitmap that Mono's Bitmap.GetHicon makes (libgdiplus). */
static void *Gdiplus(const char *name)
{
	static void *library;
	if (!library)
		library = dlopen("libgdiplus.so.0", RTLD_LAZY);
	return library ? dlsym(library, name) : NULL;
}

/* The colour bitmap is a copy of the icon's pixels; it has no mask (the alpha is the mask). */
int GetIconInfo(void *icon, struct iconinfo *info)
{
	int (*width)(void *, unsigned *) = Gdiplus("GdipGetImageWidth");
	int (*height)(void *, unsigned *) = Gdiplus("GdipGetImageHeight");
	int (*pixel)(void *, int, int, uint32_t *) = Gdiplus("GdipBitmapGetPixel");
	unsigned w, h;
	if (!icon || !width || !height || !pixel || width(icon, &w) || height(icon, &h) || 1024 < w || 1024 < h)
		return 0;
	struct bitmap *color = malloc(sizeof *color + (size_t)w * h * 4);
	if (!color)
		return 0;
	color->magic = BITMAP_MAGIC;
	color->width = w;
	color->height = h;
	for (unsigned y = 0; y < h; y++)
		for (unsigned x = 0; x < w; x++)
			if (pixel(icon, x, y, &color->argb[y * w + x]))
				color->argb[y * w + x] = 0;
	info->icon = 1;
	info->xHotspot = w / 2;
	info->yHotspot = h / 2;
	info->mask = NULL;
	info->color = color;
	return 1;
}

/* An X cursor (what Mono's Cursor(IntPtr) takes): black where the picture is dark, white where light. */
Cursor CreateIconIndirect(struct iconinfo *info)
{
	struct bitmap *color = info ? info->color : NULL;
	if (!color || BITMAP_MAGIC != color->magic || !Enter())
		return 0;
	int w = color->width, h = color->height, stride = (w + 7) / 8;
	char *bits = calloc(2, (size_t)stride * h);
	Cursor cursor = 0;
	if (bits)
	{
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++)
			{
				uint32_t p = color->argb[y * w + x];
				int bit = 1 << (x % 8), at = y * stride + x / 8;
				if (((p >> 16 & 255) * 3 + (p >> 8 & 255) * 6 + (p & 255)) < 1280)
					bits[at] |= bit;
				if (128 <= p >> 24)
					bits[stride * h + at] |= bit;
			}
		Window root = DefaultRootWindow(display);
		Pixmap source = XCreateBitmapFromData(display, root, bits, w, h);
		Pixmap mask = XCreateBitmapFromData(display, root, bits + stride * h, w, h);
		XColor black = { 0 }, white = { 0, 65535, 65535, 65535, DoRed | DoGreen | DoBlue, 0 };
		int x = info->icon ? w / 2 : info->xHotspot, y = info->icon ? h / 2 : info->yHotspot;
		cursor = XCreatePixmapCursor(display, source, mask, &black, &white, x < w ? x : w - 1, y < h ? y : h - 1);
		XFreePixmap(display, source);
		XFreePixmap(display, mask);
		XSync(display, False);
		if (failed)
			cursor = 0;
		free(bits);
	}
	Leave();
	return cursor;
}

int DestroyIcon(void *icon)
{
	int (*dispose)(void *) = Gdiplus("GdipDisposeImage");
	return icon && dispose && 0 == dispose(icon);
}

int DeleteObject(struct bitmap *object)
{
	if (!object || BITMAP_MAGIC != object->magic)
		return 0;
	object->magic = 0;
	free(object);
	return 1;
}
