/*
 * Outcome for one feature in a batch reply, matched by feature name, with a success flag and
 * optional message and data.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record FeatureValueResultDto
{
    [ProtoMember(1)] public required string FeatureName { get; init; }

    [ProtoMember(2)] public required bool IsSuccess { get; init; }

    [ProtoMember(3)] public string? Message { get; init; }

    [ProtoMember(4)] public string? Data { get; init; }
}
