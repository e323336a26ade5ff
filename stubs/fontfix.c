/*
 * Host fix, not part of the program: preloaded (LD_PRELOAD) under Mono so that fonts of a
 * PrivateFontCollection can be measured. libgdiplus binds each private collection's Pango font map
 * to the collection's fontconfig set when the collection is made, and Pango does not see fonts
 * added to that set afterwards, so Font.Height fails with FontFamilyNotFound. This remembers which
 * font map belongs to which set, and tells Pango of each font added to it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>

typedef int (*add_file_fn)(void *config, const unsigned char *file);
typedef void (*set_config_fn)(void *map, void *config);
typedef void (*changed_fn)(void *map);

static struct { void *map, *config; } maps[64];
static int map_count;

static void *real(const char *library, const char *name)
{
    void *handle = dlopen(library, RTLD_LAZY | RTLD_NOLOAD);
    return handle ? dlsym(handle, name) : NULL;
}

void pango_fc_font_map_set_config(void *map, void *config)
{
    set_config_fn set_config = (set_config_fn)real("libpangoft2-1.0.so.0", "pango_fc_font_map_set_config");
    if (map_count < 64) {
        maps[map_count].map = map;
        maps[map_count++].config = config;
    }
    if (set_config)
        set_config(map, config);
}

int FcConfigAppFontAddFile(void *config, const unsigned char *file)
{
    add_file_fn add_file = (add_file_fn)real("libfontconfig.so.1", "FcConfigAppFontAddFile");
    changed_fn changed = (changed_fn)real("libpangoft2-1.0.so.0", "pango_fc_font_map_config_changed");
    int result = add_file ? add_file(config, file) : 0;
    for (int i = 0; i < map_count && changed; i++)
        if (maps[i].config == config)
            changed(maps[i].map);
    return result;
}
