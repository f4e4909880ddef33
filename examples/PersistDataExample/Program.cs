using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Alrinor.Spider.DataDispatcher.Abstractions.Examples
{
    /// <summary>
    /// Fixed-size header of a message, written byte by byte with WriteStruct
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MessageHeader
    {
        /// <summary>
        /// The event id of the message, its argument's position
        /// </summary>
        public UInt32 EventId;

        /// <summary>
        /// The target site id of the message
        /// </summary>
        public Int32 SiteId;
    }

    /// <summary>
    /// A caller's payload that saves and loads itself with the serialization helpers
    /// </summary>
    public class Message : IPersistData
    {
        /// <summary>
        /// The event id and site id of the message
        /// </summary>
        public MessageHeader Header;

        /// <summary>
        /// The name of the sending client
        /// </summary>
        public String Sender = "";

        /// <summary>
        /// The text of the message
        /// </summary>
        public String Text = "";

        /// <summary>
        /// Saves the header, the sender and the text to the specified writer
        /// </summary>
        /// <param name="writer"></param>
        public void SaveData(BinaryWriter writer)
        {
            writer.WriteStruct(ref Header);
            writer.WriteSpiderString(Sender);
            writer.WritePersitDataString(Text);
        }

        /// <summary>
        /// Loads the header, the sender and the text from the specified reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns>Returns false when the header cannot be read</returns>
        public bool LoadData(BinaryReader reader)
        {
            if (!reader.TryReadStruct(out Header))
            {
                return false;
            }
            Sender = reader.ReadSpiderString();
            Text = reader.ReadPersitDataString();
            return true;
        }
    }

    /// <summary>
    /// Saves one message per argument into one stream and prints them as loaded back
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Returns 1 with a usage line when no argument is given, else 0
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static int Main(String[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: PersistDataExample <text> [<text> ...]");
                return 1;
            }

            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            for (var i = 0; i < args.Length; i++)
            {
                var message = new Message
                {
                    Header = new MessageHeader { EventId = (UInt32)(i + 1), SiteId = 1 },
                    Sender = DataDispatcherClientIds.LoggingServerClientName,
                    Text = args[i]
                };
                message.SaveData(writer);
            }
            writer.Flush();

            stream.Position = 0;
            var reader = new BinaryReader(stream);
            var loaded = new Message();
            while (loaded.LoadData(reader))
            {
                Console.WriteLine($"{loaded.Header.EventId} {loaded.Header.SiteId} {loaded.Sender}: {loaded.Text}");
            }
            return 0;
        }
    }
}
