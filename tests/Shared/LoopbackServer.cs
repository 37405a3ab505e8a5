/*
 * Serves one fixed body over HTTP on a loopback port the system chooses, answering each connection
 * once and then closing it. The constructor starts listening and launches the accept loop. Every
 * accepted client is served on its own task, which reads the request head, asks the handler for
 * the status, extra headers and delay, waits, and writes the reply. Dispose stops the listener,
 * and the accept loop then ends through its catch.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace WelleZa.Tests
{
    // A small HTTP server on 127.0.0.1: each request is answered by the handler, given the request
    // line and the headers, with a status line such as "200 OK", extra header lines and a delay,
    // and the body.
    sealed class LoopbackServer : IDisposable
    {
        public delegate string Handler(string requestLine, Dictionary<string, string> headers, out string extraHeaders, out int delayMs);

        /// <summary>
        /// Port 0 lets the system pick a free port, and Port reads back the one it chose.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Handler handler;
        readonly byte[] body;

        public LoopbackServer(Handler handler, string body = "ok")
        {
            this.handler = handler;
            this.body = Encoding.UTF8.GetBytes(body);
            listener.Start();
            Task.Run(Accept);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public string Url(string path) => "http://127.0.0.1:" + Port + path;

        // A port that was free a moment ago, where nothing listens.
        public static int UnusedPort()
        {
            // The port is released before it is returned, so another process may take it before
            // the caller uses it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        async Task Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = await listener.AcceptTcpClientAsync();
                    _ = Task.Run(() => Serve(client));
                }
            }
            catch (Exception)
            {
                // listener stopped
            }
        }

        async Task Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StringBuilder head = new StringBuilder();
                    byte[] one = new byte[1];
                    // Reads one byte at a time until the blank line that ends the head, or until
                    // the client closes. Any request body is left unread.
                    while (!head.ToString().EndsWith("\r\n\r\n") && await stream.ReadAsync(one, 0, 1) == 1)
                        head.Append((char)one[0]);
                    string[] lines = head.ToString().Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        // A header line without a colon makes Substring throw, and the catch then
                        // closes the connection without a reply. Header names match
                        // case-insensitively, and a repeated name keeps its last value.
                        int colon = lines[i].IndexOf(':');
                        headers[lines[i].Substring(0, colon)] = lines[i].Substring(colon + 1).Trim();
                    }
                    string extra;
                    int delay;
                    // An empty request gives the handler an empty request line.
                    string status = handler(lines.Length > 0 ? lines[0] : "", headers, out extra, out delay);
                    // The handler's delay holds the reply; with a delay of 0 the reply goes out at
                    // once.
                    await Task.Delay(delay);
                    // Extra headers must end in CRLF themselves. Content-Length counts UTF-8
                    // bytes, for example 2 for the default "ok".
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\n" + extra + "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    await stream.WriteAsync(reply, 0, reply.Length);
                    await stream.WriteAsync(body, 0, body.Length);
                }
                catch (Exception)
                {
                    // the client went away
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
