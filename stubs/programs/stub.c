/*
 * Stand-in for the programs that the Environment Manager starts or looks up by process name: the
 * product's configuration environment (ctexplor.exe, TorlerenIDE.exe), runtime (torleren32.exe),
 * compiler (ctcmp32.exe), ciusafe.exe, computersetupeditor.exe and ctdrawreg.exe, and the Windows
 * programs regsvr32, explorer, notepad and wordpad. One program; what it does is chosen by the name it
 * is started under (the Makefile copies it to each name).
 *
 * Every one appends "<name> <arguments>" to the file named by EM_STUB_LOG when it starts.
 * - The configuration environment and the runtime keep running until SIGTERM. While they run they
 *   register a window as the Windows ones do: the file <EM_STUB_WINDOWS>/<pid> holds two lines, the
 *   window class and the window title (the win32 stand-in's FindWindow reads them, and its
 *   PostMessage(WM_CLOSE) sends SIGTERM).
 * - The compiler marks the project given by -d (a project name from the INI's master.dbf, or a
 *   project folder) compiled: CompState "COMPILED" in its project.cit.
 * - regsvr32 fails (exit code 3, as when the library cannot be loaded) when its file is missing.
 * - The others write their line and exit.
 */
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>
#include <gsf/gsf.h>

static char windowFile[4096];

/* Appends the program's name and arguments as one line to the stand-in log. */
static void log_start(const char *name, int argc, char **argv)
{
	const char *logPath = getenv("EM_STUB_LOG");
	char line[8192];
	size_t n;
	int i, fd;

	if (logPath == NULL || *logPath == '\0')
		return;
	n = snprintf(line, sizeof line, "%s", name);
	for (i = 1; i < argc && n < sizeof line; i++)
		n += snprintf(line + n, sizeof line - n, " %s", argv[i]);
	if (n >= sizeof line - 1)
		n = sizeof line - 2;
	line[n++] = '\n';
	fd = open(logPath, O_WRONLY | O_CREAT | O_APPEND, 0644);
	if (fd >= 0) {
		if (write(fd, line, n) < 0)
			perror(logPath);
		close(fd);
	}
}

/* The value of an option written as -x"value" or -xvalue (Windows passes the quotes on), copied
 * into value; NULL when the option is not given. */
static const char *option(int argc, char **argv, char letter, char *value, size_t size)
{
	int i;

	for (i = 1; i < argc; i++) {
		if (argv[i][0] == '-' && tolower((unsigned char)argv[i][1]) == letter) {
			const char *s = argv[i] + 2;
			size_t n;

			if (*s == '"')
				s++;
			snprintf(value, size, "%s", s);
			n = strlen(value);
			if (n > 0 && value[n - 1] == '"')
				value[n - 1] = '\0';
			return value;
		}
	}
	return NULL;
}

/* Reads key from section of an INI file (names match whatever their case), as GetPrivateProfileString. */
static int ini_read(const char *path, const char *section, const char *key, char *value, size_t size)
{
	FILE *f = fopen(path, "r");
	char line[4096];
	int inSection = 0, found = 0;

	value[0] = '\0';
	if (f == NULL)
		return 0;
	while (!found && fgets(line, sizeof line, f) != NULL) {
		char *s = line, *eq, *end;

		line[strcspn(line, "\r\n")] = '\0';
		while (isspace((unsigned char)*s))
			s++;
		if (*s == '[') {
			end = strchr(s, ']');
			if (end != NULL)
				*end = '\0';
			inSection = strcasecmp(s + 1, section) == 0;
		} else if (inSection && (eq = strchr(s, '=')) != NULL) {
			for (end = eq; end > s && isspace((unsigned char)end[-1]); end--)
				;
			*end = '\0';
			if (strcasecmp(s, key) == 0) {
				for (s = eq + 1; isspace((unsigned char)*s); s++)
					;
				snprintf(value, size, "%s", s);
				found = 1;
			}
		}
	}
	fclose(f);
	return found;
}

