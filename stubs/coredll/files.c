/* Stand-in for the file functions of Windows CE's coredll.dll: MoveFileW and DeleteFileW on this
   machine's files (the name arrives as UTF-8, as Mono passes a string). They return non-zero on
   success and, as on CE, set the last error on failure; MoveFileW does not replace a file. */
#include <errno.h>
#include <stdio.h>
#include <sys/stat.h>
#include <unistd.h>
#include "coredll.h"

static int win32_error(int err)
{
    switch (err)
    {
    case ENOENT: return 2;   /* ERROR_FILE_NOT_FOUND */
    case ENOTDIR: return 3;  /* ERROR_PATH_NOT_FOUND */
    case EACCES:
    case EPERM:
    case EISDIR: return 5;   /* ERROR_ACCESS_DENIED */
    case EXDEV: return 17;   /* ERROR_NOT_SAME_DEVICE */
    case EEXIST: return 183; /* ERROR_ALREADY_EXISTS */
    default: return 31;      /* ERROR_GEN_FAILURE */
    }
}

int MoveFileW(const char *src, const char *dst)
{
    struct stat st;
    if (src == NULL || dst == NULL)
    {
        coredll_last_error = 87; /* ERROR_INVALID_PARAMETER */
        return 0;
    }
    if (lstat(dst, &st) == 0)
    {
        coredll_last_error = 183;
        return 0;
    }
    if (rename(src, dst) != 0)
    {
        coredll_last_error = win32_error(errno);
        return 0;
    }
    return 1;
}

int DeleteFileW(const char *filename)
{
    struct stat st;
    if (filename == NULL)
    {
        coredll_last_error = 87;
        return 0;
    }
    if (lstat(filename, &st) == 0 && S_ISDIR(st.st_mode))
    {
        coredll_last_error = 5;
        return 0;
    }
    if (unlink(filename) != 0)
    {
        coredll_last_error = win32_error(errno);
        return 0;
    }
    return 1;
}
