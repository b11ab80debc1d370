/*
 * Frames each packet as one type byte followed by the fields the subclass writes. The receiving
 * end uses that byte to pick the class to create, then lets it read its own fields.
 */
using System;
using System.IO;

namespace CoreLib.Protocol.Packets
{
    /// <summary>
    /// A packet is written as a type byte, its index in Types, then its own fields.
    /// </summary>
    public abstract class Packet
    {
        /// <summary>
        /// The type byte is the position in this array, so changing the order or inserting entries
        /// changes the wire format for every peer.
        /// </summary>
        private static readonly Type[] Types = { typeof(MessageDataPacket), typeof(HostSignUpPacket), typeof(ErrorPacket), typeof(InformPacket) };

        protected abstract void WriteFields(BinaryWriter writer);
        protected abstract void ReadFields(BinaryReader reader);

        public void Write(BinaryWriter writer)
        {
            writer.Write((byte)Array.IndexOf(Types, GetType()));
            WriteFields(writer);
            writer.Flush();
        }

        public static Packet Read(BinaryReader reader)
        {
            byte type = reader.ReadByte();
            if (type >= Types.Length)
            {
                throw new InvalidDataException("Unknown packet type " + type);
            }

            // Each listed type needs a public parameterless constructor for this call.
            Packet packet = (Packet)Activator.CreateInstance(Types[type]);
            packet.ReadFields(reader);
            return packet;
        }
    }
}
