/*
 * Stand-in for the PlaySound export of the Windows CE core library (CoreDll.DLL), which this
 * machine does not have. It plays nothing: given an in-memory WAV image it checks the RIFF/WAVE
 * header, prints one line with the image's byte count and the flags, and returns 1; anything
 * that is not a WAV image returns 0. The build puts it beside the exe as libCoreDll.DLL.so.
 */
#include <stdio.h>
#include <string.h>

int PlaySound(const unsigned char *sound, void *hmod, int flags)
{
	unsigned int size;

	if (sound == NULL || memcmp(sound, "RIFF", 4) != 0 || memcmp(sound + 8, "WAVE", 4) != 0)
	{
		return 0;
	}

	/* The RIFF size counts the bytes after its own eight-byte header. */
	size = sound[4] | sound[5] << 8 | sound[6] << 16 | (unsigned int)sound[7] << 24;
	printf("PlaySound: %u-byte WAV, flags 0x%04X\n", size + 8, flags);
	fflush(stdout);
	return 1;
}
