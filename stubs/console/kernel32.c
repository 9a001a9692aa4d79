/*
 * Stand-in for the three Windows console calls that Program.Main makes (kernel32.dll's
 * AttachConsole, AllocConsole and FreeConsole). Mono has no kernel32; App.config maps the DLL to
 * this library. On Linux a process already writes to the terminal it was started from, so
 * attaching succeeds while standard output is open; no new console can be made.
 */
#include <fcntl.h>
#include <unistd.h>

int AttachConsole(int process_id)
{
    (void)process_id;
    return fcntl(STDOUT_FILENO, F_GETFD) != -1;
}

int AllocConsole(void)
{
    return 0;
}

int FreeConsole(void)
{
    return 1;
}
