/*
 * Reply to a value update, serialized by protobuf-net under fixed field numbers 1 to 5.
 */
using ProtoBuf;

namespace Settings.Server.Grpc.Client.Contracts.Models;

[ProtoContract]
public record UpdateValueResponse
{
    [ProtoMember(1)]
    public required bool IsSuccess { get; init; }
    [ProtoMember(2)]
    public required string Message { get; init; }

    /// <summary>
    /// Fields 3 to 5 may be null; renumbering any ProtoMember breaks wire compatibility with
    /// existing peers.
    /// </summary>
    [ProtoMember(3)]
    public string? ValueId { get; init; }
    [ProtoMember(4)]
    public int? Version { get; init; }
    [ProtoMember(5)]
    public DateTime? UpdatedAt { get; init; }
}
