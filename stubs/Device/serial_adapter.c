/*
 * Stand-in for the USB-serial adapter and its driver in front of the hardware unit (see README).
 * An LD_PRELOAD library: on the device stand-in's pseudo-terminal only (a /dev/pts/N that a
 * symlink in /dev (ttyUSB<n>) or in /dev/serial/by-id points at) it does what a real adapter does
 * and a pty does not:
 *  - the modem-line ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) and the custom-rate ioctls
 *    (TIOCGSERIAL/TIOCSSERIAL) succeed;
 *  - a read of what is waiting returns at once when nothing is (Mono asks FIONREAD, then polls
 *    with an infinite timeout and reads that count);
 *  - the receive buffer holds RXSIZE bytes, not the 4095 of the tty layer: the bytes are drained
 *    from the fd into a buffer here, and FIONREAD, poll, read and tcflush are answered from it.
 * On the machine's own serial ports (/dev/ttyS<n>), where no unit answers, only the second of these
 * applies, as the driver the code was written for returns such a read at once.
 * Every other file descriptor is passed straight to libc.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <limits.h>
#include <poll.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <dirent.h>
#include <termios.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

#define MAXFD 1024
#define MAXPORTS 32
#define RXSIZE 65536

struct port {
    int ours;            /* 1 once the fd is known to be the stand-in's pty or a serial port */
    int pty;             /* 1 for the stand-in's pty, 0 for /dev/ttyS<n> */
    int modem;           /* modem-line bits as last set */
    int empty_asked;     /* FIONREAD answered 0: the next poll returns at once */
    int fake_timeout;    /* poll timeout to apply in read after a poll that returned at once */
    struct serial_struct ser;
    size_t len;
    unsigned char buf[RXSIZE];
};

static struct port *ports[MAXFD];

static int (*real_ioctl)(int, unsigned long, void *);
static ssize_t (*real_read)(int, void *, size_t);
static int (*real_poll)(struct pollfd *, nfds_t, int);
static int (*real_close)(int);
static int (*real_tcflush)(int, int);

static void init(void)
{
    if (real_ioctl) return;
    real_read = dlsym(RTLD_NEXT, "read");
    real_poll = dlsym(RTLD_NEXT, "poll");
    real_close = dlsym(RTLD_NEXT, "close");
    real_tcflush = dlsym(RTLD_NEXT, "tcflush");
    real_ioctl = dlsym(RTLD_NEXT, "ioctl");
}

/* Is some link in dir pointing at target? */
static int linked_from(const char *dir, const char *prefix, const char *target)
{
    DIR *d = opendir(dir);
    struct dirent *e;
    char path[PATH_MAX], link[PATH_MAX];
    int found = 0;
    if (!d) return 0;
    while (!found && (e = readdir(d)) != NULL) {
        if (strncmp(e->d_name, prefix, strlen(prefix)) != 0) continue;
        snprintf(path, sizeof path, "%s/%s", dir, e->d_name);
        ssize_t n = readlink(path, link, sizeof link - 1);
        if (n <= 0) continue;
        link[n] = 0;
        found = strcmp(link, target) == 0;
    }
    closedir(d);
    return found;
}

static struct port *lookup(int fd, int probe)
{
    char path[64], target[PATH_MAX];
    if (fd < 0 || fd >= MAXFD) return NULL;
    if (ports[fd] || !probe) return ports[fd];
    snprintf(path, sizeof path, "/proc/self/fd/%d", fd);
    ssize_t n = readlink(path, target, sizeof target - 1);
    if (n <= 0) return NULL;
    target[n] = 0;
    int pty = strncmp(target, "/dev/pts/", 9) == 0;
    if (!pty && strncmp(target, "/dev/ttyS", 9) != 0) return NULL;
    if (pty && !linked_from("/dev", "ttyUSB", target) && !linked_from("/dev/serial/by-id", "usb-", target))
        return NULL;
    static struct port pool[MAXPORTS];
    static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
    struct port *p = NULL;
    pthread_mutex_lock(&lock);
    for (int i = 0; !p && i < MAXPORTS; i++)
        if (!pool[i].ours) {
            memset(&pool[i], 0, sizeof pool[i]);
            pool[i].ours = 1;
            pool[i].pty = pty;
            pool[i].fake_timeout = -2;
            pool[i].modem = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            pool[i].ser.baud_base = 24000000;
            pool[i].ser.type = PORT_16550A;
            pool[i].ser.line = fd;
            p = ports[fd] = &pool[i];
        }
    pthread_mutex_unlock(&lock);
    return p;
}

