/*
 * Round-trip tests for the BinaryWriter and BinaryReader serialization helpers. Each test writes
 * through the Write helper into a memory stream, rewinds it, then reads the values back. Most
 * tests append an Int32 42 after the value under test, so reading 42 afterwards shows the reader
 * stopped exactly at that value's end.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace Alrinor.Spider.DataDispatcher.Abstractions.Tests
{
    public class SerializationExtensionsTests
    {
        /// <summary>
        /// Mixed field widths, so the struct round trip covers several primitive sizes in one
        /// marshaled block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Header
        {
            public Int32 Id;
            public Double Value;
            public Byte Flag;
            public Int16 Count;
        }

        private static BinaryReader Write(Action<BinaryWriter> write)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            write(writer);
            // Flushing before rewinding pushes any buffered bytes into the stream so the reader
            // sees everything written.
            writer.Flush();
            stream.Position = 0;
            return new BinaryReader(stream);
        }

        [Fact]
        public void PersistDataString_RoundTripsFollowedByAnotherField()
        {
            var reader = Write(w => { w.WritePersitDataString("hello"); w.Write(42); });

            Assert.Equal("hello", reader.ReadPersitDataString());
            Assert.Equal(42, reader.ReadInt32());
        }

        [Theory]
        [InlineData("hello")]
        [InlineData("h\u00e9llo")]
        [InlineData("")]
        public void SpiderString_RoundTripsFollowedByAnotherField(String text)
        {
            var reader = Write(w => { w.WriteSpiderString(text); w.Write(42); });

            Assert.Equal(text, reader.ReadSpiderString());
            Assert.Equal(42, reader.ReadInt32());
        }

        [Fact]
        public void Struct_RoundTripsFollowedByAnotherField()
        {
            var header = new Header { Id = -7, Value = 2.5, Flag = 200, Count = 1234 };
            var reader = Write(w => { w.WriteStruct(ref header); w.Write(42); });

            Assert.True(reader.TryReadStruct(out Header read));
            Assert.Equal(header, read);
            Assert.Equal(42, reader.ReadInt32());
        }

        [Fact]
        public void TryReadStruct_OnFewerBytesThanTheStruct_ReturnsFalseAndConsumesNothing()
        {
            // Writes 4 bytes, then one byte fewer than the struct's marshaled size; after
            // ReadInt32 the position is 4, and TryReadStruct must fail, yield default and leave
            // the position at 4.
            var reader = Write(w => { w.Write(42); w.Write(new byte[Marshal.SizeOf<Header>() - 1]); });
            reader.ReadInt32();

            Assert.False(reader.TryReadStruct(out Header read));
            Assert.Equal(default(Header), read);
            Assert.Equal(4, reader.BaseStream.Position);
        }

        [Theory]
        [InlineData(0u)]
        [InlineData(1u)]
        public void ReadPersitDataString_OnPrefixZeroOrOne_ReturnsEmptyAndConsumesTerminator(UInt32 prefix)
        {
            // The prefix is followed by one zero byte and then 42; the empty read must consume
            // that zero byte, or ReadInt32 would start one byte early.
            var reader = Write(w => { w.Write(prefix); w.Write((byte)0); w.Write(42); });

            Assert.Equal("", reader.ReadPersitDataString());
            Assert.Equal(42, reader.ReadInt32());
        }
    }
}
