/*
 * A server reply whose code reports an outcome that isn't an error.
 */
namespace CoreLib.Protocol.Packets
{
    public class InformPacket : CodePacket
    {
    }
}
