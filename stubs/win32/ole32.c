/*
 * Replaces the ole32.dll functions the program reaches: StgOpenStorage, with the IStorage and
 * IStream objects ProjectCitManager uses on project.cit, and CoCreateInstance, which Mono calls for
 * `new GraphicsBuilderClass()`; it gives a plain stand-in of the Graphics Builder automation
 * object. Built as libole32.so and libOle32.so, the two spellings the code imports.
 *
 * Compound files are read and written by libgsf. A storage holds the whole file in memory; every
 * write to one of its streams writes the whole file again, so the file on disk is always current
 * (the program never commits or releases its streams).
 *
 * COM objects are structures whose first field points to a table of functions: IUnknown's three,
 * then the interface's methods in the order the C# interface declares them.
 */
#include <fcntl.h>
#include <stdarg.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <gsf/gsf-infile.h>
#include <gsf/gsf-infile-msole.h>
#include <gsf/gsf-input-stdio.h>
#include <gsf/gsf-outfile.h>
#include <gsf/gsf-outfile-msole.h>
#include <gsf/gsf-output-stdio.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef WCHAR *BSTR;
typedef struct { uint8_t b[16]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define STG_E_FILENOTFOUND ((HRESULT)0x80030002)
#define STG_E_ACCESSDENIED ((HRESULT)0x80030005)
#define STG_E_INVALIDFUNCTION ((HRESULT)0x80030001)
#define STG_E_WRITEFAULT ((HRESULT)0x8003001D)
#define STG_E_FILEALREADYEXISTS ((HRESULT)0x80030050)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

#define STGM_WRITE 0x1
#define STGM_READWRITE 0x2

/* GUIDs as they lie in memory: Data1, Data2 and Data3 little-endian, then Data4. */
#define G(d1, d2, d3, a, b, c, d, e, f, g, h) {{ (d1) & 0xff, ((d1) >> 8) & 0xff, ((d1) >> 16) & 0xff, \
    ((d1) >> 24) & 0xff, (d2) & 0xff, (d2) >> 8, (d3) & 0xff, (d3) >> 8, a, b, c, d, e, f, g, h }}
