/*
 * Describes one feature lookup within a batch: the feature name, the requested fields, and an
 * optional version.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record FeatureValueRequestDto
{
    [ProtoMember(1)] public required string FeatureName { get; init; }

    [ProtoMember(2)] public required List<string> Fields { get; init; }

    [ProtoMember(3)] public int? Version { get; init; }
}
