using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace POS.Tests
{
    /// <summary>
    /// An HTTP listener on 127.0.0.1 standing for an SMS gateway: it records the target of every
    /// request it gets (a path, or a full URL when it is used as a proxy) and answers 200 OK.
    /// </summary>
    public sealed class Gateway : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<string> requests = new List<string>();
        public readonly int Port;

        public Gateway()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get { return "http://127.0.0.1:" + Port; } }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); } catch (Exception) { return; }
                using (client)
                {
                    var stream = client.GetStream();
                    var head = new StringBuilder();
                    var buffer = new byte[1];
                    while (!head.ToString().EndsWith("\r\n\r\n") && stream.Read(buffer, 0, 1) == 1) head.Append((char)buffer[0]);
                    string[] first = head.ToString().Split('\r')[0].Split(' ');
                    if (first.Length > 1) lock (requests) requests.Add(first[1]);
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK");
                    stream.Write(reply, 0, reply.Length);
                }
            }
        }

        /// <summary>The targets of the requests that reached this listener so far.</summary>
        public List<string> Requests { get { lock (requests) return requests.ToList(); } }

        /// <summary>A port of 127.0.0.1 that nothing listens on.</summary>
        public static int ClosedPort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose() { listener.Stop(); }
    }
}
