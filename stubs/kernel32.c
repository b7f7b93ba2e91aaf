/* Stand-in for the two path calls of Windows' kernel32.dll, for Mono off Windows. Each part of the
   path gets its spelling on disk, matched without regard to case where no entry has the exact
   spelling. There are no 8.3 short names, so the short form is the long one. */
#include <dirent.h>
#include <string.h>
#include <strings.h>

unsigned int GetLongPathName(const char *path, char *buffer, int size)
{
  char result[4096];
  const char *part = path + strspn(path, "/");
  size_t length = part != path;
  strcpy(result, length ? "/" : "");
  while (*part)
  {
    size_t n = strcspn(part, "/");
    char name[256] = "";
    DIR *dir = opendir(length ? result : ".");
    struct dirent *entry;
    while (dir && (entry = readdir(dir)))
    {
      if (strlen(entry->d_name) == n && strncasecmp(entry->d_name, part, n) == 0
          && (!name[0] || strncmp(entry->d_name, part, n) == 0))
      {
        strcpy(name, entry->d_name);
      }
    }
    if (dir)
    {
      closedir(dir);
    }
    if (!name[0] || length + n + 2 > sizeof result)
    {
      return 0;
    }
    if (length && result[length - 1] != '/')
    {
      result[length++] = '/';
    }
    strcpy(result + length, name);
    length += n;
    part += n + strspn(part + n, "/");
  }
  if (length + 1 > (size_t)size)
  {
    return length + 1;
  }
  memcpy(buffer, result, length + 1);
  return length;
}

unsigned int GetShortPathName(const char *path, char *buffer, int size)
{
  return GetLongPathName(path, buffer, size);
}
