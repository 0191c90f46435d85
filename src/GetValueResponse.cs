/*
 * Reply to a single lookup, with a success flag, a required message, and the value as an optional
 * string.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record GetValueResponse
{
    [ProtoMember(1)] public required bool IsSuccess { get; init; }

    [ProtoMember(2)] public required string Message { get; init; }

    [ProtoMember(3)] public string? Data { get; init; }
}
