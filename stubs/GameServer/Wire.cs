// Stand-in for the game's servers: the server side of the game's own protocol. Request layouts are
// taken from the client's SendCallback builders (their parameters, in order), reply layouts from
// the client's IReceiveRequest handlers (their parameters without the trailing sessionID, which is
// the order every __parse_ reads), the ids from METHODS, and every value goes through the
// OutStream readers, InStream writers and METHODS _Read/_Write functions the client uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public static class Wire
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        // Date written into expiry fields of things that do not expire (the client parses them).
        public const string NeverExpires = "2099-12-31 23:59:59";
        // Time of something not kept: long past, which the client reads as not yet (e.g. no praise today).
        public const string NoTime = "0001-01-01 00:00:00";

        private static readonly Dictionary<short, MethodInfo> s_requests = new Dictionary<short, MethodInfo>();
        private static readonly Dictionary<string, ParameterInfo[]> s_replies = new Dictionary<string, ParameterInfo[]>();

        static Wire()
        {
            foreach (Type t in typeof(METHODS).Assembly.GetTypes())
            {
                if (t.Namespace == null || !t.Namespace.StartsWith("protocol."))
                    continue;
                if (t.Name == "SendCallback")
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    {
                        short id;
                        if (m.ReturnType == typeof(byte[]) && TryId(m.Name, out id))
                            s_requests[id] = m;
                    }
                }
                else if (t.IsInterface && t.Name == "IReceiveRequest")
                {
                    foreach (MethodInfo m in t.GetMethods())
                    {
                        ParameterInfo[] p = m.GetParameters();
                        s_replies[m.Name.Substring(3)] = p.Length > 0 ? SubArray(p, p.Length - 1) : p;
                    }
                }
            }
        }

        private static ParameterInfo[] SubArray(ParameterInfo[] p, int n)
        {
            ParameterInfo[] r = new ParameterInfo[n];
            Array.Copy(p, r, n);
            return r;
        }

        public static bool TryId(string name, out short id)
        {
            FieldInfo f = typeof(METHODS).GetField("ID_" + name);
            id = f == null ? (short)0 : Convert.ToInt16(f.GetValue(null));
            return f != null;
        }

        public static bool HasReply(string name)
        {
            short id;
            return s_replies.ContainsKey(name) && TryId(name, out id);
        }

        public static ParameterInfo[] ReplyFields(string name)
        {
            return s_replies[name];
        }

        public static ICollection<string> ReplyNames
        {
            get { return s_replies.Keys; }
        }

        public static string Now()
        {
            return DateTime.Now.ToString(TimeFormat);
        }

        /// <summary>
        /// Reads one request body: the message name (null for an id no request has) and its fields
        /// by parameter name.
        /// </summary>
        public static Dictionary<string, object> ReadRequest(byte[] body, out string name, out short id)
        {
            OutStream os = new OutStream(body);
            id = os.ReadShort();
            MethodInfo m;
            if (!s_requests.TryGetValue(id, out m))
            {
                name = null;
                return null;
            }
            name = m.Name;
            Dictionary<string, object> fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (ParameterInfo p in m.GetParameters())
                fields[p.Name] = Read(os, p.ParameterType);
            return fields;
        }

        /// <summary>Builds a server-to-client body: the id, then the values in the handler's order.</summary>
        public static byte[] Build(string name, object[] values)
        {
            short id;
            if (!TryId(name, out id))
                throw new ArgumentException("no id for " + name);
            ParameterInfo[] fields = s_replies[name];
            if (fields.Length != values.Length)
                throw new ArgumentException(name + " has " + fields.Length + " fields, got " + values.Length);
            InStream ins = new InStream();
            ins.WriteShort(id);
            for (int i = 0; i < fields.Length; i++)
                Write(ins, fields[i].ParameterType, values[i]);
            return ins.GetByteStream();
        }

        public static object Read(OutStream os, Type t)
        {
            if (t == typeof(byte)) return os.ReadByte();
            if (t == typeof(short)) return os.ReadShort();
            if (t == typeof(int)) return os.ReadInt();
            if (t == typeof(long)) return os.ReadLong();
            if (t == typeof(string)) return os.ReadString();
            if (t == typeof(double)) return os.ReadDouble();
            if (t == typeof(float)) return os.ReadFloat();
            if (t == typeof(bool)) return os.ReadBool();
            object[] args = new object[] { os, null };
            Codec(t, "_Read").Invoke(null, args);
            return args[1];
        }

        public static void Write(InStream ins, Type t, object v)
        {
            if (t == typeof(byte)) ins.WriteByte(Convert.ToByte(v));
            else if (t == typeof(short)) ins.WriteShort(Convert.ToInt16(v));
            else if (t == typeof(int)) ins.WriteInt(Convert.ToInt32(v));
            else if (t == typeof(long)) ins.WriteLong(Convert.ToInt64(v));
            else if (t == typeof(string)) ins.WriteString((string)v);
            else if (t == typeof(double)) ins.WriteDouble(Convert.ToDouble(v));
            else if (t == typeof(float)) ins.WriteFloat(Convert.ToSingle(v));
            else if (t == typeof(bool)) ins.WriteBool((bool)v);
            else Codec(t, "_Write").Invoke(null, new object[] { ins, v });
        }

        private static MethodInfo Codec(Type t, string suffix)
        {
            MethodInfo m = typeof(METHODS).GetMethod(t.Name + suffix, BindingFlags.Public | BindingFlags.Static);
            if (m == null)
                throw new NotSupportedException("METHODS." + t.Name + suffix + " is missing");
            return m;
        }

        /// <summary>
        /// A value with nothing known about it: zero, the first enum member, an empty list, a struct
        /// filled the same way; strings are empty except times (NoTime) and expiry times (never).
        /// </summary>
        public static object Default(Type t, string name)
        {
            string lower = name == null ? string.Empty : name.ToLowerInvariant();
            if (t == typeof(string))
            {
                if (lower.Contains("expire"))
                    return NeverExpires;
                if (lower.Contains("time"))
                    return NoTime;
                return string.Empty;
            }
            if (t.IsEnum)
                return Enum.GetValues(t).GetValue(0);
            if (t.IsPrimitive)
            {
                // Paged replies say there is one page, and that it is the last part.
                if (lower == "totalpage" || lower == "pagetotal" || lower == "sendover")
                    return Convert.ChangeType(1, t);
                return Convert.ChangeType(0, t);
            }
            if (typeof(IList).IsAssignableFrom(t))
                return Activator.CreateInstance(t);
            if (t.IsValueType)
            {
                object v = Activator.CreateInstance(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    f.SetValue(v, Default(f.FieldType, f.Name));
                return v;
            }
            return null;
        }

        /// <summary>
        /// A struct of type t, its fields taken by name from the sources in turn (a field named
        /// SendX or X also takes a source's X), the rest defaulted.
        /// </summary>
        public static object Fill(Type t, params object[] sources)
        {
            object v = Default(t, null);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object found;
                if (TryFind(sources, f.Name, f.FieldType, out found)
                    || (f.Name.StartsWith("Send") && TryFind(sources, f.Name.Substring(4), f.FieldType, out found)))
                    f.SetValue(v, found);
            }
            return v;
        }

        public static bool TryFind(object[] sources, string name, Type t, out object found)
        {
            foreach (object s in sources)
            {
                if (s == null)
                    continue;
                IDictionary<string, object> d = s as IDictionary<string, object>;
                if (d != null)
                {
                    object v;
                    if (d.TryGetValue(name, out v) && v != null && t.IsInstanceOfType(v))
                    {
                        found = v;
                        return true;
                    }
                    continue;
                }
                FieldInfo f = s.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (f != null && f.FieldType == t)
                {
                    found = f.GetValue(s);
                    if (found != null)
                        return true;
                }
            }
            found = null;
            return false;
        }
    }
}
