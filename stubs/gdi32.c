/* Stand-in for Windows' gdi32.dll on Linux: only AddFontResourceW, which adds the font file to
   this process's fonts through fontconfig, where System.Drawing under Mono (libgdiplus) looks. */
#include <iconv.h>
#include <stdint.h>

int FcConfigAppFontAddFile(void *config, const char *file);

int AddFontResourceW(const uint16_t *fileName)
{
    char path[4096], *in = (char *)fileName, *out = path, *p;
    size_t inLeft = 0, outLeft = sizeof path - 1;
    while (fileName[inLeft / 2])
        inLeft += 2;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    size_t converted = iconv(cd, &in, &inLeft, &out, &outLeft);
    iconv_close(cd);
    if (converted == (size_t)-1)
        return 0;
    *out = 0;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    return FcConfigAppFontAddFile(0, path) ? 1 : 0;
}
