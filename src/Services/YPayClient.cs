/*
 * Implements IYPayClient with no members of its own; tests resolve it through Ninject.
 */
using YandexPay.Sdk.Interfaces;

namespace YandexPay.Sdk.Services
{
    public class YPayClient : IYPayClient
    {
    }
}
