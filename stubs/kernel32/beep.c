/* Stand-in for KERNEL32's Beep, which Mono on Linux lacks: there is no speaker here, so it writes
   the tone to standard error and waits for its length. */
#include <stdio.h>
#include <unistd.h>

void Beep(int freq, int dur) {
    fprintf(stderr, "Beep %d Hz %d ms\n", freq, dur);
    usleep(dur * 1000);
}
