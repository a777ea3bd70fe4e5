using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using WebSiteSyncInterface;

namespace AccWebSiteSynchClient
{
    /// <summary>
    /// Example client of the sync service, as the accounting program reaches it:
    ///   mono AccWebSiteSynchClient.exe [--port N] Job [arg ...]
    /// calls the IWebActions member Job (a method, or get_X / set_X of a setting) with the
    /// arguments and prints what it returns and the values of its ref arguments.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 9095, a = 0;
            if (args.Length > 1 && args[0] == "--port") { port = int.Parse(args[1]); a = 2; }
            if (args.Length <= a)
            {
                Console.WriteLine("usage: AccWebSiteSynchClient.exe [--port N] Job [arg ...]\njobs:");
                foreach (var m in typeof(IWebActions).GetMethods())
                    Console.WriteLine("  " + m.Name + "(" + string.Join(", ", m.GetParameters().Select(p => p.ParameterType.Name + " " + p.Name)) + ")");
                return 1;
            }
            string name = args[a];
            string[] values = args.Skip(a + 1).ToArray();
            MethodInfo method = typeof(IWebActions).GetMethods()
                .Where(m => m.Name == name && m.GetParameters().Count(p => !p.IsOptional && !p.ParameterType.IsByRef) <= values.Length && m.GetParameters().Length >= values.Length)
                .OrderBy(m => m.GetParameters().Any(p => p.ParameterType == typeof(long) || p.ParameterType == typeof(string)) ? 1 : 0)
                .FirstOrDefault();
            if (method == null)
            {
                Console.Error.WriteLine("no job " + name + " taking " + values.Length + " argument(s)");
                return 1;
            }
            var pars = method.GetParameters();
            object[] callArgs = new object[pars.Length];
            for (int i = 0; i < pars.Length; i++)
            {
                Type t = pars[i].ParameterType.IsByRef ? pars[i].ParameterType.GetElementType() : pars[i].ParameterType;
                t = Nullable.GetUnderlyingType(t) ?? t;
                callArgs[i] = i < values.Length ? (values[i] == "null" ? null : Convert.ChangeType(values[i], t, CultureInfo.InvariantCulture))
                    : pars[i].IsOptional ? pars[i].DefaultValue : (t == typeof(string) ? "" : Activator.CreateInstance(t));
            }
            var service = (IWebActions)Activator.GetObject(typeof(IWebActions), "tcp://127.0.0.1:" + port + "/IWebActions");
            object result = method.Invoke(service, callArgs);
            if (method.ReturnType != typeof(void))
                Console.WriteLine(result);
            for (int i = 0; i < pars.Length; i++)
                if (pars[i].ParameterType.IsByRef)
                    Console.WriteLine(pars[i].Name + " = " + callArgs[i]);
            return 0;
        }
    }
}
