// Stand-in for the settings server, which can't be had: values live in memory, keyed by
// feature, environment and scope, each with its versions. It neither filters Fields nor merges scopes.
using Microsoft.AspNetCore.Server.Kestrel.Core;
using ProtoBuf.Grpc.Server;
using Settings.Server.Grpc.Client.Contracts.Models;
using Settings.Server.Grpc.Client.Contracts.Services;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.ConfigureKestrel(k => k.ConfigureEndpointDefaults(e => e.Protocols = HttpProtocols.Http2));
builder.Services.AddCodeFirstGrpc();
var app = builder.Build();
app.MapGrpcService<ValuesService>();
app.Run();

public class ValuesService : IValuesService
{
    static readonly Dictionary<string, Dictionary<int, string>> Values = new();

    static string Id(string feature, string environment, ScopeDto scope) => $"{feature}/{environment}/{scope.Key}={scope.Value}";

    public Task<UpdateValueResponse?> UpdateValueAsync(UpdateValueRequest request)
    {
        if (request.Data.Data.Count == 0)
            return Task.FromResult<UpdateValueResponse?>(new() { IsSuccess = false, Message = "No versions to store" });
        var id = Id(request.FeatureName, request.Environment, request.Scope);
        lock (Values)
        {
            if (!Values.TryGetValue(id, out var versions)) Values[id] = versions = new();
            foreach (var (version, data) in request.Data.Data) versions[version] = data;
            return Task.FromResult<UpdateValueResponse?>(new()
                { IsSuccess = true, Message = "Stored", ValueId = id, Version = versions.Keys.Max(), UpdatedAt = DateTime.UtcNow });
        }
    }

    public Task<GetValueResponse?> GetValueAsync(GetValueRequest request)
    {
        var (isSuccess, message, data) = Find(request.FeatureName, request.Environment, request.Scope, request.Version);
        return Task.FromResult<GetValueResponse?>(new() { IsSuccess = isSuccess, Message = message, Data = data });
    }

    public Task<GetBatchValuesResponse> GetBatchValuesAsync(GetBatchValuesRequest request) =>
        Task.FromResult(new GetBatchValuesResponse { Results = request.Requests.Select(r =>
        {
            var (isSuccess, message, data) = Find(r.FeatureName, request.Environment, request.Scope, r.Version);
            return new FeatureValueResultDto { FeatureName = r.FeatureName, IsSuccess = isSuccess, Message = message, Data = data };
        }).ToList() });

    static (bool, string, string?) Find(string feature, string environment, ScopeDto scope, int? version)
    {
        lock (Values)
        {
            if (!Values.TryGetValue(Id(feature, environment, scope), out var versions))
                return (false, $"Feature {feature} is not stored", null);
            var wanted = version ?? versions.Keys.Max();
            return versions.TryGetValue(wanted, out var data)
                ? (true, $"Version {wanted} of {feature}", data)
                : (false, $"Version {wanted} of {feature} is not stored", null);
        }
    }
}
