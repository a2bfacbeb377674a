/* Stands in for the Windows user32.dll calls the app makes (SetWindowLong, GetWindowLong,
   ReleaseCapture, SendMessage, AnimateWindow): Mono's own user32 mapping lacks some of them.
   Build: gcc -shared -fPIC -o libuser32stub.so user32.c   (next to PriveVel.exe)
   Map:   <dllmap dll="user32" target="libuser32stub.so"/> and the same for "user32.dll". */
#include <stdint.h>

#define SLOTS 256
static intptr_t hwnds[SLOTS];
static int indexes[SLOTS], values[SLOTS], used;

/* Window longs are kept per (window, index), so GetWindowLong answers what SetWindowLong stored. */
static int *slot(intptr_t hwnd, int index, int add)
{
    for (int i = 0; i < used; i++)
        if (hwnds[i] == hwnd && indexes[i] == index) return &values[i];
    if (!add) return 0;
    int i = used < SLOTS ? used++ : (int)((uintptr_t)hwnd % SLOTS);
    hwnds[i] = hwnd; indexes[i] = index; values[i] = 0;
    return &values[i];
}

int GetWindowLong(intptr_t hwnd, int index) { int *v = slot(hwnd, index, 0); return v ? *v : 0; }

int SetWindowLong(intptr_t hwnd, int index, int value)
{
    int *v = slot(hwnd, index, 1), old = *v;
    *v = value;
    return old;
}

/* No mouse capture is held here, so releasing it succeeds. */
int ReleaseCapture(void) { return 1; }

/* No window procedure to deliver to: the message is handled with result 0. */
int SendMessage(intptr_t hwnd, int msg, int wparam, int lparam) { return 0; }

/* The caller flips the control's Visible itself after a successful call. */
int AnimateWindow(intptr_t hwnd, int msec, int flags) { return 1; }
