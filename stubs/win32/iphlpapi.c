/*
 * Stand-in for the Windows iphlpapi function SendARP that TerminalSearch calls through P/Invoke.
 * Linux has no such function; Mono's dllmap sends iphlpapi.dll here.
 * It resolves through the kernel's neighbour table: an address that /proc/net/arp already holds
 * as complete gives its MAC at once; otherwise one empty UDP datagram goes to the address itself
 * (port 9, "discard"), with MSG_DONTROUTE so that it is sent only on a directly connected network
 * and never through a gateway; the kernel sends ARP requests for it, and /proc/net/arp is read
 * again for up to one second. 0 and six MAC bytes when the host answered, else a non-zero error
 * as on Windows. The source address is ignored: the kernel picks the interface.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_BAD_ARGUMENTS 160
#define ERROR_INVALID_USER_BUFFER 1784
#define ATF_COM 0x02

/* Looks the address up in /proc/net/arp. Returns 1 and fills mac when the entry is complete. */
static int lookup_arp(const char *ip, unsigned char *mac)
{
    char line[256], addr[64], hw[64];
    unsigned int type, flags, m[6];
    int found = 0, i;
    FILE *f = fopen("/proc/net/arp", "r");
    if (!f) return 0;
    if (!fgets(line, sizeof line, f)) {
        fclose(f);
        return 0;
    }
    while (!found && fgets(line, sizeof line, f)) {
        if (sscanf(line, "%63s 0x%x 0x%x %63s", addr, &type, &flags, hw) != 4) continue;
        if (strcmp(addr, ip) != 0 || !(flags & ATF_COM)) continue;
        if (sscanf(hw, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) != 6) continue;
        for (i = 0; i < 6; i++) mac[i] = (unsigned char)m[i];
        found = 1;
    }
    fclose(f);
    return found;
}

/* dstIp holds the IPv4 address bytes in network order. */
int SendARP(int dstIp, int srcIp, void *pMacAddr, unsigned int *phyAddrLen)
{
    struct sockaddr_in to;
    char ip[INET_ADDRSTRLEN];
    unsigned char mac[6];
    struct timespec pause = { 0, 20 * 1000 * 1000 };
    int s, i;
    (void)srcIp;
    if (!pMacAddr || !phyAddrLen) return ERROR_BAD_ARGUMENTS;
    if (*phyAddrLen < 6) return ERROR_INVALID_USER_BUFFER;
    memset(&to, 0, sizeof to);
    to.sin_family = AF_INET;
    to.sin_port = htons(9);
    memcpy(&to.sin_addr, &dstIp, 4);
    inet_ntop(AF_INET, &to.sin_addr, ip, sizeof ip);
    if (!lookup_arp(ip, mac)) {
        s = socket(AF_INET, SOCK_DGRAM, 0);
        if (s < 0) return ERROR_BAD_NET_NAME;
        /* Fails (nothing sent) when the address is not on a directly connected network,
           or is a broadcast address. */
        if (sendto(s, "", 0, MSG_DONTROUTE, (struct sockaddr *)&to, sizeof to) < 0) {
            close(s);
            return ERROR_BAD_NET_NAME;
        }
        close(s);
        for (i = 0; !lookup_arp(ip, mac); i++) {
            if (i == 50) return ERROR_BAD_NET_NAME;
            nanosleep(&pause, NULL);
        }
    }
    memcpy(pMacAddr, mac, 6);
    *phyAddrLen = 6;
    return NO_ERROR;
}
