using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Writes Jce fields: a head byte with the type in the low four bits and the tag in the high
    /// four (0xF and a second byte from tag 15 on), then the value, big-endian.
    /// </summary>
    public class JceOutputStream
    {
        private MemoryStream m_vBuffer = new MemoryStream();

        public byte[] ToByteArray()
        {
            return m_vBuffer.ToArray();
        }

        private void WriteHead(JceStructType type, int iTag)
        {
            if (iTag < 15)
            {
                m_vBuffer.WriteByte((byte)((iTag << 4) | (int)type));
            }
            else
            {
                m_vBuffer.WriteByte((byte)(0xF0 | (int)type));
                m_vBuffer.WriteByte((byte)iTag);
            }
        }

        private void WriteBigEndian(long lValue, int iSize)
        {
            for (int i = iSize - 1; i >= 0; i--)
            {
                m_vBuffer.WriteByte((byte)(lValue >> (8 * i)));
            }
        }

        public void Write(bool b, int tag)
        {
            Write(b ? 1L : 0L, tag);
        }

        public void Write(int i, int tag)
        {
            Write((long)i, tag);
        }

        /// <summary>
        /// An integer goes in the smallest of BYTE, SHORT, INT and LONG that holds it, and 0 as
        /// ZERO_TAG.
        /// </summary>
        public void Write(long l, int tag)
        {
            if (l == 0)
            {
                WriteHead(JceStructType.ZERO_TAG, tag);
            }
            else if (l >= sbyte.MinValue && l <= sbyte.MaxValue)
            {
                WriteHead(JceStructType.BYTE, tag);
                WriteBigEndian(l, 1);
            }
            else if (l >= short.MinValue && l <= short.MaxValue)
            {
                WriteHead(JceStructType.SHORT, tag);
                WriteBigEndian(l, 2);
            }
            else if (l >= int.MinValue && l <= int.MaxValue)
            {
                WriteHead(JceStructType.INT, tag);
                WriteBigEndian(l, 4);
            }
            else
            {
                WriteHead(JceStructType.LONG, tag);
                WriteBigEndian(l, 8);
            }
        }

        public void Write(double d, int tag)
        {
            WriteHead(JceStructType.DOUBLE, tag);
            WriteBigEndian(BitConverter.DoubleToInt64Bits(d), 8);
        }

        /// <summary>
        /// UTF-8: STRING1 with a one-byte length below 256 bytes, else STRING4.
        /// </summary>
        public void Write(string s, int tag)
        {
            if (s == null)
            {
                return;
            }
            byte[] vData = Encoding.UTF8.GetBytes(s);
            if (vData.Length < 256)
            {
                WriteHead(JceStructType.STRING1, tag);
                WriteBigEndian(vData.Length, 1);
            }
            else
            {
                WriteHead(JceStructType.STRING4, tag);
                WriteBigEndian(vData.Length, 4);
            }
            m_vBuffer.Write(vData, 0, vData.Length);
        }

        /// <summary>
        /// Every caller passes false, and the string is written as the two-argument form does.
        /// </summary>
        public void Write(string s, int tag, bool bFlag)
        {
            Write(s, tag);
        }

        /// <summary>
        /// SIMPLE_LIST: a BYTE head at tag 0, the length at tag 0, then the bytes.
        /// </summary>
        public void Write(byte[] v, int tag)
        {
            if (v == null)
            {
                return;
            }
            WriteHead(JceStructType.SIMPLE_LIST, tag);
            WriteHead(JceStructType.BYTE, 0);
            Write(v.Length, 0);
            m_vBuffer.Write(v, 0, v.Length);
        }

        /// <summary>
        /// Chooses by the runtime type: a struct, a map, a list (List&lt;byte&gt; included) or a
        /// value the typed forms take. A Tuple travels as a struct with its items at tags 0, 1, ...
        /// </summary>
        public void Write(object o, int tag)
        {
            switch (o)
            {
                case null:
                    return;
                case string s:
                    Write(s, tag);
                    break;
                case byte[] v:
                    Write(v, tag);
                    break;
                case double:
                case float:
                    Write(Convert.ToDouble(o), tag);
                    break;
                case JceStruct jce:
                    WriteHead(JceStructType.STRUCT_BEGIN, tag);
                    jce.WriteTo(this);
                    WriteHead(JceStructType.STRUCT_END, 0);
                    break;
                case ITuple tuple:
                    WriteHead(JceStructType.STRUCT_BEGIN, tag);
                    for (int i = 0; i < tuple.Length; i++)
                    {
                        Write(tuple[i], i);
                    }
                    WriteHead(JceStructType.STRUCT_END, 0);
                    break;
                case IDictionary map:
                    WriteHead(JceStructType.MAP, tag);
                    Write(map.Count, 0);
                    foreach (DictionaryEntry entry in map)
                    {
                        Write(entry.Key, 0);
                        Write(entry.Value, 1);
                    }
                    break;
                case IList list:
                    WriteHead(JceStructType.LIST, tag);
                    Write(list.Count, 0);
                    foreach (object item in list)
                    {
                        Write(item, 0);
                    }
                    break;
                default:
                    // bool and the integer types; anything else throws here.
                    Write(Convert.ToInt64(o), tag);
                    break;
            }
        }
    }
}
