/*
 * Stand-in for the Windows Kernel32 console control handler on Linux.
 *
 * src/Types/TimePermission.cs registers its Ctrl-C handler through
 * [DllImport("Kernel32")] SetConsoleCtrlHandler(handler, add); Kernel32 exists only on Windows.
 * The build (Server.csproj) compiles this file to libKernel32.so next to Server.dll.
 *
 * SetConsoleCtrlHandler(handler, TRUE) records the handler (FALSE removes it) and installs a
 * SIGINT handler that only writes a byte to a pipe; a dedicated thread reading that pipe calls
 * the recorded handler with CTRL_C_EVENT (0) as a normal thread. The .NET runtime's own SIGINT
 * handler, installed later on first console use, keeps this one as the previous handler and
 * hands every SIGINT that managed code does not cancel back to it.
 * As on Windows, when no handler is recorded or it returns FALSE, Ctrl-C ends the process.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <signal.h>
#include <unistd.h>

typedef int (*ctrl_handler)(int ctrl_type);

static ctrl_handler volatile recorded;
static int fds[2];
static int ready;
static pthread_once_t once = PTHREAD_ONCE_INIT;

static void on_sigint(int sig)
{
    int saved = errno;
    char b = (char)sig;
    if (write(fds[1], &b, 1) < 0) { }
    errno = saved;
}

static void *ctrl_thread(void *arg)
{
    char b;
    (void)arg;
    for (;;) {
        if (read(fds[0], &b, 1) != 1)
            continue;
        ctrl_handler h = recorded;
        if (!h || !h(0)) {
            signal(SIGINT, SIG_DFL);
            kill(getpid(), SIGINT);
        }
    }
    return 0;
}

static void setup(void)
{
    struct sigaction sa = { 0 };
    pthread_t t;
    if (pipe2(fds, O_CLOEXEC) != 0)
        return;
    fcntl(fds[1], F_SETFL, O_NONBLOCK);
    if (pthread_create(&t, 0, ctrl_thread, 0) != 0)
        return;
    pthread_detach(t);
    sa.sa_handler = on_sigint;
    sa.sa_flags = SA_RESTART;
    sigemptyset(&sa.sa_mask);
    ready = sigaction(SIGINT, &sa, 0) == 0;
}

int SetConsoleCtrlHandler(ctrl_handler handler, int add)
{
    pthread_once(&once, setup);
    if (add)
        recorded = handler;
    else if (recorded == handler)
        recorded = 0;
    return ready;
}
