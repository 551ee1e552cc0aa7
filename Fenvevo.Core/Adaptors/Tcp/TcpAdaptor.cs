/*
 * Sends text commands to a device over a raw TCP connection and reads back its answer, reporting
 * each outcome as a TcpData status instead of throwing. One of the Connect overloads opens the
 * connection and stores the parameters; their timeout is later used to restore the receive
 * timeout. Write and Read then use that one TcpClient until Disconnect closes it. TcpTarget
 * carries the address, port and timeout as TcpParams built from an attribute table.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Core.Adaptors.Tcp
{
    /// <summary>
    /// What a TCP read or write brought: the text read (Data) and how it went (ErrorStatus, one of
    /// OperationStatus; NO_ERROR when it went well).
    /// </summary>
    public class TcpData
    {
        /// <summary>
        /// These numbers are what the adaptor's methods return as int codes; SUCCESS and NO_ERROR
        /// are both 0, so either one compares equal to a good result.
        /// </summary>
        public enum OperationStatus { SUCCESS = 0, OPERATION_TIMEOUT = 1, NOT_SUCCESSFUL = 2 }

        public const int NO_ERROR = 0;

        public TcpData() { }

        public TcpData(int errorStatus, string data)
        {
            ErrorStatus = errorStatus;
            Data = data;
        }

        public int ErrorStatus { get; set; }

        public string Data { get; set; }
    }

    /// <summary>The device's raw printing port as a target.</summary>
    public class TcpTarget : Target
    {
        public TcpTarget(Hashtable attributes) : base(attributes)
        {
            Params = new TcpParams(attributes);
        }

        /// <summary>
        /// Builds the attribute table from the parameters so that the base Target receives the same
        /// keys that TcpParams reads back.
        /// </summary>
        public TcpTarget(TcpParams parameters) : this(new Hashtable { { "address", parameters.Address }, { "tcp-port", parameters.Port }, { "tcp-timeout", parameters.Timeout } }) { }

        public TcpParams Params { get; private set; }
    }

    /// <summary>
    /// Raw TCP to the device's printing port (9100): PRESCRIBE ("!R! ...;EXIT;") and PJL commands
    /// are written as text, and the device's answer is read until it stops sending.
    /// </summary>
    public class TcpAdaptor : Adaptor, ITcpAdaptor
    {
        private static readonly Encoding encoding = Encoding.UTF8;
        private TcpClient client;
        private TcpParams parameters;

        public override string AdaptorName { get { return TCP; } }

        /// <summary>Where Connect(keepSession) connects to.</summary>
        public TcpTarget Target { get; set; }

        public int Connect(TcpParams parameters)
        {
            // Any earlier connection is closed first, so one adaptor never holds two clients.
            Disconnect();
            this.parameters = parameters;
            try
            {
                client = new TcpClient();
                IAsyncResult ar = client.BeginConnect(parameters.Address, parameters.Port, null, null);
                // BeginConnect with a bounded wait puts a time limit on the connect. Math.Max(1,
                // ...) keeps a timeout of 0 or -1 from meaning no wait at all or an endless wait.
                if (!ar.AsyncWaitHandle.WaitOne(Math.Max(1, parameters.Timeout)))
                {
                    Disconnect();
                    return (int)TcpData.OperationStatus.OPERATION_TIMEOUT;
                }
                // EndConnect throws if the connection failed, and the catch below then reports
                // NOT_SUCCESSFUL after closing the client.
                client.EndConnect(ar);
                client.ReceiveTimeout = client.SendTimeout = Math.Max(1, parameters.Timeout);
                return TcpData.NO_ERROR;
            }
            catch (Exception)
            {
                Disconnect();
                return (int)TcpData.OperationStatus.NOT_SUCCESSFUL;
            }
        }

        /// <summary>Connects to Target; an open connection kept from before is used as it is.</summary>
        public int Connect(long keepSession)
        {
            // A client that is still connected is reused as it is, and Target is not consulted.
            if (client != null && client.Connected)
                return TcpData.NO_ERROR;
            return Target == null ? (int)TcpData.OperationStatus.NOT_SUCCESSFUL : Connect(Target.Params);
        }

        public int Connect(TcpTarget target)
        {
            Target = target;
            return Connect(target.Params);
        }

        public TcpData Write(string data)
        {
            if (client == null)
                return new TcpData((int)TcpData.OperationStatus.NOT_SUCCESSFUL, null);
            try
            {
                // Text is sent as UTF-8. A null string sends no bytes but is still flushed and
                // counts as success.
                byte[] bytes = encoding.GetBytes(data ?? "");
                client.GetStream().Write(bytes, 0, bytes.Length);
                client.GetStream().Flush();
                return new TcpData(TcpData.NO_ERROR, null);
            }
            catch (IOException)
            {
                return new TcpData((int)TcpData.OperationStatus.OPERATION_TIMEOUT, null);
            }
            catch (Exception)
            {
                return new TcpData((int)TcpData.OperationStatus.NOT_SUCCESSFUL, null);
            }
        }

        /// <summary>Reads until the device closes the connection or is quiet for the timeout.</summary>
        public TcpData Read()
        {
            if (client == null)
                return new TcpData((int)TcpData.OperationStatus.NOT_SUCCESSFUL, null);
            MemoryStream got = new MemoryStream();
            byte[] buf = new byte[4096];
            try
            {
                NetworkStream s = client.GetStream();
                int n;
                // Read returns 0 when the device closes its side, which ends the loop normally.
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                {
                    got.Write(buf, 0, n);
                    // Once the first data arrives, the wait drops to one second, so the read ends
                    // when the device has been quiet that long. The configured timeout only
                    // applies while waiting for the first bytes.
                    client.ReceiveTimeout = 1000;
                }
            }
            catch (IOException)
            {
                // A timeout after some data was gathered is the normal end of an answer and falls
                // through to return that data. Only a timeout before any data counts as
                // OPERATION_TIMEOUT.
                if (got.Length == 0)
                    return new TcpData((int)TcpData.OperationStatus.OPERATION_TIMEOUT, null);
            }
            catch (Exception)
            {
                return new TcpData((int)TcpData.OperationStatus.NOT_SUCCESSFUL, null);
            }
            finally
            {
                // Restores the configured timeout that the loop shortened, so the next Read again
                // waits the full time for its first bytes.
                if (client != null && parameters != null)
                    client.ReceiveTimeout = Math.Max(1, parameters.Timeout);
            }
            return new TcpData(TcpData.NO_ERROR, encoding.GetString(got.ToArray()));
        }

        public TcpData WriteRead(string data)
        {
            TcpData written = Write(data);
            // Read runs only when the write went through; otherwise the write's own status is
            // returned.
            return written.ErrorStatus != TcpData.NO_ERROR ? written : Read();
        }

        public void Disconnect()
        {
            if (client != null)
                client.Close();
            // With client set to null, Write and Read report NOT_SUCCESSFUL until Connect runs
            // again.
            client = null;
        }
    }
}
