/*
 * Asks to set one feature's value in an environment and scope, sending it as a VersionedDataDto
 * rather than the plain string the get replies return.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record UpdateValueRequest
{
    [ProtoMember(1)] public required string FeatureName { get; init; }

    [ProtoMember(2)] public required string Environment { get; init; }

    [ProtoMember(3)] public required ScopeDto Scope { get; init; }

    [ProtoMember(4)] public required VersionedDataDto Data { get; init; }
}
