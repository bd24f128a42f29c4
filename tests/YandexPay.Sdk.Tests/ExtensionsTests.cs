/*
 * Checks the SDK's extension methods: reason-code descriptions, the failed-payment event stream,
 * screen registration in Autofac, currency codes taken from a culture, and guest e-mail kept per
 * order in a cache. FooView, FooViewModel and BarViewModel give the registration test one view
 * model with a view and one without.
 */
using System;
using System.Globalization;
using System.Linq;
using Autofac;
using LazyCache;
using ReactiveUI;
using Resto.Front.Api.Data.Orders;
using Xunit;
using YandexPay.Sdk.Enums;
using YandexPay.Sdk.Events;
using YandexPay.Sdk.Extensions;
using YandexPay.Sdk.Models.Events;

namespace YandexPay.Sdk.Tests;

public class ExtensionsTests
{
    [Fact]
    public void GetDescription_GivesEachListedCodeItsText_OthersTheUnknownText()
    {
        const string unknown = "Неизвестная ошибка.";
        // These are the descriptions of the 21 members other than UNKNOWN; a distinct count of 21
        // means no two members share the same text.
        var listed = Enum.GetValues<ReasonCode>().Where(code => code != ReasonCode.UNKNOWN).Select(code => code.GetDescription()).ToList();

        Assert.Equal("Истек срок действия карты.", ReasonCode.CARD_EXPIRED.GetDescription());
        Assert.Equal(21, listed.Distinct().Count());
        Assert.DoesNotContain(unknown, listed);
        Assert.Equal(unknown, ReasonCode.UNKNOWN.GetDescription());
        // 999 is no member, yet the cast compiles, and the test expects the unknown text for it.
        Assert.Equal(unknown, ((ReasonCode)999).GetDescription());
    }

    [Fact]
    public void Publish_ReachesSubscriberWithOrderAndCode()
    {
        var orderId = Guid.NewGuid();
        YandexQuickPayFailedPaymentEvent received = null;

        // The subscription is disposed right after Publish, so the asserts rely on the event being
        // delivered before Publish returns.
        using (RxYandexPayEvents.QuickPayFailedPaymentEvents.Subscribe(e => received = e))
        {
            RxYandexPayEvents.QuickPayFailedPaymentEvents.Publish(orderId, "CARD_EXPIRED");
        }

        Assert.Equal(orderId, received.OrderId);
        Assert.Equal("CARD_EXPIRED", received.FailedReasonCode);
    }

    [Fact]
    public void RegisterAssemblyScreens_RegistersViewForViewModelsThatHaveOne()
    {
        var builder = new ContainerBuilder();
        // Scans this test assembly, which holds FooView.
        builder.RegisterAssemblyScreens(typeof(FooView).Assembly);

        var container = builder.Build();

        Assert.IsType<FooView>(container.Resolve<IViewFor<FooViewModel>>());
        // BarViewModel has no IViewFor implementation, so nothing should be registered for it.
        Assert.False(container.IsRegistered<IViewFor<BarViewModel>>());
    }

    [Fact]
    public void GetCurrencyCode_TakesCultureOrCurrentOne_ThrowsForNeutral()
    {
        var current = CultureInfo.CurrentCulture;
        try
        {
            // With en-US current, a null culture must fall back to it and give USD; finally
            // restores the thread's culture for later tests.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");

            Assert.Equal("RUB", new CultureInfo("ru-RU").GetCurrencyCode());
            Assert.Equal("USD", ((CultureInfo)null).GetCurrencyCode());
            // "en" is a neutral culture with no region, and the extension is expected to throw for
            // it.
            Assert.Throws<ArgumentException>(() => new CultureInfo("en").GetCurrencyCode());
        }
        finally
        {
            CultureInfo.CurrentCulture = current;
        }
    }

    [Fact]
    public void GuestEmail_IsKeptPerOrder_BlankGivesNull()
    {
        IAppCache cache = new CachingService();
        // Three orders share one cache, so the entries must be kept apart per order.
        IOrder first = new Order(), second = new Order(), blank = new Order();

        first.SaveGuestEmail("first@example.com", cache);
        second.SaveGuestEmail("second@example.com", cache);
        // An e-mail made only of spaces must later read back as null.
        blank.SaveGuestEmail("  ", cache);

        Assert.Equal("first@example.com", first.GetGuestEmail(cache));
        Assert.Equal("second@example.com", second.GetGuestEmail(cache));
        Assert.Null(blank.GetGuestEmail(cache));
    }
}

public class FooViewModel
{
}

public class BarViewModel
{
}

public class FooView : IViewFor<FooViewModel>
{
    public FooViewModel ViewModel { get; set; }

    /// <summary>
    /// The non-generic view model is cast on set, so a value of another type throws
    /// InvalidCastException.
    /// </summary>
    object IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (FooViewModel)value;
    }
}
