/* Stand-ins for the Win32 and C-runtime functions that Module1 imports and glibc does not have
   (KERNEL32, USER32, MSVCR100, MSVCP100), built into libstubs.so beside Program.exe.
   Keys: a terminal has no key states, so GetAsyncKeyState reads the keys that arrived on fd 0
   (ICANON and ECHO off, restored at exit) and reports each arrival once. */
#include <poll.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

static unsigned char arrived[256];
static struct termios saved;
static int terminal_set;

static void restore_terminal(void)
{
	tcsetattr(0, TCSANOW, &saved);
}

/* ESC [ A/B/C/D or ESC O A/B/C/D: the arrows; ESC alone: Escape; a letter: its capital, as virtual keys are */
static void read_keys(void)
{
	unsigned char buf[256];
	ssize_t n, i;
	struct pollfd p = { 0, POLLIN, 0 };
	if (!terminal_set) {
		struct termios raw;
		terminal_set = 1;
		if (tcgetattr(0, &saved) == 0) {
			raw = saved;
			raw.c_lflag &= ~(ICANON | ECHO);
			raw.c_cc[VMIN] = 0;
			raw.c_cc[VTIME] = 0;
			tcsetattr(0, TCSANOW, &raw);
			atexit(restore_terminal);
		}
	}
	while (poll(&p, 1, 0) > 0 && (p.revents & POLLIN) && (n = read(0, buf, sizeof buf)) > 0) {
		for (i = 0; i < n; i++) {
			unsigned char c = buf[i];
			if (c == 0x1B && i + 2 < n && (buf[i + 1] == '[' || buf[i + 1] == 'O') && buf[i + 2] >= 'A' && buf[i + 2] <= 'D') {
				static const unsigned char arrows[] = { 0x26, 0x28, 0x27, 0x25 };
				c = arrows[buf[i + 2] - 'A'];
				i += 2;
			} else if (c >= 'a' && c <= 'z') {
				c -= 'a' - 'A';
			} else if (c == '\n') {
				c = 0x0D;
			}
			if (arrived[c] < 255)
				arrived[c]++;
		}
	}
}

short GetAsyncKeyState(int key)
{
	read_keys();
	if (key < 0 || key > 255 || arrived[key] == 0)
		return 0;
	arrived[key]--;
	return (short)0x8001;
}

/* no window to lock in a terminal */
void *GetConsoleWindow(void)
{
	return NULL;
}

int LockWindowUpdate(void *window)
{
	return 1;
}

void Sleep(unsigned int milliseconds)
{
	struct timespec t = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000L };
	nanosleep(&t, NULL);
}

/* no secret to hide pointers from on this platform: encoding leaves them as they are */
void *EncodePointer(void *ptr)
{
	return ptr;
}

void *DecodePointer(void *ptr)
{
	return ptr;
}

/* the C runtime's clean-up at exit: glibc flushes its streams itself at exit */
void _cexit(void)
{
}

/* copies at most count characters and ends dest with NUL; with _TRUNCATE, as many as fit */
#define _TRUNCATE 0xFFFFFFFFu
int strncpy_s(char *dest, unsigned int size, const char *src, unsigned int count)
{
	unsigned int n = 0;
	int result = 0;
	while (n < count && src[n] != 0)
		n++;
	if (n >= size) {
		if (count != _TRUNCATE) {
			dest[0] = 0;
			return 34; /* ERANGE */
		}
		n = size - 1;
		result = 80; /* STRUNCATE */
	}
	memcpy(dest, src, n);
	dest[n] = 0;
	return result;
}

/* the library's one lock (std::_Lockit) */
static volatile int spin_lock;

void _Lock_shared_ptr_spin_lock(void)
{
	while (__sync_lock_test_and_set(&spin_lock, 1))
		;
}

void _Unlock_shared_ptr_spin_lock(void)
{
	__sync_lock_release(&spin_lock);
}
