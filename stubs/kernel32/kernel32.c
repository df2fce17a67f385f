/* Stand-in for the one kernel32.dll entry point the program calls that Mono does not have:
 * SetThreadExecutionState, with which a running calculation keeps the computer awake
 * (SC_D.PreventFromSleeping / StopPreventFromSleeping). Built with gcc into libkernel32.so; the
 * exe's config maps this entry of kernel32.dll to it by a <dllentry>. It keeps the execution state
 * the way Windows does (per thread; ES_CONTINUOUS keeps the flags until the next call, without it
 * they only count for this call) and returns the previous state; there is no power manager here
 * to tell, so the state is only kept. */
#define EXPORT __attribute__((visibility("default")))
#define ES_CONTINUOUS 0x80000000u

static __thread unsigned int state = ES_CONTINUOUS;

EXPORT unsigned int SetThreadExecutionState(unsigned int esFlags)
{
    unsigned int previous = state;
    if (esFlags & ES_CONTINUOUS) state = esFlags;
    return previous;
}
