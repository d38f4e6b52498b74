/* Stand-in for the user32 calls of the main program's window code under Mono, mapped by the
 * <dllmap> entries of the program's .config. They only decorate or place windows, so here they
 * change nothing: dragging a window by its title bar (ReleaseCapture, SendMessage with
 * WM_SYSCOMMAND), bringing the running instance to the front (ShowWindowAsync,
 * SetForegroundWindow) and the simulated mouse press after FrmLogs' search (mouse_event). */
#include <stdint.h>

void ReleaseCapture(void) { }

intptr_t SendMessageA(intptr_t hwnd, int msg, int wparam, int lparam) { return 0; }

int ShowWindowAsync(intptr_t hwnd, int cmd) { return 1; }

int SetForegroundWindow(intptr_t hwnd) { return 1; }

void mouse_event(unsigned flags, unsigned dx, unsigned dy, unsigned buttons, unsigned extra) { }
