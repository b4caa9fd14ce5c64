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

intptr_t SendMessageW(void *window, unsigned int message, intptr_t wparam, const void *lparam)
{
    return 0;
}
