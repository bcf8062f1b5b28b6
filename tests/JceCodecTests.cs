/*
 * Tests the Jce codec end to end with xUnit. One test builds a value for every message struct in
 * the app's assembly by reflection, writes it, reads it back and compares field by field. The
 * others check exact behaviors: missing tags, integer sizing and widening, skipping of unread
 * fields, the Display layout and Wup packet round trips. Make and AssertSame are the reflection
 * helpers the round-trip test depends on.
 */
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using QuaviNia;
using VelreNex.AudioRoom;
using VelreNex.DraroRia;
using VelreNex.DraroRia.ToAnchor;
using Wup;
using Wup.Jce;
using Xunit;
using ZENTERIX;

namespace QuaviNia.Tests
{
    public class JceCodecTests
    {
        /// <summary>
        /// Shared by all Make calls within a test, so sibling fields get different values and a
        /// swapped tag shows up as a mismatch.
        /// </summary>
        private int m_iNext = 0;

        [Fact]
        public void EveryMessageRoundTrips()
        {
            // Open generic types can't be instantiated and are left out; one closed
            // SimpleJceObject is added to cover a generic message.
            IEnumerable<Type> vTypes = typeof(MarsProxy).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(JceStruct)) && !t.IsAbstract && !t.ContainsGenericParameters)
                .Where(t => t.Namespace.StartsWith("VelreNex") || t.Namespace.StartsWith("ZENTERIX"))
                .Append(typeof(SimpleJceObject<List<string>>));
            Assert.True(vTypes.Count() > 100);
            foreach (Type t in vTypes)
            {
                object oSent = Make(t);
                // ByteToResp is generic over a struct type known here only at run time, so it is
                // closed and invoked by reflection.
                MethodInfo read = typeof(WupHelper).GetMethod("ByteToResp").MakeGenericMethod(t);
                object oRead = read.Invoke(null, new object[] { WupHelper.RespToBytes((JceStruct)oSent) });
                AssertSame(oSent, oRead, t.Name);
            }
        }

        [Fact]
        public void MissingTagThrowsWhenRequiredElseKeepsTheValue()
        {
            JceOutputStream _os = new JceOutputStream();
            _os.Write(5, 0);
            _os.Write("x", 2);
            JceInputStream _is = new JceInputStream(_os.ToByteArray());
            Assert.Equal(5, _is.Read(0, 0, true));
            // After tag 0, a request for tag 1 meets tag 2 first. The optional read returns 9 and
            // rewinds, the required read throws, and tag 2 can still be read.
            Assert.Equal(9, _is.Read(9, 1, false));
            Assert.Throws<InvalidDataException>(() => _is.Read(0, 1, true));
            Assert.Equal("x", _is.Read("", 2, true));
            Assert.Throws<InvalidDataException>(() => _is.Read("", 3, true));
        }

        [Fact]
        public void IntegersTakeTheSmallestTypeAndReadIntoWiderOnes()
        {
            JceOutputStream _os = new JceOutputStream();
            _os.Write(true, 0);
            _os.Write(0, 1);
            _os.Write(300, 2);
            _os.Write(new byte[] { 7 }, 3);
            _os.Write(new List<int> { 1 }, 4);
            _os.Write("ab", 16);
            _os.Write(3000000000L, 17);
            byte[] vData = _os.ToByteArray();
            // The exact bytes fix the head layout, the smallest integer types, ZERO_TAG for 0 and
            // the two-byte heads for tags 16 and 17.
            byte[] vExpected = { 0x00, 0x01, 0x1C, 0x21, 0x01, 0x2C, 0x3D, 0x00, 0x00, 0x01, 0x07, 0x49, 0x00, 0x01, 0x00, 0x01,
                0xF6, 0x10, 0x02, 0x61, 0x62, 0xF3, 0x11, 0x00, 0x00, 0x00, 0x00, 0xB2, 0xD0, 0x5E, 0x00 };
            Assert.Equal(vExpected, vData);

            JceInputStream _is = new JceInputStream(vData);
            Assert.Equal(1L, _is.Read(0L, 0, true));
            Assert.Equal(0L, _is.Read(9L, 1, true));
            Assert.Equal(300L, _is.Read(0L, 2, true));
            Assert.Equal(new byte[] { 7 }, _is.Read(new byte[0], 3, true));
            // Items written from a List<int> read into a List<long>, because each item is
            // converted to the element type asked for.
            Assert.Equal(new List<long> { 1 }, _is.Read(new List<long>(), 4, true));
            Assert.Equal("ab", _is.Read("", 16, true));
            // 3000000000 was written as LONG and does not fit an int, so Convert.ChangeType
            // throws.
            Assert.Throws<OverflowException>(() => _is.Read(0, 17, true));
        }

        [Fact]
        public void FieldsNotAskedForAreSkipped()
        {
            JceOutputStream _os = new JceOutputStream();
            _os.Write(new JiaoYouStreamInfo { lUid = 4, sNick = "n", sStream = "s" }, 0);
            _os.Write(new List<string> { "a" }, 1);
            _os.Write(new Dictionary<int, string> { [1] = "b" }, 2);
            _os.Write(new UpdateStreamInfo { vStream = { new JiaoYouStreamInfo() } }, 3);
            _os.Write("tail", 4);
            JceInputStream _is = new JceInputStream(_os.ToByteArray());
            // Tag 0 is read as a different struct type, since only tags matter, and
            // SkipToStructEnd skips whatever that type leaves unread. The list, map and nested
            // struct at tags 1 to 3 are then skipped by SkipToTag on the way to tag 4.
            toShowReceptionResultWindow head = (toShowReceptionResultWindow)_is.Read(new toShowReceptionResultWindow(), 0, true);
            Assert.Equal(4, head.From);
            Assert.Equal("tail", _is.Read("", 4, true));
        }

        [Fact]
        public void DisplayNamesTheFieldsLevelByLevel()
        {
            UpdateStreamInfo info = new UpdateStreamInfo { vStream = { new JiaoYouStreamInfo { lUid = 5, sNick = "nick" } } };
            StringBuilder sb = new StringBuilder();
            info.Display(sb, 0);
            string sText = sb.ToString();
            // Level 0 has no indent, and the struct inside the list sits at level 2, eight spaces
            // in.
            Assert.StartsWith("vStream: [", sText);
            Assert.Contains("\n        lUid: 5", sText);
            Assert.Contains("\n        sNick: nick", sText);

            WSPushMessage_V2 push = new WSPushMessage_V2 { sGroupId = "grp", vMsgItem = new List<WSMsgItem> { new WSMsgItem { iUri = 300, sMsg = new List<byte> { 9 }, lMsgId = 7 } } };
            sb.Clear();
            push.Display(sb, 0);
            sText = sb.ToString();
            // List items are named by their index one level deeper, and each struct opens with a
            // brace on its name's line.
            Assert.Contains("\n    0: {\n        iUri: 300\n", sText);
            Assert.Contains("\n        lMsgId: 7\n    }", sText);
        }

        [Fact]
        public void WupPacketEncodesBackTheBytesItWasReadFrom()
        {
            JceOutputStream _os = new JceOutputStream();
            _os.Write(3, 1);
            _os.Write(0, 2);
            _os.Write(1, 3);
            _os.Write(77, 4);
            _os.Write("servant", 5);
            _os.Write("func", 6);
            _os.Write(new byte[] { 1, 2 }, 7);
            _os.Write(3000, 8);
            _os.Write(new Dictionary<string, string> { ["k"] = "v" }, 9);
            _os.Write(new Dictionary<string, string> { ["code"] = "0" }, 10);
            byte[] vBody = _os.ToByteArray();
            byte[] vPacket = new byte[vBody.Length + 4];
            BinaryPrimitives.WriteInt32BigEndian(vPacket, vPacket.Length);
            vBody.CopyTo(vPacket, 4);

            UniPacket packet = WupHelper.MakeupPacket(vPacket);
            Assert.Equal(77, packet.RequestId);
            // Equal bytes show that Decode kept every field and that Encode writes them back in
            // the same forms and order.
            Assert.Equal(vPacket, packet.Encode());
        }

        /// <summary>
        /// A value other than the default for any field type the messages use, distinct per call.
        /// </summary>
        private object Make(Type t)
        {
            int n = ++m_iNext;
            if (t == typeof(string)) return "s" + n;
            if (t == typeof(bool)) return true;
            if (t == typeof(int)) return n;
            // Above int.MaxValue, so the uint travels as LONG and must come back through ToNumber.
            if (t == typeof(uint)) return 3000000000u + (uint)n;
            if (t == typeof(long)) return (1L << 40) + n;
            if (t == typeof(double)) return n + 0.5;
            // Kept between 1 and 200, so it is never the default 0.
            if (t == typeof(byte)) return (byte)(n % 200 + 1);
            if (t == typeof(IntPtr)) return new IntPtr(n);
            if (t == typeof(byte[])) return new byte[] { 1, (byte)n };
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Tuple<,>))
            {
                return Activator.CreateInstance(t, t.GetGenericArguments().Select(Make).ToArray());
            }
            object o = Activator.CreateInstance(t);
            if (o is IDictionary map)
            {
                map[Make(t.GetGenericArguments()[0])] = Make(t.GetGenericArguments()[1]);
            }
            else if (o is IList list)
            {
                list.Add(Make(t.GetGenericArguments()[0]));
            }
            else if (o is JceStruct)
            {
                // Public settable properties and public fields are filled recursively; read-only
                // properties keep their initial values.
                foreach (PropertyInfo prop in t.GetProperties().Where(p => p.SetMethod != null && p.SetMethod.IsPublic))
                {
                    prop.SetValue(o, Make(prop.PropertyType));
                }
                foreach (FieldInfo field in t.GetFields())
                {
                    field.SetValue(o, Make(field.FieldType));
                }
            }
            else
            {
                // A field type with no case here fails the test, so each new field type needs a
                // case.
                throw new NotSupportedException(t.ToString());
            }
            return o;
        }

        private static void AssertSame(object oExpected, object oActual, string sPath)
        {
            // Leaves are compared with Equals on the boxed values, so a value must come back with
            // the type it was sent with: an int read back as a long fails. string is tested before
            // IEnumerable because a string is one.
            if (oExpected == null || oActual == null || oExpected is string || oExpected.GetType().IsPrimitive)
            {
                Assert.True(Equals(oExpected, oActual), string.Format("{0}: sent {1}, read {2}", sPath, oExpected, oActual));
            }
            else if (oExpected is IEnumerable vExpected)
            {
                // Collections, byte arrays included, are compared by count and then item by item
                // in order.
                List<object> vSent = vExpected.Cast<object>().ToList();
                List<object> vRead = ((IEnumerable)oActual).Cast<object>().ToList();
                Assert.True(vSent.Count == vRead.Count, sPath + ": count differs");
                for (int i = 0; i < vSent.Count; i++)
                {
                    AssertSame(vSent[i], vRead[i], sPath + "[" + i + "]");
                }
            }
            else
            {
                // Anything else is compared through all its public properties and fields, and the
                // path grows as Name.field[0].prop for failure messages.
                foreach (PropertyInfo prop in oExpected.GetType().GetProperties())
                {
                    AssertSame(prop.GetValue(oExpected), prop.GetValue(oActual), sPath + "." + prop.Name);
                }
                foreach (FieldInfo field in oExpected.GetType().GetFields())
                {
                    AssertSame(field.GetValue(oExpected), field.GetValue(oActual), sPath + "." + field.Name);
                }
            }
        }
    }
}
