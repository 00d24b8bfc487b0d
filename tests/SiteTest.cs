using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using Services;

// Data's category lists and ImageModal.CurrentObject are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace elrevan.Tests;

/// <summary>
/// A bUnit context holding the services that Program.cs registers, with the configuration read
/// from the shipped categories.json. MudBlazor's services only dispose asynchronously, which xunit
/// 2 does through IAsyncLifetime.
/// </summary>
public abstract class SiteTest : BunitContext, IAsyncLifetime
{
    protected SiteTest()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddSingleton<IConfiguration>(new ConfigurationBuilder().AddJsonFile("categories.json").Build());
        Services.AddSingleton<ScrollDefer>();
        Services.AddSingleton<Scroll>();
        Services.AddSingleton<Data>();
        Services.AddMudServices();
    }

    protected NavigationManager Nav => Services.GetRequiredService<NavigationManager>();

    /// <summary>The current address relative to the base, unescaped: "Motion Graphics", "" for the home page.</summary>
    protected string Path => Uri.UnescapeDataString(Nav.ToBaseRelativePath(Nav.Uri));

    Task IAsyncLifetime.InitializeAsync() => Task.CompletedTask;

    Task IAsyncLifetime.DisposeAsync() => DisposeAsync().AsTask();
}
