/* Stand-in for Windows' kernel32: its two INI profile-string calls, on GLib's key files. */
#include <glib.h>
#include <string.h>

static GKeyFile *load(const char *filePath, gchar **path)
{
    GKeyFile *file = g_key_file_new();

    *path = g_strdelimit(g_strdup(filePath), "\\", '/');
    g_key_file_load_from_file(file, *path, G_KEY_FILE_KEEP_COMMENTS, NULL);
    return file;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    gchar *path;
    GKeyFile *file = load(filePath, &path);

    g_key_file_set_value(file, section, key, val);
    long result = g_key_file_save_to_file(file, path, NULL);
    g_key_file_free(file);
    g_free(path);
    return result;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size, const char *filePath)
{
    gchar *path;
    GKeyFile *file = load(filePath, &path);
    gchar *value = g_key_file_get_value(file, section, key, NULL);

    g_strlcpy(retVal, value != NULL ? value : def, size);
    g_free(value);
    g_key_file_free(file);
    g_free(path);
    return strlen(retVal);
}