/* Finds the PATH of the master.dbf row whose NAME is name (any case). dBase III/IV: a 32-byte header,
 * 32-byte field descriptors ended by 0x0D, then fixed-width records after a deletion flag. */
static int master_path(const char *masterDbf, const char *name, char *path, size_t size)
{
	FILE *f = fopen(masterDbf, "rb");
	unsigned char header[32], field[32], *record = NULL;
	int nameOffset = -1, nameLength = 0, pathOffset = -1, pathLength = 0, offset = 1, found = 0;
	unsigned records, headerLength, recordLength, r;

	if (f == NULL)
		return 0;
	if (fread(header, 1, 32, f) != 32)
		goto done;
	records = header[4] | header[5] << 8 | header[6] << 16 | (unsigned)header[7] << 24;
	headerLength = header[8] | header[9] << 8;
	recordLength = header[10] | header[11] << 8;
	while (fread(field, 1, 1, f) == 1 && field[0] != 0x0D && fread(field + 1, 1, 31, f) == 31) {
		if (strncasecmp((char *)field, "NAME", 11) == 0) {
			nameOffset = offset;
			nameLength = field[16];
		} else if (strncasecmp((char *)field, "PATH", 11) == 0) {
			pathOffset = offset;
			pathLength = field[16];
		}
		offset += field[16];
	}
	if (nameOffset < 0 || pathOffset < 0 || fseek(f, headerLength, SEEK_SET) != 0)
		goto done;
	record = malloc(recordLength);
	for (r = 0; !found && r < records && fread(record, 1, recordLength, f) == recordLength; r++) {
		char recordName[256];
		int n = nameLength;

		if (record[0] == '*')
			continue;
		while (n > 0 && record[nameOffset + n - 1] == ' ')
			n--;
		snprintf(recordName, sizeof recordName, "%.*s", n, (char *)record + nameOffset);
		if (strcasecmp(recordName, name) == 0) {
			n = pathLength;
			while (n > 0 && record[pathOffset + n - 1] == ' ')
				n--;
			snprintf(path, size, "%.*s", n, (char *)record + pathOffset);
			found = 1;
		}
	}
done:
	free(record);
	fclose(f);
	return found;
}

/* Rewrites the compound file project.cit in folder with its CompState stream set to "COMPILED". */
static int mark_compiled(const char *folder)
{
	char cit[4200], temp[4300];
	GError *err = NULL;
	GsfInput *input;
	GsfInfile *infile;
	GsfOutput *output;
	GsfOutfile *outfile;
	int i, ok = 1;

	snprintf(cit, sizeof cit, "%s/project.cit", folder);
	snprintf(temp, sizeof temp, "%s.compiling", cit);
	input = gsf_input_stdio_new(cit, &err);
	infile = input != NULL ? gsf_infile_msole_new(input, &err) : NULL;
	if (infile == NULL) {
		fprintf(stderr, "%s: %s\n", cit, err != NULL ? err->message : "cannot open");
		return 0;
	}
	output = gsf_output_stdio_new(temp, &err);
	if (output == NULL) {
		fprintf(stderr, "%s: %s\n", temp, err->message);
		return 0;
	}
	outfile = gsf_outfile_msole_new(output);
	for (i = 0; i < gsf_infile_num_children(infile); i++) {
		const char *name = gsf_infile_name_by_index(infile, i);
		GsfInput *stream = gsf_infile_child_by_index(infile, i);
		GsfOutput *copy = gsf_outfile_new_child(outfile, name, FALSE);

		if (strcmp(name, "CompState") == 0)
			ok &= gsf_output_write(copy, 8, (const guint8 *)"COMPILED");
		else
			ok &= gsf_input_copy(stream, copy);
		gsf_output_close(copy);
		g_object_unref(copy);
		g_object_unref(stream);
	}
	gsf_output_close(GSF_OUTPUT(outfile));
	g_object_unref(outfile);
	g_object_unref(output);
	g_object_unref(infile);
	g_object_unref(input);
	if (ok && rename(temp, cit) != 0) {
		perror(cit);
		ok = 0;
	}
	return ok;
}

