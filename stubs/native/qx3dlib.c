/* Replacement for the maker's native log library "qx3dlib" (LogManagerInterface, used by LogAgent): a log
   agent holds its categories, each writing its lines to its own output file, at once (syn) or queued and
   written by the agent's writer thread. The old file is appended to when old_file_save, else begun anew. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/time.h>
#include <time.h>

#define MAX_CATAGORY 16

typedef struct line_t {
	struct line_t *next;
	int catagory;
	char text[];
} line_t;

typedef struct agent_t {
	struct agent_t *next;
	pthread_mutex_t lock;
	pthread_cond_t wake;
	pthread_t writer;
	int has_writer, stopping;
	int count;
	FILE *file[MAX_CATAGORY];
	int syn[MAX_CATAGORY];
	line_t *head, *tail;
} agent_t;

static pthread_mutex_t s_lock = PTHREAD_MUTEX_INITIALIZER;
static agent_t *s_agents;

/* LogManagerInterface.LogLevel */
static const char *s_level_names[] = { "CRITICAL", "ERROR", "MAINTANCE", "WARNING", "INFO", "DEBUG" };

static void write_line(FILE *f, const char *text)
{
	fputs(text, f);
	fflush(f);
}

static void *writer_main(void *arg)
{
	agent_t *a = (agent_t *)arg;
	pthread_mutex_lock(&a->lock);
	for (;;) {
		while (a->head == NULL && !a->stopping)
			pthread_cond_wait(&a->wake, &a->lock);
		if (a->head == NULL)
			break;
		line_t *l = a->head;
		a->head = l->next;
		if (a->head == NULL)
			a->tail = NULL;
		pthread_mutex_unlock(&a->lock);
		write_line(a->file[l->catagory], l->text);
		free(l);
		pthread_mutex_lock(&a->lock);
	}
	pthread_mutex_unlock(&a->lock);
	return NULL;
}

void *LogManager_NewLogAgent(void)
{
	agent_t *a = (agent_t *)calloc(1, sizeof(agent_t));
	if (a == NULL)
		return NULL;
	pthread_mutex_init(&a->lock, NULL);
	pthread_cond_init(&a->wake, NULL);
	pthread_mutex_lock(&s_lock);
	a->next = s_agents;
	s_agents = a;
	pthread_mutex_unlock(&s_lock);
	return a;
}

int LogManager_Init(void *agent)
{
	return agent != NULL ? 0 : -1;
}

/* Opens the category's output file; categories are numbered in the order they are set, from 0. */
int LogManager_SetCatagory(void *agent, const char *catagory, const char *output, int syn, int old_file_save)
{
	agent_t *a = (agent_t *)agent;
	if (a == NULL || output == NULL)
		return -1;
	FILE *f = fopen(output, old_file_save ? "a" : "w");
	if (f == NULL)
		return -1;
	pthread_mutex_lock(&a->lock);
	int n = a->count;
	if (n == MAX_CATAGORY) {
		pthread_mutex_unlock(&a->lock);
		fclose(f);
		return -1;
	}
	a->file[n] = f;
	a->syn[n] = syn;
	a->count++;
	if (!syn && !a->has_writer)
		a->has_writer = pthread_create(&a->writer, NULL, writer_main, a) == 0;
	pthread_mutex_unlock(&a->lock);
	return n;
}

/* "2024-01-02 03:04:05.678 [LEVEL] text\n" to the category's file, or to its queue. */
static int print_line(agent_t *a, int level, int catagory, const char *text, int len)
{
	if (a == NULL || text == NULL || len < 0)
		return -1;
	char head[64], name[16];
	struct timeval tv;
	struct tm tm;
	gettimeofday(&tv, NULL);
	localtime_r(&tv.tv_sec, &tm);
	if (level >= 0 && level < (int)(sizeof(s_level_names) / sizeof(s_level_names[0])))
		snprintf(name, sizeof(name), "%s", s_level_names[level]);
	else
		snprintf(name, sizeof(name), "%d", level);
	int hl = snprintf(head, sizeof(head), "%04d-%02d-%02d %02d:%02d:%02d.%03d [%s] ", tm.tm_year + 1900, tm.tm_mon + 1,
		tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, (int)(tv.tv_usec / 1000), name);
	line_t *l = (line_t *)malloc(sizeof(line_t) + hl + len + 2);
	if (l == NULL)
		return -1;
	memcpy(l->text, head, hl);
	memcpy(l->text + hl, text, len);
	l->text[hl + len] = '\n';
	l->text[hl + len + 1] = '\0';
	l->next = NULL;
	l->catagory = catagory;

	pthread_mutex_lock(&a->lock);
	if (catagory < 0 || catagory >= a->count || a->file[catagory] == NULL) {
		pthread_mutex_unlock(&a->lock);
		free(l);
		return -1;
	}
	if (a->syn[catagory] || !a->has_writer) {
		write_line(a->file[catagory], l->text);
		free(l);
	} else {
		if (a->tail != NULL)
			a->tail->next = l;
		else
			a->head = l;
		a->tail = l;
		pthread_cond_signal(&a->wake);
	}
	pthread_mutex_unlock(&a->lock);
	return 0;
}

/* UTF-8 bytes with their length, to the given category. */
int LogManager_print3(void *agent, int log_level, int log_catagory, const char *bstr, int len)
{
	return print_line((agent_t *)agent, log_level, log_catagory, bstr, len);
}

/* A C string to the first category; a length of 0 means up to its end. */
int LogManager_print2(void *agent, int log_level, const char *str, int len)
{
	if (str != NULL && len == 0)
		len = (int)strlen(str);
	return print_line((agent_t *)agent, log_level, 0, str, len);
}

/* The caller's text of len bytes, written as it is (no arguments to format), to the first category. */
int LogManager_printf2(void *agent, int log_level, const char *fmt, int len)
{
	return print_line((agent_t *)agent, log_level, 0, fmt, len);
}

/* Writes what is queued, ends the writer thread and closes the agent's files. */
int LogManager_Stop(void *agent)
{
	agent_t *a = (agent_t *)agent;
	if (a == NULL)
		return -1;
	pthread_mutex_lock(&a->lock);
	int had_writer = a->has_writer;
	a->stopping = 1;
	pthread_cond_signal(&a->wake);
	pthread_mutex_unlock(&a->lock);
	if (had_writer)
		pthread_join(a->writer, NULL);
	pthread_mutex_lock(&a->lock);
	a->has_writer = 0;
	for (int i = 0; i < a->count; i++) {
		if (a->file[i] != NULL)
			fclose(a->file[i]);
		a->file[i] = NULL;
	}
	pthread_mutex_unlock(&a->lock);
	return 0;
}

/* Stops and frees every agent. */
int LogManager_Destroy(void)
{
	pthread_mutex_lock(&s_lock);
	agent_t *a = s_agents;
	s_agents = NULL;
	pthread_mutex_unlock(&s_lock);
	while (a != NULL) {
		agent_t *next = a->next;
		LogManager_Stop(a);
		pthread_mutex_destroy(&a->lock);
		pthread_cond_destroy(&a->wake);
		free(a);
		a = next;
	}
	return 0;
}
