// SQL Server stand-in (not Microsoft's code): the TDS connection: pre-login, LOGIN7, TDS packet
// framing and the SMP (MARS) session layer; requests of each session are served by a TdsChannel.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn;

sealed class TdsConnection
{
    readonly Socket sock;
    readonly NetworkStream net;
    readonly IEngine engine;
    readonly object writeLock = new();
    public readonly int Spid;
    public int PacketSize = 4096;
    public string LoginDatabase = "master", CurrentDatabase = "master";
    public int ResetGeneration;
    ISession? loginSession;
    volatile bool closed;
    readonly Dictionary<int, Smp> smp = new();

    // transaction descriptors of this connection -> the session holding the transaction (MARS sessions share it)
    readonly Dictionary<long, ISession> txBySession = new();
    readonly Dictionary<ISession, long> txOf = new();
    long nextTx;

    public TdsConnection(Socket s, IEngine engine, int spid) { sock = s; net = new NetworkStream(s, true); this.engine = engine; Spid = spid; }

    public void Run()
    {
        var channels = new List<TdsChannel>();
        try
        {
            if (!Login()) return;
            var first = new byte[1];
            if (net.Read(first, 0, 1) != 1) return;
            if (first[0] != 0x53)
            {   // plain TDS: one session, the socket's bytes go straight to it
                var ch = new TdsChannel(this, TakeSession(), (t, d) => SendPackets(t, d, null));
                channels.Add(ch);
                ch.Input.Add(first);
                new Thread(ch.Run) { IsBackground = true }.Start();
                var buf = new byte[65536];
                for (int n; (n = net.Read(buf, 0, buf.Length)) > 0;) ch.Input.Add(buf.AsSpan(0, n).ToArray());
                return;
            }
            var hdr = new byte[16]; hdr[0] = first[0];
            for (int got = 1; ; got = 0)
            {   // SMP: SMID, FLAGS, SID, LENGTH, SEQNUM, WNDW
                if (!ReadExact(net, hdr, got, 16 - got)) return;
                int flags = hdr[1], sid = BitConverter.ToUInt16(hdr, 2);
                int len = BitConverter.ToInt32(hdr, 4);
                uint seq = BitConverter.ToUInt32(hdr, 8), wndw = BitConverter.ToUInt32(hdr, 12);
                var data = new byte[len - 16];
                if (!ReadExact(net, data, 0, data.Length)) return;
                if (TdsChannel.Trace) Console.Error.WriteLine($"[{Spid}] smp flags {flags} sid {sid} len {len} seq {seq} wndw {wndw}");
                Smp? s;
                lock (smp) smp.TryGetValue(sid, out s);
                if (flags == 0x01)
                {   // SYN: a new session
                    s = new Smp { Sid = sid, SendWindow = wndw };
                    var ch = new TdsChannel(this, TakeSession(), (t, d) => SendPackets(t, d, s));
                    s.Channel = ch; channels.Add(ch);
                    lock (smp) smp[sid] = s;
                    new Thread(ch.Run) { IsBackground = true }.Start();
                    continue;
                }
                if (s == null) continue;
                lock (s) { if (wndw > s.SendWindow) s.SendWindow = wndw; Monitor.PulseAll(s); }
                if (flags == 0x04) { s.Channel!.Input.CompleteAdding(); lock (smp) smp.Remove(sid); continue; } // FIN
                if (flags != 0x08) continue; // ACK: window only
                s.Channel!.Input.Add(data);
                bool ack;
                lock (s) { s.Received = seq; ack = seq + 16 - s.Advertised >= 8; }
                if (ack) SendSmp(s, 0x02, Array.Empty<byte>());
            }
        }
        catch (Exception e) { if (e is not (IOException or SocketException or ObjectDisposedException)) Console.Error.WriteLine(e); }
        finally
        {
            closed = true;
            lock (smp) foreach (var s in smp.Values) lock (s) Monitor.PulseAll(s);
            foreach (var ch in channels) ch.Input.CompleteAdding();
            loginSession?.Dispose();
            try { sock.Close(); } catch { }
        }
    }

    sealed class Smp { public int Sid; public uint SendWindow, Seq, Received, Advertised = 4; public TdsChannel? Channel; }

    ISession? TakeSession() { var s = loginSession; loginSession = null; return s; }
    public ISession OpenSession() => engine.OpenSession(CurrentDatabase);

