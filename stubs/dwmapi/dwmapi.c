/* Stand-in for the Desktop Window Manager's dwmapi.dll, which belongs to Windows: these machines have
 * no DWM. Mono loads this library (libdwmapi.so, beside the client's exe) for [DllImport("dwmapi.dll")].
 * It reports desktop composition as enabled and accepts the extension of the glass frame. */

typedef struct { int left, right, top, bottom; } MARGINS;

int DwmIsCompositionEnabled(int *enabled)
{
    *enabled = 1;
    return 0; /* S_OK */
}

int DwmExtendFrameIntoClientArea(void *window, const MARGINS *margins)
{
    (void)window;
    (void)margins;
    return 0; /* S_OK */
}
