/* Stand-in for the one function of kernel32.dll that stops a job under Mono: SetThreadExecutionState,
 * by which SC_D.PreventFromSleeping keeps Windows awake while a calculation runs (SC_WUFIplus).
 * Linux has no such state; the stand-in keeps the state the program sets as Windows does: a call with
 * ES_CONTINUOUS makes its flags the lasting state, one without it only resets the idle timer and
 * leaves the state; the previous state is returned. Built with gcc into libKernel32.so; the exe's
 * config maps this entry of kernel32.dll to it by a <dllmap>/<dllentry>. */
#define EXPORT __attribute__((visibility("default")))
#define ES_CONTINUOUS 0x80000000u

static unsigned int state = ES_CONTINUOUS;

EXPORT unsigned int SetThreadExecutionState(unsigned int esFlags)
{
    unsigned int previous = state;
    if (esFlags & ES_CONTINUOUS) state = esFlags;
    return previous;
}
