/*
 * Stand-in for the part of Windows that Unit calls: GetDC and ReleaseDC (user32.dll) and
 * GetDeviceCaps (gdi32.dll). It answers from the X display instead of a Windows device context,
 * for Mono off Windows; DORLERIO.eForm.ImageView.dll.config maps both DLLs here.
 */
#include <X11/Xlib.h>

#define LOGPIXELSX 88
#define LOGPIXELSY 90

/* The "device context" is the X display connection; hWnd is ignored, as Unit passes the screen. */
void *GetDC(void *hWnd)
{
    return XOpenDisplay(NULL);
}

int ReleaseDC(void *hWnd, void *hDC)
{
    if (hDC == NULL)
    {
        return 0;
    }
    XCloseDisplay((Display *)hDC);
    return 1;
}

/* Pixels per inch of the default screen, from its size in pixels and in millimetres. */
int GetDeviceCaps(void *hdc, int nIndex)
{
    Display *display = (Display *)hdc;
    int screen;
    if (display == NULL)
    {
        return 0;
    }
    screen = DefaultScreen(display);
    if (nIndex == LOGPIXELSX)
    {
        return (int)(DisplayWidth(display, screen) * 25.4 / DisplayWidthMM(display, screen) + 0.5);
    }
    if (nIndex == LOGPIXELSY)
    {
        return (int)(DisplayHeight(display, screen) * 25.4 / DisplayHeightMM(display, screen) + 0.5);
    }
    return 0;
}
