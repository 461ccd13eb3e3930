// Stand-in for the Alipay payment SDK's client (Aop.Api: IAopClient, DefaultAopClient and the
// request/response bases): answers in-process, without a network. A precreate returns a QR text
// made from the order; a query always says the order is still unpaid (WAIT_BUYER_PAY).
using System;
using Aop.Api.Request;
using Aop.Api.Response;
using Newtonsoft.Json.Linq;

namespace Aop.Api
{
    public interface IAopClient
    {
        T Execute<T>(IAopRequest<T> request) where T : AopResponse;
    }

    /// <summary>
    /// A request whose answer is a T.
    /// </summary>
    public interface IAopRequest<T> where T : AopResponse
    {
    }

    public abstract class AopResponse
    {
        public bool IsError { get; set; }

        public string Msg { get; set; }
    }

    public class DefaultAopClient : IAopClient
    {
        public DefaultAopClient(string serverUrl, string appId, string privateKey, string format, string version, string signType, string alipayPublicKey, string charset)
        {
        }

        public T Execute<T>(IAopRequest<T> request) where T : AopResponse
        {
            var precreate = request as AlipayTradePrecreateRequest;
            if (precreate != null)
            {
                return (T)(AopResponse)Precreate(precreate.BizContent);
            }
            var query = request as AlipayTradeQueryRequest;
            if (query != null)
            {
                return (T)(AopResponse)Query();
            }
            throw new NotSupportedException("The payment stand-in does not handle " + request.GetType().Name);
        }

        private static AlipayTradePrecreateResponse Precreate(string bizContent)
        {
            JObject biz = Parse(bizContent);
            string tradeNo = (string)biz["out_trade_no"];
            var response = new AlipayTradePrecreateResponse();
            if (string.IsNullOrEmpty(tradeNo))
            {
                response.IsError = true;
                response.Msg = "Business Failed: out_trade_no is missing";
            }
            else
            {
                response.Msg = "Success";
                response.QrCode = "https://qr.payment.invalid/" + tradeNo + "?amount=" + (string)biz["total_amount"];
            }
            return response;
        }

        private static AlipayTradeQueryResponse Query()
        {
            return new AlipayTradeQueryResponse { Msg = "Success", TradeStatus = "WAIT_BUYER_PAY" };
        }

        /// <summary>
        /// The BizContent JSON object; empty when it is missing or not JSON.
        /// </summary>
        private static JObject Parse(string bizContent)
        {
            try
            {
                return JObject.Parse(bizContent ?? "{}");
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                return new JObject();
            }
        }
    }
}
