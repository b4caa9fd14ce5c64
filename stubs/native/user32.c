/* Stand-in for the user32.dll entry points on the jobs' paths. There are no Windows windows here:
   the calls are taken as done. */

/* The caret of a text control that Mono draws itself: hiding it is left to Mono. */
int HideCaret(void *window)
{
    return 1;
}
