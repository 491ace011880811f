/*
 * Stand-in for WinDriver (wdapi900) with a RenlaVik projector in download mode on its USB bus.
 * Not WinDriver: it holds only the functions that Melratia.wdapi_dotnet declares, and one call of
 * its own (RenlavikStub_AcceptLicense) through which a test or a try accepts a licence string.
 * The projector answers the bulk protocol of protocol.md over a flash array, loaded from the file
 * named by RENLAVIK_PROJECTOR_FLASH (blank 0xFF when unset) and written back there on uninit.
 * Build: gcc -shared -fPIC -pthread -o libwdapi900.so wdapi900.c
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define WD_STATUS_SUCCESS 0
#define WD_INVALID_HANDLE 0x20000001
#define WD_INVALID_PIPE_NUMBER 0x20000002
#define WD_NO_LICENSE 0x20000009
#define WD_DEVICE_NOT_FOUND 0x2000000F
#define WD_OPERATION_ALREADY_DONE 0x20000011
#define WD_TIME_OUT_EXPIRED 0x20000015
#define WD_IRP_CANCELED 0x20000016
#define WD_INVALID_PARAMETER 0x2000001B
#define WD_WINDRIVER_NOT_FOUND 0x2000001E
#define WD_USBD_STATUS_STALL_PID 0xC0000004

#define FLASH_SIZE 0x100000
#define SECTOR_SIZE 0x10000
#define REPLY_SIZE 64
#define VENDOR_ID 0x058C
#define PRODUCT_ID 0xBA0E

/* The native WDU device tree, laid out as wdu_lib.cs reads it */
typedef struct { uint8_t bLength, bDescriptorType; uint16_t bcdUSB; uint8_t bDeviceClass, bDeviceSubClass,
    bDeviceProtocol, bMaxPacketSize0; uint16_t idVendor, idProduct, bcdDevice; uint8_t iManufacturer,
    iProduct, iSerialNumber, bNumConfigurations; } DEVICE_DESCRIPTOR;
typedef struct { uint32_t dwNumber, dwMaximumPacketSize, type, direction, dwInterval; } PIPE_INFO;
typedef struct { uint8_t bLength, bDescriptorType, bEndpointAddress, bmAttributes; uint16_t wMaxPacketSize;
    uint8_t bInterval; } ENDPOINT_DESCRIPTOR;
typedef struct { uint8_t bLength, bDescriptorType, bInterfaceNumber, bAlternateSetting, bNumEndpoints,
    bInterfaceClass, bInterfaceSubClass, bInterfaceProtocol, iInterface; } INTERFACE_DESCRIPTOR;
typedef struct { uint8_t bLength, bDescriptorType; uint16_t wTotalLength; uint8_t bNumInterfaces,
    bConfigurationValue, iConfiguration, bmAttributes, MaxPower; } CONFIGURATION_DESCRIPTOR;
typedef struct { INTERFACE_DESCRIPTOR Descriptor; ENDPOINT_DESCRIPTOR *pEndpointDescriptors; PIPE_INFO *pPipes; } ALTERNATE_SETTING;
typedef struct { ALTERNATE_SETTING *pAlternateSettings; uint32_t dwNumAltSettings; ALTERNATE_SETTING *pActiveAltSetting; } INTERFACE;
typedef struct { CONFIGURATION_DESCRIPTOR Descriptor; uint32_t dwNumInterfaces; INTERFACE *pInterfaces; } CONFIGURATION;
typedef struct { DEVICE_DESCRIPTOR Descriptor; PIPE_INFO Pipe0; CONFIGURATION *pConfigs; CONFIGURATION *pActiveConfig; } DEVICE;

typedef struct { uint16_t wVendorId, wProductId; } MATCH_TABLE;
typedef struct {
    unsigned char (*pfDeviceAttach)(void *hDevice, DEVICE *pDeviceInfo, void *pUserData);
    void (*pfDeviceDetach)(void *hDevice, void *pUserData);
    void *pfPowerChange;
    void *pUserData;
} EVENT_TABLE;

enum { PIPE_CONTROL = 0, PIPE_BULK = 2, PIPE_INTERRUPT = 3 };
enum { DIR_IN = 1, DIR_OUT = 2, DIR_IN_OUT = 3 };

