/*
 * Hosts the settings server in memory through WebApplicationFactory and calls it over a gRPC
 * channel whose handler goes straight to the test server, so no port is opened. The class fixture
 * shares one host across all tests in the class, so each test stores under its own feature name.
 * The last test makes no call and checks only protobuf serialization of a request.
 */
using Grpc.Net.Client;
using Microsoft.AspNetCore.Mvc.Testing;
using ProtoBuf;
using ProtoBuf.Grpc.Client;
using Settings.Server.Grpc.Client.Contracts.Models;
using Settings.Server.Grpc.Client.Contracts.Services;
using Xunit;

public class ValuesServiceTests : IClassFixture<WebApplicationFactory<Program>>
{
    readonly IValuesService values;
    readonly ScopeDto scope = new() { Key = "tenant", Value = "acme" };

    public ValuesServiceTests(WebApplicationFactory<Program> factory) =>
        values = GrpcChannel.ForAddress(factory.Server.BaseAddress,
            new GrpcChannelOptions { HttpHandler = factory.Server.CreateHandler() }).CreateGrpcService<IValuesService>();

    /// <summary>
    /// Stores version 1 as "one" and version 2 as "two" under prod and the shared scope; the
    /// assertions below depend on these values.
    /// </summary>
    Task<UpdateValueResponse?> Store(string feature) => values.UpdateValueAsync(new UpdateValueRequest
        { FeatureName = feature, Environment = "prod", Scope = scope, Data = new() { Data = { [1] = "one", [2] = "two" } } });

    [Fact]
    public async Task UpdateValueStoresEveryVersion()
    {
        var response = await Store("update");
        Assert.True(response!.IsSuccess);
        // Expects Version to report the highest of the two stored versions.
        Assert.Equal(2, response.Version);
    }

    [Fact]
    public async Task GetValueReadsTheAskedVersion()
    {
        await Store("get");
        var response = await values.GetValueAsync(new GetValueRequest { FeatureName = "get", Environment = "prod", Scope = scope, Version = 1 });
        Assert.Equal("one", response!.Data);
    }

    [Fact]
    public async Task GetBatchValuesAnswersEachFeature()
    {
        await Store("batch");
        var response = await values.GetBatchValuesAsync(new GetBatchValuesRequest { Environment = "prod", Scope = scope,
            Requests = [new() { FeatureName = "batch", Fields = [] }, new() { FeatureName = "unknown", Fields = [] }] });
        Assert.Equal(["batch", "unknown"], response.Results.Select(r => r.FeatureName));
        // The batch entry sets no Version, so the latest stored version, "two", is expected.
        Assert.Equal("two", response.Results[0].Data);
        Assert.False(response.Results[1].IsSuccess);
    }

    [Fact]
    public void MergeHierarchySurvivesTheWire()
    {
        var request = new GetValueRequest { FeatureName = "f", Environment = "prod", Scope = scope };
        // DeepClone round-trips the request through protobuf, so this checks that an unset
        // MergeHierarchy comes back true and an explicit false survives.
        Assert.True(Serializer.DeepClone(request).MergeHierarchy);
        Assert.False(Serializer.DeepClone(request with { MergeHierarchy = false }).MergeHierarchy);
    }
}
