/*
 * Serves firmware files over a minimal HTTP/1.1 responder built on a raw TCP socket. Init creates
 * the listener, picks a local address (the configured one, or for "localhost" the interface best
 * suited to reach a target, else any non-loopback host address) and binds it, scanning up to
 * maxPortsCount consecutive ports. Run then polls the listener until the shutdown flag is set,
 * handing each accepted socket to a thread-pool worker that reads the request, maps the path to a
 * file under the repository directory and writes back a complete response. The shutdown flag is
 * shared by Init failures, Shutdown, Ping and the Run loop, so Init must precede Run.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Reflection;
using log4net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Fenvevo.Device.Controllers.FirmwareController.HttpServer
{
    /// <summary>
    /// Http server implementation that can share any file or certain repository. 
    /// </summary>
    internal class HttpServer
    {
        #region Nested Types

        /// <summary>
        /// ipv6 address binding structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SOCKADDRIPV6
        {
            /// <summary>
            /// Eight bytes on the managed side, so on a little-endian machine the family value 23
            /// fills the low bytes and the address bytes start at offset 8, where the native IPv6
            /// socket address keeps them.
            /// </summary>
            public long sa_family;

            /// <summary>
            /// Receives the 16 address bytes from IPAddress.GetAddressBytes; the marshaller copies
            /// exactly SizeConst bytes inline.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] sa_data;
        }
        #endregion

        #region Private Fields

        /// <summary>
        /// Upper bound on how many consecutive ports one address is tried on, e.g. a configured
        /// port 8080 tries 8080 through 8179.
        /// </summary>
        private const int maxPortsCount = 100;
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log." + typeof(HttpServer));
        /// <summary>
        /// Supplies address, port, listen queue length, poll timeout and repository path; never
        /// null after construction.
        /// </summary>
        private readonly HttpServerBindingParams parameters = null;
        /// <summary>
        /// Created by Init and closed by Run once its loop ends; stays null until Init runs.
        /// </summary>
        private Socket listener = null;
        /// <summary>
        /// Set by Shutdown or by any bind failure in Init; Run stops accepting once it sees true.
        /// </summary>
        private bool shutdown = false;

        #endregion

        /// <summary>
        /// Constructs server implementation.
        /// </summary>
        /// <param name="parameters">binding parameters of the server.</param>
        public HttpServer(HttpServerBindingParams parameters)
        {
            // Rejecting null here lets every other member read parameters without checks.
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }
            this.parameters = parameters;
        }

        /// <summary>
        /// Shutdown implementation.
        /// </summary>
        public void Shutdown()
        {
            // Only raises the flag; the listener is closed by Run when its next poll returns, so
            // stopping takes up to one ListenerTimeout.
            Log("Init shutdown...");
            shutdown = true;
            Log("Shutting down....");
        }

        /// <summary>
        /// Checks whether server is ready to process request or not.
        /// </summary>
        /// <returns>true if server is running and accepts client connections, otherwise false.</returns>
        public bool Ping()
        {
            // False before Init, after a failed bind, or once Shutdown was called, even while Run
            // is still finishing its last poll.
            return (listener == null ? false : listener.IsBound && !shutdown);
        }

        /// <summary>
        /// Retrieves host and port on that the server is running.
        /// </summary>
        /// <returns>host and port on that the server is running.</returns>
        public string GetServerUrl()
        {
            // Without Init there is no endpoint to report.
            if (listener == null)
                return null;

            // Round-trips the bound address through Parse to get its text form; IPv6 hosts are
            // returned without brackets.
            string host = IPAddress.Parse(((IPEndPoint)listener.LocalEndPoint).Address.ToString()).ToString();
            // host address can contain scope id for ipv6 e.g. [fe80::6d3a:f8b3:b967:c6ea%12]:1234
            if (host.Contains("%"))
                host = host.Substring(0, host.LastIndexOf("%"));
            host = host + ":" + ((IPEndPoint)listener.LocalEndPoint).Port;
            return host;
        }

        /// <summary>
        /// Retrieves repository path.
        /// </summary>
        /// <returns>repository path.</returns>
        public string GetRepositoryPath()
        {

            // A configured path wins; the fallback below is a "firmwares" folder beside the
            // running assembly.
            if (parameters.RepositoryPath != null)
                return parameters.RepositoryPath;

            // trying to determine by executing assembly location.
            DirectoryInfo dir = (new FileInfo
                (Assembly.GetExecutingAssembly().Location)).Directory;
            // Joined with a backslash, so the result is a Windows-style path.
            return dir.FullName + @"\firmwares";
        }

        /// <summary>
        /// Initializes http server.
        /// </summary>
        /// <param name="target">target ip address for binding. May be null.</param>
        public void Init(IPAddress target)
        {
            #region Socket Initialization
            // Any exception in setup, such as an unparsable address, lands in the catch below and
            // marks the server shut down.
            try
            {
                // With no target the socket is IPv4; otherwise it follows the target's family,
                // unless an explicit address overrides it on the next line.
                AddressFamily family = target == null ? AddressFamily.InterNetwork
                    : target.AddressFamily;

                // An explicit address decides the socket family so that binding to it can succeed.
                if (!parameters.Address.Equals("localhost"))
                    family = IPAddress.Parse(parameters.Address).AddressFamily;
                // Host addresses of the other family will fail to bind later and are skipped
                // through BindSocket's catch.
                listener = new Socket(family, SocketType.Stream, ProtocolType.Tcp);
                #endregion

                #region IP Address Detection
                // "localhost" means choose a real network address automatically rather than bind
                // the loopback.
                if (parameters.Address.Equals("localhost"))
                {
                    // IP Address retrieving.
                    IPAddress best = null;
                    // Route lookup only makes sense for a non-loopback target; otherwise best
                    // stays null and all host addresses are tried.
                    if (target != null && !target.Equals(IPAddress.Loopback))
                        try
                        {
                            Log("Requesting best server address for " + target);
                            // Asks the routing table which local interface reaches the target, so
                            // a device at that address can connect back.
                            best = GetBestServerAddress(target);
                            Log("Best server address for " + target + " is " + best);
                        }
                        catch (Exception)
                        {
                            // A failed lookup falls through to the host-address scan below.
                            best = null;
                        }

                    // retrieving addresses for host.
                    if (best != null)
                    {
                        // A loopback best address is not bound at all, leaving the listener
                        // unbound and triggering the failure branch below.
                        if (!best.ToString().Equals("::1")
                            && !best.ToString().Equals("127.0.0.1"))
                        {
                            // Each address restarts from the configured port.
                            bool bound = false;
                            int port = parameters.Port;
                            int i = 0;
                            // Stops at the first port that binds and listens; for example if 8080
                            // is taken, 8081 is tried next.
                            while (i++ < maxPortsCount)
                            {
                                // Post-increment: this attempt uses the current port and the next
                                // attempt uses the following one.
                                IPEndPoint bindPoint = new IPEndPoint(best, port++);
                                bound = BindSocket(bindPoint);
                                if (bound) break;
                            }
                        }
                    }
                    // if can't find best interface try every available network interface and bind to the first available.
                    else
                    {
                        // Addresses are tried in the order DNS returns them for this host name.
                        IPAddress[] addrs = Dns.GetHostAddresses(Dns.GetHostName());
                        foreach (IPAddress address in addrs)
                        {
                            // do not bind to localhost.
                            if (address != null && !address.ToString().Equals("::1")
                                && !address.ToString().Equals("127.0.0.1"))
                            {
                                // Port scan restarts at the configured port for every address.
                                bool bound = false;
                                int port = parameters.Port;
                                int i = 0;
                                while (i++ < maxPortsCount)
                                {
                                    IPEndPoint bindPoint = new IPEndPoint(address, port++);
                                    bound = BindSocket(bindPoint);
                                    if (bound) break;
                                }
                                // Leaves the address loop as soon as one address is bound, so only
                                // one endpoint is ever used.
                                if (bound) break;
                            }
                        }
                    }

                    #region Binding Failure
                    // Catches both a loopback best address and every attempt failing.
                    if (!listener.IsBound)
                    {
                        // Run will exit at once because shutdown is set.
                        Log("Cannot bound to any available IP Address of local machine.");
                        // failed all possible address.
                        shutdown = true;
                    }
                    #endregion
                }
                else
                {
                    // An explicit address gets a single attempt on the configured port with no
                    // port scan.
                    IPAddress address = IPAddress.Parse(parameters.Address);
                    IPEndPoint bindPoint = new IPEndPoint(address, parameters.Port);
                    // as above: a server not bound does not run (the port may still be held by one just stopped, until its Run polls again)
                    if (!BindSocket(bindPoint))
                        shutdown = true;
                }
                #endregion
            }
            catch (Exception e)
            {
                // Shutdown makes Run close the listener and return immediately instead of waiting
                // on a socket that may not exist.
                Log("Failed. Configuration is unspecified of wrong. " + e.Message);
                shutdown = true;
            }
        }

        // this function will return the local ip address which can reach the destination
        public static IPAddress GetBestServerAddress(IPAddress destination)
        {
            // Any failure, including a missing native library, returns null so Init falls back to
            // scanning host addresses.
            try
            {
                if (destination == null) return null;

                // Filled by the native call with the index of the chosen interface; matched later
                // against adapter IPv4 or IPv6 indexes.
                int interfaceIndex = 0;
                // Stays at -1 for other address families, which skips the interface search and
                // returns null.
                int result = -1;

                switch (destination.AddressFamily)
                {
                    // The address bytes are already in network order, and reading them as a
                    // little-endian UInt32 keeps that memory layout for the native call.
                    case AddressFamily.InterNetwork:
                        {
                            // IPv4
                            UInt32 dest = BitConverter.ToUInt32(destination.GetAddressBytes(), 0);
                            // Zero means the native call succeeded and interfaceIndex is valid.
                            result = GetBestInterface(dest, out interfaceIndex);
                            break;
                        }

                    // The IPv6 route lookup takes a pointer to a socket address structure instead
                    // of a plain integer.
                    case AddressFamily.InterNetworkV6:
                        {
                            // IPv6
                            SOCKADDRIPV6 ipv6 = new SOCKADDRIPV6();
                            // Win32 value for the IPv6 address family.
                            ipv6.sa_family = 23; // AF_INET6
                            ipv6.sa_data = destination.GetAddressBytes();
                            // Unmanaged memory is needed because the native call takes a raw
                            // pointer; it is freed right after the call.
                            IntPtr ipv6ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SOCKADDRIPV6)));
                            // Passing true frees any previous content at the pointer before the
                            // structure is copied in.
                            Marshal.StructureToPtr(ipv6, ipv6ptr, true);
                            result = GetBestInterfaceEx(ipv6ptr, out interfaceIndex);
                            Marshal.FreeHGlobal(ipv6ptr);

                            // When the native lookup fails, an address whose scope id matches the
                            // destination's is searched instead.
                            if (result != 0)
                            {
                                // need to scan via NetworkInterface
                                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                                foreach (NetworkInterface adapter in adapters)
                                {
                                    // Loopback and tunnel adapters and adapters without IPv6 are
                                    // not candidates.
                                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                                        adapter.NetworkInterfaceType == NetworkInterfaceType.Tunnel ||
                                        !adapter.Supports(NetworkInterfaceComponent.IPv6))
                                        continue;

                                    IPInterfaceProperties ipInterfaceProperties =
                                        adapter.GetIPProperties();
                                    // Only adapters with IPv6 settings are inspected.
                                    if (ipInterfaceProperties.GetIPv6Properties() != null)
                                    {
                                        foreach (UnicastIPAddressInformation info in
                                            ipInterfaceProperties.UnicastAddresses)
                                        {
                                            // ScopeId throws for IPv4 addresses, so they are
                                            // skipped through the empty catch.
                                            try
                                            {
                                                // First unicast address sharing the destination's
                                                // scope id wins, e.g. a link-local destination with
                                                // %12 picks an address on interface 12.
                                                if (info.Address.ScopeId.Equals(destination.ScopeId))
                                                    return info.Address;
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }
                            }

                            // If nothing matched, result is still nonzero and the method returns
                            // null.
                            break;
                        }

                }

                // NetworkInterface detection
                if (result == 0)
                {
                    // Translates the native interface index into an address by finding the adapter
                    // with that index.
                    NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface adapter in adapters)
                    {
                        // ignore loopback devices.
                        if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                            adapter.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                            continue;

                        // retrieving interface properties
                        IPInterfaceProperties ipInterfaceProperties =
                            adapter.GetIPProperties();

                        // inspecting v4
                        if (destination.AddressFamily == AddressFamily.InterNetwork)
                        {
                            // IPv4 properties carry the index comparable to the one from
                            // GetBestInterface.
                            IPv4InterfaceProperties v4 = ipInterfaceProperties.GetIPv4Properties();
                            // Only the adapter whose index equals the chosen interface is
                            // considered.
                            if (v4 != null && v4.Index.Equals(interfaceIndex))
                            {
                                foreach (UnicastIPAddressInformation info in
                                    ipInterfaceProperties.UnicastAddresses)
                                {
                                    // First IPv4 unicast address on that adapter is returned;
                                    // later ones are ignored.
                                    if (info.Address.AddressFamily == AddressFamily.InterNetwork)
                                        return info.Address;
                                }
                            }
                        }
                        // inspecting v6
                        else
                        {
                            // IPv6 interfaces have their own index, compared the same way.
                            IPv6InterfaceProperties v6 = ipInterfaceProperties.GetIPv6Properties();
                            if (v6 != null && v6.Index.Equals(interfaceIndex))
                            {
                                foreach (UnicastIPAddressInformation info in
                                    ipInterfaceProperties.UnicastAddresses)
                                {
                                    // First IPv6 unicast address on the adapter, which may be
                                    // link-local or global depending on enumeration order.
                                    if (info.Address.AddressFamily == AddressFamily.InterNetworkV6)
                                        return info.Address;
                                }
                            }
                        }
                    }
                }

                // Reached when no adapter has the chosen index or the adapter has no address of
                // the needed family.
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // the following are for calling the GetBestInterface WIN32 API
        [DllImport("iphlpapi.dll", SetLastError = true)]
        static extern int GetBestInterface(UInt32 dwDestAddr, out int pdwBestIfIndex);

        /// <summary>
        /// Takes a pointer to a socket address, which covers IPv6 destinations.
        /// </summary>
        [DllImport("iphlpapi.dll", SetLastError = true)]
        static extern int GetBestInterfaceEx(IntPtr pDestAddr, out int pdwBestIfIndex);

        /// <summary>
        /// Binds, starts listening and logs the firmware list; returns true only if all of that
        /// completed without an exception.
        /// </summary>
        private bool BindSocket(EndPoint bindPoint)
        {
            bool bound = false;
            Log("Binding to " + bindPoint);
            try
            {
                listener.Bind(bindPoint);
                Log("Bound successfully.");

                #region Print Avaiable Firmwares
                Log(string.Empty);
                // Listening starts at once, so a successful return means clients can already
                // connect.
                listener.Listen(parameters.MaxLengthOfQueue);

                // The listing runs inside the try, so an unreadable repository directory also
                // makes this method return false.
                FileInfo[] info = GetAvailableFirmwares();
                if (info != null)
                {
                    Log(string.Format("Available {0} firmware(s):", info.Length));

                    foreach (FileInfo i in info)
                    {
                        Log(i.Name);
                    }
                }
                else
                {
                    Log("No firmwares available.");
                }
                Log(string.Empty);
                Log("Ready. Listening...");
                Log(string.Empty);
                #endregion

                bound = true;
            }
            catch (Exception e)
            {
                // Typical causes are a port already in use or an address of the wrong family for
                // the socket.
                Log("Cannot bound to " + bindPoint + ". " + e.Message);
            }

            return bound;
        }

        /// <summary>
        /// Blocks the calling thread until Shutdown; Init must have created the listener first.
        /// </summary>
        public void Run()
        {
            while (!shutdown)
            {
                // Poll waits up to ListenerTimeout microseconds, so the shutdown flag is rechecked
                // at least that often.
                if (listener.Poll(parameters.ListenerTimeout, SelectMode.SelectRead))
                {
                    // Poll reported a pending connection, so Accept returns without blocking.
                    Socket handler = listener.Accept();
                    Log("Connection accepted from " + handler.RemoteEndPoint);
                    // Each connection is served on a thread-pool thread, so requests can overlap;
                    // the worker owns and closes the socket.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(Process), handler);
                }
            }
            // The port is free again for the next start.
            listener.Close();
            // Any connections still queued on the listener are dropped by the Close above.
            Log("Server was stopped.");
        }

        /// <summary>
        /// Thread-pool entry point; the socket always gets closed in the finally block, on success
        /// or failure.
        /// </summary>
        private void Process(Object socket)
        {
            // The state object is always the accepted socket passed by Run.
            Socket handler = socket as Socket;
            try
            {
                string header, content, message;
                //Read request
                string firmware = ReadRequest(handler, out header, out content);
                // An empty name is still answered, with the list of available firmwares.
                if (firmware.Equals(string.Empty))
                    Log("Requested firmware file name is empty.");
                else
                    Log("Requested firmware: " + firmware);
                //prepare response
                Thread.Sleep(100);

                // ProcessRequest catches its own errors and returns a 500 response, so it always
                // yields bytes to send.
                byte[] msgOutBytes = ProcessRequest(firmware, content);
                Log("Response " + msgOutBytes.Length + " bytes.");

                // send response
                Thread.Sleep(100);
                // The whole response is handed to one Send call.
                handler.Send(msgOutBytes);
                Thread.Sleep(100);
                Log("Response was sent successfully.");
            }
            catch (Exception e)
            {
                // Failures while reading or sending are only logged; no response is written in
                // that case.
                Log(string.Format("Error while communicating with " + handler.RemoteEndPoint + " " + e.Message + e.StackTrace));
            }
            finally
            {
                Thread.Sleep(100);
                // Closing here lets the client see the end of the response.
                handler.Close();
                Thread.Sleep(100);
                Log(string.Empty);
            }
        }

        /// <summary>
        /// Builds the full response, header and body, as one byte array; content is only used for
        /// logging on error.
        /// </summary>
        private byte[] ProcessRequest(string firmware, string msgIn)
        {
            byte[] ResponseMessage;
            // Built before the try so the error log can include the raw request.
            string request = string.Format("Request {0} bytes: '{1}'", msgIn.Length, msgIn);
            try
            {
                #region Resolving requested firmware file
                // firmware file is not specified.
                if (firmware.Equals(string.Empty))
                {
                    // Plain HTML listing shown when the path after the host is empty, e.g. a
                    // request for "/".
                    string status = "Requested firmware file name is empty. <br>" +
                        "Please specify firmware file name, for example: http://host/firmware_file.bin<br><br>";

                    FileInfo[] info = GetAvailableFirmwares();

                    // Null means the repository directory does not exist.
                    if (info != null)
                    {
                        status += "Available " + info.Length + " firmware(s):<br>";
                        foreach (FileInfo i in info)
                        {
                            status += i.Name + "<br>";
                        }
                    }
                    else
                    {
                        status += "No firmwares available.";
                    }
                    // Encoded as ASCII, so non-ASCII characters in file names become question
                    // marks.
                    ResponseMessage = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: {0}\r\n\r\n{1}\r\n\r\n",
                            status.Length, status));
                }
                else
                {
                    // explicit file is specified.
                    FileInfo requested = GetRepositoryFile(firmware);

                    // is requested file exists?
                    if (requested != null && requested.Exists)
                    {
                        #endregion

                        #region Building response
                        // The whole file is loaded into memory before sending.
                        FileStream stream = requested.OpenRead();
                        Byte[] buffer = new Byte[stream.Length];
                        stream.Read(buffer, 0, buffer.Length);
                        stream.Close();

                        // Content-Length is the raw file size; the bytes are sent unchanged.
                        byte[] header = Encoding.ASCII.GetBytes(string.Format
                            ("HTTP/1.1 200 OK\r\nContent-Transfer-Encoding: base64\r\nConnection: close\r\nAccept-Ranges: bytes\r\nContent-Type: application/octet-stream\r\n" +
                                "Content-Length: {0}\r\n\r\n", buffer.Length));
                        // Header and body are joined so Process can send them in one call.
                        ResponseMessage = new byte[header.Length + buffer.Length];
                        header.CopyTo(ResponseMessage, 0);
                        // message body provides for file content of zero length.
                        Log(string.Format("Requested file length is {0}.", buffer.Length));
                        // supply message body.
                        buffer.CopyTo(ResponseMessage, header.Length);
                        #endregion
                    }
                    // file not found.
                    else
                    {
                        // Covers both a nonexistent file and a name rejected by GetRepositoryFile.
                        string status = string.Format("Firmware update file '{0}' not found.", firmware);
                        Log(status);
                        ResponseMessage = Encoding.ASCII.GetBytes(string.Format(
                            "HTTP/1.1 404 ERROR\r\nContent-Type: text/html\r\nContent-Length: {0}\r\n\r\n{1}\r\n\r\n",
                            status.Length, status));
                    }
                }
            }
            catch (Exception e)
            {
                Log(string.Format("Error while processing request " + request + ". " + e.Message));
                // Error responses carry the exception message as body and no Content-Length
                // header.
                ResponseMessage = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 500 ERROR\r\nContent-Type: text/html\r\n\r\n{0}\r\n\r\n",
                            e.Message));
            }

            return ResponseMessage;
        }

        /// <summary>
        /// Reads until the blank line ending the header, then until Content-Length body bytes
        /// arrive, and returns the requested path; both out values carry text from the request.
        /// </summary>
        private string ReadRequest(Socket s, out string header, out string content)
        {
            // request is small enough, read it in one time.
            byte[] buffer = new byte[4096];
            string request;
            // The leading CRLF ensures the tag matches only at the start of a header line.
            string ContentLengthTag = "\r\nContent-Length:";
            // trying to read at first time
            int rcvd = s.Receive(buffer);
            request = Encoding.ASCII.GetString(buffer, 0, rcvd);
            Log("Message is [" + request + "]");
            // Index of the blank line separating header from body; -1 while it has not arrived.
            int rseparator = request.IndexOf("\r\n\r\n");
            int attemptsCount = 0;
            // looking for the end of header.
            while (rseparator < 0)
            {
                Log("Header end not found. Reading one more time...");
                // trying to receive more data.
                int recv = s.Receive(buffer);
                // Each further chunk is appended to the text read so far.
                request += Encoding.ASCII.GetString(buffer, 0, recv);
                rseparator = request.IndexOf("\r\n\r\n");
                // print message body.
                Log("Message is [" + request + "]");

                // we have message, but there are no end of header.
                if (attemptsCount++ > 8)
                {
                    request += "\r\n\r\n";
                    rseparator = request.IndexOf("\r\n\r\n");
                    break;
                }
            }

            /* header */
            header = request.Substring(0, rseparator);

            // data read from last buffer, where placed end of header.
            rcvd -= rseparator + 4;

            /* content */
            int rContentLengthIndex = request.IndexOf(ContentLengthTag);
            // Points just past the colon, where the length value begins.
            int rContentLbegin = rContentLengthIndex
                + ContentLengthTag.Length;
            if (rContentLengthIndex != -1)
            {
                // The length taken includes the carriage return; int.Parse accepts it and the
                // leading space as white space, so "Content-Length: 12\r\n" gives 12.
                int rContentLength = int.Parse(
                    request.Substring(rContentLbegin,
                        request.IndexOf("\r\n", rContentLbegin)
                            - rContentLbegin + 1));
                bool rAbort = false;
                // Keeps reading until the byte count reaches the declared length or the client
                // closes its side.
                while (rContentLength > rcvd && !rAbort)
                {
                    // recv next content part
                    int read = s.Receive(buffer);
                    // A zero-byte receive means the peer closed the connection.
                    if (read == 0)
                        rAbort = true;

                    rcvd += read;
                    request += Encoding.ASCII.GetString(buffer, 0, read);
                }
            }
            // Content holds the whole received text, header included, not only the body.
            content = request;
            /* method */
            int methodEndIndex = request.IndexOf("GET");

            /* uri */
            int uriEndIndex = request.IndexOf("HTTP");
            // The length works out to uriEndIndex - 6, so "GET /a.bin HTTP/1.1" with GET at 0 and
            // HTTP at 11 yields Substring(5, 5), which is "a.bin" without the leading slash.
            string uri = request.Substring(methodEndIndex + 5,
                request.Length - (request.Length - uriEndIndex + 6));
            return uri;
        }

        /// <summary>
        /// Every message is written at Info level.
        /// </summary>
        private void Log(string message)
        {
            log.Info(message);
        }

        /// <summary>
        /// Returns the file inside the repository for the name, or null if the resolved path leaves
        /// it.
        /// </summary>
        private FileInfo GetRepositoryFile(string firmware)
        {
            // GetFullPath normalises ".." and "." segments so the prefix check below compares real
            // locations.
            string basePath = Path.GetFullPath(GetRepositoryPath() + @"\");
            // A trailing separator stops a sibling folder such as "firmwares2" from passing as a
            // prefix of "firmwares".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            // For example "../x.bin" resolves beside the repository folder, fails the check and
            // gives null.
            string fullPath = Path.GetFullPath(basePath + firmware);
            // Case-insensitive comparison, as Windows paths are case-insensitive.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                return null;
            return new FileInfo(fullPath);
        }

        /// <summary>
        /// Returns null when the repository folder is missing, otherwise the .bin files in it,
        /// possibly an empty array.
        /// </summary>
        private FileInfo[] GetAvailableFirmwares()
        {
            FileInfo[] info = null;
            DirectoryInfo app = new DirectoryInfo(GetRepositoryPath());
            if (app.Exists)
            {
                // Only the top folder is searched; subfolders are not listed.
                info = app.GetFiles("*.bin");
            }
            return info;
        }
    }
}
