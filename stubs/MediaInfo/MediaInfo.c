/*
 * Stand-in for MediaInfo.dll under Mono on Linux (built as libMediaInfoUtf16.so, mapped by App.config).
 * It exports the five MediaInfo_* functions that src/MediaInfo.cs calls, with UTF-16 strings, and hands
 * each call on to libmediainfo, whose MediaInfo_* functions take 4-byte wchar_t strings.
 * These exports share libmediainfo's names, and libmediainfo's MediaInfoA_* functions call those names
 * through the PLT, so they would come back here; hence libmediainfo's own MediaInfo_* are looked up in
 * its handle with dlsym, and strings are converted between UTF-16 and UTF-32 here.
 * Linked with -lmediainfo, so without libmediainfo this library fails to load rather than run.
 * A returned string is malloc'ed, NUL-terminated UTF-16, which Mono frees.
 * Left out: every other MediaInfo_* function (Inform, GetI, Option, State_Get, Count_Get, ...).
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <wchar.h>

static void *(*mNew)(void);
static void (*mDelete)(void *);
static size_t (*mOpen)(void *, const wchar_t *);
static void (*mClose)(void *);
static const wchar_t *(*mGet)(void *, int, size_t, const wchar_t *, int, int);

/*
 * Finds libmediainfo's own functions of these names (a handle's lookup starts in that library), and
 * turns on its Legacy option, without which it leaves old field names such as "Codec/String" empty.
 */
__attribute__((constructor)) static void Load(void)
{
    void *Lib = dlopen("libmediainfo.so.0", RTLD_LAZY);
    const wchar_t *(*Option)(void *, const wchar_t *, const wchar_t *) = dlsym(Lib, "MediaInfo_Option");
    Option(NULL, L"Legacy", L"1");
    mNew = dlsym(Lib, "MediaInfo_New");
    mDelete = dlsym(Lib, "MediaInfo_Delete");
    mOpen = dlsym(Lib, "MediaInfo_Open");
    mClose = dlsym(Lib, "MediaInfo_Close");
    mGet = dlsym(Lib, "MediaInfo_Get");
}

/* UTF-16 to a malloc'ed wchar_t string; a surrogate pair becomes one character. */
static wchar_t *ToWide(const uint16_t *Text)
{
    size_t n = 0, i = 0, j;
    while (Text[n])
        n++;
    wchar_t *w = malloc((n + 1) * sizeof(wchar_t));
    for (j = 0; j < n; j++)
    {
        uint32_t c = Text[j];
        if (c >= 0xD800 && c < 0xDC00 && Text[j + 1] >= 0xDC00 && Text[j + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (Text[++j] - 0xDC00);
        w[i++] = c;
    }
    w[i] = 0;
    return w;
}

/* A wchar_t string to malloc'ed UTF-16; characters past 0xFFFF become surrogate pairs. */
static uint16_t *ToUtf16(const wchar_t *Text)
{
    size_t n = wcslen(Text), i = 0, j;
    uint16_t *s = malloc((2 * n + 1) * sizeof(uint16_t));
    for (j = 0; j < n; j++)
    {
        uint32_t c = Text[j];
        if (c >= 0x10000)
        {
            s[i++] = 0xD800 + ((c - 0x10000) >> 10);
            c = 0xDC00 + ((c - 0x10000) & 0x3FF);
        }
        s[i++] = c;
    }
    s[i] = 0;
    return s;
}

void *MediaInfo_New(void)
{
    return mNew();
}

void MediaInfo_Delete(void *Handle)
{
    mDelete(Handle);
}

int MediaInfo_Open(void *Handle, const uint16_t *FileName)
{
    wchar_t *w = ToWide(FileName);
    int Result = (int)mOpen(Handle, w);
    free(w);
    return Result;
}

void MediaInfo_Close(void *Handle)
{
    mClose(Handle);
}

uint16_t *MediaInfo_Get(void *Handle, int StreamKind, unsigned int StreamNumber, const uint16_t *Parameter, int InfoKind, int SearchKind)
{
    wchar_t *w = ToWide(Parameter);
    uint16_t *Result = ToUtf16(mGet(Handle, StreamKind, StreamNumber, w, InfoKind, SearchKind));
    free(w);
    return Result;
}
