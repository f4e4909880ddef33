using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Helper functions for serialization of the DataDispatcher data
    /// </summary>
    public static class SerializationExtensions
    {
        /// <summary>
        /// Serializes a null-terminated string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="text"></param>
        public static void WritePersitDataString(this BinaryWriter writer, String text)
        {
            // The length prefix counts the UTF-8 bytes plus the terminator, so "abc" writes 4,
            // then three bytes, then 0.
            var bytes = Encoding.UTF8.GetBytes(text);
            writer.Write((uint)(bytes.Length + 1));
            writer.Write(bytes);
            writer.Write((byte)0);
        }

        /// <summary>
        /// Serializes a null-terminated ANSI string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="text"></param>
        public static void WriteSpiderString(this BinaryWriter writer, String text)
        {
            // Here the prefix is the byte count without the terminator, unlike
            // WritePersitDataString.
            var bytes = Encoding.Default.GetBytes(text);
            writer.Write((uint)bytes.Length);
            writer.Write(bytes);
            writer.Write((byte)0);
        }

        /// <summary>
        /// Deserializes a null-terminated ANSI string
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static String ReadSpiderString(this BinaryReader reader)
        {
            // Every length, 0 included, is followed by one terminator byte that is consumed.
            var len = reader.ReadUInt32();
            var text = "";
            if (len != 0)
            {
                text = Encoding.Default.GetString(reader.ReadBytes((int)len));
            }
            // skip 0 of null-termination
            reader.ReadByte();
            return text;
        }

        /// <summary>
        /// Deserializes a null-terminated UTF-8 string
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static String ReadPersitDataString(this BinaryReader reader)
        {
            var len = reader.ReadUInt32();
            var text = "";
            // The prefix includes the terminator, so a length of 0 or 1 yields an empty string;
            // the terminator byte is read in every case, even when the length is 0.
            if (len > 1)
            {
                text = Encoding.UTF8.GetString(reader.ReadBytes((int)len - 1));
            }
            // skip 0 of null-termination
            reader.ReadByte();
            return text;
        }

        /// <summary>
        /// Serializes the byte by byte data of a struct and may be deserialized again 
        /// with TryReadStruct on a little endian machine on any platform.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="writer"></param>
        /// <param name="str"></param>
        public static void WriteStruct<T>(this BinaryWriter writer, ref T str) where T : struct
        {
            // Marshal.SizeOf gives the unmanaged layout size, which is what both writer and reader
            // must agree on; T must be blittable or marshalable.
            var size = Marshal.SizeOf<T>();
            var ptr = Marshal.AllocHGlobal(size);

            try
            {
                // fDeleteOld is false because the buffer is freshly allocated and holds no
                // previous structure to release.
                Marshal.StructureToPtr(str, ptr, false);
                var arr = new byte[size];
                Marshal.Copy(ptr, arr, 0, arr.Length);

                writer.Write(arr);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Returns false and a default T without consuming input when fewer than the struct size
        /// bytes remain; requires a seekable base stream for Length and Position.
        /// </summary>
        public static bool TryReadStruct<T>(this BinaryReader reader, out T str) where T : struct
        {
            var size = Marshal.SizeOf<T>();
            var available = reader.BaseStream.Length - reader.BaseStream.Position;
            if (available < size)
            {
                str = new T();
                return false;
            }

            var arr = reader.ReadBytes(size);
            // The byte array is pinned so its address stays fixed while PtrToStructure copies from
            // it.
            var handle = GCHandle.Alloc(arr, GCHandleType.Pinned);

            try
            {
                str = Marshal.PtrToStructure<T>(handle.AddrOfPinnedObject());
                return true;
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
