// Stand-in for an outgoing mail (SMTP) server, which no machine here offers: it listens on
// 127.0.0.1, takes each message a client sends and writes it, as received, to a folder
// (message-1.eml, message-2.eml, ...). Usage: mono SmtpSink.exe <port> <folder>; it runs until
// its process is ended (Ctrl+C, kill).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public class Sink
    {
        private readonly TcpListener listener;
        private readonly string folder;
        private int count;

        public Sink(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Listens on a background thread; port 0 takes a free port.</summary>
        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    while (true)
                        serve(listener.AcceptTcpClient());
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                writer.WriteLine("220 localhost SMTP sink");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only the first four characters are compared, and anything other than DATA,
                    // QUIT, EHLO or HELO, an unknown command included, gets 250 OK; an SMTP server
                    // answers an unrecognized command with 500.
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    if (command == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder message = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                            message.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        // Only the message text is kept; the MAIL FROM and RCPT TO addresses of
                        // the envelope are answered and dropped, where a mail server would deliver
                        // to them.
                        File.WriteAllText(Path.Combine(folder, "message-" + Interlocked.Increment(ref count) + ".eml"), message.ToString());
                        writer.WriteLine("250 OK");
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        return;
                    }
                    else if (command == "EHLO" || command == "HELO")
                        writer.WriteLine("250 localhost");
                    else
                        writer.WriteLine("250 OK");
                }
            }
        }

        public static void Main(string[] args)
        {
            Sink sink = new Sink(int.Parse(args[0]), args[1]);
            sink.Start();
            Console.WriteLine("SMTP sink on 127.0.0.1:{0}, writing to {1}; it runs until its process is ended.", sink.Port, args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
