/* Stand-in for the Windows user32.dll (the calls SFC30XInput imports), over Xlib,
 * for Mono's System.Windows.Forms on X11.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11
 * A window handle here is what Mono gives as Form.Handle: the X window inside the
 * top-level window (the first child of a child of the root). */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int (*old_handler)(Display *, XErrorEvent *);

static int ignore_error(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

/* Every call opens its own display; X errors (e.g. a window that is gone) are ignored. */
static Display *open_display(void)
{
    pthread_mutex_lock(&lock);
    Display *d = XOpenDisplay(NULL);
    if (!d) { pthread_mutex_unlock(&lock); return NULL; }
    old_handler = XSetErrorHandler(ignore_error);
    return d;
}

static void close_display(Display *d)
{
    XSync(d, False);
    XCloseDisplay(d);
    XSetErrorHandler(old_handler);
    pthread_mutex_unlock(&lock);
}

/* The child of the root that holds w (0 if none). */
static Window top_level(Display *d, Window w)
{
    Window root, parent, *kids;
    unsigned int n;
    while (w) {
        if (!XQueryTree(d, w, &root, &parent, &kids, &n)) return 0;
        if (kids) XFree(kids);
        if (w == root) return 0;
        if (parent == root) return w;
        w = parent;
    }
    return 0;
}

/* The handle Mono uses as Form.Handle: the first child of the top-level window. */
static Window form_handle(Display *d, Window top)
{
    Window root, parent, *kids, h = top;
    unsigned int n;
    if (!top) return 0;
    if (XQueryTree(d, top, &root, &parent, &kids, &n)) {
        if (n > 0) h = kids[0];
        if (kids) XFree(kids);
    }
    return h;
}

/* Window name: _NET_WM_NAME (UTF-8) if set, else WM_NAME. Caller frees with XFree. */
static char *window_name(Display *d, Window w)
{
    Atom type, utf8 = XInternAtom(d, "UTF8_STRING", False);
    int format;
    unsigned long count, rest;
    unsigned char *data = NULL;
    char *name = NULL;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 1024, False,
                           utf8, &type, &format, &count, &rest, &data) == Success && data) {
        if (type == utf8 && format == 8) return (char *)data;
        XFree(data);
    }
    if (XFetchName(d, w, &name)) return name;
    return NULL;
}

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra)
{
    (void)extra;
    printf("keybd_event vk=0x%x scan=0x%x flags=0x%x\n", vk, scan, (unsigned)flags);
    fflush(stdout);
}

/* Virtual key -> PC set-1 scan code, for the keys a pad is likely mapped to. */
static const unsigned char scan_table[][2] = {
    {0x08, 0x0e}, {0x09, 0x0f}, {0x0d, 0x1c}, {0x10, 0x2a}, {0x11, 0x1d}, {0x12, 0x38},
    {0x1b, 0x01}, {0x20, 0x39}, {0x21, 0x49}, {0x22, 0x51}, {0x23, 0x4f}, {0x24, 0x47},
    {0x25, 0x4b}, {0x26, 0x48}, {0x27, 0x4d}, {0x28, 0x50}, {0x2d, 0x52}, {0x2e, 0x53},
    {0xa0, 0x2a}, {0xa1, 0x36}, {0xa2, 0x1d}, {0xa3, 0x1d}, {0xa4, 0x38}, {0xa5, 0x38},
    {0xba, 0x27}, {0xbb, 0x0d}, {0xbc, 0x33}, {0xbd, 0x0c}, {0xbe, 0x34}, {0xbf, 0x35},
    {0xc0, 0x29}, {0xdb, 0x1a}, {0xdc, 0x2b}, {0xdd, 0x1b}, {0xde, 0x28},
};
/* Scan codes of A..Z and of the numeric pad 0..9. */
static const unsigned char letters[26] = {
    0x1e, 0x30, 0x2e, 0x20, 0x12, 0x21, 0x22, 0x23, 0x17, 0x24, 0x25, 0x26, 0x32,
    0x31, 0x18, 0x19, 0x10, 0x13, 0x1f, 0x14, 0x16, 0x2f, 0x11, 0x2d, 0x15, 0x2c};
