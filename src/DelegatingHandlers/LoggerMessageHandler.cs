/*
 * Logs each HTTP request and its response through Serilog as a delegating handler in the
 * HttpClient pipeline, and returns the response exactly as the inner handler gave it.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

namespace YandexPay.Sdk.DelegatingHandlers
{
    /// <summary>
    /// Пишет в лог каждый запрос и ответ на него, ответ отдает без изменений.
    /// </summary>
    public class LoggerMessageHandler : DelegatingHandler
    {
        /// <summary>
        /// The logger is taken when the handler is constructed, so Log.Logger must be configured
        /// before that; the handler test sets it first for this reason.
        /// </summary>
        private readonly ILogger _logger = Log.ForContext<LoggerMessageHandler>();

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The body is read before sending, and a request with no content logs null as its
            // body.
            var requestBody = request.Content == null ? null : await request.Content.ReadAsStringAsync();
            _logger.Information("Request: {method} {uri} {body}", request.Method, request.RequestUri, requestBody);

            var response = await base.SendAsync(request, cancellationToken);

            var responseBody = response.Content == null ? null : await response.Content.ReadAsStringAsync();
            // The cast makes the status render as a number, so Accepted is logged as 202.
            _logger.Information("Response: {statusCode} {body}", (int)response.StatusCode, responseBody);

            return response;
        }
    }
}