/* Move what the tty holds into the buffer, without blocking. */
static void drain(int fd, struct port *p)
{
    int n = 0;
    while (real_ioctl(fd, FIONREAD, &n) == 0 && n > 0 && p->len < RXSIZE) {
        if ((size_t)n > RXSIZE - p->len) n = RXSIZE - p->len;
        ssize_t r = real_read(fd, p->buf + p->len, n);
        if (r <= 0) return;
        p->len += r;
        if (r >= 4000) usleep(500);  /* the tty was full: let the kernel move the rest of its queue in */
    }
}

int ioctl(int fd, unsigned long req, ...)
{
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    init();
    int serial_req = req == FIONREAD || req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS ||
                     req == TIOCMBIC || req == TIOCGSERIAL || req == TIOCSSERIAL;
    struct port *p = serial_req ? lookup(fd, 1) : NULL;
    if (!p || (!p->pty && req != FIONREAD)) return real_ioctl(fd, req, arg);
    switch (req) {
    case FIONREAD:
        drain(fd, p);
        *(int *)arg = (int)p->len;
        p->empty_asked = p->len == 0;
        return 0;
    case TIOCMGET: *(int *)arg = p->modem; return 0;
    case TIOCMSET: p->modem = *(int *)arg; return 0;
    case TIOCMBIS: p->modem |= *(int *)arg; return 0;
    case TIOCMBIC: p->modem &= ~*(int *)arg; return 0;
    case TIOCGSERIAL: *(struct serial_struct *)arg = p->ser; return 0;
    default: p->ser = *(struct serial_struct *)arg; return 0;  /* TIOCSSERIAL */
    }
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
    init();
    struct port *p = nfds == 1 ? lookup(fds[0].fd, 0) : NULL;
    if (!p || !(fds[0].events & POLLIN)) return real_poll(fds, nfds, timeout);
    drain(fds[0].fd, p);
    if (p->len > 0 || p->empty_asked) {
        /* Data waiting, or the caller just learnt nothing is: report readable at once. */
        p->fake_timeout = p->len > 0 ? -2 : timeout;
        p->empty_asked = 0;
        fds[0].revents = POLLIN;
        return 1;
    }
    p->fake_timeout = -2;
    return real_poll(fds, nfds, timeout);
}

ssize_t read(int fd, void *buf, size_t count)
{
    init();
    struct port *p = lookup(fd, 0);
    if (!p) return real_read(fd, buf, count);
    int waited = p->fake_timeout;
    p->fake_timeout = -2;
    p->empty_asked = 0;
    if (count == 0) return 0;
    drain(fd, p);
    if (p->len == 0) {
        if (waited != -2) {
            /* A poll returned early for an empty buffer but the caller wants bytes: wait now. */
            struct pollfd pf = { fd, POLLIN, 0 };
            if (real_poll(&pf, 1, waited) <= 0) return 0;
        }
        return real_read(fd, buf, count);
    }
    size_t n = count < p->len ? count : p->len;
    memcpy(buf, p->buf, n);
    memmove(p->buf, p->buf + n, p->len - n);
    p->len -= n;
    return n;
}

int tcflush(int fd, int queue)
{
    init();
    struct port *p = lookup(fd, 0);
    if (p && queue != TCOFLUSH) p->len = 0;
    return real_tcflush(fd, queue);
}

int close(int fd)
{
    init();
    struct port *p = lookup(fd, 0);
    if (p) { p->ours = 0; ports[fd] = NULL; }
    return real_close(fd);
}
