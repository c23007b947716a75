/*
 * Stand-in for Windows' winmm.dll (the sound card is a device, not rebuilt here).
 * Built as libwinmm.so beside NAudio.dll, so that NAudio's WaveOut and WaveIn
 * (function callbacks) run under Mono on a machine without sound hardware:
 * one output device that consumes buffers at real-time pace, and one input
 * device that records silence, or the samples of the 16-bit PCM wav that the
 * environment variable WINMM_STUB_INPUT_WAV names.
 */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10
#define WOM_DONE 0x3BD
#define WIM_DATA 0x3C0
#define MAX_QUEUE 64

typedef struct {
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    void *lpNext;
    uintptr_t reserved;
} WAVEHDR;

#pragma pack(push, 1)
typedef struct {
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef void (*WAVECALLBACK)(void *h, uint32_t msg, uintptr_t inst, WAVEHDR *hdr, uintptr_t reserved);

typedef struct {
    int input;
    WAVECALLBACK callback;
    uintptr_t instance;
    uint32_t bytesPerSec;
    pthread_mutex_t lock;
    WAVEHDR *queue[MAX_QUEUE];
    int count;
    int generation;   /* changes on reset: the device thread drops its buffer */
    int paused;
    int started;      /* input: between waveInStart and waveInStop */
    int running;      /* a device thread is working */
    int joinable;     /* a device thread was started and not joined yet */
    int closed;       /* closed while its thread still ran: the thread frees it */
    pthread_t thread;
    FILE *source;     /* input: wav data to "record" */
} DEVICE;

/* Mono: attach the device thread, and don't let shutdown wait for it */
static void *(*p_root_domain)(void);
static void *(*p_attach)(void *);
static void (*p_detach)(void *);
static void (*p_set_manage)(void *, int (*)(void *));
static void *(*p_enter_safe)(void **);
static void (*p_exit_safe)(void *, void **);

static int dont_wait(void *thread) { (void)thread; return 0; }

static void find_mono(void)
{
    if (p_attach)
        return;
    p_root_domain = (void *(*)(void))dlsym(RTLD_DEFAULT, "mono_get_root_domain");
    p_detach = (void (*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_detach");
    p_set_manage = (void (*)(void *, int (*)(void *)))dlsym(RTLD_DEFAULT, "mono_thread_set_manage_callback");
    p_enter_safe = (void *(*)(void **))dlsym(RTLD_DEFAULT, "mono_threads_enter_gc_safe_region");
    p_exit_safe = (void (*)(void *, void **))dlsym(RTLD_DEFAULT, "mono_threads_exit_gc_safe_region");
    p_attach = (void *(*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_attach");
}

static void sleep_ms(int ms)
{
    struct timespec ts = { ms / 1000, (ms % 1000) * 1000000L };
    nanosleep(&ts, NULL);
}

static long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000L + ts.tv_nsec / 1000000L;
}

static void hand_back(DEVICE *d, WAVEHDR *hdr)
{
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    d->callback(d, d->input ? WIM_DATA : WOM_DONE, d->instance, hdr, 0);
}

static void fill_input(DEVICE *d, WAVEHDR *hdr, uint32_t from, uint32_t to)
{
    size_t got = 0;
    if (d->source)
        got = fread(hdr->lpData + from, 1, to - from, d->source);
    memset(hdr->lpData + from + got, 0, to - from - got);
}

static void free_device(DEVICE *d)
{
    if (d->source)
        fclose(d->source);
    pthread_mutex_destroy(&d->lock);
    free(d);
}

static void *device_main(void *arg)
{
    DEVICE *d = (DEVICE *)arg;
    void *mono_thread = NULL, *cookie = NULL, *stackdata = NULL;
    int closed = 0;

    find_mono();
    if (p_attach && p_root_domain) {
        mono_thread = p_attach(p_root_domain());
        if (p_set_manage)
            p_set_manage(mono_thread, dont_wait);
        if (p_enter_safe)
            cookie = p_enter_safe(&stackdata);
    }

    for (;;) {
        pthread_mutex_lock(&d->lock);
        if (d->count == 0 || (d->input && !d->started)) {
            d->running = 0;
            closed = d->closed;
            pthread_mutex_unlock(&d->lock);
            break;
        }
        WAVEHDR *hdr = d->queue[0];
        int generation = d->generation;
        pthread_mutex_unlock(&d->lock);

        /* the buffer lasts as long as its bytes play (or record) in real time */
        long total_ms = d->bytesPerSec ? (1000L * hdr->dwBufferLength) / d->bytesPerSec : 0;
        long done_ms = 0, last_ms = now_ms();
        int dropped = 0;
        while (done_ms < total_ms) {
            sleep_ms(5);
            long t = now_ms();
            pthread_mutex_lock(&d->lock);
            dropped = (d->generation != generation) || (d->input && !d->started);
            int paused = d->paused;
            pthread_mutex_unlock(&d->lock);
            if (dropped)
                break;
            if (!paused)
                done_ms += t - last_ms;
            last_ms = t;
        }
        if (dropped)
            continue;

        pthread_mutex_lock(&d->lock);
        if (d->generation != generation || d->count == 0 || d->queue[0] != hdr) {
            pthread_mutex_unlock(&d->lock);
            continue;
        }
        memmove(d->queue, d->queue + 1, sizeof(WAVEHDR *) * (--d->count));
        if (d->input) {
            fill_input(d, hdr, 0, hdr->dwBufferLength);
            hdr->dwBytesRecorded = hdr->dwBufferLength;
        }
        pthread_mutex_unlock(&d->lock);
        hand_back(d, hdr);
    }

    if (mono_thread) {
        if (p_exit_safe)
            p_exit_safe(cookie, &stackdata);
        if (p_detach)
            p_detach(mono_thread);
    }
    if (closed)
        free_device(d);
    return NULL;
}

/* called with the lock held */
static void start_thread(DEVICE *d)
{
    if (d->running)
        return;
    if (d->joinable)
        pthread_join(d->thread, NULL);
    d->running = 1;
    d->joinable = 1;
    pthread_create(&d->thread, NULL, device_main, d);
}

static int queue_buffer(DEVICE *d, WAVEHDR *hdr)
{
    pthread_mutex_lock(&d->lock);
    if (d->count >= MAX_QUEUE) {
        pthread_mutex_unlock(&d->lock);
        return 11; /* MMSYSERR_INVALPARAM */
    }
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    hdr->dwBytesRecorded = 0;
    d->queue[d->count++] = hdr;
    if (!d->input || d->started)
        start_thread(d);
    pthread_mutex_unlock(&d->lock);
    return 0;
}

/* hands every queued buffer back on the calling thread */
static int reset_device(DEVICE *d)
{
    WAVEHDR *back[MAX_QUEUE];
    pthread_mutex_lock(&d->lock);
    int n = d->count;
    memcpy(back, d->queue, sizeof(WAVEHDR *) * n);
    d->count = 0;
    d->generation++;
    d->paused = 0;
    d->started = 0;
    pthread_mutex_unlock(&d->lock);
    for (int i = 0; i < n; i++)
        hand_back(d, back[i]);
    return 0;
}

static DEVICE *open_device(int input, WAVEFORMATEX *fmt, WAVECALLBACK cb, uintptr_t inst)
{
    DEVICE *d = (DEVICE *)calloc(1, sizeof(DEVICE));
    d->input = input;
    d->callback = cb;
    d->instance = inst;
    d->bytesPerSec = fmt ? fmt->nAvgBytesPerSec : 0;
    pthread_mutex_init(&d->lock, NULL);
    if (input) {
        const char *wav = getenv("WINMM_STUB_INPUT_WAV");
        if (wav && (d->source = fopen(wav, "rb")) != NULL) {
            /* skip the RIFF header and chunks up to "data" */
            char id[4];
            uint32_t size;
            fseek(d->source, 12, SEEK_SET);
            while (fread(id, 1, 4, d->source) == 4 && fread(&size, 4, 1, d->source) == 1) {
                if (memcmp(id, "data", 4) == 0)
                    break;
                fseek(d->source, size + (size & 1), SEEK_CUR);
            }
        }
    }
    return d;
}

/* a thread still handing a buffer back frees the device itself when it ends */
static int close_device(DEVICE *d)
{
    reset_device(d);
    pthread_mutex_lock(&d->lock);
    int running = d->running;
    d->closed = 1;
    if (running)
        pthread_detach(d->thread);
    pthread_mutex_unlock(&d->lock);
    if (running)
        return 0;
    if (d->joinable)
        pthread_join(d->thread, NULL);
    free_device(d);
    return 0;
}

static int get_caps(int input, void *caps, int size)
{
    /* NAudio's caps structs arrive with 1-byte (or 2-byte) characters */
    const char *name = input ? "Stand-in Microphone" : "Stand-in Speakers";
    int base = input ? 96 : 100;
    int wide = size >= base + 32;
    unsigned char *p = (unsigned char *)caps;
    memset(p, 0, size);
    for (int i = 0; name[i] && i < 31; i++)
        p[8 + i * (wide ? 2 : 1)] = (unsigned char)name[i];
    int after = 8 + 32 * (wide ? 2 : 1);
    *(uint32_t *)(p + after) = 0xFFFFF;   /* dwFormats */
    *(uint16_t *)(p + after + 4) = 2;     /* wChannels */
    return 0;
}

int waveOutGetNumDevs(void) { return 1; }
int waveOutGetDevCaps(uintptr_t id, void *caps, int size) { (void)id; return get_caps(0, caps, size); }
int waveOutOpen(DEVICE **h, uintptr_t id, WAVEFORMATEX *fmt, WAVECALLBACK cb, uintptr_t inst, uint32_t flags)
{
    (void)id; (void)flags;
    *h = open_device(0, fmt, cb, inst);
    return 0;
}
int waveOutPrepareHeader(DEVICE *h, WAVEHDR *hdr, int size) { (void)h; (void)size; hdr->dwFlags |= WHDR_PREPARED; return 0; }
int waveOutUnprepareHeader(DEVICE *h, WAVEHDR *hdr, int size) { (void)h; (void)size; hdr->dwFlags &= ~WHDR_PREPARED; return 0; }
int waveOutWrite(DEVICE *h, WAVEHDR *hdr, int size) { (void)size; return queue_buffer(h, hdr); }
int waveOutPause(DEVICE *h) { pthread_mutex_lock(&h->lock); h->paused = 1; pthread_mutex_unlock(&h->lock); return 0; }
int waveOutRestart(DEVICE *h) { pthread_mutex_lock(&h->lock); h->paused = 0; pthread_mutex_unlock(&h->lock); return 0; }
int waveOutReset(DEVICE *h) { return reset_device(h); }
int waveOutClose(DEVICE *h) { return close_device(h); }
int waveOutSetVolume(DEVICE *h, uint32_t volume) { (void)h; (void)volume; return 0; }
int waveOutGetVolume(DEVICE *h, uint32_t *volume) { (void)h; *volume = 0xFFFFFFFF; return 0; }

int waveInGetNumDevs(void) { return 1; }
int waveInGetDevCaps(uintptr_t id, void *caps, int size) { (void)id; return get_caps(1, caps, size); }
int waveInOpen(DEVICE **h, uintptr_t id, WAVEFORMATEX *fmt, WAVECALLBACK cb, uintptr_t inst, uint32_t flags)
{
    (void)id; (void)flags;
    *h = open_device(1, fmt, cb, inst);
    return 0;
}
int waveInPrepareHeader(DEVICE *h, WAVEHDR *hdr, int size) { return waveOutPrepareHeader(h, hdr, size); }
int waveInUnprepareHeader(DEVICE *h, WAVEHDR *hdr, int size) { return waveOutUnprepareHeader(h, hdr, size); }
int waveInAddBuffer(DEVICE *h, WAVEHDR *hdr, int size) { (void)size; return queue_buffer(h, hdr); }
int waveInStart(DEVICE *h)
{
    pthread_mutex_lock(&h->lock);
    h->started = 1;
    if (h->count > 0)
        start_thread(h);
    pthread_mutex_unlock(&h->lock);
    return 0;
}
int waveInStop(DEVICE *h)
{
    pthread_mutex_lock(&h->lock);
    h->started = 0;
    pthread_mutex_unlock(&h->lock);
    return 0;
}
int waveInReset(DEVICE *h) { return reset_device(h); }
int waveInClose(DEVICE *h) { return close_device(h); }
