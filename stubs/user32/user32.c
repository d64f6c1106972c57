/* Stand-in for Windows' input injection in user32.dll (SetCursorPos, mouse_event, keybd_event),
   built as libuser32.so: each call prints one line with its arguments instead of moving the
   pointer or pressing a key. */
#include <stdio.h>

int SetCursorPos(int x, int y)
{
    printf("SetCursorPos(%d, %d)\n", x, y);
    fflush(stdout);
    return 1;
}

void mouse_event(unsigned int dwFlags, int dx, int dy, int dwData, void *dwExtraInfo)
{
    printf("mouse_event(0x%04X, %d, %d, %d)\n", dwFlags, dx, dy, dwData);
    fflush(stdout);
}

void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, void *dwExtraInfo)
{
    printf("keybd_event(%u, %u, 0x%04X)\n", bVk, bScan, dwFlags);
    fflush(stdout);
}