static const GUID IID_IUnknown = G(0x00000000, 0x0000, 0x0000, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
static const GUID IID_IDispatch = G(0x00020400, 0x0000, 0x0000, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
static const GUID IID_IStorage = G(0x0000000B, 0x0000, 0x0000, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
static const GUID IID_IStream = G(0x0000000C, 0x0000, 0x0000, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
static const GUID IID_ISequentialStream = G(0x0C733A30, 0x2A1C, 0x11CE, 0xAD, 0xE5, 0x00, 0xAA, 0x00, 0x44, 0x77, 0x3D);
static const GUID CLSID_GraphicsBuilder = G(0xEB087A43, 0x4189, 0x46A9, 0x88, 0x19, 0xF7, 0x17, 0xB9, 0x96, 0x3C, 0x31);
static const GUID IID_IGraphicsBuilder = G(0xA51AE4EE, 0x3E34, 0x4878, 0x90, 0x90, 0x56, 0x0C, 0xBE, 0xEF, 0x7F, 0xF4);
static const GUID IID_IGraphicsBuilder2 = G(0x6E6B1CF1, 0x73D9, 0x40FA, 0xBF, 0x54, 0xDA, 0x82, 0xE3, 0xB6, 0xE0, 0x1B);
static const GUID IID_GraphicsBuilder = G(0xBB174B47, 0xD227, 0x430C, 0x97, 0x5A, 0x1D, 0xFC, 0x74, 0x77, 0x92, 0x29);

static int same_guid(const GUID *a, const GUID *b)
{
    return memcmp(a, b, sizeof(GUID)) == 0;
}

typedef HRESULT (*method_t)();

static HRESULT not_implemented(void)
{
    return E_NOTIMPL;
}

/* A UTF-16 string (Mono passes LPWStr and BSTR so) as a new UTF-8 string. */
static char *utf8(const WCHAR *s)
{
    glong n = 0;
    if (!s)
        return g_strdup("");
    while (s[n])
        n++;
    return g_utf16_to_utf8(s, n, NULL, NULL, NULL);
}

static void log_line(const char *format, ...)
{
    const char *log = getenv("EM_STUB_LOG");
    va_list args;
    char *line;
    int fd;

    if (!log)
        return;
    va_start(args, format);
    line = g_strdup_vprintf(format, args);
    va_end(args);
    fd = open(log, O_WRONLY | O_APPEND | O_CREAT, 0644);
    if (fd >= 0)
    {
        char *text = g_strconcat(line, "\n", NULL);
        (void)!write(fd, text, strlen(text));
        close(fd);
        g_free(text);
    }
    g_free(line);
}

/* ---- Compound files ---- */

/* One element of a compound file: a stream with its bytes, or a storage with its elements. */
typedef struct node
{
    char *name;
    int is_storage;
    GByteArray *data;
    GPtrArray *children;
    guint8 clsid[16];
} node_t;

static void node_free(node_t *n)
{
    g_free(n->name);
    if (n->data)
        g_byte_array_unref(n->data);
    if (n->children)
        g_ptr_array_unref(n->children);
    g_free(n);
}

static node_t *node_read(GsfInput *input)
{
    node_t *n = g_new0(node_t, 1);
    int i, count = gsf_infile_num_children(GSF_INFILE(input));

    n->name = g_strdup(gsf_input_name(input) ? gsf_input_name(input) : "");
    if (count >= 0)
    {
        n->is_storage = 1;
        n->children = g_ptr_array_new_with_free_func((GDestroyNotify)node_free);
        gsf_infile_msole_get_class_id(GSF_INFILE_MSOLE(input), n->clsid);
        for (i = 0; i < count; i++)
        {
            GsfInput *child = gsf_infile_child_by_index(GSF_INFILE(input), i);
            g_ptr_array_add(n->children, node_read(child));
            g_object_unref(child);
        }
    }
    else
    {
        gsf_off_t size = gsf_input_size(input);
        n->data = g_byte_array_sized_new((guint)size);
        g_byte_array_set_size(n->data, (guint)size);
        if (size > 0)
            gsf_input_read(input, (size_t)size, n->data->data);
    }
    return n;
}

static void node_write(node_t *n, GsfOutfile *out)
{
    guint i;
    gsf_outfile_msole_set_class_id(GSF_OUTFILE_MSOLE(out), n->clsid);
    for (i = 0; i < n->children->len; i++)
    {
        node_t *c = g_ptr_array_index(n->children, i);
        GsfOutput *child = gsf_outfile_new_child(out, c->name, c->is_storage);
        if (c->is_storage)
            node_write(c, GSF_OUTFILE(child));
        else
            gsf_output_write(child, c->data->len, c->data->data);
        gsf_output_close(child);
        g_object_unref(child);
    }
}

typedef struct
{
    const method_t *vtbl;
    int refs;
    char *path;
    unsigned mode;
    node_t *root;
} storage_t;

typedef struct
{
    const method_t *vtbl;
    int refs;
    storage_t *storage;
    node_t *node;
    guint64 pos;
} stream_t;

/* Writes the whole compound file again from memory. */
static HRESULT storage_save(storage_t *s)
{
    GsfOutput *output = gsf_output_stdio_new(s->path, NULL);
    GsfOutfile *out;
    gboolean ok;

    if (!output)
        return STG_E_WRITEFAULT;
    out = gsf_outfile_msole_new(output);
    g_object_unref(output);
    node_write(s->root, out);
    /* Closing the compound file closes the file under it. */
    ok = gsf_output_close(GSF_OUTPUT(out));
    g_object_unref(out);
    return ok ? S_OK : STG_E_WRITEFAULT;
}

static HRESULT storage_QueryInterface(storage_t *s, const GUID *iid, void **out)
{
    if (same_guid(iid, &IID_IUnknown) || same_guid(iid, &IID_IStorage))
    {
        s->refs++;
        *out = s;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static unsigned storage_AddRef(storage_t *s)
{
    return ++s->refs;
}

static unsigned storage_Release(storage_t *s)
{
    int refs = --s->refs;
    if (refs == 0)
    {
        node_free(s->root);
        g_free(s->path);
        g_free(s);
    }
    return refs;
}

static const method_t stream_vtbl[];

/* Opens a stream of the root storage; element names compare whatever their case. */
static HRESULT storage_OpenStream(storage_t *s, const WCHAR *name, void *reserved1, unsigned mode,
                                  unsigned reserved2, stream_t **out)
{
    char *name8 = utf8(name), *wanted = g_utf8_casefold(name8, -1);
    guint i;
    (void)reserved1;
    (void)mode;
    (void)reserved2;

    *out = NULL;
    for (i = 0; i < s->root->children->len && !*out; i++)
    {
        node_t *c = g_ptr_array_index(s->root->children, i);
        char *have = g_utf8_casefold(c->name, -1);
        if (!c->is_storage && strcmp(have, wanted) == 0)
        {
            *out = g_new0(stream_t, 1);
            (*out)->vtbl = stream_vtbl;
            (*out)->refs = 1;
            (*out)->storage = s;
            (*out)->node = c;
            s->refs++;
        }
        g_free(have);
    }
    g_free(name8);
    g_free(wanted);
    return *out ? S_OK : STG_E_FILENOTFOUND;
}

/* Streams write through to the file, so there is nothing left to commit. */
static HRESULT storage_Commit(storage_t *s, unsigned flags)
{
    (void)s;
    (void)flags;
    return S_OK;
}

/* In the order of ProjectCitManager.IStorage. */
static const method_t storage_vtbl[] =
{
    (method_t)storage_QueryInterface, (method_t)storage_AddRef, (method_t)storage_Release,
    not_implemented,                /* CreateStream */
    (method_t)storage_OpenStream,
    not_implemented,                /* CreateStorage */
    not_implemented,                /* OpenStorage */
    not_implemented,                /* CopyTo */
    not_implemented,                /* MoveElementTo */
    (method_t)storage_Commit,
    not_implemented,                /* Revert */
    not_implemented,                /* EnumElements */
    not_implemented,                /* DestroyElement */
    not_implemented,                /* RenameElement */
    not_implemented,                /* SetElementTimes */
    not_implemented,                /* SetClass */
    not_implemented,                /* SetStateBits */
    not_implemented,                /* Stat */
};

static HRESULT stream_QueryInterface(stream_t *s, const GUID *iid, void **out)
{
    if (same_guid(iid, &IID_IUnknown) || same_guid(iid, &IID_IStream) || same_guid(iid, &IID_ISequentialStream))
    {
        s->refs++;
        *out = s;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static unsigned stream_AddRef(stream_t *s)
{
    return ++s->refs;
}

static unsigned stream_Release(stream_t *s)
{
    int refs = --s->refs;
    if (refs == 0)
    {
        storage_Release(s->storage);
        g_free(s);
    }
    return refs;
}

static HRESULT stream_Read(stream_t *s, void *buf, unsigned count, unsigned *read)
{
    GByteArray *data = s->node->data;
    unsigned n = 0;

    if (s->pos < data->len)
        n = (unsigned)MIN((guint64)count, data->len - s->pos);
    memcpy(buf, data->data + s->pos, n);
    s->pos += n;
    if (read)
        *read = n;
    return S_OK;
}

/* Writes at the seek position, making the stream longer when needed, and saves the file. */
static HRESULT stream_Write(stream_t *s, const void *buf, unsigned count, unsigned *written)
{
    GByteArray *data = s->node->data;
    HRESULT hr;

    if (written)
        *written = 0;
    if (!(s->storage->mode & (STGM_WRITE | STGM_READWRITE)))
        return STG_E_ACCESSDENIED;
    if (s->pos + count > data->len)
        g_byte_array_set_size(data, (guint)(s->pos + count));
    memcpy(data->data + s->pos, buf, count);
    s->pos += count;
    hr = storage_save(s->storage);
    if (written && hr == S_OK)
        *written = count;
    return hr;
}

/* Origins as STREAM_SEEK_SET, STREAM_SEEK_CUR and STREAM_SEEK_END. */
static HRESULT stream_Seek(stream_t *s, int64_t move, unsigned origin, guint64 *position)
{
    int64_t base;

    if (origin == 0)
        base = 0;
    else if (origin == 1)
        base = (int64_t)s->pos;
    else if (origin == 2)
        base = s->node->data->len;
    else
        return STG_E_INVALIDFUNCTION;
    if (base + move < 0)
        return STG_E_INVALIDFUNCTION;
    s->pos = (guint64)(base + move);
    if (position)
        *position = s->pos;
    return S_OK;
}

/* Makes the stream that long, cutting or growing its end, and saves the file. */
static HRESULT stream_SetSize(stream_t *s, guint64 size)
{
    if (!(s->storage->mode & (STGM_WRITE | STGM_READWRITE)))
        return STG_E_ACCESSDENIED;
    g_byte_array_set_size(s->node->data, (guint)size);
    return storage_save(s->storage);
}

static HRESULT stream_Commit(stream_t *s, unsigned flags)
{
    (void)s;
    (void)flags;
    return S_OK;
}

/* In the order of System.Runtime.InteropServices.ComTypes.IStream. */
static const method_t stream_vtbl[] =
{
    (method_t)stream_QueryInterface, (method_t)stream_AddRef, (method_t)stream_Release,
    (method_t)stream_Read,
    (method_t)stream_Write,
    (method_t)stream_Seek,
    (method_t)stream_SetSize,
    not_implemented,                /* CopyTo */
    (method_t)stream_Commit,
    not_implemented,                /* Revert */
    not_implemented,                /* LockRegion */
    not_implemented,                /* UnlockRegion */
    not_implemented,                /* Stat */
    not_implemented,                /* Clone */
};

/* A file that is there but is no compound file answers STG_E_FILEALREADYEXISTS, as on Windows. */
HRESULT StgOpenStorage(const WCHAR *name, void *priority, unsigned mode, void *exclude,
                       unsigned reserved, storage_t **out)
{
    char *path = utf8(name);
    GsfInput *input;
    GsfInfile *infile;
    (void)priority;
    (void)exclude;
    (void)reserved;

    *out = NULL;
    g_strdelimit(path, "\\", '/'); /* Windows takes "\" as a separator too */
    if (!(input = gsf_input_stdio_new(path, NULL)))
    {
        g_free(path);
        return STG_E_FILENOTFOUND;
    }
    infile = gsf_infile_msole_new(input, NULL);
    g_object_unref(input);
    if (!infile)
    {
        g_free(path);
        return STG_E_FILEALREADYEXISTS;
    }
    *out = g_new0(storage_t, 1);
    (*out)->vtbl = storage_vtbl;
    (*out)->refs = 1;
    (*out)->path = path;
    (*out)->mode = mode;
    (*out)->root = node_read(GSF_INPUT(infile));
    g_object_unref(infile);
    return S_OK;
}

/* ---- Graphics Builder ---- */

/* The Graphics Builder's automation object, with its two interfaces, IGraphicsBuilder and
   IGraphicsBuilder2, each a table of its own. Both are dual: IUnknown's 3 methods, IDispatch's 4,
   then the members in the order of IGraphicsBuilder.cs and IGraphicsBuilder2.cs. It holds
   the selected project and writes one line per call to the stand-in log. */
typedef struct
{
    const method_t *gb;
    const method_t *gb2;
    int refs;
    char *project;
    short visible;
} builder_t;

#define GB_SLOTS 246
#define GB2_SLOTS 255
static method_t gb_vtbl[GB_SLOTS];
static method_t gb2_vtbl[GB2_SLOTS];

/* The object behind an interface pointer, which is the address of its table field. */
static builder_t *builder(const method_t **itf)
{
    return (builder_t *)(itf[0] == gb2_vtbl ? (char *)itf - offsetof(builder_t, gb2) : (char *)itf);
}

static HRESULT gb_QueryInterface(const method_t **itf, const GUID *iid, void **out)
{
    builder_t *b = builder(itf);
    if (same_guid(iid, &IID_IUnknown) || same_guid(iid, &IID_IDispatch) || same_guid(iid, &IID_IGraphicsBuilder))
        *out = &b->gb;
    else if (same_guid(iid, &IID_IGraphicsBuilder2) || same_guid(iid, &IID_GraphicsBuilder))
        *out = &b->gb2;
    else
    {
        *out = NULL;
        return E_NOINTERFACE;
    }
    b->refs++;
    return S_OK;
}

static unsigned gb_AddRef(const method_t **itf)
{
    return ++builder(itf)->refs;
}

static unsigned gb_Release(const method_t **itf)
{
    builder_t *b = builder(itf);
    int refs = --b->refs;
    if (refs == 0)
    {
        g_free(b->project);
        g_free(b);
    }
    return refs;
}

static HRESULT gb_get_Visible(const method_t **itf, short *visible)
{
    *visible = builder(itf)->visible;
    log_line("GraphicsBuilder Visible");
    return S_OK;
}

static HRESULT gb_put_Visible(const method_t **itf, int visible)
{
    builder(itf)->visible = (short)visible ? -1 : 0;
    log_line("GraphicsBuilder Visible=%s", (short)visible ? "true" : "false");
    return S_OK;
}

static HRESULT gb_ProjectSelect(const method_t **itf, const WCHAR *project)
{
    builder_t *b = builder(itf);
    g_free(b->project);
    b->project = utf8(project);
    log_line("GraphicsBuilder ProjectSelect %s", b->project);
    return S_OK;
}

/* The BSTR is allocated as Mono frees it: a 4-byte length in bytes, then the UTF-16 text and a
   terminator, in one malloc block (Mono's own BSTR layout, used unless MONO_COM=MS). */
static HRESULT gb_ProjectSelected(const method_t **itf, BSTR *project)
{
    builder_t *b = builder(itf);
    glong n = 0;
    gunichar2 *text = g_utf8_to_utf16(b->project, -1, NULL, &n, NULL);
    uint32_t *block = malloc(sizeof(uint32_t) + (n + 1) * sizeof(WCHAR));

    if (!block)
    {
        g_free(text);
        return E_OUTOFMEMORY;
    }
    block[0] = (uint32_t)(n * sizeof(WCHAR));
    memcpy(block + 1, text, (n + 1) * sizeof(WCHAR));
    g_free(text);
    *project = (BSTR)(block + 1);
    log_line("GraphicsBuilder ProjectSelected %s", b->project);
    return S_OK;
}

static HRESULT gb_ProjectUpdatePages(const method_t **itf, int fast)
{
    log_line("GraphicsBuilder ProjectUpdatePages %s %s", builder(itf)->project, (short)fast ? "true" : "false");
    return S_OK;
}

static HRESULT gb_ProjectPackDatabase(const method_t **itf)
{
    log_line("GraphicsBuilder ProjectPackDatabase %s", builder(itf)->project);
    return S_OK;
}

static HRESULT gb_Quit(const method_t **itf)
{
    (void)itf;
    log_line("GraphicsBuilder Quit");
    return S_OK;
}

static void builder_tables(void)
{
    int i;
    if (gb_vtbl[0])
        return;
    for (i = 0; i < GB_SLOTS; i++)
        gb_vtbl[i] = not_implemented;
    for (i = 0; i < GB2_SLOTS; i++)
        gb2_vtbl[i] = not_implemented;
    gb_vtbl[0] = gb2_vtbl[0] = (method_t)gb_QueryInterface;
    gb_vtbl[1] = gb2_vtbl[1] = (method_t)gb_AddRef;
    gb_vtbl[2] = gb2_vtbl[2] = (method_t)gb_Release;
    /* Slots counted from the declarations (IUnknown and IDispatch first, then one slot per
       method or property accessor); IGraphicsBuilder's are the first of IGraphicsBuilder2's. */
    gb_vtbl[7] = (method_t)gb_get_Visible;
    gb_vtbl[8] = (method_t)gb_put_Visible;
    gb_vtbl[185] = (method_t)gb_ProjectSelect;
    gb_vtbl[186] = (method_t)gb_ProjectSelected;
    gb_vtbl[194] = (method_t)gb_ProjectUpdatePages;
    gb_vtbl[195] = (method_t)gb_ProjectPackDatabase;
    gb_vtbl[205] = (method_t)gb_Quit;
    gb2_vtbl[7] = (method_t)gb_get_Visible;
    gb2_vtbl[8] = (method_t)gb_put_Visible;
    gb2_vtbl[185] = (method_t)gb_ProjectSelect;
    gb2_vtbl[186] = (method_t)gb_ProjectSelected;
    gb2_vtbl[194] = (method_t)gb_ProjectUpdatePages;
    gb2_vtbl[195] = (method_t)gb_ProjectPackDatabase;
    gb2_vtbl[205] = (method_t)gb_Quit;
}

/* Only the Graphics Builder's class is registered here. */
HRESULT CoCreateInstance(const GUID *clsid, void *outer, unsigned context, const GUID *iid, void **out)
{
    builder_t *b;
    HRESULT hr;
    (void)outer;
    (void)context;

    *out = NULL;
    if (!same_guid(clsid, &CLSID_GraphicsBuilder))
        return REGDB_E_CLASSNOTREG;
    builder_tables();
    b = g_new0(builder_t, 1);
    b->gb = gb_vtbl;
    b->gb2 = gb2_vtbl;
    b->refs = 1;
    b->project = g_strdup("");
    log_line("GraphicsBuilder created");
    hr = gb_QueryInterface(&b->gb, iid, out);
    gb_Release(&b->gb);
    return hr;
}
