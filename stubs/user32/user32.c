/*
 * Stand-in for the Windows library user32.dll, which does not exist under Mono.
 * frmMain's "?" button calls ReleaseCapture and SendMessage(WM_SYSCOMMAND, SC_CONTEXTHELP)
 * to enter the context help mode of the Windows window manager. There is no such mode here:
 * both calls are answered plainly, so that the button runs without an error.
 * Built by src/Kinoposter.csproj with gcc and mapped by the <dllmap> in src/app.config.
 */
#include <stdint.h>

int ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(intptr_t hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
