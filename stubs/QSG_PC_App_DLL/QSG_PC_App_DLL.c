/*
 * Stand-in for QSG_PC_App_DLL.dll, the native library of the USB interface to the QS link.
 * This machine has neither the interface nor DMX units, so this library plays both in memory:
 * a connected interface and a link with two DMX units, each with its own serial number and
 * its own flash memory (erased: 0xFF). Built as libQSG_PC_App_DLL.so, where Mono finds it for
 * DllImport("QSG_PC_App_DLL.dll"). Every call returns 255 on success, as the callers expect.
 */
#include <string.h>

#define OK 255
#define NO_PACKET 1
#define PACKET_SIZE 128
#define QUEUE_SIZE 16
#define FLASH_SIZE 0x10000
#define BLOCK_SIZE 64
#define UNIT_COUNT 2

static const int interface_serial = 0x00A1B2C3;

static struct unit {
    unsigned char serial[4];
    unsigned char flash[FLASH_SIZE];
} units[UNIT_COUNT] = {
    { { 0x00, 0x12, 0xAB, 0x34 } },
    { { 0x00, 0x56, 0xCD, 0x78 } },
};

static int sniffer_on;
static unsigned char queue[QUEUE_SIZE][PACKET_SIZE];
static int queue_first, queue_count;

/* The units' flash starts erased when the library is loaded */
__attribute__((constructor)) static void erase_flash(void)
{
    for (int i = 0; i < UNIT_COUNT; i++)
        memset(units[i].flash, 0xFF, FLASH_SIZE);
}

static struct unit *find_unit(const unsigned char *serial)
{
    for (int i = 0; i < UNIT_COUNT; i++) {
        if (memcmp(units[i].serial, serial, 4) == 0)
            return &units[i];
    }
    return NULL;
}

static unsigned int address_of(const unsigned char *bytes)
{
    return ((unsigned int)bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
}

/* A new reply from a unit: its serial number and the 0x21 label, the rest left to the caller.
   Replies are captured only while sniffer mode is on. */
static unsigned char *queue_reply(const struct unit *unit, unsigned char length)
{
    if (!sniffer_on || queue_count == QUEUE_SIZE)
        return NULL;
    unsigned char *reply = queue[(queue_first + queue_count++) % QUEUE_SIZE];
    memset(reply, 0, PACKET_SIZE);
    memcpy(reply, unit->serial, 4);
    reply[4] = 0x21;
    reply[5] = length;
    return reply;
}

unsigned char USB_DLL_GetDllVersion(void)
{
    return 3;
}

unsigned char USB_DLL_TestConnection(int *serial)
{
    *serial = interface_serial;
    return OK;
}

unsigned char USB_DLL_ActivateLinkSnifferMode(void)
{
    sniffer_on = 1;
    return OK;
}

unsigned char USB_DLL_DeactivateLinkSnifferMode(void)
{
    sniffer_on = 0;
    return OK;
}

/* The interface puts size bytes on the link. The kind of packet is told by its header bytes,
   and a unit takes a packet only at the length of its kind. */
unsigned char USB_DLL_TransmitQsPacket(const unsigned char *packet, char size)
{
    if (size == 8 && packet[7] == 0x1B && packet[6] == 0x01) {
        /* InfoDump broadcast (8 bytes): every unit answers with its unit type */
        for (int i = 0; i < UNIT_COUNT; i++) {
            unsigned char *reply = queue_reply(&units[i], 0x10);
            if (reply) {
                reply[12] = 0x01;
                reply[13] = 0x1C;
                reply[18] = 0x06;
                reply[19] = 0x05;
            }
        }
        return OK;
    }
    if (size == 78 && packet[7] == 0x03) {
        /* Flash write (78 bytes): 64 bytes from byte 14 stored at the address in bytes 9-12 */
        struct unit *unit = find_unit(packet + 1);
        unsigned int address = address_of(packet + 9);
        if (unit && address <= FLASH_SIZE - BLOCK_SIZE)
            memcpy(unit->flash + address, packet + 14, BLOCK_SIZE);
        return OK;
    }
    if (size == 14 && packet[7] == 0x01 && packet[8] == 0x06) {
        /* Flash read (14 bytes): the unit answers with 64 bytes from the address in bytes 9-12 */
        struct unit *unit = find_unit(packet + 1);
        unsigned int address = address_of(packet + 9);
        if (unit && address <= FLASH_SIZE - BLOCK_SIZE) {
            unsigned char *reply = queue_reply(unit, 0x4E);
            if (reply) {
                reply[12] = 0x01;
                reply[13] = 0x02;
                memcpy(reply + 15, packet + 9, 4);
                memcpy(reply + 20, unit->flash + address, BLOCK_SIZE);
            }
        }
        return OK;
    }
    return OK;
}

unsigned char USB_DLL_ReceiveQsPacket(unsigned char *buffer)
{
    if (queue_count == 0)
        return NO_PACKET;
    memcpy(buffer, queue[queue_first], PACKET_SIZE);
    queue_first = (queue_first + 1) % QUEUE_SIZE;
    queue_count--;
    return OK;
}
