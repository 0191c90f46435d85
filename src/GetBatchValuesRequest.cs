/*
 * Groups several feature lookups that share a single environment and scope into one protobuf
 * message.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record GetBatchValuesRequest
{
    [ProtoMember(1)] public required string Environment { get; init; }

    [ProtoMember(2)] public required ScopeDto Scope { get; init; }

    [ProtoMember(3)] public required List<FeatureValueRequestDto> Requests { get; init; }
}
