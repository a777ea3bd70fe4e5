// SQL Server stand-in: TDS packet framing and the token writer (MS-TDS) that the client reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>Reads whole TDS messages and sends them split into packets.</summary>
    class TdsChannel
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public bool ResetConnection;
        public TdsChannel(Stream s) { this.s = s; }

        void ReadExact(byte[] b, int n)
        {
            int o = 0;
            while (o < n) { int r = s.Read(b, o, n - o); if (r <= 0) throw new EndOfStreamException(); o += r; }
        }

        /// <summary>Returns the message type and payload, or null at end of stream.</summary>
        public (byte type, byte[] data)? Read()
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            byte type = 0;
            ResetConnection = false;
            while (true)
            {
                try { ReadExact(h, 8); } catch (Exception) { return null; }
                type = h[0];
                if ((h[1] & 0x08) != 0 || (h[1] & 0x10) != 0) ResetConnection = true;
                int len = (h[2] << 8) | h[3];
                var body = new byte[len - 8];
                ReadExact(body, body.Length);
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            return (type, ms.ToArray());
        }

        public void Send(byte type, byte[] payload)
        {
            int max = PacketSize - 8, off = 0; byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(off + n >= payload.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
                Buffer.BlockCopy(payload, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < payload.Length);
            s.Flush();
        }
    }

    /// <summary>Little-endian reader over a message payload.</summary>
    class TdsReader
    {
        public readonly byte[] B; public int P;
        public TdsReader(byte[] b, int p = 0) { B = b; P = p; }
        public bool End => P >= B.Length;
        public byte U8() => B[P++];
        public ushort U16() { var v = BitConverter.ToUInt16(B, P); P += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(B, P); P += 4; return v; }
        public uint U32() { var v = BitConverter.ToUInt32(B, P); P += 4; return v; }
        public long I64() { var v = BitConverter.ToInt64(B, P); P += 8; return v; }
        public ulong U64() { var v = BitConverter.ToUInt64(B, P); P += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(B, P, r, 0, n); P += n; return r; }
        public string Ucs2(int chars) { var r = Encoding.Unicode.GetString(B, P, chars * 2); P += chars * 2; return r; }
        public string BVarchar() => Ucs2(U8());
        public string UsVarchar() => Ucs2(U16());
        /// <summary>Reads a PLP body (partially length-prefixed), or null.</summary>
        public byte[] Plp()
        {
            ulong total = U64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true) { int n = I32(); if (n == 0) break; ms.Write(B, P, n); P += n; }
            return ms.ToArray();
        }
    }

    /// <summary>Builds a token stream for a tabular-result message.</summary>
    class TdsWriter
    {
        public readonly MemoryStream M = new MemoryStream();
        long lastDone = -1;
        public void U8(int v) => M.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) => M.Write(BitConverter.GetBytes(v));
        public void U32(uint v) => M.Write(BitConverter.GetBytes(v));
        public void I64(long v) => M.Write(BitConverter.GetBytes(v));
        public void Raw(byte[] b) => M.Write(b, 0, b.Length);
        public void BVarchar(string s) { s ??= ""; U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public void UsVarchar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public long Length => M.Length;

        public void EnvChange(int type, string nv, string ov)
        {
            var nb = Encoding.Unicode.GetBytes(nv ?? ""); var ob = Encoding.Unicode.GetBytes(ov ?? "");
            U8(0xE3); U16(1 + 1 + nb.Length + 1 + ob.Length); U8(type);
            U8((nv ?? "").Length); Raw(nb); U8((ov ?? "").Length); Raw(ob);
        }
        public void EnvChangeBytes(int type, byte[] nv, byte[] ov)
        {
            U8(0xE3); U16(1 + 1 + nv.Length + 1 + ov.Length); U8(type);
            U8(nv.Length); Raw(nv); U8(ov.Length); Raw(ov);
        }
        public void Message(bool error, int number, byte cls, string text, string proc = "", int line = 1)
        {
            text ??= "";
            if (error) Session.Log($"error {number}: {text}");
            if (text.Length > 4000) text = text.Substring(0, 4000);
            const string server = "SqlServer";
            int len = 4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4;
            U8(error ? 0xAA : 0xAB); U16(len); I32(number); U8(1); U8(cls);
            UsVarchar(text); BVarchar(server); BVarchar(proc); I32(line);
        }
        public const int DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttn = 0x20;
        public void Done(int token, int status, int curCmd, long rows)
        {
            lastDone = M.Length;
            U8(token); U16(status); U16(curCmd); I64(rows);
        }
        /// <summary>Ends the message: the last DONE loses its MORE bit, or a final DONE is added.</summary>
        public byte[] Finish(int token = 0xFD, int extraStatus = 0)
        {
            if (lastDone >= 0 && lastDone == M.Length - 13)
            {
                var b = M.GetBuffer();
                b[lastDone + 1] = (byte)(b[lastDone + 1] & ~DoneMore);
            }
            else Done(token, extraStatus, 0, 0);
            return M.ToArray();
        }
    }
}
