/*
 * Stand-in for the three Windows user32.dll menu functions the discovery progress window calls
 * to drop the last entry of its system menu (GetSystemMenu, GetMenuItemCount, RemoveMenu). Mono's
 * windows on X11 have no system menu, so each call answers as Windows does for a window without
 * one: no menu handle, no items, nothing removed.
 */
#include <stddef.h>

/* The window's system menu: none. */
void *GetSystemMenu(void *hWnd, int bRevert)
{
    return NULL;
}

/* The number of items of a menu: -1, as for an invalid menu handle. */
int GetMenuItemCount(void *hMenu)
{
    return -1;
}

/* Removes a menu item: fails, there is no menu. */
int RemoveMenu(void *hMenu, unsigned int uPosition, unsigned int uFlags)
{
    return 0;
}
