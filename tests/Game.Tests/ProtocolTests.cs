/*
 * These tests check the UpdateProto parser. Each test writes a message into an InStream and hands
 * the bytes to ReceiveRequest.Parse, with a DispatchProxy Recorder standing in as the handler
 * interface. Fill gives every field a distinct value from a running counter, so a swapped or
 * skipped field would show up when AssertSame compares the two objects recursively. The tests
 * cover a full round trip, a body one byte short, and a message id that belongs to TaskProto.
 */
using System;
using System.Collections;
using System.Reflection;
using protocol;
using VirtualWorld;
using Xunit;
using Update = protocol.UpdateProto.ClientRequest;

namespace Game.Tests
{
    public class ProtocolTests
    {
        // Records the one handler call Parse makes.
        public class Recorder : DispatchProxy
        {
            public string Name;
            public object[] Args;

            /// <summary>
            /// Every handler method returns null here. The recorder keeps only the last call's name
            /// and arguments.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                Name = method.Name; Args = args; return null;
            }
        }

        // Gives every field (down through nested structs and lists) its own value.
        private static object Fill(Type t, ref int n)
        {
            // n rises before every value, including lists and structs, so consecutive values
            // differ. For example, a string drawn at n=3 becomes "s3é", which includes a non-ASCII
            // character.
            n++;
            if (t == typeof(string)) return "s" + n + "\u00e9";
            if (t.IsEnum) { Array vs = Enum.GetValues(t); return vs.GetValue(n % vs.Length); }
            // n % 100 keeps the value within byte range before it is converted to the field's
            // type. For example, n=105 gives 5.
            if (t.IsPrimitive) return Convert.ChangeType(n % 100, t);
            object v = Activator.CreateInstance(t);
            if (v is ArrayList list)
            {
                // The element type is found by name: a type XList holds protocol.XInfo, so
                // PtCntUserTaskList holds PtCntUserTaskInfo. Each list gets two elements.
                Type elem = t.Assembly.GetType("protocol." + t.Name.Replace("List", "Info"));
                list.Add(Fill(elem, ref n)); list.Add(Fill(elem, ref n));
                return v;
            }
            // Every other type is built with its parameterless constructor, and each public field
            // is filled recursively.
            foreach (FieldInfo f in t.GetFields()) f.SetValue(v, Fill(f.FieldType, ref n));
            return v;
        }

        private static void AssertSame(object a, object b)
        {
            // Lists are compared by count and then element by element. Primitives, enums and
            // strings are compared directly, and anything else is compared through its public
            // fields.
            if (a is IList la)
            {
                IList lb = (IList)b;
                Assert.Equal(la.Count, lb.Count);
                for (int i = 0; i < la.Count; i++) AssertSame(la[i], lb[i]);
                return;
            }
            Type t = a.GetType();
            if (t.IsPrimitive || t.IsEnum || a is string) { Assert.Equal(a, b); return; }
            foreach (FieldInfo f in t.GetFields()) AssertSame(f.GetValue(a), f.GetValue(b));
        }

        private static byte[] RoleUpdate(out PtCntUserRoleInfo role)
        {
            int n = 0;
            role = (PtCntUserRoleInfo)Fill(typeof(PtCntUserRoleInfo), ref n);
            InStream ins = new InStream();
            ins.WriteShort(METHODS.ID_LS2C_UpdateUserRole2C);
            METHODS.PtCntUserRoleInfo_Write(ins, role);
            return ins.GetByteStream();
        }

        [Fact]
        public void RoleWithNestedListsAndEnumsArrivesWhole()
        {
            PtCntUserRoleInfo role;
            byte[] body = RoleUpdate(out role);
            Update.IReceiveRequest r = DispatchProxy.Create<Update.IReceiveRequest, Recorder>();

            // The 9 is passed through to the handler and arrives as its second argument.
            Assert.True(Update.ReceiveRequest.Parse(r, body, 9));

            Recorder rec = (Recorder)(object)r;
            Assert.Equal("On_LS2C_UpdateUserRole2C", rec.Name);
            Assert.Equal(9, rec.Args[1]);
            AssertSame(role, rec.Args[0]);
        }

        [Fact]
        public void TruncatedBodyThrowsOutOfBound()
        {
            PtCntUserRoleInfo role;
            byte[] body = RoleUpdate(out role);
            // The copy drops only the last byte, so reading the final field runs past the end.
            byte[] cut = new byte[body.Length - 1];
            Array.Copy(body, cut, cut.Length);
            Update.IReceiveRequest r = DispatchProxy.Create<Update.IReceiveRequest, Recorder>();

            Assert.Throws<OutOfBoundException>(() => Update.ReceiveRequest.Parse(r, cut, 9));
        }

        [Fact]
        public void IdOfAnotherProtoIsNotParsed()
        {
            InStream ins = new InStream();
            ins.WriteShort(METHODS.ID_LS2C_TakeTaskAwardOK);
            ins.WriteInt(4);
            Update.IReceiveRequest r = DispatchProxy.Create<Update.IReceiveRequest, Recorder>();

            // Parse returns false and calls no handler for an id outside its proto. The TaskProto
            // parser accepts the same bytes.
            Assert.False(Update.ReceiveRequest.Parse(r, ins.GetByteStream(), 9));
            Assert.Null(((Recorder)(object)r).Name);
            Assert.True(protocol.TaskProto.ClientRequest.ReceiveRequest.Parse(
                DispatchProxy.Create<protocol.TaskProto.ClientRequest.IReceiveRequest, Recorder>(), ins.GetByteStream(), 9));
        }
    }
}
