using System.IO;

namespace CoreLib.Protocol.Packets
{
    /// <summary>
    /// Asks the registration server to register a host name with its password.
    /// </summary>
    public class HostSignUpPacket : Packet
    {
        public string HostName { get; set; }
        public string Password { get; set; }

        protected override void WriteFields(BinaryWriter writer)
        {
            writer.Write(HostName);
            writer.Write(Password);
        }

        protected override void ReadFields(BinaryReader reader)
        {
            HostName = reader.ReadString();
            Password = reader.ReadString();
        }
    }
}