static PIPE_INFO alt0_pipes[] = { { 0x81, 64, PIPE_BULK, DIR_IN, 0 }, { 0x02, 64, PIPE_BULK, DIR_OUT, 0 } };
static ENDPOINT_DESCRIPTOR alt0_endpoints[] = { { 7, 5, 0x81, 2, 64, 0 }, { 7, 5, 0x02, 2, 64, 0 } };
static PIPE_INFO alt1_pipes[] = { { 0x83, 8, PIPE_INTERRUPT, DIR_IN, 10 } };
static ENDPOINT_DESCRIPTOR alt1_endpoints[] = { { 7, 5, 0x83, 3, 8, 10 } };
static ALTERNATE_SETTING alt_settings[] = {
    { { 9, 4, 0, 0, 2, 0xFF, 0, 0, 0 }, alt0_endpoints, alt0_pipes },
    { { 9, 4, 0, 1, 1, 0xFF, 0, 0, 0 }, alt1_endpoints, alt1_pipes },
};
static INTERFACE interfaces[] = { { alt_settings, 2, &alt_settings[0] } };
static CONFIGURATION configuration = { { 9, 2, 32, 1, 1, 0, 0x80, 50 }, 1, interfaces };
static DEVICE device = { { 18, 1, 0x0200, 0, 0, 0, 64, VENDOR_ID, PRODUCT_ID, 0x0100, 0, 0, 0, 1 },
    { 0, 64, PIPE_CONTROL, DIR_IN_OUT, 0 }, &configuration, &configuration };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;
static char *accepted_license;
static EVENT_TABLE events;
static pthread_t attach_thread;
static int initialized, attached, stopping;
static unsigned halt_count;
static uint8_t flash[FLASH_SIZE];
static uint32_t address, size, checksum;
static uint8_t reply[REPLY_SIZE];
static int has_reply;

/* Stand-in only: the licence string that init will take from now on */
void RenlavikStub_AcceptLicense(const char *sLicense)
{
    free(accepted_license);
    accepted_license = strdup(sLicense);
}

const char *Stat2Str(uint32_t dwStatus)
{
    switch (dwStatus) {
    case WD_STATUS_SUCCESS: return "Success";
    case WD_INVALID_HANDLE: return "Invalid handle";
    case WD_INVALID_PIPE_NUMBER: return "Invalid pipe number";
    case WD_NO_LICENSE: return "No license";
    case WD_DEVICE_NOT_FOUND: return "Device not found";
    case WD_OPERATION_ALREADY_DONE: return "Operation already done";
    case WD_TIME_OUT_EXPIRED: return "Time out expired";
    case WD_IRP_CANCELED: return "IRP canceled";
    case WD_INVALID_PARAMETER: return "Invalid parameter";
    case WD_WINDRIVER_NOT_FOUND: return "WinDriver not found";
    case WD_USBD_STATUS_STALL_PID: return "USBD: Stall PID";
    default: return "Unrecognized error code";
    }
}

static void load_flash(void)
{
    const char *name = getenv("RENLAVIK_PROJECTOR_FLASH");
    FILE *f = name ? fopen(name, "rb") : NULL;
    memset(flash, 0xFF, sizeof flash);
    if (f) {
        fread(flash, 1, sizeof flash, f);
        fclose(f);
    }
}

static void save_flash(void)
{
    const char *name = getenv("RENLAVIK_PROJECTOR_FLASH");
    FILE *f = name ? fopen(name, "wb") : NULL;
    if (f) {
        fwrite(flash, 1, sizeof flash, f);
        fclose(f);
    }
}

static void *attach_device(void *unused)
{
    usleep(100000);
    pthread_mutex_lock(&lock);
    if (stopping) {
        pthread_mutex_unlock(&lock);
        return NULL;
    }
    attached = 1;
    pthread_mutex_unlock(&lock);
    if (!events.pfDeviceAttach(&device, &device, events.pUserData))
        attached = 0;
    return NULL;
}

uint32_t WDU_Init(void **phDriver, MATCH_TABLE *pMatchTables, uint32_t dwNumMatchTables, EVENT_TABLE *pEventTable,
    const char *sDriverName, const char *sLicense)
{
    uint32_t i;
    int match = 0;

    *phDriver = NULL;
    if (strcmp(sDriverName, "windrvr6") != 0)
        return WD_WINDRIVER_NOT_FOUND;
    if (!accepted_license || strcmp(sLicense, accepted_license) != 0)
        return WD_NO_LICENSE;
    if (initialized)
        return WD_OPERATION_ALREADY_DONE;
    for (i = 0; i < dwNumMatchTables; i++)
        match |= (!pMatchTables[i].wVendorId || pMatchTables[i].wVendorId == VENDOR_ID) &&
            (!pMatchTables[i].wProductId || pMatchTables[i].wProductId == PRODUCT_ID);
    events = *pEventTable;
    load_flash();
    has_reply = 0;
    interfaces[0].pActiveAltSetting = &alt_settings[0];
    initialized = 1;
    stopping = 0;
    if (match)
        pthread_create(&attach_thread, NULL, attach_device, NULL);
    *phDriver = &events;
    return WD_STATUS_SUCCESS;
}

