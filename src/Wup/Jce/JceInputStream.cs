/*
 * Decodes Jce bytes held in one array through a single read position that every Read moves
 * forward. Each typed Read goes through ReadValue. ReadValue calls SkipToTag to pass over
 * lower-tagged fields, then reads the value by the wire type in its head and converts numbers with
 * ToNumber. Lists, maps, tuples and nested structs recurse into ReadValue, or into the struct's
 * ReadFrom on this same stream, and SkipToStructEnd then consumes whatever the struct left unread.
 * Consumed fields are never revisited, so a struct must read its tags in ascending order.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Reads the fields that JceOutputStream writes. Tags are read in ascending order, and the
    /// fields a reader does not ask for are skipped.
    /// </summary>
    public class JceInputStream
    {
        private byte[] m_vData;
        /// <summary>
        /// Offset of the next unread byte, shared by every read, including nested struct reads made
        /// through ReadFrom.
        /// </summary>
        private int m_iPos = 0;

        public JceInputStream(byte[] vData)
        {
            m_vData = vData;
        }

        public bool Read(bool b, int tag, bool require)
        {
            return (bool)ReadValue(typeof(bool), b, tag, require);
        }

        public int Read(int i, int tag, bool require)
        {
            return (int)ReadValue(typeof(int), i, tag, require);
        }

        /// <summary>
        /// A uint above int.MaxValue arrives as LONG and ToNumber narrows it back; a negative value
        /// throws OverflowException.
        /// </summary>
        public uint Read(uint i, int tag, bool require)
        {
            return (uint)ReadValue(typeof(uint), i, tag, require);
        }

        public long Read(long l, int tag, bool require)
        {
            return (long)ReadValue(typeof(long), l, tag, require);
        }

        public double Read(double d, int tag, bool require)
        {
            return (double)ReadValue(typeof(double), d, tag, require);
        }

        public string Read(string s, int tag, bool require)
        {
            return (string)ReadValue(typeof(string), s, tag, require);
        }

        public byte[] Read(byte[] v, int tag, bool require)
        {
            return (byte[])ReadValue(typeof(byte[]), v, tag, require);
        }

        /// <summary>
        /// Lists, maps, structs and any other T. A missing tag returns the value passed in.
        /// </summary>
        public object Read<T>(T value, int tag, bool require)
        {
            return ReadValue(typeof(T), value, tag, require);
        }

        /// <summary>
        /// The type asked for, t, decides how lists, maps and structs are built, and the wire type
        /// in the head decides how many bytes are taken. On a missing optional tag the position is
        /// left at the next field's head, so a later Read can still find that field.
        /// </summary>
        private object ReadValue(Type t, object value, int iTag, bool bRequire)
        {
            JceStructType type;
            if (!SkipToTag(iTag, out type))
            {
                if (bRequire)
                {
                    throw new InvalidDataException(string.Format("required tag {0} is missing", iTag));
                }
                return value;
            }
            int iCount;
            switch (type)
            {
                case JceStructType.ZERO_TAG:
                    // ZERO_TAG has no value bytes and stands for 0 in any numeric type, and for
                    // false as a bool.
                    return ToNumber(0L, t);
                case JceStructType.BYTE:
                    // Example: the single BYTE 0xFF is sign-extended to -1, so it reads as -1 into
                    // int and throws OverflowException into uint.
                    return ToNumber(ReadBigEndian(1), t);
                case JceStructType.SHORT:
                    return ToNumber(ReadBigEndian(2), t);
                case JceStructType.INT:
                    return ToNumber(ReadBigEndian(4), t);
                case JceStructType.LONG:
                    return ToNumber(ReadBigEndian(8), t);
                case JceStructType.FLOAT:
                    return ToNumber(BitConverter.Int32BitsToSingle((int)ReadBigEndian(4)), t);
                case JceStructType.DOUBLE:
                    return ToNumber(BitConverter.Int64BitsToDouble(ReadBigEndian(8)), t);
                case JceStructType.STRING1:
                case JceStructType.STRING4:
                    iCount = ReadStringLength(type);
                    m_iPos += iCount;
                    return Encoding.UTF8.GetString(m_vData, m_iPos - iCount, iCount);
                case JceStructType.SIMPLE_LIST:
                    // The element head is read and dropped, and the bytes that follow are copied
                    // as raw bytes.
                    ReadHead(out _);
                    iCount = ReadCount();
                    m_iPos += iCount;
                    return m_vData.AsSpan(m_iPos - iCount, iCount).ToArray();
                case JceStructType.LIST:
                    IList list = (IList)Activator.CreateInstance(t);
                    Type tItem = t.GetGenericArguments()[0];
                    // The count is itself an integer field at tag 0. Each item after it is a whole
                    // field at tag 0, and items are required, so one missing before the struct end
                    // throws.
                    iCount = ReadCount();
                    for (int i = 0; i < iCount; i++)
                    {
                        list.Add(ReadValue(tItem, null, 0, true));
                    }
                    return list;
                case JceStructType.MAP:
                    IDictionary map = (IDictionary)Activator.CreateInstance(t);
                    Type[] vEntryTypes = t.GetGenericArguments();
                    iCount = ReadCount();
                    for (int i = 0; i < iCount; i++)
                    {
                        object oKey = ReadValue(vEntryTypes[0], null, 0, true);
                        // Keys sit at tag 0 and values at tag 1, alternating; a repeated key keeps
                        // the last value.
                        map[oKey] = ReadValue(vEntryTypes[1], null, 1, true);
                    }
                    return map;
                case JceStructType.STRUCT_BEGIN:
                    object oStruct;
                    // A Tuple is read as a struct whose items sit at tags 0, 1 and so on. Its
                    // items are optional, so a missing one passes null to the constructor.
                    if (typeof(ITuple).IsAssignableFrom(t))
                    {
                        Type[] vItemTypes = t.GetGenericArguments();
                        object[] vItems = new object[vItemTypes.Length];
                        for (int i = 0; i < vItems.Length; i++)
                        {
                            vItems[i] = ReadValue(vItemTypes[i], null, i, false);
                        }
                        oStruct = Activator.CreateInstance(t, vItems);
                    }
                    else
                    {
                        JceStruct jce = (JceStruct)Activator.CreateInstance(t);
                        // ReadFrom reads on this same stream. SkipToTag stops at STRUCT_END
                        // without consuming it, so the struct's reads cannot run into the fields
                        // that follow it.
                        jce.ReadFrom(this);
                        oStruct = jce;
                    }
                    // Consumes the fields the type did not read and then the STRUCT_END head,
                    // which leaves the position at the parent's next field.
                    SkipToStructEnd();
                    return oStruct;
                default:
                    throw new InvalidDataException(string.Format("unexpected type {0} at tag {1}", type, iTag));
            }
        }

        /// <summary>
        /// A number read into any primitive type it fits; a value that does not fit throws.
        /// </summary>
        private static object ToNumber(object oNumber, Type t)
        {
            if (!t.IsPrimitive)
            {
                throw new InvalidDataException(string.Format("a number can't be read into {0}", t));
            }
            // Convert.ChangeType checks the range: 300 read into long gives 300L, while 3000000000
            // read into int throws OverflowException.
            return Convert.ChangeType(oNumber, t);
        }

        private int ReadCount()
        {
            return Read(0, 0, true);
        }

        /// <summary>
        /// STRING1 has an unsigned one-byte length, STRING4 a four-byte one.
        /// </summary>
        private int ReadStringLength(JceStructType type)
        {
            return type == JceStructType.STRING1 ? m_vData[m_iPos++] : (int)ReadBigEndian(4);
        }

        private JceStructType ReadHead(out int iTag)
        {
            byte bHead = m_vData[m_iPos++];
            // The high four bits are the tag and the low four the type. When the high bits are 15,
            // the tag is in the next byte, so tag 20 takes two head bytes.
            iTag = bHead >> 4;
            if (iTag == 15)
            {
                iTag = m_vData[m_iPos++];
            }
            return (JceStructType)(bHead & 0x0F);
        }

        private long ReadBigEndian(int iSize)
        {
            long lValue = 0;
            for (int i = 0; i < iSize; i++)
            {
                lValue = (lValue << 8) | m_vData[m_iPos++];
            }
            // Sign-extends the top byte read.
            int iShift = 64 - 8 * iSize;
            // Example with the bytes 0xFF 0xFE: lValue is 0xFFFE (65534), and shifting left by 48
            // and arithmetically back right by 48 gives -2. The bytes 0x01 0x2C stay 300.
            return (lValue << iShift) >> iShift;
        }

        /// <summary>
        /// Skips to the field with this tag and reads its head. Stops, and returns false, at a
        /// higher tag, at the end of the struct or at the end of the data.
        /// </summary>
        private bool SkipToTag(int iTag, out JceStructType type)
        {
            // Running off the end of the data counts as a missing tag, which is how the reads at a
            // struct's top level end.
            while (m_iPos < m_vData.Length)
            {
                int iStart = m_iPos;
                type = ReadHead(out int iFieldTag);
                // A higher tag or the struct end rewinds to the head so that field stays
                // available. A lower tag asked for after a higher one is therefore never found.
                if (type == JceStructType.STRUCT_END || iFieldTag > iTag)
                {
                    m_iPos = iStart;
                    break;
                }
                if (iFieldTag == iTag)
                {
                    return true;
                }
                SkipField(type);
            }
            type = JceStructType.STRUCT_END;
            return false;
        }

        private void SkipToStructEnd()
        {
            JceStructType type;
            do
            {
                type = ReadHead(out _);
                SkipField(type);
            }
            while (type != JceStructType.STRUCT_END);
        }

        private void SkipField(JceStructType type)
        {
            int iCount;
            switch (type)
            {
                case JceStructType.BYTE:
                    m_iPos += 1;
                    break;
                case JceStructType.SHORT:
                    m_iPos += 2;
                    break;
                case JceStructType.INT:
                case JceStructType.FLOAT:
                    m_iPos += 4;
                    break;
                case JceStructType.LONG:
                case JceStructType.DOUBLE:
                    m_iPos += 8;
                    break;
                case JceStructType.STRING1:
                case JceStructType.STRING4:
                    iCount = ReadStringLength(type);
                    m_iPos += iCount;
                    break;
                case JceStructType.SIMPLE_LIST:
                    ReadHead(out _);
                    m_iPos += ReadCount();
                    break;
                case JceStructType.LIST:
                case JceStructType.MAP:
                    // A map has two fields per entry, so its count is doubled; each element is
                    // skipped by reading its own head.
                    iCount = ReadCount() * (type == JceStructType.MAP ? 2 : 1);
                    for (int i = 0; i < iCount; i++)
                    {
                        SkipField(ReadHead(out _));
                    }
                    break;
                case JceStructType.STRUCT_BEGIN:
                    SkipToStructEnd();
                    break;
            }
        }
    }
}