/* ctcmp32 -d"<project>" -i"<ini>": marks the project compiled. */
static int compile(int argc, char **argv)
{
	char projectValue[4096], iniValue[4096], folder[4096], user[4096], master[4200];
	const char *project = option(argc, argv, 'd', projectValue, sizeof projectValue);
	const char *ini = option(argc, argv, 'i', iniValue, sizeof iniValue);
	struct stat st;

	if (project == NULL) {
		fprintf(stderr, "ctcmp32: no project (-d)\n");
		return 1;
	}
	if (stat(project, &st) == 0 && S_ISDIR(st.st_mode)) {
		snprintf(folder, sizeof folder, "%s", project);
	} else {
		if (ini == NULL || !ini_read(ini, "CtEdit", "User", user, sizeof user)) {
			fprintf(stderr, "ctcmp32: no user folder in the INI (-i)\n");
			return 1;
		}
		snprintf(master, sizeof master, "%s/master.dbf", user);
		if (!master_path(master, project, folder, sizeof folder)) {
			fprintf(stderr, "ctcmp32: project %s is not in %s\n", project, master);
			return 1;
		}
	}
	return mark_compiled(folder) ? 0 : 1;
}

static void on_close(int sig)
{
	(void)sig;
	if (windowFile[0] != '\0')
		unlink(windowFile);
	_exit(0);
}

/* Registers the window, then runs until closed. */
static int run_window(const char *windowClass, const char *title)
{
	const char *folder = getenv("EM_STUB_WINDOWS");
	int null;

	signal(SIGTERM, on_close);
	signal(SIGINT, on_close);
	if (folder != NULL && *folder != '\0') {
		FILE *f;

		snprintf(windowFile, sizeof windowFile, "%s/%ld", folder, (long)getpid());
		f = fopen(windowFile, "w");
		if (f != NULL) {
			fprintf(f, "%s\n%s\n", windowClass, title);
			fclose(f);
		} else {
			perror(windowFile);
			windowFile[0] = '\0';
		}
	}
	/* A Windows program has no console: the starter's standard streams are let go, so that a pipe
	 * reading them ends when the starter ends. */
	null = open("/dev/null", O_RDWR);
	dup2(null, 0);
	dup2(null, 1);
	dup2(null, 2);
	for (;;)
		pause();
	return 0;
}

int main(int argc, char **argv)
{
	const char *name = strrchr(argv[0], '/') != NULL ? strrchr(argv[0], '/') + 1 : argv[0];
	char project[512] = "", title[1024], iniValue[4096];
	const char *ini = option(argc, argv, 'i', iniValue, sizeof iniValue);

	log_start(name, argc, argv);

	if (strcasecmp(name, "ctexplor.exe") == 0 || strcasecmp(name, "TorlerenIDE.exe") == 0) {
		if (ini != NULL)
			ini_read(ini, "CtEdit", "LastDatabase", project, sizeof project);
		snprintf(title, sizeof title, "%s - Torleren Explorer", project);
		return run_window("CtOrganise", title);
	}
	if (strcmp(name, "torleren32.exe") == 0) {
		if (ini != NULL)
			ini_read(ini, "CtEdit", "LastDatabase", project, sizeof project);
		snprintf(title, sizeof title, "Torleren Runtime - %s", project);
		return run_window("CtRuntime", title);
	}
	if (strcasecmp(name, "ctcmp32.exe") == 0)
		return compile(argc, argv);
	if (strcasecmp(name, "regsvr32") == 0) {
		/* The file is the last argument; the switches /s and /u come before it. */
		const char *file = argc > 1 ? argv[argc - 1] : "";

		return access(file, F_OK) == 0 ? 0 : 3;
	}
	return 0;
}
