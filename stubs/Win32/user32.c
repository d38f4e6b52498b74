/* Stand-in for the Windows DLL user32.dll, for Mono on Linux: built as libuser32.so, which Mono
   loads for [DllImport("user32.dll")]. The calls that hand a mouse drag to the window manager
   (ReleaseCapture, then SendMessage WM_SYSCOMMAND) do nothing here: the window stays in place. */
int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hwnd, int wMsg, int wParam, int lParam)
{
    return 0;
}
