/*
 * Sell-navigation view. Init picks the first ship in Proxies.ship.masterList and requests EgEnter;
 * the reply fills the city rows, the market text and a countdown, then shows the view. A 1 s
 * XTimer counts lefttime down. At zero it stops and requests EgUpdate for the same ship, and that
 * reply refills the rows and restarts the countdown, so prices refresh every cycle. Rows are built
 * once from sibling groups that are read by the same index.
 */
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Down = messages.down;

namespace business.ui
{
    public class EgUI : uihandler.UIItem
    {
        List<EgCityItem> cityItems;

        XTimer timer;
        int lefttime;

        Down.ShipDetail currShip;
        Text timeTxt;

        public business.model.BusinessModel pm;

    
        ScrollText scrollText;

        public EgUI(Transform transformV, business.model.BusinessModel businessModel)
            : base(transformV)
        {
            pm = businessModel;
            Transform moneyG = Find("moneyG");
            Transform arrowG = Find("arrowG");
            Transform btnG = Find("btnG");
            Transform txtListG = Find("txtListG");
            Transform aniG = Find("aniG");
            // The row count comes from txtListG; moneyG, arrowG, btnG and aniG need at least as
            // many children.
            int num = txtListG.childCount;
            cityItems = new List<EgCityItem>(num);
            // Speed is read once here; rows keep this value for later travel-time displays.
            int speed = Proxies.ship.GetSpeed();
            for (int i = 0; i < num; i++)
            {

                EgCityItem item = new EgCityItem(txtListG.GetChild(i), moneyG.GetChild(i), arrowG.GetChild(i),
                    btnG.GetChild(i), aniG.GetChild(i),
                pm,
                mono);
                item.speed = speed;
                cityItems.Add(item);
            }
            GetChild<Text>("title0").text = C.c("城市");
            GetChild<Text>("title1").text = C.c("舰队利润");
            GetChild<Text>("title3").text = C.c("预计时间");
            GetChild<Text>("title4").text = C.c("操作");
            GetChild<Text>("title5").text = C.c("价格变动时间");
            GetChild<Text>("title6").text = C.c("近期市场交易");
            timeTxt=GetChild<Text>("timeTxt");
            timeTxt.text = "00:00";
            timer = new XTimer(mono, 1000, OnTimer);

            scrollText = new ScrollText(Find("group"));

        }

        void OnTimer()
        {
      
            // Example: lefttime 90 with runningTime 30000 gives len 60, shown through
            // TimeFormatter.mmss.
            int len=lefttime-timer.runningTime/1000;
            if (len<=0)
            {
                len = 0;
                timer.Stop();
                // Stopping the timer first means the update is requested only once per countdown.
                pm.EgUpdate(currShip.shipid, UpdateEg);
            }
            timeTxt.text = TimeFormatter.mmss(len);
        }
        public void Init()
        {
            // Needs at least one entry in masterList.
            currShip = Proxies.ship.GetShip(Proxies.ship.masterList[0]);
            pm.EgEnter(DataDone);
        }
        void DataDone(Down.EgEnter data)
        {
                Update(data.datalist, data.lefttime);
                ShowMsg(data.text);
                SetActive(true);
        }
        void UpdateEg(Down.EgUpdate data)
        {
            Update(data.datalist, data.lefttime);
        }

        void Update(List<Down.EpData> datalist, int time)
        {
          
            for (int i = 0; i < cityItems.Count; i++)
            {
                EgCityItem item = cityItems[i];

                // Rows beyond the returned data are closed, which also clears their pending
                // reveal.
                if (datalist.Count > i)
                {
                    item.ShowData(datalist[i], currShip,i);
                }
                else
                {
                    item.Close();
                }
            }

            lefttime = time;
            timer.Start();
            // Called at once so the label updates without waiting a tick; a time of 0 stops the
            // timer and requests another update immediately.
            OnTimer();
        }

 
        void ShowMsg(List<Down.Fsa> text)
        {
            // Each Fsa is turned into text by Proxies.notice.GetFsa, with a blank line after each;
            // an empty list gives empty text.
            string txt = string.Empty;
            foreach (Down.Fsa fsa in text )
            {
              
                txt += Proxies.notice.GetFsa(fsa);
                txt += "\r\n\r\n";
            } 
            scrollText.SetText(txt);
        }
    }

}
