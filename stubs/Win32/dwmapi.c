/* Stand-in for the Windows DLL dwmapi.dll (desktop composition), for Mono on Linux: built as
   libdwmapi.so, which Mono loads for [DllImport("dwmapi.dll")]. There is no composition here, so
   the borderless windows draw no frame shadow. Only the functions the programs call. */
int DwmIsCompositionEnabled(int *pfEnabled)
{
    *pfEnabled = 0;
    return 0;
}

int DwmSetWindowAttribute(void *hwnd, int attr, int *attrValue, int attrSize)
{
    return 0;
}

int DwmExtendFrameIntoClientArea(void *hWnd, void *pMarInset)
{
    return 0;
}
