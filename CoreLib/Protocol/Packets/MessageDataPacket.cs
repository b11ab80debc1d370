using System.IO;

namespace CoreLib.Protocol.Packets
{
    /// <summary>
    /// A chat message between the host and a client.
    /// </summary>
    public class MessageDataPacket : Packet
    {
        public string Message { get; set; }

        protected override void WriteFields(BinaryWriter writer)
        {
            writer.Write(Message);
        }

        protected override void ReadFields(BinaryReader reader)
        {
            Message = reader.ReadString();
        }
    }
}
