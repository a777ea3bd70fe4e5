// SQL Server stand-in: SQL Server column types on the wire (TYPE_INFO and values), both ways.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>A result or parameter column as the client sees it.</summary>
    class Col
    {
        public string Name = "";
        public byte Type;        // TDS type byte
        public int Size;         // INTN/FLTN etc: value length; char/binary: max bytes (0xFFFF = max)
        public byte Prec, Scale;
        public byte[] Collation; // char types
        public bool Plp => (Type == 0xE7 || Type == 0xA5 || Type == 0xA7 || Type == 0xAF || Type == 0xEF || Type == 0xAD) && Size == 0xFFFF;
        public bool Nullable = true;

        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

        public static Col Int(int size) => new Col { Type = 0x26, Size = size };
        public static Col Bit() => new Col { Type = 0x68, Size = 1 };
        public static Col Dec(int p, int s) => new Col { Type = 0x6A, Size = 17, Prec = (byte)p, Scale = (byte)s };
        public static Col Flt(int size) => new Col { Type = 0x6D, Size = size };
        public static Col NVarChar(int chars) => new Col { Type = 0xE7, Size = chars <= 0 || chars > 4000 ? 0xFFFF : chars * 2, Collation = DefaultCollation };
        public static Col DateTime() => new Col { Type = 0x6F, Size = 8 };
        public static Col Guid() => new Col { Type = 0x24, Size = 16 };
        public static Col Time() => new Col { Type = 0x29, Size = 5, Scale = 7 };
        public static Col VarBinary(int n) => new Col { Type = 0xA5, Size = n <= 0 || n > 8000 ? 0xFFFF : n };

        /// <summary>The SQL Server name of the type (for sp_tablecollations and messages).</summary>
        public string SqlName => Type switch
        {
            0x26 => Size == 8 ? "bigint" : Size == 2 ? "smallint" : Size == 1 ? "tinyint" : "int",
            0x68 => "bit", 0x6A or 0x6C => $"decimal({Prec},{Scale})", 0x6D => Size == 4 ? "real" : "float",
            0x6F => "datetime", 0x24 => "uniqueidentifier", 0x29 => "time", 0xA5 => Size == 0xFFFF ? "varbinary(max)" : $"varbinary({Size})",
            _ => Size == 0xFFFF ? "nvarchar(max)" : $"nvarchar({Size / 2})"
        };

        /// <summary>The PostgreSQL type a value of this column is cast to.</summary>
        public string PgType => Type switch
        {
            0x30 => "smallint", 0x34 => "smallint", 0x38 => "integer", 0x7F => "bigint",
            0x26 => Size == 8 ? "bigint" : Size == 4 ? "integer" : "smallint",
            0x32 or 0x68 => "boolean",
            0x37 or 0x3F or 0x6A or 0x6C => "numeric", 0x3C or 0x7A or 0x6E => "numeric",
            0x3B => "real", 0x3E => "double precision", 0x6D => Size == 4 ? "real" : "double precision",
            0x3A or 0x3D or 0x6F or 0x2A => "timestamp", 0x28 => "date", 0x29 => "time", 0x2B => "timestamptz",
            0x24 => "uuid", 0xA5 or 0xAD or 0x22 => "bytea",
            _ => "text"
        };

        public void WriteTypeInfo(TdsWriter w)
        {
            w.U8(Type);
            switch (Type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E: w.U8(Size); break;
                case 0x6A: case 0x6C: w.U8(Size); w.U8(Prec); w.U8(Scale); break;
                case 0x29: w.U8(Scale); break;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: w.U16(Size); w.Raw(Collation ?? DefaultCollation); break;
                case 0xA5: case 0xAD: w.U16(Size); break;
                default: throw new NotSupportedException("type " + Type);
            }
        }

        public void WriteValue(TdsWriter w, object v)
        {
            bool nul = v == null || v is DBNull;
            switch (Type)
            {
                case 0x26:
                    if (nul) { w.U8(0); break; }
                    w.U8(Size);
                    long l = Convert.ToInt64(v);
                    if (Size == 1) w.U8((byte)l); else if (Size == 2) w.U16((int)l); else if (Size == 4) w.I32((int)l); else w.I64(l);
                    break;
                case 0x68:
                    if (nul) { w.U8(0); break; }
                    w.U8(1); w.U8(v is bool b ? (b ? 1 : 0) : Convert.ToInt64(v) != 0 ? 1 : 0); break;
                case 0x6D:
                    if (nul) { w.U8(0); break; }
                    w.U8(Size);
                    if (Size == 4) w.Raw(BitConverter.GetBytes(Convert.ToSingle(v))); else w.Raw(BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case 0x6A: case 0x6C:
                    if (nul) { w.U8(0); break; }
                    {
                        var bi = Scaled(Convert.ToDecimal(v), Scale);
                        w.U8(17); w.U8(bi.Sign < 0 ? 0 : 1);
                        var mag = BigInteger.Abs(bi).ToByteArray(isUnsigned: true, isBigEndian: false);
                        var buf = new byte[16]; Array.Copy(mag, buf, Math.Min(16, mag.Length)); w.Raw(buf);
                    }
                    break;
                case 0x6F:
                    if (nul) { w.U8(0); break; }
                    {
                        var d = ToDateTime(v);
                        var days = (int)(d.Date - new System.DateTime(1900, 1, 1)).TotalDays;
                        long t = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (t >= 300L * 86400) { days++; t = 0; }
                        w.U8(8); w.I32(days); w.U32((uint)t);
                    }
                    break;
                case 0x29:
                    if (nul) { w.U8(0); break; }
                    {
                        long t = (v is TimeSpan ts ? ts : v is TimeOnly to ? to.ToTimeSpan() : TimeSpan.Parse(v.ToString())).Ticks;
                        w.U8(5); for (int i = 0; i < 5; i++) w.U8((int)(t >> (8 * i)));
                    }
                    break;
                case 0x24:
                    if (nul) { w.U8(0); break; }
                    w.U8(16); w.Raw((v is Guid g ? g : System.Guid.Parse(v.ToString())).ToByteArray()); break;
                case 0xE7: case 0xEF:
                    {
                        byte[] data = nul ? null : Encoding.Unicode.GetBytes(ToText(v));
                        WriteVar(w, data);
                    }
                    break;
                case 0xA5: case 0xAD:
                    WriteVar(w, nul ? null : v is byte[] bb ? bb : Encoding.UTF8.GetBytes(ToText(v)));
                    break;
                default: throw new NotSupportedException("type " + Type);
            }
        }

        void WriteVar(TdsWriter w, byte[] data)
        {
            if (!Plp)
            {
                if (data == null) { w.U16(0xFFFF); return; }
                w.U16(data.Length); w.Raw(data); return;
            }
            if (data == null) { w.I64(-1); return; }
            w.I64(data.Length);
            if (data.Length > 0) { w.I32(data.Length); w.Raw(data); }
            w.I32(0);
        }

        public static BigInteger Scaled(decimal d, int scale)
        {
            var bits = decimal.GetBits(d);
            int s = (bits[3] >> 16) & 0xFF; bool neg = bits[3] < 0;
            var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
            if (scale > s) mag *= BigInteger.Pow(10, scale - s);
            else if (scale < s) { var div = BigInteger.Pow(10, s - scale); mag = (mag + div / 2) / div; }
            return neg ? -mag : mag;
        }

        public static DateTime ToDateTime(object v) => v switch
        {
            DateTime d => d, DateTimeOffset o => o.LocalDateTime, DateOnly d1 => d1.ToDateTime(TimeOnly.MinValue),
            _ => System.DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture)
        };

        public static string ToText(object v) => v switch
        {
            string s => s, char c => c.ToString(),
            DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
            IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
            Array a => "{" + string.Join(",", a.Cast<object>().Select(ToText)) + "}",
            _ => v.ToString()
        };

        /// <summary>Picks the wire type for a PostgreSQL result column from its .NET type and the values it holds.</summary>
        public static Col ForResult(string name, Type t, string pgType, int size, int prec, int scale, IEnumerable<object> values)
        {
            Col c;
            if (t == typeof(int)) c = Int(4);
            else if (t == typeof(long) || t == typeof(uint)) c = Int(8);
            else if (t == typeof(short) || t == typeof(byte) || t == typeof(sbyte)) c = Int(2);
            else if (t == typeof(bool)) c = Bit();
            else if (t == typeof(decimal))
            {
                if (prec > 0 && prec <= 38 && pgType != "money") c = Dec(prec, Math.Max(0, scale));
                else
                {
                    int s = 0;
                    foreach (var v in values) if (v is decimal d) s = Math.Max(s, (decimal.GetBits(d)[3] >> 16) & 0xFF);
                    c = Dec(38, Math.Min(s, 20));
                }
            }
            else if (t == typeof(double)) c = Flt(8);
            else if (t == typeof(float)) c = Flt(4);
            else if (t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(DateOnly)) c = DateTime();
            else if (t == typeof(Guid)) c = Guid();
            else if ((t == typeof(TimeSpan) || t == typeof(TimeOnly)) && pgType != null && pgType.StartsWith("time")) c = Time();
            else if (t == typeof(byte[])) c = VarBinary(size > 0 ? size : 0);
            else
            {
                int max = 0; bool any = false;
                foreach (var v in values) if (v != null && !(v is DBNull)) { any = true; max = Math.Max(max, ToText(v).Length); }
                c = NVarChar(size > 0 && size <= 4000 ? Math.Max(size, max) : max <= 4000 && any ? 4000 : 0);
            }
            c.Name = name;
            return c;
        }

        // ---------- incoming (RPC parameters and bulk rows) ----------

        public static Col ReadTypeInfo(TdsReader r)
        {
            var c = new Col { Type = r.U8() };
            switch (c.Type)
            {
                case 0x1F: c.Size = 0; break;
                case 0x30: c.Size = 1; break;
                case 0x32: c.Size = 1; break;
                case 0x34: c.Size = 2; break;
                case 0x38: c.Size = 4; break;
                case 0x3A: c.Size = 4; break;
                case 0x3B: c.Size = 4; break;
                case 0x3C: c.Size = 8; break;
                case 0x3D: c.Size = 8; break;
                case 0x3E: c.Size = 8; break;
                case 0x7A: c.Size = 4; break;
                case 0x7F: c.Size = 8; break;
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: c.Size = r.U8(); break;
                case 0x37: case 0x3F: case 0x6A: case 0x6C: c.Size = r.U8(); c.Prec = r.U8(); c.Scale = r.U8(); break;
                case 0x28: c.Size = 3; break;
                case 0x29: case 0x2A: case 0x2B: c.Scale = r.U8(); break;
                case 0xA5: case 0xAD: c.Size = r.U16(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: c.Size = r.U16(); c.Collation = r.Bytes(5); break;
                case 0x22: c.Size = r.I32(); break;
                case 0x23: case 0x63: c.Size = r.I32(); c.Collation = r.Bytes(5); break;
                case 0xF1: { byte schema = r.U8(); if (schema != 0) { r.BVarchar(); r.BVarchar(); r.UsVarchar(); } c.Size = 0xFFFF; break; }
                case 0x62: c.Size = r.I32(); break;
                default: throw new NotSupportedException($"TDS type 0x{c.Type:X2} is not supported by the stand-in");
            }
            return c;
        }

        static Encoding CodePage(byte[] coll)
        {
            try
            {
                if (coll != null && coll[4] != 0) { if (coll[4] == 52 || coll[4] == 51 || coll[4] == 54) return Encoding.GetEncoding(1252); }
                if (coll != null && coll.Length == 5 && (coll[3] & 0x04) != 0) return Encoding.UTF8;
                int lcid = coll == null ? 1033 : coll[0] | (coll[1] << 8) | ((coll[2] & 0x0F) << 16);
                return lcid switch { 1065 or 1025 => Encoding.GetEncoding(1256), _ => Encoding.GetEncoding(1252) };
            }
            catch { return Encoding.Latin1; }
        }

        static readonly DateTime D1900 = new System.DateTime(1900, 1, 1);

        /// <summary>Reads one value of the given type (as in RPC parameters and bulk-load rows).</summary>
        public object ReadValue(TdsReader r)
        {
            switch (Type)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: return (short)r.U8();
                case 0x32: return r.U8() != 0;
                case 0x34: return (short)r.U16();
                case 0x38: return r.I32();
                case 0x7F: return r.I64();
                case 0x3B: { var f = BitConverter.ToSingle(r.B, r.P); r.P += 4; return f; }
                case 0x3E: { var d = BitConverter.ToDouble(r.B, r.P); r.P += 8; return d; }
                case 0x3C: { long hi = r.I32(); long lo = r.U32(); return ((hi << 32) | lo) / 10000m; }
                case 0x7A: return r.I32() / 10000m;
                case 0x3D: return Dt(r.I32(), r.U32());
                case 0x3A: { int days = r.U16(); int mins = r.U16(); return D1900.AddDays(days).AddMinutes(mins); }
            }
            if (Type == 0x62) return ReadVariant(r);
            if (Type == 0xA5 || Type == 0xAD || Type == 0xA7 || Type == 0xAF || Type == 0xE7 || Type == 0xEF || Type == 0xF1)
            {
                byte[] data;
                if (Size == 0xFFFF) data = r.Plp();
                else { int n = r.U16(); data = n == 0xFFFF ? null : r.Bytes(n); }
                if (data == null) return DBNull.Value;
                return Type switch
                {
                    0xA5 or 0xAD => data,
                    0xA7 or 0xAF => CodePage(Collation).GetString(data),
                    _ => Encoding.Unicode.GetString(data).TrimStart('\uFEFF')
                };
            }
            if (Type == 0x22 || Type == 0x23 || Type == 0x63)
            {
                int n = r.I32();
                if (n == -1) return DBNull.Value;
                var data = r.Bytes(n);
                return Type == 0x22 ? data : Type == 0x23 ? CodePage(Collation).GetString(data) : Encoding.Unicode.GetString(data);
            }
            int len = r.U8();
            if (len == 0) return DBNull.Value;
            switch (Type)
            {
                case 0x26: return len == 1 ? (short)r.U8() : len == 2 ? (short)r.U16() : len == 4 ? r.I32() : (object)r.I64();
                case 0x68: return r.U8() != 0;
                case 0x6D: return len == 4 ? (object)BitConverter.ToSingle(r.Bytes(4)) : BitConverter.ToDouble(r.Bytes(8));
                case 0x6E: if (len == 4) return r.I32() / 10000m; else { long hi = r.I32(); long lo = r.U32(); return ((hi << 32) | lo) / 10000m; }
                case 0x6F: if (len == 4) { int days = r.U16(); int mins = r.U16(); return D1900.AddDays(days).AddMinutes(mins); } return Dt(r.I32(), r.U32());
                case 0x24: return new Guid(r.Bytes(16));
                case 0x37: case 0x3F: case 0x6A: case 0x6C:
                    {
                        bool pos = r.U8() == 1;
                        var mag = new BigInteger(r.Bytes(len - 1), isUnsigned: true, isBigEndian: false);
                        return ToDecimal(pos ? mag : -mag, Scale);
                    }
                case 0x28: return Date3(r);
                case 0x29: return new TimeSpan(Time(r, len, Scale));
                case 0x2A: { long t = Time(r, len - 3, Scale); return Date3(r).AddTicks(t); }
                case 0x2B:
                    {
                        long t = Time(r, len - 5, Scale); var d = Date3(r).AddTicks(t); int off = (short)r.U16();
                        return new DateTimeOffset(d.AddMinutes(off), TimeSpan.FromMinutes(off));
                    }
            }
            r.P += len;
            return DBNull.Value;
        }

        object ReadVariant(TdsReader r)
        {
            int total = r.I32();
            if (total == 0) return DBNull.Value;
            int end = r.P + total;
            byte bt = r.U8(); int props = r.U8();
            var c = new Col { Type = bt };
            switch (bt)
            {
                case 0x6A: case 0x6C: c.Prec = r.U8(); c.Scale = r.U8(); break;
                case 0x29: case 0x2A: case 0x2B: c.Scale = r.U8(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: c.Collation = r.Bytes(5); r.U16(); break;
                case 0xA5: case 0xAD: r.U16(); break;
                default: r.P += props; break;
            }
            int vlen = end - r.P;
            object v;
            switch (bt)
            {
                case 0x30: v = (short)r.U8(); break;
                case 0x32: v = r.U8() != 0; break;
                case 0x34: v = (short)r.U16(); break;
                case 0x38: v = r.I32(); break;
                case 0x7F: v = r.I64(); break;
                case 0x3E: v = BitConverter.ToDouble(r.Bytes(8)); break;
                case 0x3B: v = BitConverter.ToSingle(r.Bytes(4)); break;
                case 0x3D: v = Dt(r.I32(), r.U32()); break;
                case 0x24: v = new Guid(r.Bytes(16)); break;
                case 0x6A: case 0x6C: { bool pos = r.U8() == 1; v = ToDecimal(pos ? new BigInteger(r.Bytes(vlen - 1), true) : -new BigInteger(r.Bytes(vlen - 1), true), c.Scale); break; }
                case 0xE7: case 0xEF: v = Encoding.Unicode.GetString(r.Bytes(vlen)); break;
                case 0xA7: case 0xAF: v = CodePage(c.Collation).GetString(r.Bytes(vlen)); break;
                case 0xA5: case 0xAD: v = r.Bytes(vlen); break;
                default: v = DBNull.Value; break;
            }
            r.P = end;
            Type = bt == 0x30 || bt == 0x34 ? (byte)0x34 : bt; Size = bt == 0x7F ? 8 : Size;
            return v;
        }

        static DateTime Dt(int days, uint t) => D1900.AddDays(days).AddTicks((long)Math.Round(t * (double)TimeSpan.TicksPerSecond / 300));
        static DateTime Date3(TdsReader r) { int d = r.U8() | (r.U8() << 8) | (r.U8() << 16); return new DateTime(1, 1, 1).AddDays(d); }
        static long Time(TdsReader r, int n, int scale)
        {
            long v = 0; for (int i = 0; i < n; i++) v |= (long)r.U8() << (8 * i);
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }
        static decimal ToDecimal(BigInteger v, int scale)
        {
            var s = BigInteger.Abs(v).ToString().PadLeft(scale + 1, '0');
            if (scale > 0) s = s.Insert(s.Length - scale, ".");
            return decimal.Parse((v.Sign < 0 ? "-" : "") + s, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
