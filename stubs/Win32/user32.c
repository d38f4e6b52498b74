/* Stand-in for the Windows DLL user32.dll, for Mono on Linux: built as libuser32.so, which Mono
   loads for [DllImport("user32.dll")]. The calls that hand a mouse drag to the window manager
   (ReleaseCapture, then SendMessage WM_SYSCOMMAND) do nothing here: the window stays in place; so
   do the main program's calls that bring its running window to the front (ShowWindowAsync,
   SetForegroundWindow) and FrmLogs' simulated mouse press (mouse_event). */
int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hwnd, int wMsg, int wParam, int lParam)
{
    return 0;
}

int SendMessageA(void *hwnd, int wMsg, int wParam, int lParam)
{
    return 0;
}

int ShowWindowAsync(void *hwnd, int nCmdShow)
{
    return 1;
}

int SetForegroundWindow(void *hwnd)
{
    return 1;
}

void mouse_event(unsigned int dwFlags, unsigned int dx, unsigned int dy, unsigned int dwData, unsigned long dwExtraInfo)
{
}
