/* Stand-in for mpr.dll, the network-connection API. There is no Windows network here: the
   connection to a host's shares is taken as made, and its cancellation as done; what the caller
   then asks of the host (its remote registry) fails on its own. */
#include <stdint.h>

#define NO_ERROR 0

int WNetAddConnection2(void *resource, const uint16_t *password, const uint16_t *user, int flags)
{
    return NO_ERROR;
}

int WNetCancelConnection2(const uint16_t *name, int flags, int force)
{
    return NO_ERROR;
}
