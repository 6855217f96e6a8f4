/* Stand-in for Windows CE's coredll.dll: CreateProcess. It starts the named program with its
   command line, without waiting for it, and prints what it started. A CE path such as
   \Windows\cmd.exe names a file in the working folder whose name holds the backslashes. A .NET
   program (a file that starts with "MZ") runs through mono; any other file is run as it is
   (an executable script). The command line is split at blanks; "..." keeps blanks. */
#include "coredll.h"
#include <spawn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>

#define ERROR_FILE_NOT_FOUND 2

extern char **environ;

typedef struct
{
    void *hProcess;
    void *hThread;
    int dwProcessId;
    int dwThreadId;
} PROCESS_INFORMATION;

int CreateProcess(const char *imageName, const char *cmdLine, void *processAttributes,
                  void *threadAttributes, int inheritHandles, int creationFlags, void *environment,
                  const char *currentDir, void *startupInfo, PROCESS_INFORMATION *pi)
{
    char *argv[64], *line, *p, magic[2] = { 0, 0 };
    int argc = 0, rc;
    pid_t pid;
    FILE *f = imageName ? fopen(imageName, "rb") : NULL;

    if (f == NULL)
    {
        printf("CreateProcess: %s not found\n", imageName ? imageName : "(null)");
        fflush(stdout);
        coredll_last_error = ERROR_FILE_NOT_FOUND;
        return 0;
    }
    fread(magic, 1, 2, f);
    fclose(f);

    if (magic[0] == 'M' && magic[1] == 'Z')
        argv[argc++] = "mono";
    argv[argc++] = (char *)imageName;
    line = strdup(cmdLine ? cmdLine : "");
    for (p = line; *p && argc < 63; )
    {
        char end = ' ';
        while (*p == ' ' || *p == '\t')
            p++;
        if (*p == '\0')
            break;
        if (*p == '"')
            end = *p++;
        argv[argc++] = p;
        while (*p && *p != end && !(end == ' ' && *p == '\t'))
            p++;
        if (*p)
            *p++ = '\0';
    }
    argv[argc] = NULL;

    if (argv[0] == imageName)
        rc = posix_spawn(&pid, imageName, NULL, NULL, argv, environ);
    else
        rc = posix_spawnp(&pid, argv[0], NULL, NULL, argv, environ);
    if (rc != 0)
    {
        printf("CreateProcess: %s could not be started: %s\n", imageName, strerror(rc));
        fflush(stdout);
        free(line);
        coredll_last_error = rc == ENOENT ? ERROR_FILE_NOT_FOUND : rc;
        return 0;
    }
    printf("CreateProcess: started %d: %s %s\n", (int)pid, imageName, cmdLine ? cmdLine : "");
    fflush(stdout);
    free(line);
    if (pi)
    {
        pi->hProcess = (void *)(long)pid;
        pi->hThread = (void *)(long)pid;
        pi->dwProcessId = pid;
        pi->dwThreadId = pid;
    }
    return 1;
}
