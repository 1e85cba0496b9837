// SQL Server stand-in (not Microsoft's code): entry point.
// Usage: dotnet SqlServer.dll --port N --data DIR --user U --password P
// Listens on 127.0.0.1:N and serves TDS (SQL Server's protocol) for the SQLite databases in DIR;
// prints "listening on 127.0.0.1:N" once ready; stops on SIGTERM or Ctrl-C.
// With the environment variable TDS_TRACE=1 it logs each request (and the start of each reply) to stderr.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using SqlServerStandIn;

var opts = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) opts[args[i].TrimStart('-').ToLowerInvariant()] = args[i + 1];
if (!opts.TryGetValue("port", out var portText) || !int.TryParse(portText, out int port) || !opts.ContainsKey("data") || !opts.ContainsKey("user") || !opts.ContainsKey("password"))
{
    Console.Error.WriteLine("usage: dotnet SqlServer.dll --port N --data DIR --user U --password P");
    return 2;
}
IEngine engine = new Engine(opts["data"], opts["user"], opts["password"]);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
var stop = new ManualResetEventSlim();
void Stop() { stop.Set(); try { listener.Stop(); } catch { } }
Console.CancelKeyPress += (_, e) => { e.Cancel = true; Stop(); };
using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; Stop(); });
Console.WriteLine($"listening on 127.0.0.1:{port}");
int spid = 50;
while (!stop.IsSet)
{
    Socket s;
    try { s = listener.AcceptSocket(); }
    catch (SocketException) { break; }
    catch (ObjectDisposedException) { break; }
    s.NoDelay = true;
    var c = new TdsConnection(s, engine, Interlocked.Increment(ref spid));
    new Thread(c.Run) { IsBackground = true }.Start();
}
(engine as IDisposable)?.Dispose();
return 0;
