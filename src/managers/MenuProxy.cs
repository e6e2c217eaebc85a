/*
 * Opens game panels from menu actions. GuildBtn maps a numeric button id to one of the Show
 * methods, and each Show method calls the static Show of the matching panel class, some with a
 * tab, mode or id argument. The class holds no state of its own.
 */
using uihandler;
using captain;
using framwork.cc;
using framework.gui;
using static protobufdata.Param;
using managers.data;
using com.jallevia.events;
using framework;

namespace managers
{
    public class MenuProxy : EventDispatcher
    {

        public MenuProxy()
        {

        }

        public void GuildBtn(int btnid)
        {
            // Ids 1 to 19 are mapped; any other id falls through the switch and does nothing.
            switch (btnid)
            {
                case 1:
                    ShowTask();
                    break;
                case 2:
                    ShowMall();
                    break;
                case 3:
                    ShowSysSetup();
                    break;
                case 4:
                    ShowMap();
                    break;
                case 5:
                    ShowFactory();
                    break;
                case 6:
                    ShowFleet();
                    break;
                case 7:
                    ShowCaptain();
                    break;
                case 8:
                    ShowHire();
                    break;
                case 9:
                    ShowFuben();
                    break;
                case 10:
                    ShowStrengthen();
                    break;
                case 11:
                    ShowBusiness();
                    break;
                case 12:
                    ShowDepot();
                    break;
                case 13:
                    ShowMail();
                    break;
                case 14:
                    ShowRank();
                    break;
                case 15:
                    ShowFristRecharge();
                    break;
                // Id 16 opens no panel and only shows a not-yet-open notice.
                case 16:
                    ShowGuild();
                    break;
                case 17:
                    ShowCampFight();
                    break;
                case 18:
                    ShowActMenu();
                    break;
                // Id 19 ends up in the mall on tab 3, the same as ShowVip.
                case 19:
                    ShowVip();
                    break;
            }
        }

        /// <summary>
        /// Private helpers like this one are reachable only through GuildBtn.
        /// </summary>
        private void ShowActMenu()
        {
            act.ActMenu.Show();
        }

        private void ShowCampFight()
        {
            dare.CampfightMenu.Show();
        }

        /// <summary>
        /// No button id maps here; this panel opens only through direct calls.
        /// </summary>
        public void ShowDare()
        {
            dare.Dare.Show();
        }

        public void ShowWeekAct()
        {
            // ShowWeekAct and ShowLimitAct open the same Act panel and differ only in the
            // ActViewType passed.
            act.Act.Show(act.Act.ActViewType.week);
        }

        public void ShowLimitAct()
        {
            act.Act.Show(act.Act.ActViewType.limit);
        }

        private void ShowGuild()
        {
            Alert.ShowNotice(C.c("该功能暂未开放"));
        }

        private void ShowFristRecharge()
        {
            mall.FirstRecharge.Show();
        }
        private void ShowRank()
        {
            rank.Rank.Show();
        }
        private void ShowSysSetup()
        {
            setup.Setup.Show();
        }

        /// <summary>
        /// tab defaults to 0, which is what GuildBtn id 2 uses.
        /// </summary>
        public void ShowMall(int tab = 0)
        {
            mall.Mall.Show(tab);
        }

        /// <summary>
        /// A shortcut for the mall's tab 3.
        /// </summary>
        public void ShowVip()
        {
            mall.Mall.Show(3);
        }

        public void ShowBusiness()
        {
            business.Business.Show();
        }

        /// <summary>
        /// No button id maps to the exchange either.
        /// </summary>
        public void ShowExchange()
        {
            exchange.Exchange.Show();
        }

        public void ShowMap()
        {
            minimap.MiniMap.Show();
        }

        public void ShowDepot()
        {
            depot.Depot.Show();
        }

        public void ShowFleet()
        {
            ship.Fleet.Show();
        }

        public void ShowStrengthen()
        {
            strength.Strength.Show();
        }

        public void ShowFactory()
        {
            factory.FactoryTree.Show();
        }

        /// <summary>
        /// This and ShowShipLvUp open the same ShipLvUp panel; false here and true there select the
        /// mode.
        /// </summary>
        public void ShowCaptainExpUp()
        {
            ship.ShipLvUp.Show(false);
        }

        public void ShowShipLvUp()
        {
            ship.ShipLvUp.Show(true);
        }

        public void ShowCaptain()
        {
            captain.Captain.Show();
        }

        public void ShowHire()
        {
            captain.Hire.Show();
        }

        /// <summary>
        /// id is passed straight to RoleInfo.Show without checks.
        /// </summary>
        public void ShowRoleInfo(int id)
        {
            roleinfo.RoleInfo.Show(id);
        }


        public void ShowFuben()
        {
            fuben.Fuben.Show();
        }

        public void ShowTask()
        {
            task.Task.Show();
        }

        public void ShowMail()
        {
            mail.Mail.Show();
        }

        /// <summary>
        /// lv is passed through unchanged to Mail.ShowSysNotice.
        /// </summary>
        public void ShowSysNotice(MonoWapper.LayerDistance lv)
        {
            mail.Mail.ShowSysNotice(lv);
        }

        /// <summary>
        /// name and server are forwarded as given.
        /// </summary>
        public void ShowPrivateMsg(string name, string server)
        {
            mail.Mail.ShowPrivateMsg(name, server);
        }

        public void ShowCampProfit()
        {
            campProfit.CampProfit.Show();
        }

        /// <summary>
        /// roleid and id are forwarded unchanged; ShowCaptainInfo takes the same pair.
        /// </summary>
        public void ShowShipInfo(string roleid, int id)
        {
            roleinfo.ShipInfo.Show(roleid,id);
        }

        public void ShowCaptainInfo(string roleid, int id)
        {
            roleinfo.CaptainInfo.Show(roleid, id);
        }


    }
}