void WDU_Uninit(void *hDriver)
{
    if (hDriver != &events || !initialized)
        return;
    pthread_mutex_lock(&lock);
    stopping = 1;
    pthread_mutex_unlock(&lock);
    if (attach_thread) {
        pthread_join(attach_thread, NULL);
        attach_thread = 0;
    }
    pthread_mutex_lock(&lock);
    if (attached) {
        attached = 0;
        pthread_cond_broadcast(&changed);
        pthread_mutex_unlock(&lock);
        events.pfDeviceDetach(&device, events.pUserData);
    } else {
        pthread_mutex_unlock(&lock);
    }
    save_flash();
    initialized = 0;
}

static PIPE_INFO *find_pipe(uint32_t dwPipeNum)
{
    ALTERNATE_SETTING *alt = interfaces[0].pActiveAltSetting;
    int i;

    if (dwPipeNum == 0)
        return &device.Pipe0;
    for (i = 0; i < alt->Descriptor.bNumEndpoints; i++)
        if (alt->pPipes[i].dwNumber == dwPipeNum)
            return &alt->pPipes[i];
    return NULL;
}

/* Status of a call on a pipe of the attached device (called under the lock) */
static uint32_t pipe_status(void *hDevice, uint32_t dwPipeNum)
{
    if (hDevice != &device || !attached)
        return WD_INVALID_HANDLE;
    return find_pipe(dwPipeNum) ? WD_STATUS_SUCCESS : WD_INVALID_PIPE_NUMBER;
}

static uint32_t param24(const uint8_t *p)
{
    return p[7] | (p[8] << 8) | (p[9] << 16);
}

/* One packet on the bulk OUT pipe; sets the reply of a command packet (called under the lock) */
static void projector_packet(const uint8_t *p, uint32_t n)
{
    uint32_t i, sum = 0, command;
    int ok;

    if (n < 8 || p[0] != 0x02 || p[3] != n - 6)
        ok = 0;
    else {
        for (i = 1; i < n - 1; i++)
            sum += p[i];
        ok = (sum & 0xFF) == p[n - 1];
    }
    memset(reply, 0, sizeof reply);
    memcpy(reply, p, n < 7 ? n : 7);
    command = n >= 7 ? (p[5] << 8) | p[6] : 0;
    if (ok && command == 0x3425) {
        if (address + (n - 8) > FLASH_SIZE)
            ok = 0;
        else {
            for (i = 7; i < n - 1; i++)
                flash[address++] &= p[i];
            return;
        }
    } else if (ok && n == 8) {
        switch (command) {
        case 0x3004: memset(flash + (address & ~(SECTOR_SIZE - 1)), 0xFF, SECTOR_SIZE); break;
        case 0x3008:
            if (address + size > FLASH_SIZE)
                ok = 0;
            else
                for (checksum = 0, i = 0; i < size; i++)
                    checksum += flash[address + i];
            break;
        case 0x300B: memcpy(reply + 13, &checksum, 4); break;
        case 0x300F: case 0x3013: reply[8] = 0x02; reply[10] = 0x39; break;
        case 0x3011: case 0x3012: reply[10] = 0x39; break;
        case 0x3000: case 0x3001: case 0x3002: case 0x3009: case 0x300A: case 0x300C: case 0x300E:
        case 0x3010: case 0x3014: case 0x3015: break;
        default: ok = 0;
        }
    } else if (ok && n == 11 && command == 0x3003) {
        if (param24(p) >= FLASH_SIZE)
            ok = 0;
        else
            address = param24(p);
    } else if (ok && n == 11 && command == 0x3006) {
        size = param24(p);
    } else if (!(n == 9 && command == 0x3005))
        ok = 0;
    reply[7] = ok ? 0x80 : 0x00;
    has_reply = 1;
    pthread_cond_broadcast(&changed);
}

