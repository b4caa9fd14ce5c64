/* Stand-in for the user32.dll entry points on the jobs' paths. There are no Windows windows here:
   the calls are taken as done. */
#include <stdint.h>

/* The caret of a text control that Mono draws itself: hiding it is left to Mono. */
int HideCaret(void *window)
{
    return 1;
}

/* A message to a window of the program that started this one (silent import's progress): there is
   no such window here, so it goes nowhere. */
intptr_t SendMessage(void *window, unsigned int message, intptr_t wparam, const void *lparam)
{
    return 0;
}

/* The plug-in tools' windows are not here: placing, focusing and repainting them is taken as
   done. */
int SetWindowPos(void *window, void *after, int x, int y, int width, int height, unsigned int flags)
{
    return 1;
}

void *SetFocus(void *window)
{
    return 0;
}

int ShowWindow(void *window, int show)
{
    return 0;
}

int InvalidateRgn(void *window, void *region, int erase)
{
    return 1;
}

int UpdateWindow(void *window)
{
    return 1;
}
