// Usage: dotnet run --project example -- <sum> <count> <token> [culture]
// Prints the order that the library builds from its arguments, as JSON.
using System;
using System.Globalization;
using Clients.General.HttpClient.Models.Configurations;
using Newtonsoft.Json;
using Ninject;
using YandexPay.Sdk.DependencyInjection.Ninject;
using YandexPay.Sdk.Models.YandexModels;

var kernel = new StandardKernel(
    new NinjectHttpClientModule { HttpClientOptions = new HttpClientOptions() },
    new YandexPayModules());

var sum = decimal.Parse(args[0], CultureInfo.InvariantCulture);
var count = int.Parse(args[1], CultureInfo.InvariantCulture);
var culture = args.Length > 3 ? new CultureInfo(args[3]) : null;
var order = new Order(Guid.NewGuid().ToString(), sum, count, args[2], culture);

var jsonOptions = kernel.Get<JsonConvertOptions>();
Console.WriteLine(JsonConvert.SerializeObject(order, jsonOptions.Formatting,
    new JsonSerializerSettings { NullValueHandling = jsonOptions.NullValueHandling }));
