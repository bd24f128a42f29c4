/*
 * Binds the three payment interfaces to their implementations. No scope is given, so Ninject
 * creates a new instance for each resolution.
 */
using Ninject.Modules;
using YandexPay.Sdk.Interfaces;
using YandexPay.Sdk.Services;

namespace YandexPay.Sdk.DependencyInjection.Ninject
{
    public class YandexPayModules : NinjectModule
    {
        public override void Load()
        {
            Bind<IYPayClient>().To<YPayClient>();
            Bind<IYPayService>().To<YPayService>();
            Bind<IYPayPayment>().To<YPayPayment>();
        }
    }
}
