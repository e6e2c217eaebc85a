/*
 * Passes CampProfitToast server messages from conn straight to the profitToast callback. OnActive
 * and Disabled add and remove the conn listener, and profitToast must be assigned before the first
 * message arrives, because it is invoked without a null check.
 */
using com.jallevia.events;
using framework.mvc;
using messages.down;
using service.events;
using System;


namespace mainui.ui
{
    class MainCampProfitModel : Model
    {
        public Action<CampProfitToast> profitToast;
        public MainCampProfitModel()
        {

        }

        public void OnActive()
        {
            conn.AddEventListener(messages.CMD.CampProfitToast, ResultCampProfitToast);
        }

        void ResultCampProfitToast(Event e)
        {
            var ev = e as RecvEvent;
            var data = ev.param as CampProfitToast;

            profitToast(data);
        }
        
        public void Disabled()
        {
            conn.RemoveEventListener(messages.CMD.CampProfitToast, ResultCampProfitToast);
        }
    }
}
