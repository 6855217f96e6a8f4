/* Stand-in for "3Z Zip.dll" (the printer's zip library, \Hard Disk\System\3Z Zip.dll), built as
   lib3zzip.so by StartBRASATEC's project and reached through the <dllmap> in its App.config.
   UnzipFile extracts every file of the zip into the destination folder with libzip, deletes
   the zip afterwards when asked, and returns 0, or non-zero for a zip it cannot read. The
   destination is a CE path such as "\Hard Disk\": a file is written to the destination
   followed by its name in the zip, its folders joined with backslashes, so that it lands
   where the CE paths of the programs find it (a file in the working folder, see README). */
#include <zip.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

unsigned int UnzipFile(const char *fileName, const char *destinationFolder, int deleteWhenDone)
{
    int err = 0;
    unsigned int rc = 0;
    zip_int64_t i, n;
    zip_t *za = zip_open(fileName, ZIP_RDONLY | ZIP_CHECKCONS, &err);

    if (za == NULL)
        return 1;
    n = zip_get_num_entries(za, 0);
    for (i = 0; i < n && rc == 0; i++)
    {
        const char *name = zip_get_name(za, i, 0);
        size_t len = name ? strlen(name) : 0;
        char buf[65536], *path, *s;
        zip_int64_t got;
        zip_file_t *zf;
        FILE *out;

        if (len == 0 || name[len - 1] == '/')
            continue;
        path = malloc(strlen(destinationFolder) + len + 1);
        strcpy(path, destinationFolder);
        for (s = path + strlen(path), strcpy(s, name); *s; s++)
            if (*s == '/')
                *s = '\\';
        zf = zip_fopen_index(za, i, 0);
        out = zf ? fopen(path, "wb") : NULL;
        if (out == NULL)
            rc = 2;
        while (rc == 0 && (got = zip_fread(zf, buf, sizeof buf)) > 0)
            if (fwrite(buf, 1, got, out) != (size_t)got)
                rc = 3;
        if (rc == 0 && got < 0)
            rc = 4;
        if (out)
            fclose(out);
        if (zf && zip_fclose(zf) != 0 && rc == 0)
            rc = 4;
        free(path);
    }
    zip_discard(za);
    if (rc == 0 && deleteWhenDone)
        unlink(fileName);
    return rc;
}
