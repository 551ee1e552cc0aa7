/*
 * Stand-in for the Windows networking library mpr.dll (WNet* functions) on a host without
 * Windows network connections. The monitoring service and the window program call it around
 * every delivery; here no drive is mapped and no share can be connected, so each call answers
 * as Windows does for a machine with no such connection.
 */
#define ERROR_NOT_CONNECTED 2250
#define ERROR_NO_NETWORK 1222

/* Maps a share to a local name: no network is present on this host. */
int WNetAddConnection2(void *lpNetResource, const void *lpPassword, const void *lpUserName, int dwFlags)
{
    return ERROR_NO_NETWORK;
}

/* Drops a connection: there is none to drop. */
int WNetCancelConnection2(const void *lpName, int dwFlags, int fForce)
{
    return ERROR_NOT_CONNECTED;
}

/* Remote name of a mapped drive: no drive is mapped, so remoteName is left as it is. */
int WNetGetConnection(const void *lpLocalName, void *lpRemoteName, int *lpnLength)
{
    return ERROR_NOT_CONNECTED;
}
