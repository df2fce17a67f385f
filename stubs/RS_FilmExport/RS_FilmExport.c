/* Stand-in for the closed film export library RS_FilmExport.dll ("extended animation"), which
 * can't be had here: no physics. Built with gcc into libRS_FilmExport.so; the exe's config maps
 * RS_FilmExport.dll to it by a <dllmap>. It exports the 7 entry points d_ComponentResults.cs
 * declares and writes the film data it is handed to the file named in startExportFilm, as text:
 *   RS_FilmExport 1 / Title / Climate / Start (OLE date) / Layers n / GridBorders n   (header)
 *   Layer <index> <name> <9 values>          (setDataLayerFilm)
 *   Data <what> <count> <values>             (setDataFilm)
 *   Write <what>                             (WriteDataToFile: the records above it since the last
 *                                             Write are one block; what 0 = header data, 1 = a step)
 * A Windows path's backslashes are read as slashes. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define LAYER_VALUES 9 /* thickness, colour R G B, 0, density, porosity, heat capacity, free water */

static FILE *film;
static char *pending; static size_t npending, cappending; /* records not yet written */
static int last_error;
static char last_ertext[512];

static int fail(int code, const char *text, const char *detail)
{
    last_error = code;
    snprintf(last_ertext, sizeof last_ertext, "%s%s%s", text, detail ? ": " : "", detail ? detail : "");
    return code;
}

static void add(const char *fmt, ...)
{
    va_list ap;
    for (;;)
    {
        va_start(ap, fmt);
        int n = vsnprintf(pending + npending, cappending - npending, fmt, ap);
        va_end(ap);
        if (npending + n < cappending) { npending += n; return; }
        cappending = (npending + n) * 2 + 256;
        pending = realloc(pending, cappending);
    }
}

static void add_values(int count, const double *dd)
{
    for (int i = 0; i < count; i++) add(" %.10g", dd[i]);
    add("\n");
}

EXPORT int endExportFilm(void)
{
    int r = 0;
    if (film && fclose(film) != 0) r = fail(3, "Film file could not be written", NULL);
    film = NULL;
    npending = 0;
    return r;
}

EXPORT int startExportFilm(const char *Title, const char *ClimateName, const char *FileName, int CountLayers, int CountGridBorders, double DateTimeStart)
{
    endExportFilm();
    last_error = 0;
    last_ertext[0] = 0;
    char *path = strdup(FileName ? FileName : "");
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    film = fopen(path, "w");
    int r = film ? 0 : fail(1, "Film file could not be created", path);
    free(path);
    if (r) return r;
    fprintf(film, "RS_FilmExport 1\nTitle %s\nClimate %s\nStart %.10g\nLayers %d\nGridBorders %d\n",
            Title ? Title : "", ClimateName ? ClimateName : "", DateTimeStart, CountLayers, CountGridBorders);
    return 0;
}

EXPORT int setDataLayerFilm(int index, const char *name, double *dd)
{
    if (!film) return fail(2, "No film export started", NULL);
    add("Layer %d %s", index, name ? name : "");
    add_values(LAYER_VALUES, dd);
    return 0;
}

EXPORT int setDataFilm(int what, int ic, double *dd)
{
    if (!film) return fail(2, "No film export started", NULL);
    add("Data %d %d", what, ic);
    add_values(ic, dd);
    return 0;
}

EXPORT int WriteDataToFile(int what)
{
    if (!film) return fail(2, "No film export started", NULL);
    if (fwrite(pending, 1, npending, film) != npending || fprintf(film, "Write %d\n", what) < 0)
        return fail(3, "Film file could not be written", NULL);
    npending = 0;
    return 0;
}

EXPORT int getLastErrorExportFilm(void) { return last_error; }

/* The caller's marshaller frees the returned string, so it gets its own copy. */
EXPORT char *getLastErtextExportFilm(void) { return strdup(last_ertext); }
