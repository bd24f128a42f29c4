/*
 * Checks the container wiring and the logging handler. The Ninject tests build a kernel from a
 * single module and check what it resolves: the HTTP client factory, the JSON options and the
 * handler, then the service bindings and their lifetime. The handler test places
 * LoggerMessageHandler in front of a stub handler that returns a fixed response, and collects
 * Serilog events in a list so the rendered messages can be compared.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Clients.General.HttpClient;
using Clients.General.HttpClient.Interfaces;
using Clients.General.HttpClient.Models.Configurations;
using Newtonsoft.Json;
using Ninject;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Xunit;
using YandexPay.Sdk.DelegatingHandlers;
using YandexPay.Sdk.DependencyInjection.Ninject;
using YandexPay.Sdk.Interfaces;
using YandexPay.Sdk.Services;

namespace YandexPay.Sdk.Tests;

public class DependencyInjectionTests
{
    [Fact]
    public void HttpClientModule_FactoryHandsOnOptions_JsonOptionsDefaultUnlessSet_HandlerResolves()
    {
        var kernel = new StandardKernel(new NinjectHttpClientModule());
        var options = new HttpClientOptions();

        // The factory is a delegate taking options, and the client it builds must keep that same
        // options instance.
        var client = kernel.Get<IGenericHttpClient.Factory>()(options);

        Assert.Same(options, Assert.IsType<GenericHttpClient>(client).Options);
        var json = kernel.Get<JsonConvertOptions>();
        // With no options set on the module, the defaults are no indentation and omitted nulls.
        Assert.Equal(Formatting.None, json.Formatting);
        Assert.Equal(NullValueHandling.Ignore, json.NullValueHandling);
        Assert.NotNull(kernel.Get<LoggerMessageHandler>());

        var set = new JsonConvertOptions { Formatting = Formatting.Indented };
        // A new kernel is needed because the options are set on the module before it loads, and
        // the resolved object must be that very instance.
        Assert.Same(set, new StandardKernel(new NinjectHttpClientModule { JsonConvertOptions = set }).Get<JsonConvertOptions>());
    }

    [Fact]
    public void YandexPayModules_ResolveANewInstanceEachTime()
    {
        var kernel = new StandardKernel(new YandexPayModules());

        Assert.IsType<YPayClient>(kernel.Get<IYPayClient>());
        Assert.IsType<YPayService>(kernel.Get<IYPayService>());
        Assert.IsType<YPayPayment>(kernel.Get<IYPayPayment>());
        // Two resolves give two different objects, so the service binding is not a singleton.
        Assert.NotSame(kernel.Get<IYPayService>(), kernel.Get<IYPayService>());
    }

    [Fact]
    public async Task LoggerMessageHandler_LogsRequestAndResponse_PassesResponseOn()
    {
        var sink = new ListSink();
        // Log.Logger is replaced before the handler is built because the handler captures its
        // logger on construction.
        Log.Logger = new LoggerConfiguration().WriteTo.Sink(sink).CreateLogger();
        var response = new HttpResponseMessage(HttpStatusCode.Accepted) { Content = new StringContent("{\"ok\":true}") };
        // The inner handler answers locally, so base.SendAsync never reaches the network.
        var handler = new LoggerMessageHandler { InnerHandler = new Responder(response) };
        var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/orders") { Content = new StringContent("{\"sum\":1}") };

        var received = await new HttpMessageInvoker(handler).SendAsync(request, CancellationToken.None);

        Assert.Same(response, received);
        // The messages are expected to show the method and body quoted and escaped, and the URI
        // and status code bare.
        Assert.Collection(sink.Events,
            e => Assert.Equal("Request: \"POST\" http://localhost/orders \"{\\\"sum\\\":1}\"", e.RenderMessage()),
            e => Assert.Equal("Response: 202 \"{\\\"ok\\\":true}\"", e.RenderMessage()));
    }

    private class ListSink : ILogEventSink
    {
        public List<LogEvent> Events { get; } = new();

        public void Emit(LogEvent logEvent) => Events.Add(logEvent);
    }

    /// <summary>
    /// Returns the same response object for any request, which lets the test check with Assert.Same
    /// that it passes through unchanged.
    /// </summary>
    private class Responder(HttpResponseMessage response) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(response);
    }
}
