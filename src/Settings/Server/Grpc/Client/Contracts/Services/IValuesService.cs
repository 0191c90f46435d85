/*
 * Code-first gRPC contract, via protobuf-net's [Service], for fetching one value or a batch and
 * updating one value.
 */
using ProtoBuf.Grpc.Configuration;
using Settings.Server.Grpc.Client.Contracts.Models;

namespace Settings.Server.Grpc.Client.Contracts.Services;

[Service]
public interface IValuesService
{
    Task<GetValueResponse?> GetValueAsync(GetValueRequest request);
    /// <summary>
    /// The batch result is declared non-nullable, unlike the two single-value calls.
    /// </summary>
    Task<GetBatchValuesResponse> GetBatchValuesAsync(GetBatchValuesRequest request);
    Task<UpdateValueResponse?> UpdateValueAsync(UpdateValueRequest request);
}