/* Waits for the reply until the time-out (0: no time-out), a halt or the detach (called under the lock) */
static uint32_t wait_reply(PIPE_INFO *pipe, uint8_t *pBuffer, uint32_t dwBufferSize, uint32_t *pdwBytesTransferred, uint32_t dwTimeout)
{
    struct timespec until;
    unsigned halts = halt_count;

    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += dwTimeout / 1000;
    until.tv_nsec += (dwTimeout % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) {
        until.tv_sec++;
        until.tv_nsec -= 1000000000L;
    }
    while (!(pipe->dwNumber == 0x81 && has_reply)) {
        if (halts != halt_count)
            return WD_IRP_CANCELED;
        if (!attached)
            return WD_DEVICE_NOT_FOUND;
        if (dwTimeout == 0)
            pthread_cond_wait(&changed, &lock);
        else if (pthread_cond_timedwait(&changed, &lock, &until) != 0)
            return WD_TIME_OUT_EXPIRED;
    }
    *pdwBytesTransferred = dwBufferSize < REPLY_SIZE ? dwBufferSize : REPLY_SIZE;
    memcpy(pBuffer, reply, *pdwBytesTransferred);
    has_reply = 0;
    return WD_STATUS_SUCCESS;
}

uint32_t WDU_Transfer(void *hDevice, uint32_t dwPipeNum, uint32_t fRead, uint32_t dwOptions, uint8_t *pBuffer,
    uint32_t dwBufferSize, uint32_t *pdwBytesTransferred, uint8_t *pSetupPacket, uint32_t dwTimeout)
{
    PIPE_INFO *pipe;
    uint32_t status;

    *pdwBytesTransferred = 0;
    pthread_mutex_lock(&lock);
    status = pipe_status(hDevice, dwPipeNum);
    pipe = find_pipe(dwPipeNum);
    if (status == WD_STATUS_SUCCESS && pipe->direction == (fRead ? DIR_OUT : DIR_IN))
        status = WD_INVALID_PIPE_NUMBER;
    if (status != WD_STATUS_SUCCESS) {
        pthread_mutex_unlock(&lock);
        return status;
    }
    if (pipe->type == PIPE_CONTROL) {
        /* GET_DESCRIPTOR of the device; any other request stalls */
        if (fRead && pSetupPacket && pSetupPacket[0] == 0x80 && pSetupPacket[1] == 6 && pSetupPacket[3] == 1) {
            uint32_t length = pSetupPacket[6] | (pSetupPacket[7] << 8);
            if (length > dwBufferSize)
                length = dwBufferSize;
            *pdwBytesTransferred = length < sizeof device.Descriptor ? length : sizeof device.Descriptor;
            memcpy(pBuffer, &device.Descriptor, *pdwBytesTransferred);
        } else
            status = WD_USBD_STATUS_STALL_PID;
    } else if (!fRead) {
        projector_packet(pBuffer, dwBufferSize);
        *pdwBytesTransferred = dwBufferSize;
    } else
        status = wait_reply(pipe, pBuffer, dwBufferSize, pdwBytesTransferred, dwTimeout);
    pthread_mutex_unlock(&lock);
    return status;
}

uint32_t WDU_HaltTransfer(void *hDevice, uint32_t dwPipeNum)
{
    uint32_t status;

    pthread_mutex_lock(&lock);
    status = pipe_status(hDevice, dwPipeNum);
    if (status == WD_STATUS_SUCCESS) {
        halt_count++;
        pthread_cond_broadcast(&changed);
    }
    pthread_mutex_unlock(&lock);
    return status;
}

uint32_t WDU_ResetPipe(void *hDevice, uint32_t dwPipeNum)
{
    uint32_t status;

    pthread_mutex_lock(&lock);
    status = pipe_status(hDevice, dwPipeNum);
    pthread_mutex_unlock(&lock);
    return status;
}

uint32_t WDU_SetInterface(void *hDevice, uint32_t dwInterfaceNum, uint32_t dwAlternateSetting)
{
    uint32_t status = WD_STATUS_SUCCESS;

    pthread_mutex_lock(&lock);
    if (hDevice != &device || !attached)
        status = WD_INVALID_HANDLE;
    else if (dwInterfaceNum >= configuration.dwNumInterfaces || dwAlternateSetting >= interfaces[dwInterfaceNum].dwNumAltSettings)
        status = WD_INVALID_PARAMETER;
    else
        interfaces[dwInterfaceNum].pActiveAltSetting = &interfaces[dwInterfaceNum].pAlternateSettings[dwAlternateSetting];
    pthread_mutex_unlock(&lock);
    return status;
}
