/* Stand-in for Windows' user32.dll: the two entry points of the main window's full-screen command
   (MainFrm.FullScreen), answered as a desktop without a task bar would, and the process lookup of the
   Excel export (ExpEXCEL.KillProcess). ./run.sh setup builds it as
   libuser32.so; src/App.config maps user32.dll to it. */

/* No window of the asked class exists (there is no task bar "Shell_TrayWnd"), so the handle is null. */
void *FindWindowEx(void *parent, void *childAfter, const char *className, const char *windowName)
{
    return 0;
}

/* Reports the window as shown before, as user32 does for a visible window. */
int ShowWindow(int hwnd, int nCmdShow)
{
    return 1;
}

/* The Excel stand-in numbers its window by the id of its placeholder process (stubs/Excel). */
int GetWindowThreadProcessId(int hwnd, int *processId)
{
    *processId = hwnd;
    return hwnd;
}
