/*
 * Integration tests that boot the host with WebApplicationFactory, POST every action with
 * query-string arguments and check the raw JSON text. Configuration maps the two per-instance
 * Guids to the pedestal names "Pa" and "Pb". The repository stores are static and outlive a single
 * test, so each test checks only for the fresh Guids drawn by its own xUnit class instance.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.ComponentManagement.Tests;

public class ComponentManagementTests
{
    private const string Components = "ComponentInfoAppService/", Currents = "ComponentPedestalComponenCurrentAppService/";
    private readonly Guid _a = Guid.NewGuid(), _b = Guid.NewGuid();
    private HttpClient _client;

    private async Task<string> Call(string action) => await (await (_client ??= new WebApplicationFactory<Program>().WithWebHostBuilder(host => host
            .UseSetting($"PrefabricationYard:Pedestals:{_a}", "Pa").UseSetting($"PrefabricationYard:Pedestals:{_b}", "Pb")).CreateClient())
        .PostAsync("api/app/" + action, null)).EnsureSuccessStatusCode().Content.ReadAsStringAsync();

    /// <summary>
    /// Slices the 36-character Guid out of a body that begins {"id":" (7 characters), so the id
    /// must serialize first.
    /// </summary>
    private async Task<string> Create(string query) => (await Call(Components + "Create?" + query))[7..43];

    private Task<string> Current(Guid pedestal) => Call(Currents + "Get?PedestalId=" + pedestal);

    [Fact]
    public async Task Components_are_kept()
    {
        var placed = await Create($"Name=P{_a}&PedestalId={_a}");
        var loose = await Create("Name=L");
        Assert.Contains("Pa", await Call(Components + "Get?id=" + placed));
        var found = await Call(Components + "GetList?Filter=P" + _a);
        Assert.True(found.Contains(placed) && !found.Contains(loose));
        await Call(Components + "Delete?id=" + placed);
        var all = await Call(Components + "GetList?Filter=");
        Assert.True(all.Contains(loose) && !all.Contains(placed));
    }

    [Fact]
    public async Task Pedestal_currents_are_kept()
    {
        await Call($"{Currents}Create?PedestalId={_a}&ComponentId={_a}");
        await Call($"{Currents}Update?PedestalId={_a}&ComponentId={_b}");
        // Matches pedestalId directly followed by componentId, showing that the update replaced
        // _a's component with _b.
        Assert.Contains($"{_a}\",\"componentId\":\"{_b}", await Call(Currents + "GetList"));
        await Call(Currents + "Delete?PedestalId=" + _a);
        // Expects an empty body, which ASP.NET Core sends for a null action result (204 No
        // Content).
        Assert.Empty(await Current(_a));
    }

    [Fact]
    public async Task A_pedestal_holds_the_component_last_placed_on_it()
    {
        var component = await Create($"Name=M&PedestalId={_a}");
        Assert.Contains(component, await Current(_a));
        await Call($"{Components}Update?id={component}&Name=M&PedestalId={_b}");
        Assert.Empty(await Current(_a));
        Assert.Contains(component, await Current(_b));
        await Call(Components + "Delete?id=" + component);
        Assert.Empty(await Current(_b));
    }
}
