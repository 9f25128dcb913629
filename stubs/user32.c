/* A stand-in for Windows' user32.dll, built as libuser32.so where there is no Windows: it holds just the two
 * calls that the HideFlags dialog makes to drag its borderless form. It does not move the window; each call
 * writes one line to standard error that says what was asked of Windows. */
#include <stdio.h>

int ReleaseCapture(void)
{
    fprintf(stderr, "user32 stand-in: ReleaseCapture()\n");
    return 1;
}

int SendMessage(void *hWnd, int Msg, int wParam, int lParam)
{
    fprintf(stderr, "user32 stand-in: SendMessage(%p, 0x%X, %d, %d)\n", hWnd, Msg, wParam, lParam);
    return 0;
}
