/*
 * Host stand-in for the two Windows calls the GUI makes, which Linux does not have. The GUI's build
 * makes it into libuserenv.so (RefreshPolicyEx, userenv.dll) and libuser32.so (SendNotifyMessage,
 * user32.dll) in its output folder, where Mono finds them. Both report success: nothing here
 * enforces a Software Restriction Policy or has windows to notify.
 */
int RefreshPolicyEx(int isMachine, unsigned int options)
{
    return 1;
}

int SendNotifyMessage(void *hWnd, unsigned int msg, int wParam, int lParam)
{
    return 1;
}
