// SQL Server stand-in: a TDS server on 127.0.0.1 that Mono's System.Data.SqlClient talks to; PostgreSQL does the work.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    class Options
    {
        public int Port = 1433;
        public string PgHost = "127.0.0.1";
        public int PgPort = 5432;
        public int BrowserPort = 1434;
    }

    static class Program
    {
        public static bool Verbose;

        /// <summary>
        /// The SQL Server Browser's answer (UDP): a client that names an instance (Data Source=host\\NAME) asks here for
        /// its TCP port; every instance name gets this server's port.
        /// </summary>
        static void Browser(Options o)
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, o.BrowserPort)); }
            catch (SocketException e) { Console.Error.WriteLine($"no instance lookup on UDP {o.BrowserPort}: {e.Message}"); return; }
            while (true)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var req = udp.Receive(ref from);
                    if (req.Length == 0 || req[0] < 2 || req[0] > 4) continue;
                    string instance = "MSSQLSERVER";
                    if (req[0] == 4 && req.Length > 1) instance = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                    var text = $"ServerName;{Environment.MachineName};InstanceName;{instance};IsClustered;No;Version;15.0.2000.5;tcp;{o.Port};;";
                    var body = Encoding.ASCII.GetBytes(text);
                    var resp = new byte[3 + body.Length];
                    resp[0] = 5; resp[1] = (byte)body.Length; resp[2] = (byte)(body.Length >> 8);
                    Buffer.BlockCopy(body, 0, resp, 3, body.Length);
                    udp.Send(resp, resp.Length, from);
                }
                catch (SocketException) { }
            }
        }

        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var o = new Options();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": o.Port = int.Parse(args[++i]); break;
                    case "--pg-host": o.PgHost = args[++i]; break;
                    case "--pg-port": o.PgPort = int.Parse(args[++i]); break;
                    case "--browser-port": o.BrowserPort = int.Parse(args[++i]); break;
                    case "--verbose": Verbose = true; break;
                    default:
                        Console.Error.WriteLine("usage: SqlServer [--port 1433] [--pg-host 127.0.0.1] [--pg-port 5432] [--browser-port 1434, 0 = none] [--verbose]");
                        return 2;
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, o.Port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{o.Port} (PostgreSQL at {o.PgHost}:{o.PgPort})");
            if (o.BrowserPort > 0) new Thread(() => Browser(o)) { IsBackground = true }.Start();
            while (true)
            {
                var c = listener.AcceptTcpClient();
                c.NoDelay = true;
                var t = new Thread(() =>
                {
                    try { new Session(c, o).Run(); }
                    catch (Exception e) { Console.Error.WriteLine("session ended: " + e); }
                }) { IsBackground = true };
                t.Start();
            }
        }
    }
}
