/*
 * Checks how the models map to JSON with Newtonsoft.Json: an order built for a single sum, lenient
 * reading of reason codes, and the string form of YPayData.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using YandexPay.Sdk.Enums;
using YandexPay.Sdk.Models;
using YandexPay.Sdk.Models.YandexModels;

namespace YandexPay.Sdk.Tests;

public class ModelTests
{
    [Fact]
    public void Order_CarriesWholeSumInOneLine_InInvariantFormat_WithCulturesCurrency()
    {
        var current = CultureInfo.CurrentCulture;
        try
        {
            // ru-RU writes a comma as its decimal separator, so seeing "1234.5" proves invariant
            // formatting, and USD proves that the currency comes from the en-US argument rather
            // than the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");

            var json = JObject.FromObject(new Order("order-1", 1234.5m, 2, "some-token", new CultureInfo("en-US")));

            // The whole sum goes into one cart item: total 1234.5 with count 2, not a unit price
            // multiplied by the count.
            var item = Assert.Single(json["cart"]["items"]);
            Assert.Equal("1234.5", (string)item["total"]);
            Assert.Equal("2", (string)item["quantity"]["count"]);
            Assert.Equal("1234.5", (string)json["cart"]["total"]["amount"]);
            Assert.Equal("USD", (string)json["currencyCode"]);
            Assert.Equal("order-1", (string)json["orderId"]);
            Assert.Equal("some-token", (string)json["quickpaySession"]);
        }
        finally
        {
            CultureInfo.CurrentCulture = current;
        }
    }

    /// <summary>
    /// null stays null, empty or unknown text becomes UNKNOWN, and the text is matched regardless
    /// of case.
    /// </summary>
    [Theory]
    [InlineData("null", null)]
    [InlineData("\"\"", ReasonCode.UNKNOWN)]
    [InlineData("\"SOMETHING_NEW\"", ReasonCode.UNKNOWN)]
    [InlineData("\"card_expired\"", ReasonCode.CARD_EXPIRED)]
    public void ReasonCodeConverter_ReadsLeniently(string value, ReasonCode? expected)
    {
        var order = JsonConvert.DeserializeObject<Order>($"{{\"reasonCode\":{value}}}");

        Assert.Equal(expected, order.ReasonCode);
    }

    [Fact]
    public void YPayData_ToString_IsOneLineWithAllFourFields()
    {
        var orderId = Guid.NewGuid();

        var text = new YPayData { OrderId = orderId, IsAddPaymentAutomatically = true }.ToString();

        // No newline means ToString serializes without indentation.
        Assert.DoesNotContain("\n", text);
        var json = JObject.Parse(text);
        Assert.Equal(4, json.Count);
        Assert.Equal(orderId, (Guid)json["order_id"]);
        // An unset sale token is written as an explicit null rather than left out, which is why
        // there are four keys.
        Assert.Equal(JTokenType.Null, json["sale_token"].Type);
        Assert.False((bool)json["is_show_notification_before_add_payment"]);
        Assert.True((bool)json["is_add_payment_automatically"]);
    }
}
