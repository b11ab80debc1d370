/*
 * A server reply whose code reports that a request failed.
 */
namespace CoreLib.Protocol.Packets
{
    public class ErrorPacket : CodePacket
    {
    }
}
