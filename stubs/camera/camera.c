/*
 * Stand-in for the USB microscope camera (a CAPIMOS3.0), which these machines don't have: a library
 * preloaded (LD_PRELOAD) into Pelranex that plays one V4L2 capture device at /dev/video0. OpenCV's
 * V4L2 backend and DSLab reach it through libc's open, ioctl, mmap and close; every other file and
 * descriptor passes straight through.
 *
 * PELRANEX_CAMERA_PICTURE  a binary PPM (P6) picture. The device serves it as BGR24 frames at the
 *                          picture's own size until the program sets another (S_FMT), scaled to that
 *                          size, at the frame rate set with S_PARM. Like a camera coming up in its
 *                          own mode, it answers a size asked for before its first buffers are
 *                          requested (OpenCV's default, set while it opens the device) with the
 *                          picture's size.
 * PELRANEX_CAMERA_UNPLUG   while the file it names exists, the device is unplugged: opening it fails
 *                          and a streaming device delivers no more frames (ENODEV).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <linux/videodev2.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <time.h>
#include <unistd.h>

#define DEVICE "/dev/video0"
#define MAX_BUFFERS 8
#define MAX_DESCRIPTORS 8

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int device_fds[MAX_DESCRIPTORS]; /* open descriptors of the device, 0 for a free slot */
static int owner_fd = -1;               /* the descriptor whose buffers are requested */
static unsigned char *picture; /* BGR */
static unsigned picture_width, picture_height;
static unsigned width, height;
static struct v4l2_fract timeperframe = { 1, 30 };
static struct { unsigned char *memory; size_t length; int queued; } buffers[MAX_BUFFERS];
static unsigned buffer_count, next_buffer, sequence;
static int configured; /* buffers were requested since the device was opened */
static int streaming;
static struct timespec next_frame;

static void *next_symbol(const char *name)
{
    return dlsym(RTLD_NEXT, name);
}

static int unplugged(void)
{
    const char *path = getenv("PELRANEX_CAMERA_UNPLUG");
    return path != NULL && *path != 0 && access(path, F_OK) == 0;
}

static int skip_space_and_comments(FILE *f)
{
    int c;
    while ((c = fgetc(f)) != EOF) {
        if (c == '#') {
            while ((c = fgetc(f)) != EOF && c != '\n') { }
        } else if (c != ' ' && c != '\t' && c != '\r' && c != '\n') {
            ungetc(c, f);
            return 0;
        }
    }
    return -1;
}

/* Reads the P6 picture once and keeps it in B, G, R order. */
static int load_picture(void)
{
    const char *path = getenv("PELRANEX_CAMERA_PICTURE");
    unsigned maxval;
    FILE *f;
    if (picture != NULL) return 0;
    if (path == NULL || (f = fopen(path, "rb")) == NULL) return -1;
    if (fgetc(f) != 'P' || fgetc(f) != '6' || skip_space_and_comments(f) || fscanf(f, "%u", &picture_width) != 1 ||
        skip_space_and_comments(f) || fscanf(f, "%u", &picture_height) != 1 || skip_space_and_comments(f) ||
        fscanf(f, "%u", &maxval) != 1 || maxval != 255 || fgetc(f) == EOF || picture_width == 0 || picture_height == 0) {
        fclose(f);
        return -1;
    }
    size_t size = (size_t)picture_width * picture_height * 3;
    unsigned char *pixels = malloc(size);
    if (pixels == NULL || fread(pixels, 1, size, f) != size) {
        free(pixels);
        fclose(f);
        return -1;
    }
    fclose(f);
    for (size_t i = 0; i < size; i += 3) {
        unsigned char red = pixels[i];
        pixels[i] = pixels[i + 2];
        pixels[i + 2] = red;
    }
    picture = pixels;
    return 0;
}

static int is_device(const char *path)
{
    return path != NULL && strcmp(path, DEVICE) == 0;
}

/* The slot that holds fd; fd 0 finds a free slot. */
static int *device_slot(int fd)
{
    for (int i = 0; i < MAX_DESCRIPTORS; i++)
        if (device_fds[i] == fd) return &device_fds[i];
    return NULL;
}