    void SendSmp(Smp s, int flags, byte[] payload)
    {
        uint seq;
        lock (s)
        {
            if (flags == 0x08)
            {   // flow control: wait until the client's window admits the next DATA packet
                var deadline = DateTime.UtcNow.AddSeconds(30);
                while (!closed && s.Seq + 1 > s.SendWindow && DateTime.UtcNow < deadline) Monitor.Wait(s, 1000);
                s.Seq++;
            }
            seq = s.Seq;
        }
        lock (writeLock)
        {
            var h = new byte[16];
            h[0] = 0x53; h[1] = (byte)flags; BitConverter.TryWriteBytes(h.AsSpan(2), (ushort)s.Sid);
            BitConverter.TryWriteBytes(h.AsSpan(4), 16 + payload.Length); BitConverter.TryWriteBytes(h.AsSpan(8), seq);
            lock (s) BitConverter.TryWriteBytes(h.AsSpan(12), s.Advertised = s.Received + 16);
            net.Write(h); net.Write(payload);
        }
    }

    /// <summary>Splits one response message into TDS packets of the negotiated size.</summary>
    void SendPackets(byte type, byte[] data, Smp? s)
    {
        int max = PacketSize - 8, pos = 0, id = 1;
        do
        {
            int n = Math.Min(max, data.Length - pos);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(pos + n == data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[4] = (byte)(Spid >> 8); p[5] = (byte)Spid; p[6] = (byte)id++;
            Array.Copy(data, pos, p, 8, n);
            pos += n;
            if (s != null) SendSmp(s, 0x08, p);
            else lock (writeLock) net.Write(p);
        } while (pos < data.Length);
    }

    public static bool ReadExact(Stream st, byte[] b, int off, int n)
    {
        while (n > 0) { int r = st.Read(b, off, n); if (r <= 0) return false; off += r; n -= r; }
        return true;
    }

    /// <summary>One TDS message: packets up to the one with END OF MESSAGE; status of the first packet.</summary>
    public static (byte Type, byte Status, byte[] Data)? ReadMessage(Stream st)
    {
        var h = new byte[8];
        var ms = new MemoryStream();
        byte type = 0, status = 0; bool first = true, ignore = false;
        while (true)
        {
            if (!ReadExact(st, h, 0, 8)) return null;
            int len = h[2] << 8 | h[3];
            var d = new byte[len - 8];
            if (!ReadExact(st, d, 0, d.Length)) return null;
            if (h[0] == 6 && !first) return (6, h[1], Array.Empty<byte>()); // attention cuts a request short
            if (first) { type = h[0]; status = h[1]; first = false; }
            if ((h[1] & 0x02) != 0) ignore = true;
            ms.Write(d);
            if ((h[1] & 0x01) != 0) break;
        }
        return ignore ? (type, status, Array.Empty<byte>()) : (type, status, ms.ToArray());
    }

    bool Login()
    {
        var m = ReadMessage(net);
        if (m == null) return false;
        var (type, _, data) = m.Value;
        if (type == 0x12)
        {   // PRELOGIN: options (token, offset, length) until 0xFF
            byte mars = 0;
            for (int i = 0; i < data.Length && data[i] != 0xFF; i += 5)
                if (data[i] == 4 && (data[i + 3] << 8 | data[i + 4]) > 0) mars = data[data[i + 1] << 8 | data[i + 2]];
            // Apart from the MARS byte, which echoes the client's, the pre-login reply holds the
            // same option values for every client, where SQL Server's reply depends on its own
            // settings and on the client's encryption request.
            var opts = new (byte Token, byte[] Value)[] { (0, new byte[] { 13, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new[] { mars }) };
            var w = new TdsWriter();
            int off = opts.Length * 5 + 1;
            foreach (var o in opts) { w.U8(o.Token); w.U8(off >> 8); w.U8(off); w.U8(0); w.U8(o.Value.Length); off += o.Value.Length; }
            w.U8(0xFF);
            foreach (var o in opts) w.Bytes(o.Value);
            SendPackets(4, w.ToArray(), null);
            m = ReadMessage(net);
            if (m == null) return false;
            (type, _, data) = m.Value;
        }
        if (type != 0x10) return false;
        string Field(int at, bool password = false)
        {
            int ib = BitConverter.ToUInt16(data, at), cch = BitConverter.ToUInt16(data, at + 2);
            var b = new byte[cch * 2];
            Array.Copy(data, ib, b, 0, b.Length);
            if (password) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }
        uint tdsVersion = BitConverter.ToUInt32(data, 4);
        int packetSize = BitConverter.ToInt32(data, 8);
        string user = Field(40), password = Field(44, true), database = Field(68);
        if (database.Length > 0) LoginDatabase = CurrentDatabase = database;
        var resp = new TdsWriter();
        if (!engine.CheckLogin(user, password))
        {
            resp.Error(18456, 14, $"Login failed for user '{user}'.", "");
            resp.Done(0xFD, TdsWriter.DoneError, 0, 0);
            SendPackets(4, resp.ToArray(), null);
            return false;
        }
        try { loginSession = engine.OpenSession(CurrentDatabase); }
        catch (Exception e)
        {
            Console.Error.WriteLine("open " + CurrentDatabase + ": " + e.Message);
            resp.Error(4060, 11, $"Cannot open database \"{CurrentDatabase}\" requested by the login. The login failed.", "");
            resp.Error(18456, 14, $"Login failed for user '{user}'.", "");
            resp.Done(0xFD, TdsWriter.DoneError, 0, 0);
            SendPackets(4, resp.ToArray(), null);
            return false;
        }
        if (packetSize == 0) packetSize = 4096;
        packetSize = Math.Clamp(packetSize, 512, 32767);
        resp.EnvChange(1, CurrentDatabase, "master");
        resp.EnvChangeBin(7, Wire.Collation, Array.Empty<byte>());
        // The language is always reported as us_english, whatever LOGIN7 asked for, while SQL
        // Server uses the requested language or the login's default.
        resp.EnvChange(2, "us_english", "");
        var ack = new TdsWriter();
        ack.U8(1); ack.U8((int)(tdsVersion >> 24)); ack.U8((int)(tdsVersion >> 16)); ack.U8((int)(tdsVersion >> 8)); ack.U8((int)tdsVersion);
        // The LOGINACK repeats the TDS version the client sent in LOGIN7 and gives a fixed server
        // version, where SQL Server answers with the TDS version it settles on for the connection.
        ack.BVarChar("Microsoft SQL Server"); ack.U8(13); ack.U8(0); ack.U8(0x07); ack.U8(0xD0);
        resp.U8(0xAD); resp.U16((int)ack.Ms.Length); resp.Bytes(ack.ToArray());
        resp.EnvChange(4, packetSize.ToString(), "4096");
        resp.Done(0xFD, 0, 0, 0);
        SendPackets(4, resp.ToArray(), null);
        PacketSize = packetSize;
        return true;
    }

    // ---- transactions shared by the sessions of this connection ----
    public ISession? SessionOfTransaction(long descriptor) { lock (txOf) return descriptor != 0 && txBySession.TryGetValue(descriptor, out var s) ? s : null; }

    /// <summary>Reports the begin or end of a session's transaction to the client (ENVCHANGE 8, 9 or 10).</summary>
    public void TransactionChanged(ISession s, bool committed, TdsWriter w)
    {
        bool isIn;
        try { isIn = s.InTransaction; } catch { isIn = false; }
        lock (txOf)
        {
            bool known = txOf.ContainsKey(s);
            if (!known && isIn)
            {
                long d = ++nextTx;
                txBySession[d] = s; txOf[s] = d;
                w.EnvChangeBin(8, BitConverter.GetBytes(d), Array.Empty<byte>());
            }
            else if (known && !isIn && txOf.Remove(s, out long d))
            {
                txBySession.Remove(d);
                w.EnvChangeBin((byte)(committed ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(d));
            }
        }
    }

    public void Forget(ISession s) { lock (txOf) if (txOf.Remove(s, out long d)) txBySession.Remove(d); }
}

/// <summary>Bytes of one session, fed by the connection's reader thread.</summary>
sealed class ChunkStream : Stream
{
    public readonly BlockingCollection<byte[]> Chunks = new();
    byte[] cur = Array.Empty<byte>(); int pos;
    public override int Read(byte[] buffer, int offset, int count)
    {
        while (pos >= cur.Length)
        {
            if (!Chunks.TryTake(out var next, Timeout.Infinite)) return 0;
            cur = next; pos = 0;
        }
        int n = Math.Min(count, cur.Length - pos);
        Array.Copy(cur, pos, buffer, offset, n); pos += n;
        return n;
    }
    public override bool CanRead => true; public override bool CanSeek => false; public override bool CanWrite => false;
    public override long Length => throw new NotSupportedException();
    public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    public override void Flush() { }
    public override long Seek(long o, SeekOrigin so) => throw new NotSupportedException();
    public override void SetLength(long v) => throw new NotSupportedException();
    public override void Write(byte[] b, int o, int c) => throw new NotSupportedException();
}
