/* Stand-in for SetForegroundWindow of Windows' user32.dll, which the browse classes (BrowFox*) call to give the
   focus back to a company program's window. Built by JALRAZO.csproj into libuser32.so beside JALRAZO.exe, where
   Mono finds [DllImport("user32.dll")]. There is no window to raise here: nonzero (TRUE) for a non-null handle. */
int SetForegroundWindow(void *hWnd)
{
    return hWnd != 0;
}