static const unsigned char numpad[10] = {
    0x52, 0x4f, 0x50, 0x51, 0x4b, 0x4c, 0x4d, 0x47, 0x48, 0x49};

int MapVirtualKey(unsigned int code, unsigned int type)
{
    size_t i;
    if (type != 0) return 0;
    if (code >= 'A' && code <= 'Z') return letters[code - 'A'];
    if (code >= '1' && code <= '9') return code - '1' + 0x02;
    if (code == '0') return 0x0b;
    if (code >= 0x60 && code <= 0x69) return numpad[code - 0x60];
    if (code >= 0x70 && code <= 0x79) return code - 0x70 + 0x3b; /* F1..F10 */
    if (code == 0x7a) return 0x57;                                /* F11 */
    if (code == 0x7b) return 0x58;                                /* F12 */
    for (i = 0; i < sizeof scan_table / sizeof scan_table[0]; i++)
        if (scan_table[i][0] == code) return scan_table[i][1];
    return 0;
}

/* The top-level window with the input focus; under PointerRoot (no window manager)
 * the one under the pointer. Returned as Mono's Form.Handle of that window. */
void *GetForegroundWindow(void)
{
    Display *d = open_display();
    Window focus = 0, top = 0, root, child;
    int revert, rx, ry, wx, wy;
    unsigned int mask;
    if (!d) return NULL;
    XGetInputFocus(d, &focus, &revert);
    if (focus == PointerRoot || focus == None) {
        if (XQueryPointer(d, DefaultRootWindow(d), &root, &child, &rx, &ry, &wx, &wy, &mask))
            top = child; /* the child of the root under the pointer */
    } else {
        top = top_level(d, focus);
    }
    Window h = form_handle(d, top);
    close_display(d);
    return (void *)h;
}

/* A top-level window whose title is `title` (the class is not checked). */
void *FindWindow(const char *cls, const char *title)
{
    Display *d = open_display();
    Window root, parent, *kids, found = 0;
    unsigned int n, i;
    (void)cls;
    if (!d) return NULL;
    if (title && XQueryTree(d, DefaultRootWindow(d), &root, &parent, &kids, &n)) {
        for (i = 0; i < n && !found; i++) {
            char *name = window_name(d, kids[i]);
            if (name && strcmp(name, title) == 0) found = form_handle(d, kids[i]);
            if (name) XFree(name);
        }
        if (kids) XFree(kids);
    }
    close_display(d);
    return (void *)found;
}

/* SendMessage does not wait for the answer here: it posts the message the way Mono's
 * WinForms reads one posted to a window, and returns 0. */
int SendMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    Display *d;
    XEvent ev;
    (void)lparam;
    if (!hwnd || !(d = open_display())) return 0;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.display = d;
    ev.xclient.window = (Window)hwnd;
    ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = (long)wparam;
    ev.xclient.data.l[3] = 0; /* the code passes a string here; not forwarded */
    XSendEvent(d, (Window)hwnd, False, NoEventMask, &ev);
    XFlush(d);
    close_display(d);
    return 0;
}

/* Maps and raises the top-level window that holds hwnd. */
static int raise_window(void *hwnd)
{
    Display *d;
    Window top;
    if (!hwnd || !(d = open_display())) return 0;
    top = top_level(d, (Window)hwnd);
    if (top) XMapRaised(d, top);
    close_display(d);
    return top != 0;
}

int ShowWindow(void *hwnd, int cmd) { (void)cmd; return raise_window(hwnd); }
int ShowWindowAsync(void *hwnd, int cmd) { (void)cmd; return raise_window(hwnd); }
int SetForegroundWindow(void *hwnd) { return raise_window(hwnd); }
