/* Stand-in for kernel32.dll's GetPrivateProfileString and WritePrivateProfileString, which
 * IniFile (src/Teldevex.cs) calls to keep the settings in an INI file. Built into
 * libkernel32.so beside the program, where Mono finds it for [DllImport("kernel32")].
 * Strings arrive as UTF-8; '\' in the path is read as a separator, as Windows does.
 * Sections and keys match without regard to ASCII case, as on Windows. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE 4096

static char *unix_path(const char *path)
{
	char *p = strdup(path), *c;
	for (c = p; *c; c++)
		if (*c == '\\')
			*c = '/';
	return p;
}

static char *trim(char *s)
{
	char *end;
	while (*s == ' ' || *s == '\t')
		s++;
	end = s + strlen(s);
	while (end > s && strchr(" \t\r\n", end[-1]))
		*--end = '\0';
	return s;
}

/* Is this line the header [section]? */
static int is_section(char *line, const char *section)
{
	char *s = trim(line), *close;
	if (*s != '[' || !(close = strchr(s, ']')))
		return 0;
	*close = '\0';
	return strcasecmp(trim(s + 1), section) == 0;
}

/* The value if this line is key=value, else NULL. */
static char *value_of(char *line, const char *key)
{
	char *eq = strchr(line, '=');
	if (!eq || *trim(line) == '[')
		return NULL;
	*eq = '\0';
	if (strcasecmp(trim(line), key) != 0)
		return NULL;
	return trim(eq + 1);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
	char *buffer, int size, const char *file)
{
	char line[LINE], *path = unix_path(file), *value = NULL;
	const char *result = def ? def : "";
	int in_section = 0;
	FILE *f = fopen(path, "r");
	free(path);
	while (f && !value && fgets(line, LINE, f)) {
		char copy[LINE];
		strcpy(copy, line);
		if (*trim(copy) == '[')
			in_section = is_section(line, section);
		else if (in_section)
			value = value_of(line, key);
	}
	if (value)
		result = value;
	if (size > 0) {
		strncpy(buffer, result, size - 1);
		buffer[size - 1] = '\0';
	}
	if (f)
		fclose(f);
	return size > 0 ? (int)strlen(buffer) : 0;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value,
	const char *file)
{
	char line[LINE], *path = unix_path(file), *out = NULL;
	size_t out_size = 0;
	int in_section = 0, found_section = 0, written = 0;
	FILE *f = fopen(path, "r"), *mem = open_memstream(&out, &out_size);
	while (f && fgets(line, LINE, f)) {
		char copy[LINE];
		strcpy(copy, line);
		if (*trim(copy) == '[') {
			if (in_section && !written) {
				fprintf(mem, "%s=%s\n", key, value);
				written = 1;
			}
			in_section = is_section(copy, section);
			found_section |= in_section;
		} else if (in_section && !written) {
			if (value_of(copy, key)) {
				fprintf(mem, "%s=%s\n", key, value);
				written = 1;
				continue;
			}
		}
		fputs(line, mem);
		if (line[strlen(line) - 1] != '\n')
			fputc('\n', mem);
	}
	if (!written) {
		if (!found_section)
			fprintf(mem, "[%s]\n", section);
		fprintf(mem, "%s=%s\n", key, value);
	}
	fclose(mem);
	if (f)
		fclose(f);
	f = fopen(path, "w");
	free(path);
	if (f) {
		fwrite(out, 1, out_size, f);
		fclose(f);
	}
	free(out);
	return f != NULL;
}
