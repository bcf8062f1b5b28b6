/*
 * Provides a generic JCE wrapper that stores one value under tag 0, and a struct holding two
 * strings, pipeName and startupRoomId. SimpleJceObject.New wraps a value in one call, and its
 * ReadFrom logs read errors and swallows them instead of passing them on.
 */
using System;
using Wup;
using Wup.Jce;

namespace VelreNex.AudioRoom
{
    public class SimpleJceObject<T> : JceStruct
    {
        public T Object { get; set; }

        public override void WriteTo(JceOutputStream outputStream)
        {
            outputStream.Write(Object, 0);
        }

        public override void ReadFrom(JceInputStream inputStream)
        {
            // On failure Object keeps what it held before the read and the error goes only to
            // Trace output, so callers cannot tell a failed read from a missing tag.
            try
            {
                Object = (T)inputStream.Read(Object, 0, false);
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine($"Read Simple Jce From Stream Failed! exception=>{err}");
            }
        }
        public static SimpleJceObject<T> New(T obj)
        {
            return new SimpleJceObject<T> { Object = obj };
        }
    }
    public sealed class ProcessStartParam : JceStruct
    {
        public ProcessStartParam()
        {
        }

        public string pipeName
        {
            get { return _pipeName; }
            set { _pipeName = value; }
        }


        public string startupRoomId
        {
            get { return _startupRoomId; }
            set { _startupRoomId = value; }
        }

        /// <summary>
        /// Tags start at 1 here and tag 0 is unused, so peers must read pipeName at 1 and
        /// startupRoomId at 2.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(pipeName, 1, false);
            _os.Write(startupRoomId, 2, false);
        }
        public override void ReadFrom(JceInputStream _is)
        {
            pipeName = _is.Read(pipeName, 1, false);
            startupRoomId = _is.Read(startupRoomId, 2, false);
        }

        /// <summary>
        /// Passes both fields to JceDisplayer under their names, producing a text dump at the given
        /// nesting level.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(pipeName, "pipeName");
            _ds.Display(startupRoomId, "startupRoomId");
        }

        private string _pipeName = "";
        private string _startupRoomId = "";
    }
}
