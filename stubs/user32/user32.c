/* Stand-in for Tekla Structures (not the real API): the three user32 functions this project's macro
   calls (MyAssociativeNote.cs), for Mono. One window: the open drawing's window, whose title and
   client size the managed stand-in host sets through standin_set_drawing_window. */
#include <string.h>

static char title[512];
static int width, height;

void standin_set_drawing_window(const char *t, int w, int h)
{
    strncpy(title, t ? t : "", sizeof title - 1);
    width = w;
    height = h;
}

typedef int (*enum_proc)(void *hwnd, int lparam);

/* Any parent: the drawing window is its only child (handle 1), reported while a drawing is open. */
int EnumChildWindows(void *parent, enum_proc proc, int lparam)
{
    if (title[0] && proc) proc((void *)1, lparam);
    return 1;
}

int GetWindowText(void *hwnd, char *text, int count)
{
    if (hwnd != (void *)1 || count <= 0) return 0;
    strncpy(text, title, count - 1);
    text[count - 1] = 0;
    return (int)strlen(text);
}

/* RECT: left, top, right, bottom */
int GetClientRect(void *hwnd, int *rect)
{
    if (hwnd != (void *)1) return 0;
    rect[0] = 0; rect[1] = 0; rect[2] = width; rect[3] = height;
    return 1;
}
