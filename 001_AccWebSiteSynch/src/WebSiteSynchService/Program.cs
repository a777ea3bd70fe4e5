using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using AccWebSiteSynch;
using WebSiteSyncInterface;

namespace WebSiteSynchService
{
    /// <summary>
    /// The sync service: starts the timer (when the settings say it was left on) and serves
    /// WebActions as IWebActions over .NET Remoting on tcp://127.0.0.1:&lt;port&gt;/IWebActions (the registry
    /// setting RemotingPort, 9095 when unset, or --port N).
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 1 && args[0] == "--port" ? int.Parse(args[1]) : Regedit.GetRemotingPort();
            LifetimeServices.LeaseTime = TimeSpan.Zero;
            IDictionary props = new Hashtable { { "port", port }, { "bindTo", "127.0.0.1" } };
            var sink = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            ChannelServices.RegisterChannel(new TcpChannel(props, new BinaryClientFormatterSinkProvider(), sink), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(WebActions), nameof(IWebActions), WellKnownObjectMode.Singleton);

            WebActions.StartServiceStatic();
            Console.WriteLine("AccWebSiteSynch: tcp://127.0.0.1:" + port + "/" + nameof(IWebActions) + (WebActions.timer1.Enabled ? " (timer on)" : ""));
            new ManualResetEvent(false).WaitOne();
        }
    }
}
