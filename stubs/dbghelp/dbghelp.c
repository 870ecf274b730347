/* Stand-in for Windows' dbghelp.dll: MiniDumpWriteDump writes what it can read of the process
   (/proc/<pid>/status and /proc/<pid>/maps) into the file it is handed. */
#include <fcntl.h>
#include <stdio.h>
#include <unistd.h>

static void copy(int pid, const char *what, int file)
{
    char path[64], buf[4096];
    ssize_t n;
    int in;

    snprintf(path, sizeof path, "/proc/%d/%s", pid, what);
    if ((in = open(path, O_RDONLY)) < 0)
        return;
    while ((n = read(in, buf, sizeof buf)) > 0)
        write(file, buf, n);
    close(in);
}

int MiniDumpWriteDump(void *process, int processId, long file, int dumpType,
                      void *exceptionParam, void *userStreamParam, void *callbackParam)
{
    copy(processId, "status", (int)file);
    copy(processId, "maps", (int)file);
    return 1;
}
