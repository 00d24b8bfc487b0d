/*
 * Boots the WebAssembly app: registers root components and services, loads categories.json into
 * configuration, then builds and runs the host.
 */
using elrevan;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.Configuration;
using MudBlazor.Services;
using Services;
using System.Net.Http;
using System.Net.Http.Json;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.RootComponents.Add<HeadOutlet>("head::after");

var http = new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) };
// Every scope receives this single client, aimed at the host's base address.
builder.Services.AddScoped(sp => http);
builder.Services.AddSingleton<ScrollDefer>();
builder.Services.AddSingleton<Scroll>();
builder.Services.AddSingleton<Data>();
builder.Services.AddMudServices();

// Fetched before Build so its keys are already in configuration when the host runs.
using var response = await http.GetAsync("data/json/categories.json");
using var stream = await response.Content.ReadAsStreamAsync();
builder.Configuration.AddJsonStream(stream);
await builder.Build().RunAsync();
