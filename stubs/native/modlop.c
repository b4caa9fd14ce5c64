/* Stand-in for modlop.dll, the licence module. It accepts no key: every key is refused with
   code 0, so the product runs unlicensed. */
#include <stdint.h>

int SetExtendedData(const uint16_t *license_key)
{
    (void)license_key;
    return 0;
}
