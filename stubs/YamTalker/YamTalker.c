/*
 * Stand-in for YamTalker.dll, the library of a native screen reader, which can't be had here.
 * Built with gcc as libYamTalker.so. It holds the five functions that VoiceReader imports and
 * writes what it is told to read to standard output. Its states are the codes that VoiceReader
 * names (StateReading ... StateWaiting).
 */
#include <stdio.h>

enum { StateReading = 1, StateStopped = 3, StateFinished = 5, StateWaiting = 7 };

static int state = StateFinished;

int Init(const char *name)
{
    state = StateWaiting;
    return 1;
}

void Release(void)
{
    state = StateFinished;
}

void ReadMessage(const char *text)
{
    state = StateReading;
    printf("YamTalker %s\n", text);
    fflush(stdout);
}

void StopMessage(void)
{
    if (state == StateReading)
        state = StateStopped;
}

int GetReader(void)
{
    return state;
}
