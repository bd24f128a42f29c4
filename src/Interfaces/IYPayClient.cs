/*
 * Declares a contract with no members; the Ninject module binds it to YPayClient.
 */
namespace YandexPay.Sdk.Interfaces
{
    public interface IYPayClient
    {
    }
}
