/* Stand-in for UserGate's service program: it runs until it is stopped, so that a process
   named usergate (the name of its file, usergate.exe) is there to watch, stop and kill. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
