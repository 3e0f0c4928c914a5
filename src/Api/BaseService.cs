/*
 * Wraps a JSON HTTP API in blocking Post and Get helpers for derived service classes. Each
 * instance gets its own HttpClient, but all of them share one lazily created handler, so cookies
 * set by any response go out with every service's later requests. The constructor fixes the base
 * address, and the helpers take paths relative to it. On a success status they deserialize the
 * body; on any other status they log the status and body at Debug level and return
 * default(TOutput).
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using log4net;
using System.Reflection;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Text;

namespace ValreVex.Api
{
    public class BaseService
    {
        /// <summary>
        /// Built on first access to _httpClientHandler and reused afterwards. Automatic lets the
        /// handler supply available client certificates on its own when a server asks for one.
        /// </summary>
        static readonly Lazy<HttpClientHandler> _lazy = new Lazy<HttpClientHandler>(()=> {
            HttpClientHandler handler = new HttpClientHandler();
            handler.CookieContainer = new System.Net.CookieContainer();
            handler.ClientCertificateOptions = System.Net.Http.ClientCertificateOption.Automatic;
            return handler;
        });

        protected static HttpClientHandler _httpClientHandler
        {
            get
            {
                return _lazy.Value;
            }
        }

        /// <summary>
        /// Resolved from the declaring type in the static constructor, so subclasses log under
        /// BaseService's logger name, not their own.
        /// </summary>
        protected static readonly ILog log;
        protected HttpClient _http = null;
        const string CYLEBEX_TOKEN_NAME = "X-Auth-Token";
        public const string CYLEBEX_DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";

        static BaseService()
        {
            log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        }

        public BaseService(string host)
        {
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(host), "host cannot be null.");
            if (string.IsNullOrEmpty(host))
            {
                throw new ArgumentNullException("host");
            }
            
            var c = host.Last();
            if (!c.Equals('/') && !c.Equals('\\'))
            {
                host += "/";
            }
            _http = new HttpClient(_httpClientHandler);
            _http.BaseAddress = new Uri(host);
            _http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        protected TOutput Post<TOutput>(string requestUrl)
        {
            return Post<string, TOutput>(requestUrl, null);
        }

        protected TOutput Post<TInput, TOutput>(string requestUrl, TInput input)
        {
            // Blocks on .Result, so a transport failure surfaces as an AggregateException instead
            // of a default return.
            var httpResponse = _http.PostAsJsonAsync(requestUrl, input).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<TOutput>().Result;
            }

            log.Debug("Http Failed, HttpStatus: " + httpResponse.StatusCode + "\r\nContent: " + httpResponse.Content.ReadAsStringAsync().Result);
            return default(TOutput);
        }

        protected TOutput Post<TOutput>(string requestUrl, string token)
        {
            return Post<string, TOutput>(requestUrl, token, null);
        }

        /// <summary>
        /// The message is built by hand so that the X-Auth-Token header goes on this request only
        /// and not on the client's defaults, which other calls share.
        /// </summary>
        protected TOutput Post<TInput, TOutput>(string requestUrl, string token, TInput input)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, requestUrl);
            request.Headers.Add("Accept", "application/json");
            request.Headers.Add(CYLEBEX_TOKEN_NAME, token);
            // Serialized with Newtonsoft rather than the formatter; a null input becomes the text
            // "null".
            request.Content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
            var httpResponse = _http.SendAsync(request).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<TOutput>().Result;
            }
            else
            {
                log.Debug("Http Failed, HttpStatus: " + httpResponse.StatusCode + "\r\nContent: " + httpResponse.Content.ReadAsStringAsync().Result);
            }
            return default(TOutput);
        }

        protected TOutput Get<TOutput>(string requestUrl, string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);
            request.Headers.Add("Accept", "application/json");
            request.Headers.Add(CYLEBEX_TOKEN_NAME, token);
            var httpResponse = _http.SendAsync(request).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<TOutput>().Result;
            }

            log.Debug("Http Failed, HttpStatus: " + httpResponse.StatusCode + "\r\nContent: " + httpResponse.Content.ReadAsStringAsync().Result);
            return default(TOutput);
        }

        protected TOutput Get<TOutput>(string requestUrl)
        {
            var url = new Uri(_http.BaseAddress, requestUrl);
            var httpResponse = _http.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<TOutput>().Result;
            }
            log.Debug("Http Failed, HttpStatus: " + httpResponse.StatusCode + "\r\nContent: " + httpResponse.Content.ReadAsStringAsync().Result);
            return default(TOutput);
        }

        /// <summary>
        /// Returns the raw response whatever its status and logs nothing; the caller must check the
        /// status and read the content itself.
        /// </summary>
        protected HttpResponseMessage GetHttpResponse(string requestUrl)
        {
            var url = new Uri(_http.BaseAddress, requestUrl);
            return _http.GetAsync(url).Result;
        }
    }
}
