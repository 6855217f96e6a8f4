/* Stand-in for Windows CE's coredll.dll: what its C files share. */
#ifndef COREDLL_H
#define COREDLL_H
/* The calling thread's last error, as GetLastError reports it. */
extern __thread int coredll_last_error;
#endif