static int open_device(void)
{
    static int (*real_open)(const char *, int, ...);
    if (real_open == NULL) real_open = next_symbol("open");
    pthread_mutex_lock(&lock);
    int fd = -1, *slot = device_slot(0);
    if (unplugged() || load_picture() != 0) {
        errno = ENOENT;
    } else if (slot == NULL) {
        errno = EMFILE;
    } else if ((fd = real_open("/dev/null", O_RDWR)) >= 0) {
        int open_count = 0;
        for (int i = 0; i < MAX_DESCRIPTORS; i++) open_count += device_fds[i] != 0;
        if (open_count == 0) {
            /* the first descriptor: the device comes up in its own mode */
            width = picture_width;
            height = picture_height;
            configured = 0;
        }
        *slot = fd;
    }
    pthread_mutex_unlock(&lock);
    return fd;
}

#define OPEN_WRAPPER(name, ...)                                                          \
    int name(__VA_ARGS__, int flags, ...)                                                \
    {                                                                                    \
        static int (*real)(__VA_ARGS__, int, ...);                                       \
        va_list args;                                                                    \
        va_start(args, flags);                                                           \
        mode_t mode = (flags & (O_CREAT | O_TMPFILE)) ? va_arg(args, mode_t) : 0;        \
        va_end(args);                                                                    \
        if (is_device(path)) return open_device();                                       \
        if (real == NULL) real = next_symbol(#name);                                     \
        return OPEN_CALL;                                                                \
    }

#define OPEN_CALL real(path, flags, mode)
OPEN_WRAPPER(open, const char *path)
OPEN_WRAPPER(open64, const char *path)
#undef OPEN_CALL
#define OPEN_CALL real(dirfd, path, flags, mode)
OPEN_WRAPPER(openat, int dirfd, const char *path)
OPEN_WRAPPER(openat64, int dirfd, const char *path)

static void free_buffers(void)
{
    static int (*real_munmap)(void *, size_t);
    if (real_munmap == NULL) real_munmap = next_symbol("munmap");
    for (unsigned i = 0; i < buffer_count; i++) real_munmap(buffers[i].memory, buffers[i].length);
    buffer_count = 0;
    streaming = 0;
}

int close(int fd)
{
    static int (*real_close)(int);
    if (real_close == NULL) real_close = next_symbol("close");
    pthread_mutex_lock(&lock);
    int *slot = fd > 0 ? device_slot(fd) : NULL;
    if (slot != NULL) {
        *slot = 0;
        if (fd == owner_fd) {
            free_buffers();
            owner_fd = -1;
        }
    }
    pthread_mutex_unlock(&lock);
    return real_close(fd);
}

static size_t frame_size(void)
{
    return (size_t)width * height * 3;
}

/* Buffers sit at page-aligned offsets, so mmap finds a buffer by its offset. */
static size_t buffer_stride(void)
{
    size_t page = (size_t)sysconf(_SC_PAGESIZE);
    return (frame_size() + page - 1) / page * page;
}

static void fill_format(struct v4l2_format *format)
{
    memset(&format->fmt.pix, 0, sizeof format->fmt.pix);
    format->fmt.pix.width = width;
    format->fmt.pix.height = height;
    format->fmt.pix.pixelformat = V4L2_PIX_FMT_BGR24;
    format->fmt.pix.field = V4L2_FIELD_NONE;
    format->fmt.pix.bytesperline = width * 3;
    format->fmt.pix.sizeimage = (unsigned)frame_size();
    format->fmt.pix.colorspace = V4L2_COLORSPACE_SRGB;
}

static void fill_buffer(struct v4l2_buffer *buffer, unsigned index)
{
    buffer->index = index;
    buffer->type = V4L2_BUF_TYPE_VIDEO_CAPTURE;
    buffer->memory = V4L2_MEMORY_MMAP;
    buffer->m.offset = (unsigned)(index * buffer_stride());
    buffer->length = (unsigned)frame_size();
    buffer->flags = V4L2_BUF_FLAG_MAPPED | (buffers[index].queued ? V4L2_BUF_FLAG_QUEUED : 0);
    buffer->field = V4L2_FIELD_NONE;
}

/* Waits for the next frame time at the set rate, then draws the picture scaled to the frame. */
static void render_frame(unsigned char *frame)
{
    struct timespec now;
    long period = 1000000000L / timeperframe.denominator * timeperframe.numerator;
    clock_gettime(CLOCK_MONOTONIC, &now);
    if (next_frame.tv_sec == 0 || now.tv_sec > next_frame.tv_sec + 1) next_frame = now;
    clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &next_frame, NULL);
    next_frame.tv_nsec += period;
    next_frame.tv_sec += next_frame.tv_nsec / 1000000000L;
    next_frame.tv_nsec %= 1000000000L;
    for (unsigned y = 0; y < height; y++) {
        const unsigned char *row = picture + (size_t)(y * picture_height / height) * picture_width * 3;
        for (unsigned x = 0; x < width; x++) memcpy(frame + ((size_t)y * width + x) * 3, row + (size_t)(x * picture_width / width) * 3, 3);
    }
}

