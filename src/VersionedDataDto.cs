/*
 * Protobuf-net message holding integer-keyed strings; Data starts empty rather than null.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record VersionedDataDto
{
    [ProtoMember(1)]
    public Dictionary<int, string> Data { get; init; } = new();
}
