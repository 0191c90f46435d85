/*
 * Asks for one feature's value in a given environment and scope, optionally pinned to a version.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record GetValueRequest
{
    [ProtoMember(1)] public required string FeatureName { get; init; }

    [ProtoMember(2)] public required string Environment { get; init; }

    [ProtoMember(3)] public required ScopeDto Scope { get; init; }

    [ProtoMember(4)] public int? Version { get; init; }

    /// <summary>
    /// DefaultValue(true) makes protobuf-net omit true and write false explicitly, so an absent
    /// field is left at the true initializer rather than being mistaken for false.
    /// </summary>
    [ProtoMember(5), DefaultValue(true)] public bool MergeHierarchy { get; init; } = true;
}
