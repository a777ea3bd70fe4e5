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
    }

    static class Program
    {
        public static bool Verbose;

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
                    case "--verbose": Verbose = true; break;
                    default:
                        Console.Error.WriteLine("usage: SqlServer [--port 1433] [--pg-host 127.0.0.1] [--pg-port 5432] [--verbose]");
                        return 2;
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, o.Port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{o.Port} (PostgreSQL at {o.PgHost}:{o.PgPort})");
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
