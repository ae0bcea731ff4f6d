/* STAND-IN: the Windows spooler (winspool.drv) that LinePrinter sends raw receipt bytes through;
 * receipt printers are devices. Mono maps winspool.drv here (dllmap in the program's App.config).
 * Each document's bytes are appended to a file named after the printer, in the folder
 * $ZALDARO_RAW_PRINTER_DIR (default: ~/RawPrinters). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct { char name[256]; FILE *file; } printer;
typedef struct { char *doc_name; char *output_file; char *data_type; } doc_info_1;

int OpenPrinterA(const char *name, printer **handle, void *defaults)
{
    if (name == NULL || name[0] == 0 || strchr(name, '/') != NULL) return 0;
    *handle = calloc(1, sizeof(printer));
    strncpy((*handle)->name, name, sizeof((*handle)->name) - 1);
    return 1;
}

int StartDocPrinterA(printer *p, int level, doc_info_1 *info)
{
    char path[1024];
    const char *dir = getenv("ZALDARO_RAW_PRINTER_DIR");
    char home_dir[512];
    if (dir == NULL || dir[0] == 0) {
        snprintf(home_dir, sizeof(home_dir), "%s/RawPrinters", getenv("HOME") ? getenv("HOME") : "/tmp");
        dir = home_dir;
    }
    mkdir(dir, 0755);
    snprintf(path, sizeof(path), "%s/%s", dir, p->name);
    p->file = fopen(path, "ab");
    return p->file != NULL ? 1 : 0;
}

int StartPagePrinter(printer *p) { return p->file != NULL; }

int WritePrinter(printer *p, const void *bytes, int count, int *written)
{
    *written = p->file != NULL ? (int)fwrite(bytes, 1, count, p->file) : 0;
    return *written == count;
}

int EndPagePrinter(printer *p) { return p->file != NULL; }

int EndDocPrinter(printer *p)
{
    if (p->file == NULL) return 0;
    fclose(p->file);
    p->file = NULL;
    return 1;
}

int ClosePrinter(printer *p)
{
    if (p->file != NULL) fclose(p->file);
    free(p);
    return 1;
}
