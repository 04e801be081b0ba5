/* Stand-in for the game client IGWEL: a process that only waits until it is ended. */
#include <unistd.h>

int main(void)
{
    pause();
    return 0;
}