static int device_ioctl(int fd, unsigned long request, void *argument)
{
    switch (request) {
    case VIDIOC_QUERYCAP: {
        struct v4l2_capability *capability = argument;
        memset(capability, 0, sizeof *capability);
        strcpy((char *)capability->driver, "pelranex-stub");
        strcpy((char *)capability->card, "CAPIMOS3.0");
        strcpy((char *)capability->bus_info, "usb-stub");
        capability->version = 0x050a00;
        capability->device_caps = V4L2_CAP_VIDEO_CAPTURE | V4L2_CAP_STREAMING;
        capability->capabilities = capability->device_caps | V4L2_CAP_DEVICE_CAPS;
        return 0;
    }
    case VIDIOC_ENUMINPUT: {
        struct v4l2_input *input = argument;
        if (input->index != 0) break;
        memset(input, 0, sizeof *input);
        strcpy((char *)input->name, "Camera");
        input->type = V4L2_INPUT_TYPE_CAMERA;
        return 0;
    }
    case VIDIOC_G_INPUT:
        *(int *)argument = 0;
        return 0;
    case VIDIOC_S_INPUT:
        if (*(int *)argument != 0) break;
        return 0;
    case VIDIOC_ENUM_FMT: {
        struct v4l2_fmtdesc *description = argument;
        if (description->index != 0 || description->type != V4L2_BUF_TYPE_VIDEO_CAPTURE) break;
        strcpy((char *)description->description, "BGR24");
        description->pixelformat = V4L2_PIX_FMT_BGR24;
        return 0;
    }
    case VIDIOC_G_FMT:
    case VIDIOC_S_FMT:
    case VIDIOC_TRY_FMT: {
        struct v4l2_format *format = argument;
        if (format->type != V4L2_BUF_TYPE_VIDEO_CAPTURE) break;
        if (request != VIDIOC_G_FMT) {
            if (request == VIDIOC_S_FMT && buffer_count > 0) {
                errno = EBUSY;
                return -1;
            }
            unsigned saved_width = width, saved_height = height;
            if (configured && format->fmt.pix.width > 0 && format->fmt.pix.height > 0) {
                width = format->fmt.pix.width;
                height = format->fmt.pix.height;
            }
            fill_format(format);
            if (request == VIDIOC_TRY_FMT) {
                width = saved_width;
                height = saved_height;
            }
            return 0;
        }
        fill_format(format);
        return 0;
    }
    case VIDIOC_G_PARM:
    case VIDIOC_S_PARM: {
        struct v4l2_streamparm *parameters = argument;
        if (parameters->type != V4L2_BUF_TYPE_VIDEO_CAPTURE) break;
        struct v4l2_fract wanted = parameters->parm.capture.timeperframe;
        if (request == VIDIOC_S_PARM && wanted.numerator > 0 && wanted.denominator > 0) timeperframe = wanted;
        memset(&parameters->parm.capture, 0, sizeof parameters->parm.capture);
        parameters->parm.capture.capability = V4L2_CAP_TIMEPERFRAME;
        parameters->parm.capture.timeperframe = timeperframe;
        return 0;
    }
    case VIDIOC_REQBUFS: {
        struct v4l2_requestbuffers *request_buffers = argument;
        if (request_buffers->memory != V4L2_MEMORY_MMAP || request_buffers->type != V4L2_BUF_TYPE_VIDEO_CAPTURE) break;
        if (owner_fd >= 0 && owner_fd != fd) {
            errno = EBUSY;
            return -1;
        }
        free_buffers();
        owner_fd = request_buffers->count > 0 ? fd : -1;
        unsigned count = request_buffers->count > MAX_BUFFERS ? MAX_BUFFERS : request_buffers->count;
        for (unsigned i = 0; i < count; i++) {
            void *memory = mmap(NULL, buffer_stride(), PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
            if (memory == MAP_FAILED) return -1;
            buffers[i].memory = memory;
            buffers[i].length = buffer_stride();
            buffers[i].queued = 0;
            buffer_count = i + 1;
        }
        request_buffers->count = buffer_count;
        next_buffer = 0;
        configured |= buffer_count > 0;
        return 0;
    }
    case VIDIOC_QUERYBUF:
    case VIDIOC_QBUF: {
        struct v4l2_buffer *buffer = argument;
        if (buffer->index >= buffer_count) break;
        if (request == VIDIOC_QBUF) buffers[buffer->index].queued = 1;
        fill_buffer(buffer, buffer->index);
        return 0;
    }
    case VIDIOC_DQBUF: {
        struct v4l2_buffer *buffer = argument;
        unsigned index = next_buffer;
        if (!streaming || !buffers[index].queued) break;
        render_frame(buffers[index].memory);
        buffers[index].queued = 0;
        next_buffer = (index + 1) % buffer_count;
        fill_buffer(buffer, index);
        buffer->bytesused = (unsigned)frame_size();
        buffer->flags |= V4L2_BUF_FLAG_DONE | V4L2_BUF_FLAG_TIMESTAMP_MONOTONIC;
        buffer->sequence = sequence++;
        struct timespec now;
        clock_gettime(CLOCK_MONOTONIC, &now);
        buffer->timestamp.tv_sec = now.tv_sec;
        buffer->timestamp.tv_usec = now.tv_nsec / 1000;
        return 0;
    }
    case VIDIOC_STREAMON:
        if (buffer_count == 0) break;
        streaming = 1;
        next_frame.tv_sec = 0;
        return 0;
    case VIDIOC_STREAMOFF:
        streaming = 0;
        for (unsigned i = 0; i < buffer_count; i++) buffers[i].queued = 0;
        next_buffer = 0;
        return 0;
    default:
        errno = ENOTTY;
        return -1;
    }
    errno = EINVAL;
    return -1;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (fd <= 0 || device_slot(fd) == NULL) {
        if (real_ioctl == NULL) real_ioctl = next_symbol("ioctl");
        return real_ioctl(fd, request, argument);
    }
    if (unplugged()) {
        errno = ENODEV;
        return -1;
    }
    pthread_mutex_lock(&lock);
    int result = device_ioctl(fd, request, argument);
    int error = errno;
    pthread_mutex_unlock(&lock);
    errno = error;
    return result;
}

static void *map_buffer(int fd, off_t offset, int *handled)
{
    *handled = fd > 0 && fd == owner_fd;
    if (!*handled) return NULL;
    size_t stride = buffer_stride();
    if (offset % stride == 0 && (size_t)offset / stride < buffer_count) return buffers[offset / stride].memory;
    errno = EINVAL;
    return MAP_FAILED;
}

void *mmap(void *address, size_t length, int protection, int flags, int fd, off_t offset)
{
    static void *(*real_mmap)(void *, size_t, int, int, int, off_t);
    int handled;
    void *buffer = map_buffer(fd, offset, &handled);
    if (handled) return buffer;
    if (real_mmap == NULL) real_mmap = next_symbol("mmap");
    return real_mmap(address, length, protection, flags, fd, offset);
}

void *mmap64(void *address, size_t length, int protection, int flags, int fd, off_t offset)
{
    return mmap(address, length, protection, flags, fd, offset);
}

/* The device's buffers stay mapped until they are freed (REQBUFS 0 or close). */
int munmap(void *address, size_t length)
{
    static int (*real_munmap)(void *, size_t);
    if (real_munmap == NULL) real_munmap = next_symbol("munmap");
    for (unsigned i = 0; i < buffer_count; i++)
        if (buffers[i].memory == address) return 0;
    return real_munmap(address, length);
}
