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

        /// <summary>
        /// The answer as JSON text.
        /// </summary>
        public string Body { get; set; }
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
                return (T)(AopResponse)Query(query.BizContent);
            }
            throw new NotSupportedException("The payment stand-in does not handle " + request.GetType().Name);
        }

        private static AlipayTradePrecreateResponse Precreate(string bizContent)
        {
            JObject biz = Parse(bizContent);
            string tradeNo = (string)biz["out_trade_no"];
            var response = new AlipayTradePrecreateResponse();
            var body = new JObject();
            if (string.IsNullOrEmpty(tradeNo))
            {
                response.IsError = true;
                response.Msg = "Business Failed: out_trade_no is missing";
                body["code"] = "40004";
                body["msg"] = response.Msg;
            }
            else
            {
                response.Msg = "Success";
                response.QrCode = "https://qr.payment.invalid/" + tradeNo + "?amount=" + (string)biz["total_amount"];
                body["code"] = "10000";
                body["msg"] = response.Msg;
                body["out_trade_no"] = tradeNo;
                body["qr_code"] = response.QrCode;
            }
            response.Body = new JObject { ["alipay_trade_precreate_response"] = body }.ToString();
            return response;
        }

        private static AlipayTradeQueryResponse Query(string bizContent)
        {
            var response = new AlipayTradeQueryResponse { Msg = "Success", TradeStatus = "WAIT_BUYER_PAY" };
            var body = new JObject
            {
                ["code"] = "10000",
                ["msg"] = response.Msg,
                ["out_trade_no"] = (string)Parse(bizContent)["out_trade_no"],
                ["trade_status"] = response.TradeStatus
            };
            response.Body = new JObject { ["alipay_trade_query_response"] = body }.ToString();
            return response;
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
