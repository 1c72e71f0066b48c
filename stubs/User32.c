/* Stand-in for User32.dll's ShowWindowAsync and SetForegroundWindow, which Teldevex.CheckOnce
 * calls to bring the first instance forward. There is no window manager to hand them on to, so
 * they answer as Windows does for a window it cannot act on: FALSE. Built into libUser32.so
 * beside the program, where Mono finds it for [DllImport("User32.dll")]. */
int ShowWindowAsync(void *hWnd, int cmdShow)
{
	return 0;
}

int SetForegroundWindow(void *hWnd)
{
	return 0;
}
