/*
 * Names a scope as one key and value pair, used by the get, batch and update requests.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record ScopeDto
{
    [ProtoMember(1)] public required string Key { get; init; }

    [ProtoMember(2)] public required string Value { get; init; }
}
