/* Stand-in for Windows CE's coredll.dll (the operating system), built by the build as
   libcoredll.so and reached through the <dllmap> entries in stubs/app.config.
   Only the functions the programs import, each doing the real work on this machine. */
#include "coredll.h"

__thread int coredll_last_error;

int GetLastError(void) { return coredll_last_error; }
