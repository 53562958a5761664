/*
 * Stand-in for Windows' user32.dll, built into libuser32.so beside soldatec.exe, where Mono's
 * DllImport("user32.dll") finds it. It holds only the user32 functions that the program calls at
 * run time, done over X11: GetForegroundWindow, GetCursorPos, RegisterHotKey, UnregisterHotKey.
 *
 * A hot key is a grab of the key on the root window. A listener thread reads the grabbed key
 * presses and posts WM_HOTKEY with the key's id to the registering window, as a ClientMessage of
 * the atom _SWF_PostMessageAtom, which Mono's X11 driver turns into a posted window message.
 * Keys: Escape and F1 to F12, by their virtual-key codes.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 0x0001
#define MOD_CONTROL 0x0002
#define MOD_SHIFT 0x0004
#define MOD_WIN 0x0008
#define MAX_HOTKEYS 32

typedef struct { int x; int y; } POINT;

struct hotkey { int used; uintptr_t hwnd; int id; KeyCode code; unsigned int mods; };

/* Caps Lock and Num Lock must not stop a hot key, so each key is grabbed with all four. */
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static Display *display;
static Atom post_atom;
static XErrorHandler previous_handler;
static volatile int x_error;
static struct hotkey hotkeys[MAX_HOTKEYS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int listening;

/* Xlib's default handler ends the process: errors on this connection are only noted. */
static int on_error(Display *d, XErrorEvent *e)
{
    if (d != display)
        return previous_handler ? previous_handler(d, e) : 0;
    x_error = e->error_code;
    return 0;
}

static Display *open_display(void)
{
    pthread_mutex_lock(&lock);
    if (!display && (display = XOpenDisplay(NULL)) != NULL) {
        previous_handler = XSetErrorHandler(on_error);
        post_atom = XInternAtom(display, "_SWF_PostMessageAtom", False);
    }
    pthread_mutex_unlock(&lock);
    return display;
}

static void post_hotkey(uintptr_t hwnd, int id)
{
    XEvent message = { 0 };
    message.xclient.type = ClientMessage;
    message.xclient.window = (Window)hwnd;
    message.xclient.message_type = post_atom;
    message.xclient.format = 32;
    message.xclient.data.l[0] = (long)hwnd;
    message.xclient.data.l[1] = WM_HOTKEY;
    message.xclient.data.l[2] = id;
    XSendEvent(display, (Window)hwnd, False, NoEventMask, &message);
    XFlush(display);
}

static void *listen_hotkeys(void *unused)
{
    struct pollfd connection = { ConnectionNumber(display), POLLIN, 0 };
    (void)unused;
    for (;;) {
        while (XPending(display)) {
            XEvent event;
            XNextEvent(display, &event);
            if (event.type != KeyPress)
                continue;
            unsigned int mods = event.xkey.state & ~(LockMask | Mod2Mask);
            pthread_mutex_lock(&lock);
            for (int i = 0; i < MAX_HOTKEYS; i++)
                if (hotkeys[i].used && hotkeys[i].code == event.xkey.keycode && hotkeys[i].mods == mods)
                    post_hotkey(hotkeys[i].hwnd, hotkeys[i].id);
            pthread_mutex_unlock(&lock);
        }
        poll(&connection, 1, 200);
    }
    return NULL;
}

static KeySym keysym_of(unsigned int vk)
{
    if (vk == 0x1B)
        return XK_Escape;
    if (vk >= 0x70 && vk <= 0x7B)
        return XK_F1 + (vk - 0x70);
    return NoSymbol;
}

static unsigned int x_modifiers(unsigned int fsModifiers)
{
    return (fsModifiers & MOD_ALT ? Mod1Mask : 0) | (fsModifiers & MOD_CONTROL ? ControlMask : 0)
        | (fsModifiers & MOD_SHIFT ? ShiftMask : 0) | (fsModifiers & MOD_WIN ? Mod4Mask : 0);
}

static void grab(KeyCode code, unsigned int mods, int on)
{
    Window root = DefaultRootWindow(display);
    for (int i = 0; i < 4; i++) {
        if (on)
            XGrabKey(display, code, mods | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(display, code, mods | lock_masks[i], root);
    }
}

void *GetForegroundWindow(void)
{
    Window focus = None;
    int revert;
    if (!open_display())
        return NULL;
    XGetInputFocus(display, &focus, &revert);
    return (void *)(uintptr_t)focus;
}

int GetCursorPos(POINT *point)
{
    Window root, child;
    int root_x, root_y, x, y;
    unsigned int mask;
    if (!open_display() || !XQueryPointer(display, DefaultRootWindow(display), &root, &child, &root_x, &root_y, &x, &y, &mask))
        return 0;
    point->x = root_x;
    point->y = root_y;
    return 1;
}

int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    KeySym sym = keysym_of(vk);
    unsigned int mods = x_modifiers(fsModifiers);
    KeyCode code;
    int slot = -1;
    if (sym == NoSymbol || !open_display() || !(code = XKeysymToKeycode(display, sym)))
        return 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HOTKEYS; i++) {
        if (hotkeys[i].used && hotkeys[i].hwnd == (uintptr_t)hWnd && hotkeys[i].id == id)
            slot = -2;
        if (slot == -1 && !hotkeys[i].used)
            slot = i;
    }
    if (slot < 0) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    /* A key that another program holds gives BadAccess: the key is then not registered. */
    x_error = 0;
    grab(code, mods, 1);
    XSync(display, False);
    if (x_error) {
        grab(code, mods, 0);
        XFlush(display);
        pthread_mutex_unlock(&lock);
        return 0;
    }
    hotkeys[slot] = (struct hotkey){ 1, (uintptr_t)hWnd, id, code, mods };
    if (!listening) {
        pthread_t listener;
        listening = pthread_create(&listener, NULL, listen_hotkeys, NULL) == 0;
    }
    pthread_mutex_unlock(&lock);
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    int slot = -1, shared = 0;
    if (!open_display())
        return 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HOTKEYS; i++) {
        if (hotkeys[i].used && hotkeys[i].hwnd == (uintptr_t)hWnd && hotkeys[i].id == id) {
            hotkeys[i].used = 0;
            slot = i;
        }
    }
    /* The grab stays while another window still holds the same key. */
    for (int i = 0; slot >= 0 && i < MAX_HOTKEYS; i++)
        shared |= hotkeys[i].used && hotkeys[i].code == hotkeys[slot].code && hotkeys[i].mods == hotkeys[slot].mods;
    if (slot >= 0 && !shared) {
        grab(hotkeys[slot].code, hotkeys[slot].mods, 0);
        XFlush(display);
    }
    pthread_mutex_unlock(&lock);
    return slot >= 0;
}
