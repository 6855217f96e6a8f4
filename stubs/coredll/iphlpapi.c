/* Stand-in for the operating system's iphlpapi.dll: the ICMP echo functions IcmpCreateFile,
   IcmpSendEcho and IcmpCloseHandle, built into libcoredll.so and reached through the <dllmap>
   of iphlpapi.dll in stubs/app.config. The handle is a raw ICMP socket, which needs root.
   IcmpSendEcho sends one echo request with the TTL of the request options and waits up to the
   timeout for its echo reply, or for a time exceeded or unreachable message about it from a
   router on the way, and fills the reply as Windows does. Last error (errno, which Mono reads
   for SetLastError, and GetLastError) is set on failure. */
#include "coredll.h"
#include <errno.h>
#include <netinet/in.h>
#include <netinet/ip.h>
#include <netinet/ip_icmp.h>
#include <poll.h>
#include <stdint.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define IP_BUF_TOO_SMALL 11001
#define IP_DEST_NET_UNREACHABLE 11002
#define IP_DEST_HOST_UNREACHABLE 11003
#define IP_REQ_TIMED_OUT 11010
#define IP_TTL_EXPIRED_TRANSIT 11013
#define IP_GENERAL_FAILURE 11050

typedef struct { uint8_t Ttl, Tos, Flags, OptionsSize; void *OptionsData; } IP_OPTION_INFORMATION;

typedef struct
{
    uint32_t Address, Status, RoundTripTime;
    uint16_t DataSize, Reserved;
    void *Data;
    IP_OPTION_INFORMATION Options;
} ICMP_ECHO_REPLY;

static int fail(int error)
{
    errno = coredll_last_error = error;
    return 0;
}

static long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000L + t.tv_nsec / 1000000;
}

static uint16_t checksum(const uint8_t *p, int n)
{
    uint32_t sum = 0;
    for (int i = 0; i < n; i += 2)
        sum += p[i] << 8 | (i + 1 < n ? p[i + 1] : 0);
    while (sum >> 16)
        sum = (sum & 0xffff) + (sum >> 16);
    return htons(~sum);
}

intptr_t IcmpCreateFile(void)
{
    int fd = socket(AF_INET, SOCK_RAW | SOCK_CLOEXEC, IPPROTO_ICMP);
    if (fd < 0) {
        fail(errno == EPERM || errno == EACCES ? 5 /* ERROR_ACCESS_DENIED */ : IP_GENERAL_FAILURE);
        return -1;
    }
    return fd;
}

int IcmpCloseHandle(intptr_t handle)
{
    return close((int)handle) == 0 ? 1 : fail(6 /* ERROR_INVALID_HANDLE */);
}

/* destination is the IPv4 address in network order; returns the number of replies (1) or 0. */
unsigned int IcmpSendEcho(intptr_t handle, uint32_t destination, const char *requestData,
                          uint16_t requestSize, IP_OPTION_INFORMATION *options,
                          ICMP_ECHO_REPLY *reply, unsigned int replySize, unsigned int timeout)
{
    static uint16_t sequence;
    uint8_t packet[8 + 65535], buf[65536];
    struct icmphdr *echo = (struct icmphdr *)packet;
    int fd = (int)handle, ttl = options ? options->Ttl : 128;

    if (replySize < sizeof *reply + requestSize + 8)
        return fail(IP_BUF_TOO_SMALL);
    memset(echo, 0, sizeof *echo);
    echo->type = ICMP_ECHO;
    echo->un.echo.id = htons((uint16_t)getpid());
    echo->un.echo.sequence = htons(__atomic_add_fetch(&sequence, 1, __ATOMIC_RELAXED));
    memcpy(packet + 8, requestData, requestSize);
    echo->checksum = checksum(packet, 8 + requestSize);
    setsockopt(fd, IPPROTO_IP, IP_TTL, &ttl, sizeof ttl);
    struct sockaddr_in to = { .sin_family = AF_INET, .sin_addr.s_addr = destination };
    long start = now_ms();
    if (sendto(fd, packet, 8 + requestSize, 0, (struct sockaddr *)&to, sizeof to) < 0)
        return fail(errno == ENETUNREACH ? IP_DEST_NET_UNREACHABLE
                    : errno == EHOSTUNREACH ? IP_DEST_HOST_UNREACHABLE : IP_GENERAL_FAILURE);

    for (long left = timeout; left >= 0; left = start + timeout - now_ms()) {
        struct pollfd p = { fd, POLLIN, 0 };
        int ready = poll(&p, 1, (int)left);
        if (ready < 0 && errno == EINTR)
            continue;
        if (ready <= 0)
            break;
        struct sockaddr_in from;
        socklen_t fromSize = sizeof from;
        ssize_t n = recvfrom(fd, buf, sizeof buf, MSG_DONTWAIT, (struct sockaddr *)&from, &fromSize);
        struct ip *ip = (struct ip *)buf;
        int hl = n >= 20 ? ip->ip_hl * 4 : 0;
        if (n < hl + 8 || hl == 0)
            continue;
        /* An echo reply, or an error message that carries our request's IP header and its
           first 8 bytes; either way the id and sequence must be ours. */
        struct icmphdr *got = (struct icmphdr *)(buf + hl), *about = got;
        if (got->type == ICMP_TIME_EXCEEDED || got->type == ICMP_DEST_UNREACH) {
            struct ip *inner = (struct ip *)(buf + hl + 8);
            if (n < hl + 8 + 20 || n < hl + 8 + inner->ip_hl * 4 + 8)
                continue;
            about = (struct icmphdr *)((uint8_t *)inner + inner->ip_hl * 4);
            if (about->type != ICMP_ECHO)
                continue;
        } else if (got->type != ICMP_ECHOREPLY) {
            continue;
        }
        if (about->un.echo.id != echo->un.echo.id || about->un.echo.sequence != echo->un.echo.sequence)
            continue;

        size_t size = got->type == ICMP_ECHOREPLY ? (size_t)(n - hl - 8) : 0;
        if (size > replySize - sizeof *reply)
            size = replySize - sizeof *reply;
        memset(reply, 0, sizeof *reply);
        reply->Address = from.sin_addr.s_addr;
        reply->Status = got->type == ICMP_ECHOREPLY ? 0 /* IP_SUCCESS */
            : got->type == ICMP_TIME_EXCEEDED ? IP_TTL_EXPIRED_TRANSIT + got->code
            : got->code <= 3 ? IP_DEST_NET_UNREACHABLE + got->code : IP_DEST_HOST_UNREACHABLE;
        reply->RoundTripTime = (uint32_t)(now_ms() - start);
        reply->DataSize = (uint16_t)size;
        reply->Data = reply + 1;
        memcpy(reply + 1, buf + hl + 8, size);
        reply->Options.Ttl = ip->ip_ttl;
        reply->Options.Tos = ip->ip_tos;
        coredll_last_error = 0;
        return 1;
    }
    return fail(IP_REQ_TIMED_OUT);
}
