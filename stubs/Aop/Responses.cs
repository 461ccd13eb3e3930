// Stand-in for the Alipay payment SDK's trade responses (Aop.Api.Response).
namespace Aop.Api.Response
{
    public class AlipayTradePrecreateResponse : AopResponse
    {
        /// <summary>
        /// The text to show as a QR code for the buyer to scan.
        /// </summary>
        public string QrCode { get; set; }
    }

    public class AlipayTradeQueryResponse : AopResponse
    {
        /// <summary>
        /// WAIT_BUYER_PAY, TRADE_SUCCESS, TRADE_CLOSED or TRADE_FINISHED.
        /// </summary>
        public string TradeStatus { get; set; }
    }
}
