/*
 * Declares a contract with no members; the Ninject module binds it to YPayPayment.
 */
namespace YandexPay.Sdk.Interfaces
{
    public interface IYPayPayment
    {
    }
}
