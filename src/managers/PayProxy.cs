/*
 * Handles in-app payments over the server connection and the platform payment wrappers. Init
 * subscribes to the server's PurchaseOK and PurchaseCardOK pushes; these two handlers are the only
 * code here that updates player assets, shows the award and dispatches PayEvent.PRUCHASED. The
 * WeChat path sends an order request, waits for the order reply, passes the order message to
 * Proxies.plat.weixin.Pay and only logs the payment result. The Google path lets the Google
 * wrapper run first, then forwards the purchase data and signature to the server.
 */
namespace managers
{
    public class PayProxy : framework.mvc.Model
    {

		public PayProxy()
        {
            
        }

        public void Init()
        {
            // Both pushes are handled the same way and differ only in their message type.
            conn.AddEventListener(messages.CMD.PurchaseOK, ResultPurchaseOK);
            conn.AddEventListener(messages.CMD.PurchaseCardOK, ResultPurchaseCardOK);
        }

        /// <summary>
        /// 请求微信下单
        /// </summary>
        public void PurchaseWeixin(string rid, int num)
        {
            // On iPhone the request stops here with a notice, and nothing is sent.
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
            {
				uihandler.Alert.ShowNotice("该功能暂未开发");
                return;
            }
            messages.up.PurchaseWeixin uppurchasewx = new messages.up.PurchaseWeixin();
            uppurchasewx.id = rid;
            uppurchasewx.num = num;
            conn.Send(messages.CMD.PurchaseWeixin, uppurchasewx);
            // The FetchBegin here is matched by the FetchDone in OnWxPayHandler once the WeChat
            // wrapper reports back.
            framework.Core.FetchBegin();
            conn.AddEventListener(messages.CMD.PurchaseWeixinOrder, ResultPurchaseWeixinOrder, true);
        }

        /// <summary>
        /// 返回微信下单
        /// </summary>
        private void ResultPurchaseWeixinOrder(com.jallevia.events.Event e)
        {
            service.events.RecvEvent recv = e as service.events.RecvEvent;
            if (framework.service.Errors.CheckOk(recv))
            {
                messages.down.PurchaseWeixinOrder downpurchase = recv.param as messages.down.PurchaseWeixinOrder;
                // The callback is set before Pay so the payment result reaches OnWxPayHandler.
                Proxies.plat.weixin.onPayHandler = OnWxPayHandler;
                Proxies.plat.weixin.Pay(downpurchase.msg);
            }
        }

        /// <summary> 微信支付的返回，仅做提示
        /// </summary>
        private void OnWxPayHandler(managers.plat.SharedInfo info)
        {
            framework.Core.FetchDone();
            // A status of 0 means success. Either way only a log line is written, because assets
            // are applied in ResultPurchaseOK.
            if (info.status == 0)
            {
                UnityEngine.Debug.Log("微信支付成功");
            }
            else
            {
                UnityEngine.Debug.Log("微信支付失败");
            }
        }

        /// <summary>
        /// 请求谷歌支付
        /// </summary>
        public void PurchaseGoogle(string rid)
        {
            Proxies.plat.google.Pay(rid, ResultGooglePay);
        }

        private void ResultGooglePay(string purchaseData, string signature)
        {
            messages.up.Purchase param = new messages.up.Purchase();
            param.purchaseData = purchaseData;
            param.signature = signature;
            // The server reply is only checked for errors in ResultPurchase; any assets arrive
            // through the PurchaseOK push.
            conn.Fetch(messages.CMD.Purchase, ResultPurchase, param);
        }

        private void ResultPurchase(service.events.RecvEvent recv)
        {
            framework.service.Errors.CheckOk(recv);
        }

        private void ResultPurchaseOK(com.jallevia.events.Event evt)
        {
            service.events.RecvEvent recv = evt as service.events.RecvEvent;
            if (framework.service.Errors.CheckOk(recv))
            {
                messages.down.PurchaseOK data = recv.param as messages.down.PurchaseOK;
                // The first-recharge flag is updated before the assets. UpdateAssets returns the
                // award that Proxies.ani then shows.
                Proxies.player.UpdateFirstRecharge(data.firstRecharge);
                managers.vo.AwardVo award = Proxies.player.UpdateAssets(data);
                Proxies.ani.ShowAward(award);
                this.Dispatch(managers.events.PayEvent.PRUCHASED);
            }
        }
        
        private void ResultPurchaseCardOK(com.jallevia.events.Event evt)
        {
            service.events.RecvEvent recv = evt as service.events.RecvEvent;
            if (framework.service.Errors.CheckOk(recv))
            {
                messages.down.PurchaseCardOK data = recv.param as messages.down.PurchaseCardOK;
                Proxies.player.UpdateFirstRecharge(data.firstRecharge);
                managers.vo.AwardVo award = Proxies.player.UpdateAssets(data);
                Proxies.ani.ShowAward(award);
                this.Dispatch(managers.events.PayEvent.PRUCHASED);
            }
        }
        
    }
}
