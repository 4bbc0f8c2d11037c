/* Stand-in for Windows' user32: the two functions that NativeMethods (src/Program.cs) imports.
   src/BeldaVex.csproj builds it into libuser32.so beside the exe, where Mono finds it. */
#include <stdint.h>

/* Each name gets a stable number in 0xC000..0xFFFF, the same in every process. */
int RegisterWindowMessage(const char *message)
{
    uint32_t hash = 5381;
    while (*message)
        hash = hash * 33 + (unsigned char)*message++;
    return 0xC000 + (int)(hash % 0x4000);
}

/* There is no other window here to deliver to: the message is accepted. */
int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 1;
}
