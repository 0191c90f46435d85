/*
 * Wraps the per-feature results returned for a batch lookup.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record GetBatchValuesResponse
{
    [ProtoMember(1)] public required List<FeatureValueResultDto> Results { get; init; }
}
