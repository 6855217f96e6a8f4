/* Stand-in for Windows CE's coredll.dll (the operating system), built by the build as
   libcoredll.so and reached through the <dllmap> entries in stubs/app.config.
   Only the functions the programs import, each doing the real work on this machine.
   This file: last error, named mutexes, handles, process and thread ids, file attributes,
   the system power state (reported, never carried out). */
#include "coredll.h"
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/syscall.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_ALREADY_EXISTS 183
#define FILE_ATTRIBUTE_READONLY 0x1

__thread int coredll_last_error;

static int error_from_errno(int e)
{
    return e == ENOENT ? ERROR_FILE_NOT_FOUND : e == EBADF ? ERROR_INVALID_HANDLE : ERROR_ACCESS_DENIED;
}

int GetLastError(void) { return coredll_last_error; }

/* A named mutex is a lock file in $TMPDIR (else /tmp) keyed by the name, locked with flock while the handle
   that took it is open; the handle is the file descriptor. Another process opening the name
   while it is held gets a handle too and last error ERROR_ALREADY_EXISTS. */
intptr_t CreateMutex(int security, int initialOwner, const char *name)
{
    char path[512];
    int fd;
    if (name == NULL) {
        fd = open("/dev/null", O_RDONLY | O_CLOEXEC);
    } else {
        const char *dir = getenv("TMPDIR");
        int n = snprintf(path, sizeof path, "%s/coredll-mutex-", dir && *dir ? dir : "/tmp");
        for (const char *c = name; *c && n < (int)sizeof path - 1; c++)
            path[n++] = *c == '/' ? '_' : *c;
        path[n] = 0;
        fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    }
    if (fd < 0) {
        coredll_last_error = error_from_errno(errno);
        return 0;
    }
    coredll_last_error = 0;
    if (name != NULL && flock(fd, LOCK_EX | LOCK_NB) != 0)
        coredll_last_error = ERROR_ALREADY_EXISTS;
    return fd;
}

int CloseHandle(int handle)
{
    if (close(handle) != 0) {
        coredll_last_error = error_from_errno(errno);
        return 0;
    }
    return 1;
}

int GetCurrentProcessId(void) { return (int)getpid(); }

int GetCurrentThreadId(void) { return (int)syscall(SYS_gettid); }

int SetFileAttributes(const char *fileName, unsigned int attributes)
{
    struct stat st;
    if (stat(fileName, &st) != 0) {
        coredll_last_error = error_from_errno(errno);
        return 0;
    }
    mode_t mode = (attributes & FILE_ATTRIBUTE_READONLY)
        ? st.st_mode & ~(mode_t)0222
        : st.st_mode | S_IWUSR;
    if (chmod(fileName, mode & 07777) != 0) {
        coredll_last_error = error_from_errno(errno);
        return 0;
    }
    return 1;
}

/* Reports the request instead of changing this machine's power state. */
int SetSystemPowerState(const char *state, int flags, int options)
{
    printf("SetSystemPowerState: state=%s flags=0x%08x options=0x%08x\n",
           state ? state : "(null)", (unsigned)flags, (unsigned)options);
    fflush(stdout);
    coredll_last_error = 0;
    return 0;
}
