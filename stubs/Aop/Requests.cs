// Stand-in for the Alipay payment SDK's trade requests (Aop.Api.Request): the order as
// BizContent JSON, e.g. {"out_trade_no":"...","total_amount":30,"subject":"..."}.
using Aop.Api.Response;

namespace Aop.Api.Request
{
    public class AlipayTradePrecreateRequest : IAopRequest<AlipayTradePrecreateResponse>
    {
        public string BizContent { get; set; }
    }

    public class AlipayTradeQueryRequest : IAopRequest<AlipayTradeQueryResponse>
    {
        public string BizContent { get; set; }
    }
}
