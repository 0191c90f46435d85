/*
 * Connects to a gRPC settings service at the address given as the first argument, or
 * localhost:5000 without one. It stores two versions of one feature's value, reads version 1 back,
 * then sends a batch naming a stored and an unknown feature, printing each response.
 */
using Grpc.Net.Client;
using ProtoBuf.Grpc.Client;
using Settings.Server.Grpc.Client.Contracts.Models;
using Settings.Server.Grpc.Client.Contracts.Services;

using var channel = GrpcChannel.ForAddress(args.Length > 0 ? args[0] : "http://localhost:5000");
var values = channel.CreateGrpcService<IValuesService>();
// All three calls use this one scope, so they address the same stored value.
var scope = new ScopeDto { Key = "tenant", Value = "acme" };

Console.WriteLine(await values.UpdateValueAsync(new UpdateValueRequest
{
    FeatureName = "checkout", Environment = "prod", Scope = scope,
    Data = new VersionedDataDto { Data = { [1] = "{\"enabled\":false}", [2] = "{\"enabled\":true}" } }
}));
Console.WriteLine(await values.GetValueAsync(new GetValueRequest
    { FeatureName = "checkout", Environment = "prod", Scope = scope, Version = 1 }));
var batch = await values.GetBatchValuesAsync(new GetBatchValuesRequest
{
    Environment = "prod", Scope = scope,
    Requests = [new() { FeatureName = "checkout", Fields = [] }, new() { FeatureName = "unknown", Fields = [] }]
});
batch.Results.ForEach(Console.WriteLine);
