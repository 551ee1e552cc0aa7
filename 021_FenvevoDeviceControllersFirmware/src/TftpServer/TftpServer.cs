/*
 * Serves firmware files from a repository folder to devices over TFTP, for reading only. Init
 * binds the UDP server socket to a chosen address, then Start runs a listener thread that reads
 * each datagram's opcode and hands every read request to the thread pool. A pool thread finds and
 * reads the requested file, records the client's address and port in the shared clients
 * dictionary, and sends the file in 512-byte blocks from its own socket, waiting for an
 * acknowledgment after each block. Stop sets the shutdown flag and closes the server socket, which
 * ends the listener; transfers see the flag after their next acknowledged block. Write requests
 * and stray acknowledgments get error replies.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;

namespace Fenvevo.Device.Controllers.FirmwareController.TftpServer
{
    public class TftpServer
    {
       /// <summary>
       /// Values are the two-byte TFTP opcodes, starting at 1 for a read request, so a packet's
       /// first two bytes cast straight to this type; for example bytes 00 03 give DATA.
       /// </summary>
       public enum OperationCode
        {
            RRQ = 1,
            WRQ,
            DATA,
            ACK,
            ERROR
        } 

        /// <summary>
        /// Values 0 to 7 are the TFTP error codes written big-endian into error packets, and they
        /// also index ErrorMessages, so both lists must keep the same order.
        /// </summary>
        public enum ErrorCode
        {
            Not_defined,
            File_not_found,
            Access_violation,
            Disk_full,
            Illegal_TFTP_operation,
            Unknown_transfer_ID,
            File_already_exists,
            No_such_user
        }

        /// <summary>
        /// Default texts used by GetErrorPacket when no message is given; entry i belongs to
        /// ErrorCode value i.
        /// </summary>
        private static string[] ErrorMessages = new string[]
                                                   {
                                                       "Undefined error.",
                                                       "File not found.",
                                                       "Access violation.",
                                                       "Disk full or allocation exceeded.",
                                                       "Illegal TFTP operation.",
                                                       "Unknown transfer ID.",
                                                       "File already exists.",
                                                       "No such user."
                                                   };

        /// <summary>
        /// Per-transfer state for one read request, keyed in the clients dictionary by the
        /// requester's address and port.
        /// </summary>
        public class ClientContext
        {
            internal IPEndPoint clientEndpoint;
            /// <summary>
            /// Number of blocks already produced by GetNextDataPacket; after a packet is built it
            /// equals that packet's block number, which is the number the client's ACK must echo.
            /// </summary>
            internal int currentBlock = 0;
            /// <summary>
            /// Holds the raw read-request datagram until ProcessReadRequest replaces it with the
            /// whole file contents.
            /// </summary>
            internal byte[] data = null;

            public ClientContext(IPEndPoint clientEndpoint)
            {
                this.clientEndpoint = clientEndpoint;
            }

            /// <summary>
            /// Builds the next DATA packet: opcode 3, big-endian block number, then up to 512
            /// payload bytes. Blocks are numbered from 1 because the counter rises before the
            /// header is written. Example with 1300 bytes of data on the third call: dataStart is
            /// 1024, 276 bytes remain, and the packet is 280 bytes long with block 3. When the data
            /// length is an exact multiple of 512, the call after the last full block returns a
            /// 4-byte packet with no payload, which tells the client the file has ended.
            /// </summary>
            public byte[] GetNextDataPacket()
            {
                int dataStart = currentBlock * 512;
                int dataRemaining = data.Length - dataStart;
                int dataPayloadLength = (dataRemaining > 512 ? 512 : dataRemaining);
                currentBlock++;

            	var nextData = new byte[4 + dataPayloadLength];
                nextData[0] = 0;
                nextData[1] = 3;
                nextData[2] = (byte)(currentBlock >> 8);
                nextData[3] = (byte)(currentBlock & 0xFF);
                Array.Copy(data, dataStart, nextData, 4, dataPayloadLength);
                return nextData;
            }
        }

        public const String MODE_NETASCII = "netascii";
        public const String MODE_OCTET = "octet";
        public const String MODE_MAIL = "mail";

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log." + typeof(TftpServer));

        private UdpClient udpServer = null;
        /// <summary>
        /// True until Start launches the listener; Stop and a failed Init set it again, and the
        /// listener and every transfer loop read it to decide when to end.
        /// </summary>
        private Boolean shutDown = true;
        private IPAddress ipAddress = null;
        private IPAddress ipSubNet = null;
        private Thread listenerThread = null;

        private TftpServerBindingParams parameters = null;
        /// <summary>
        /// Endpoints with a transfer in progress, so a repeated read request from the same address
        /// and port does not start a second transfer; created by Start, set to null by Stop, and
        /// only touched under clientsLock.
        /// </summary>
        private Dictionary<IPEndPoint, ClientContext> clients = null;
        private readonly object clientsLock = new object();

		  /// <summary>
		  /// Initializes a new instance of <see cref="T:Fenvevo.Device.Controllers.FirmwareController.TftpServer.TftpServer"/> instance.
		  /// </summary>
		  /// <param name="parameters">
		  /// A <see cref="TftpServerBindingParams"/> instance holding binding parameters.
		  /// </param>
		  public TftpServer(TftpServerBindingParams parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// Starts this TFTP Server.
        /// </summary>
        public void Start()
        {

            log.Debug("TftpServer.Start()");

            try
            {
                // Only one listener thread is made while the server is running; calling Start
                // again before Stop does nothing but log. Init must have bound udpServer first, or
                // the listener's first Receive fails and the thread ends.
                if (shutDown)
                {
                    clients = new Dictionary<IPEndPoint, ClientContext>();
                    listenerThread = new Thread(new ThreadStart(Listener));
                    shutDown = false;
                    listenerThread.Start();
                }
                log.Debug("TftpServer.Start() succeeded");
            }
            catch (Exception e)
            {
                log.Debug("TftpServer.Start() Exception ", e);
                Stop();
            }
        }

        /// <summary>
        /// Stops this TFTP Server.
        /// </summary>
        public void Stop()
        {
            log.Debug("TftpServer.Stop()");
            
            try
            {
                // Setting the flag before closing the socket lets the listener, whose blocking
                // Receive throws once the socket is closed, leave its loop instead of going round
                // again.
                shutDown = true;
                if (udpServer != null)
                    udpServer.Close();
                udpServer = null;
                listenerThread = null;
                clients = null;
                log.Debug("TftpServer.Stop() succeeded");
            }
            catch (Exception e)
            {
                log.Debug("TftpServer.Stop() Exception ", e);
            }
        }

        public void Init(IPAddress target)
        {
            try
            {

                if (parameters.Address.Equals("localhost"))
                {



                    IPAddress targetOfReturn = null;
                    if (!target.Equals(IPAddress.Loopback))
                    {

                        try
                        {
                            log.Debug("TftpServer.Init() Requesting best server address for " + target);
                            targetOfReturn = HttpServer.HttpServer.GetBestServerAddress(target);
                            log.Debug("TftpServer.Init() Best server address for " + target + " is " + "" + targetOfReturn + "");
                        }
                        catch (Exception)
                        {
                            targetOfReturn = null;
                        }
                    }

                    if (targetOfReturn != null)
                    {
                        if (!targetOfReturn.ToString().Equals("::1") && !targetOfReturn.ToString().Equals("127.0.0.1"))
                        {
                            IPEndPoint ipEndPoint = new IPEndPoint(targetOfReturn, parameters.Port);
                            BindSocket(ipEndPoint);
                        }
                    }
                    else
                    {
                        IPAddress[] addressList = Dns.GetHostAddresses(Dns.GetHostName());
                        foreach (IPAddress ip in addressList)
                        {
                            // The result is unused, and a failed lookup is ignored so the address
                            // can still be bound.
                            IPHostEntry entry = null;
                            try { entry = Dns.GetHostEntry(ip); } catch (Exception) { }
                            if (ip != null && !ip.ToString().Equals("::1") && !ip.ToString().Equals("127.0.0.1"))
                            {
                                IPEndPoint ipEndPoint = new IPEndPoint(ip, parameters.Port);
                                Boolean ok = BindSocket(ipEndPoint);
                                if (ok)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    if (udpServer.Client.Connected)
                    {
                        log.Debug("TftpServer.Init() Cannot bound to any available IP Address of local machine.");
                        shutDown = true;
                    }
                }
                else
                {
                    IPAddress ip = IPAddress.Parse(parameters.Address);
                    IPEndPoint ipEndPoint = new IPEndPoint(ip, parameters.Port);
                    BindSocket(ipEndPoint);
                }
            }
            catch (Exception ex)
            {
                log.Debug("TftpServer.Init() Failed. Configuration is unspecified of wrong. " + ex.Message);
                shutDown = true;
            }
        }

        /// <summary>
        /// Reports whether the UDP socket is bound and the server not shut down (a bound UDP
        /// server's socket is never Connected).
        /// </summary>
        public Boolean Ping()
        {
            return udpServer != null ? udpServer.Client.IsBound && !shutDown : false;
        }

        /// <summary>
        /// Runs on the thread from Start and reads datagrams from udpServer one at a time. The
        /// opcode is the first two bytes read big-endian, so bytes 00 01 give RRQ; a datagram
        /// shorter than two bytes throws, which the inner catch logs before the next Receive. Read
        /// requests go to the thread pool so a slow transfer does not hold up the listener; the
        /// outer catch, reached when the socket is closed or was never bound, ends the thread.
        /// </summary>
        private void Listener()
        {
            log.Debug("TftpServer.Listener()");

            try
            {
                while (!shutDown)
                {
                    IPEndPoint remoteClientEndpoint = null;
                    Byte[] receivedBytes = udpServer.Receive(ref remoteClientEndpoint);   // BLOCKING CALL
                    try
                    {

                        OperationCode opcode = (OperationCode)((receivedBytes[1] + receivedBytes[0] * 256));
                        switch (opcode)
                        {
                            case OperationCode.RRQ:
                                ClientContext context = new ClientContext(remoteClientEndpoint);
                                // The request bytes ride in data until ProcessReadRequest parses
                                // the file name out of them.
                                context.data = receivedBytes;
                                ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessReadRequest), context);
                                break;
                            case OperationCode.WRQ:
                                log.Debug("TftpServer.Listener() Write request is not supported. Sending Illegal_TFTP_operation to " + remoteClientEndpoint);
                                receivedBytes = GetErrorPacket(ErrorCode.Illegal_TFTP_operation, "Write operation is not supported.");
                                udpServer.Send(receivedBytes, receivedBytes.Length, remoteClientEndpoint);
                                break;
                            // ACKs for a running transfer go to that transfer's own socket, so one
                            // arriving on the server port belongs to no transfer and gets an error
                            // reply.
                            case OperationCode.ACK:
                                log.Debug("TftpServer.Listener() Undefined Acknowledgment. Sending error to " + remoteClientEndpoint);
                                receivedBytes = GetErrorPacket(ErrorCode.Not_defined, null);
                                udpServer.Send(receivedBytes, receivedBytes.Length, remoteClientEndpoint);
                                break;
                            default:
                                log.Debug("TftpServer.Listener() received opcode = " + opcode + " from " + remoteClientEndpoint);
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        log.Debug("TftpServer.Listener() Inner exception", e);
                    }
                }
            }
            catch (Exception e)
            {
                log.Debug("TftpServer.Listener() Exception", e);
            }
            log.Debug("TftpServer.Listener() end");
        }

        /// <summary>
        /// Handles one read request on a pool thread: drops a repeat from an endpoint already being
        /// served, parses the name, finds the file, reads it whole, registers the client and then
        /// runs the block transfer on the same thread. Failures to find or read the file are
        /// answered with a TFTP error packet from the server socket.
        /// </summary>
        private void ProcessReadRequest(Object obj)
        {
            try
            {
                ClientContext client = obj as ClientContext;
                log.Debug("TftpServer.ProcessReadRequest()");
                
                lock (clientsLock)
                {
                    if (clients.ContainsKey(client.clientEndpoint))
                    {
                        return;
                    }
                }

                // A read request is opcode, file name, a zero byte, mode, a zero byte; splitting
                // on zero bytes with empty entries removed leaves the name in words[0] and the
                // mode in words[1], so "fw.bin\0octet\0" gives "fw.bin" and "octet". The mode is
                // only logged; the file bytes are sent unchanged in every mode. A request missing
                // either field throws and is logged by the outer catch with no reply.
                String operation = Encoding.ASCII.GetString(client.data, 2, client.data.Length - 2);
                String[] words;

                String filename, transferMode;

                words = operation.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
                filename = words[0];
                transferMode = words[1].ToLowerInvariant();
                log.Debug("TftpServer.ProcessReadRequest() Client " + client.clientEndpoint + " is asking file \"" + filename + "\" using " + transferMode);

                String repositoryRoot = Path.GetFullPath(GetRepositoryPath() + "\\");
                // The name is first tried directly under the repository, then as a folder of the
                // same name holding the file, so "fw.bin" may be found as repository\fw.bin or
                // repository\fw.bin\fw.bin.
                FileInfo firmwareFile = new FileInfo(GetRepositoryPath() + "\\" + filename);
                if (!firmwareFile.Exists)
                {
                    firmwareFile = new FileInfo(GetRepositoryPath() + "\\" + filename + "\\" + filename);
                }

                // The resolved full path must start with the repository root, so a name such as
                // "..\x" that leads out of the repository gets the same File_not_found reply as a
                // missing file.
                if (firmwareFile.Exists && IsInsideRepository(repositoryRoot, firmwareFile))
                {
                    try
                    {
                    	client.data = File.ReadAllBytes(firmwareFile.FullName);
                    }
                    catch (FileNotFoundException)
                    {
                        log.Debug("TftpServer.ProcessReadRequest() FileNotFoundException. Error sending file " + filename + " (file does not exist) to client " + client.clientEndpoint + " using " + transferMode);
                        // Error 1: File not found.
                        Byte[] buffer = GetErrorPacket(ErrorCode.File_not_found, null);
                        udpServer.Send(buffer, buffer.Length, client.clientEndpoint);
                        return;
                    }
                    catch (Exception)
                    {
                        log.Debug("TftpServer.ProcessReadRequest() Exception. Error sending file " + filename + " (cannot read file) to client " + client.clientEndpoint + " using " + transferMode);
                        // Error 2: Access Violation.
                        Byte[] buffer = GetErrorPacket(ErrorCode.Access_violation, null);
                        udpServer.Send(buffer, buffer.Length, client.clientEndpoint);
                        return;
                    }
                    // Checked again under the lock because another pool thread may have registered
                    // the same endpoint while this one was reading the file; checking and adding
                    // inside one lock lets only one of them go on.
                    lock (clientsLock)
                    {
                        if (clients.ContainsKey(client.clientEndpoint))
                            return;
                        clients[client.clientEndpoint] = client;
                    }
                    log.Debug("TftpServer.ProcessReadRequest() Start sending file " + filename + " to client " + client.clientEndpoint + " using " + transferMode + "");
                    ProcessDataTransmission(client);
                }
                else
                {
                    log.Debug("TftpServer.ProcessReadRequest() Error sending file " + filename + " (file does not exist) to client " + client.clientEndpoint + " using " + transferMode + "");
                    // Error 1: File not found.
                    Byte[] buffer = GetErrorPacket(ErrorCode.File_not_found, null);
                    udpServer.Send(buffer, buffer.Length, client.clientEndpoint);
                }
            }
            catch (Exception e)
            {
                log.Error("TftpServer.ProcessReadRequest() Exception ", e);
            }
        }

        /// <summary>
        /// Sends client.data block by block and waits for each ACK before moving on. A new unbound
        /// socket is used, so the system gives it its own port on the first send and the client's
        /// ACKs come back to it rather than to the listener. A timeout, a reply shorter than four
        /// bytes, one from another endpoint, a non-ACK or an ACK for another block each lead to a
        /// resend of the same block. Every return removes the client's entry, and the finally block
        /// closes the socket.
        /// </summary>
        public void ProcessDataTransmission(ClientContext client)
        {
            IPEndPoint remoteClientEndpoint = new IPEndPoint(client.clientEndpoint.Address, client.clientEndpoint.Port);
            EndPoint from = remoteClientEndpoint;
            Socket socket = new Socket(((IPEndPoint)udpServer.Client.LocalEndPoint).Address.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            try
            {

            // Set timeout as 5 sec.
            socket.ReceiveTimeout = 5000;

            Byte[] buffer = new byte[512];
            Int32 pointer = 0;
            // Another block is sent while pointer, the byte offset of the next block, is no
            // greater than the length. For 1000 bytes: blocks of 512 and 488, then pointer is 1024
            // and the loop ends. For 1024 bytes: two full blocks, then pointer equals 1024 and a
            // third, empty block marks the end.
            while (pointer <= client.data.Length)
            {
                Byte[] data = client.GetNextDataPacket();
                // retry counts sends of this one block; values 0 to 4 send it, and at 5 the
                // timeout error is sent instead.
                for (int retry = 0; ; retry++)
                {
                    if (retry >= 5)
                    {
                        log.Debug("TftpServer.ProcessReadRequest() retry = " + retry + ". Send error to client " + client.clientEndpoint + " and stop processing it.");
                        data = GetErrorPacket(ErrorCode.Not_defined, "Timeout expired.");
                        socket.SendTo(data, SocketFlags.None, client.clientEndpoint);
                        RemoveClient(client.clientEndpoint);
                        return;
                    }
                    if (retry > 0)
                    {
                        log.Debug("TftpServer.SendNextDataToClient() sending block number " + client.currentBlock + " to " + client.clientEndpoint + " with retry = " + retry);
                    }
                    socket.SendTo(data, SocketFlags.None, client.clientEndpoint);
                    try
                    {
                        // Waits at most the 5000 ms ReceiveTimeout; a timeout throws and the catch
                        // below moves on to the next send.
                        Int32 length = socket.ReceiveFrom(buffer, ref from);
                        if (length < 4)
                        {
                            continue;
                        }

                        // from is updated by ReceiveFrom, and IPEndPoint equality compares address
                        // and port, so a packet from the right host but another port is ignored.
                        if (!from.Equals(client.clientEndpoint))
                        {
                            continue;
                        }

                        OperationCode op = (OperationCode)((buffer[1] + buffer[0] * 256));
                        if (op == OperationCode.ERROR)
                        {
                            // An ERROR packet carries its code in bytes 2 and 3 and text from byte
                            // 4; the text read here includes any trailing zero byte.
                            ErrorCode errorCode = (ErrorCode)((buffer[3] + buffer[2] * 256));
                            String message = Encoding.ASCII.GetString(buffer, 4, length - 4);
                            log.Debug("TftpServer.ProcessReadRequest() Client " + client.clientEndpoint + " returned error code " + (int)errorCode + " with message \"" + message + "\". Stop processing it.");
                            RemoveClient(client.clientEndpoint);
                            return;
                        }

                        if (op != OperationCode.ACK)
                        {
                            continue;
                        }

                        int block = (buffer[3] + buffer[2] * 256);
                        if(client.currentBlock != block)
                        {
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    break;
                }

                // Shutdown is checked only after a block is acknowledged, so a transfer stuck in
                // retries ends through the retry limit instead.
                if (shutDown)
                {
                    log.Debug("TftpServer.ProcessReadRequest() Sending error to client " + client.clientEndpoint + " and stop processing it because of server shutdown.");
                    // Error 0: Not Defined.
                    data = GetErrorPacket(ErrorCode.Not_defined, "Server shutdown.");
                    socket.SendTo(data, SocketFlags.None, client.clientEndpoint);
                    RemoveClient(client.clientEndpoint);
                    return;
                }

                // The next offset comes from the block counter, which GetNextDataPacket has
                // already advanced to the block just acknowledged.
                pointer = client.currentBlock * 512;
            }

            log.Debug("TftpServer.ProcessReadRequest() Client " + client.clientEndpoint + " was successfully processeed.");
            RemoveClient(client.clientEndpoint);
            }
            finally
            {
                socket.Close();
            }
        }

        private void RemoveClient(IPEndPoint endpoint)
        {
            lock (clientsLock)
            {
                clients.Remove(endpoint);
            }
        }

        /// <summary>
        /// Builds an ERROR packet: opcode 5, big-endian error code, ASCII message, zero byte. A
        /// null or empty message takes the default text for the code, or the text for code 0 when
        /// the code is out of range. For File_not_found the 15-character text "File not found."
        /// gives 2 + 2 + 15 + 1 = 20 bytes.
        /// </summary>
        private Byte[] GetErrorPacket(ErrorCode errorCode, String message)
        {
            if (String.IsNullOrEmpty(message))
            {
                if ((Int32)errorCode < ErrorMessages.Length)
                    message = ErrorMessages[(Int32)errorCode];
                else
                    message = ErrorMessages[0];
            }
            Byte[] messageBytes = Encoding.ASCII.GetBytes(message);
            Byte[] buffer = new byte[5 + messageBytes.Length];
            buffer[0] = 0;
            buffer[1] = 5;
            buffer[2] = (byte)((Int32)errorCode >> 8);
            buffer[3] = (byte)((Int32)errorCode & 0xFF);
            Array.Copy(messageBytes, 0, buffer, 4, messageBytes.Length);
            buffer[buffer.Length - 1] = 0; // string terminator
            return buffer;
        }

        /// <summary>
        /// Binds a new UdpClient to the endpoint and stores it in udpServer, logs the .bin files
        /// found, then looks for the IPv4 mask of the bound address among the unicast addresses of
        /// interfaces other than loopback and tunnel, leaving ipSubNet null when none matches.
        /// Returns true when these steps finish without an exception.
        /// </summary>
        private Boolean BindSocket(IPEndPoint ipEndPoint)
        {
            Boolean ok = false;
            log.Debug("TftpServer.BindSocket() Binding to " + ipEndPoint);
            try
            {
                udpServer = new UdpClient(ipEndPoint);

                log.Debug("TftpServer.BindSocket() Bound successfully.");
                // Display firmwares if available.
                FileInfo[] firmwares = GetAvailableFirmwares();
                if (firmwares != null)
                {
                    log.Debug(String.Format("TftpServer.BindSocket() Available {0} firmware(s):", firmwares.Length));
                    foreach (FileInfo fi in firmwares)
                    {
                        log.Debug("TftpServer.BindSocket() " + fi.Name);
                    }
                }
                else
                {
                    log.Debug("TftpServer.BindSocket() No firmwares available.");
                }
                log.Debug("TftpServer.BindSocket() Ready. Listening...");

                // Get IP Mask.
                ipSubNet = null;
                NetworkInterface[] interfaceList = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface network in interfaceList)
                {
                    if (network.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                            network.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                        continue;

                    IPInterfaceProperties adapterProperties = network.GetIPProperties();
                    UnicastIPAddressInformationCollection addresses = adapterProperties.UnicastAddresses;
                    foreach (UnicastIPAddressInformation addr in addresses)
                    {
                        if (addr.Address != null && addr.Address.Equals(ipEndPoint.Address))
                            ipSubNet = addr.IPv4Mask;
                        if (ipSubNet != null)
                            break;
                    }
                    if (ipSubNet != null)
                        break;
                }

                ok = true;
            }
            catch (Exception e)
            {
                log.Debug("TftpServer.BindSocket() Cannot bound to " + ipEndPoint + ". " + e.Message);
            }

            return ok;
        }

        public string GetServerUrl()
        {
            if (udpServer == null)
                return null;

            // Address of the bound local endpoint; an IPv6 scope suffix is cut off at the last
            // percent sign, so "fe80::1%12" becomes "fe80::1". The result is a bare address, not a
            // URL.
            String ipAddress = IPAddress.Parse(((IPEndPoint)udpServer.Client.LocalEndPoint).Address.ToString()).ToString();

            if (ipAddress.Contains("%"))
                ipAddress = ipAddress.Substring(0, ipAddress.LastIndexOf("%"));

            return ipAddress;
        }

        /// <summary>
        /// Returns null until BindSocket has found a mask for the bound address.
        /// </summary>
        public String GetServerSubnet()
        {
            if (udpServer == null)
                return null;
            if (ipSubNet == null)
                return null;

            String subNet = ipSubNet.ToString();

            if (subNet.Contains("%"))
                subNet = subNet.Substring(0, subNet.LastIndexOf("%"));

            return subNet;
        }

        /// <summary>
        /// A configured RepositoryPath wins; otherwise a "firmwares" folder beside the executing
        /// assembly is used. Separators here and in ProcessReadRequest are written as backslashes.
        /// </summary>
        public String GetRepositoryPath()
        {
            if (parameters.RepositoryPath != null)
                return parameters.RepositoryPath;

            return new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\firmwares";
        }

        /// <summary>
        /// A separator is added to the root before the prefix test so that a root "C:\repo" does
        /// not also match a file in "C:\repo2"; the comparison ignores case.
        /// </summary>
        private static Boolean IsInsideRepository(String repositoryRoot, FileInfo file)
        {
            String root = repositoryRoot;
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return file.FullName.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only *.bin files are listed, and only for the log in BindSocket; null when the
        /// repository folder does not exist.
        /// </summary>
        private FileInfo[] GetAvailableFirmwares()
        {
            FileInfo[] firmwares = null;
            DirectoryInfo firmwaresDir = new DirectoryInfo(GetRepositoryPath());
            if (firmwaresDir.Exists)
            {
                firmwares = firmwaresDir.GetFiles("*.bin");
            }
            return firmwares;
        }
    }
}
