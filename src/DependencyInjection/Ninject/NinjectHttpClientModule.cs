/*
 * Registers the HTTP client setup in a Ninject kernel: option objects, a generated client factory,
 * a delegate factory that wraps it, a serializer and a logging message handler. Load reads the two
 * option properties, so set them before the kernel loads the module. HttpClientOptions gets a
 * binding only when it is set, while JsonConvertOptions always gets one.
 */
using Clients.General.HttpClient;
using Clients.General.HttpClient.Interfaces;
using Clients.General.HttpClient.Models.Configurations;
using Newtonsoft.Json;
using Ninject;
using Ninject.Activation;
using Ninject.Extensions.Factory;
using Ninject.Modules;
using YandexPay.Sdk.DelegatingHandlers;

namespace YandexPay.Sdk.DependencyInjection.Ninject
{
    /// <summary>
    /// Данное расширение регистрирует в Ninject IGenericHttpClient и IGenericHttpClient.Factory
    /// </summary>
    public class NinjectHttpClientModule : NinjectModule
    {
        public HttpClientOptions HttpClientOptions { get; set; }
        
        public JsonConvertOptions JsonConvertOptions { get; set; }
        
        public override void Load()
        {
            if (HttpClientOptions != null)
            {
                Bind<HttpClientOptions>().ToConstant(HttpClientOptions);
            }

            //Если конфигурация JsonConvertOptions не задана, создается конфигурация по умолчанию.
            Bind<JsonConvertOptions>().ToMethod(_ =>
            {
                return JsonConvertOptions ?? new JsonConvertOptions()
                {
                    Formatting = Formatting.None,
                    NullValueHandling = NullValueHandling.Ignore
                };
            }).InSingletonScope();
            
            Bind<IGenericHttpClientFactory>().ToFactory();
            Bind<IGenericHttpClient>().To<GenericHttpClient>().InTransientScope();
            Bind<ISerializeService>().To<SerializeService>().InTransientScope();

            // Each resolution of the delegate gets the generated factory and returns a lambda that
            // passes options to Create, which gives a new transient client per call.
            Bind<IGenericHttpClient.Factory>().ToMethod(ctx =>
            {
                var factory = ctx.Kernel.Get<IGenericHttpClientFactory>();
                return options => factory.Create(options);
            });

            Bind<LoggerMessageHandler>().ToSelf().InTransientScope();
        }
    }
}
