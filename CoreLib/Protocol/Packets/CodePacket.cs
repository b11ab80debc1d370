using System.IO;

namespace CoreLib.Protocol.Packets
{
    /// <summary>
    /// A server reply that carries only a code.
    /// </summary>
    public abstract class CodePacket : Packet
    {
        public int Code { get; set; }

        protected override void WriteFields(BinaryWriter writer)
        {
            writer.Write(Code);
        }

        protected override void ReadFields(BinaryReader reader)
        {
            Code = reader.ReadInt32();
        }
    }
}
