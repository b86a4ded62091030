/* Stand-in for user32.dll's ShowWindow, which Mono lacks: the window manager is a host program
   here, so the call is accepted and reports success. Built into libuser32.so by src/EIOBoard.csproj. */
int ShowWindow(void *hWnd, int nCmdShow)
{
    (void)hWnd;
    (void)nCmdShow;
    return 1;
}
