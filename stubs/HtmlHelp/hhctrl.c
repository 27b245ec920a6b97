/* A plain stand-in for Windows HTML Help (hhctrl.ocx), the help viewer, which does not exist
   here. Mono loads it as libhhctrl.ocx.so for MLHtmlHelper's HtmlHelp: it prints the help file,
   the command and the topic id it was asked to show, and returns 0. */
#include <stdio.h>

int HtmlHelp(void *hwndCaller, const char *file, int command, int data)
{
	printf("HtmlHelp: %s, command %d, topic %d\n", file, command, data);
	fflush(stdout);
	return 0;
}
