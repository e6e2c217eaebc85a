/*
 * Holds the player's map travel state: the map position, a pending target point, and a stack of
 * target cities whose last element is the next stop. GoTargetPoint and GoTargetCity reset that
 * state and push the final city when there is one. When the player's scene differs from the
 * target's, they also push the ROAD entry city of the current scene on top, then dispatch
 * "go_city" for listeners. FeiCity instead asks the server for an immediate arrival and, on
 * success, plays a scene transition before the returned zone is applied. GetCityDistanceTime turns
 * map distance and ship speed into a travel time.
 */
using System.Collections.Generic;
using framework.mvc;
using static protobufdata.Param;
using com.jallevia.events;
using framework.utils;
using framework.gui;
using uihandler;
using managers.utils;
using managers.data;
using managers.vo;
using utils;
using framework;
using framework.service;
using service.events;
using messages;
using messages.up;
namespace managers
{
    public class MapProxy : framework.mvc.Model
    {
        /// <summary>
        /// Set through SetCurrPos; also used as the starting point for distance when the player is
        /// not in a city.
        /// </summary>
        public int lx;//地图上点击的位置
        public int ly;
        public int speed;//如果正在航行中的话，基本的航行时间

        /// <summary>
        /// Null when no point is pending, otherwise [x, y].
        /// </summary>
        public List<int> targetPoint;//最终到达的目标点
        /// <summary>
        /// Used as a stack: GetTargetCity reads the last element and ClearCurrTargetCity removes
        /// it. Example: going from scene 2 to a city of camp 5 gives [target city, ROAD city with
        /// campid 2], so the ROAD city is served first, then the target.
        /// </summary>
        private List<City> targetCitys = new List<City>();

        public MapProxy()
        {
            // Subscribes at construction, so Proxies.player must already exist when this proxy is
            // made.
            Proxies.player.AddListener("ZONE_CHANGE", ZoneChanged);
        }

        private void ZoneChanged()
        {
            // Entering a ZONE_TYPE_FUBTN zone drops all pending target cities; other zone types
            // keep them.
            if (Proxies.player.vo.zone.type == constant.ZoneType.ZONE_TYPE_FUBTN)
            { 
            ClearTargetCityList();
        }
        }
       
        


        public void GoTargetPoint(int x, int y, int sceneid)
        {
            // Repeating the current point in the same scene does nothing, not even a dispatch.
            if (Proxies.player.vo.zone.sceneid == sceneid && lx == x && ly == y)
                return;
          
            this.ClearTargetPoint();
            this.ClearTargetCityList();
            if (Proxies.player.vo.zone.sceneid != sceneid)
            {
                //城市前往城市，要去别的星球
                foreach (City city in CityData.cityList)
                {
                    // Only the first matching city in CityData.cityList is pushed; if none
                    // matches, the list stays empty.
                    if (city.campid == Proxies.player.vo.zone.sceneid && city.is_entry == constant.CityEntry.ROAD)
                    {
                        this.targetCitys.Add(city);
                        break;
                    }
                }

            }
            targetPoint = new List<int>() { x, y };
            Dispatch("go_city");
        }

        public void ClearTargetPoint()
        {
            targetPoint = null;
        }
        /// <summary>
        /// 获取最终目的地城市
        /// </summary>
        /// <returns></returns>
        public City GetTargetCity()
        {
            if (targetCitys.Count > 0)
            {
                return targetCitys[targetCitys.Count-1];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 飞向某个城市，可能会有一次或多次的航行
        /// </summary>
        /// <param name="tcity"></param>
        public void GoTargetCity(City tcity)
        {
            // A closed city shows error 105 and leaves all target state unchanged.
            if (!this.IsCityOpen(tcity))
            {
                Alert.ShowNotice(Errors.ReadError(105));
                return;
            }
            // Already standing in that city: nothing is cleared or dispatched.
            if (Proxies.player.vo.zone.type == constant.ZoneType.ZONE_TYPE_CITY && Proxies.player.vo.zone.cityid == tcity.id)
                return;
            this.ClearTargetPoint();
            this.ClearTargetCityList();
            this.targetCitys.Add(tcity);
            if (Proxies.player.vo.zone.sceneid != tcity.campid)
            {
                //城市前往城市，要去别的星球
                foreach (City city in CityData.cityList)
                {
                    if (city.campid == Proxies.player.vo.zone.sceneid && city.is_entry == constant.CityEntry.ROAD)
                    {
                        this.targetCitys.Add(city);
                        break;
                    }
                }

            }
            Dispatch("go_city");
        }
        /// <summary>
        /// 清理Road传送的目的地城市，换接下去的目的地
        /// </summary>
        public void ClearCurrTargetCity()
        {
            // Throws when the list is empty, so call it only while GetTargetCity returns a city.
            this.targetCitys.RemoveAt(targetCitys.Count-1);
        }

        /// <summary>
        /// 全部清除目的地
        /// </summary>
        public void ClearTargetCityList()
        {
            this.targetCitys.Clear();
        }
        /// <summary>
        /// 飞向某个城市,不限距离
        /// </summary>
        /// <param name="city"></param>
        public void FeiCity(City city)
        {
            // No distance limit applies here; the only client-side check is whether the city is
            // open.
            if (!this.IsCityOpen(city))
            {
                Alert.ShowNotice(Errors.ReadError(105));
                return;
            }
            ArriveNow msg = new ArriveNow();
            msg.cityid = city.id;
            conn.Fetch(CMD.ArriveNow, ResultArriveNow, msg);
        }
        private messages.down.Zone feiZone;
        private void ResultArriveNow(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
            {
                // Pending targets are dropped only once the server accepts.
                this.ClearTargetCityList();
                AwardVo vo = Proxies.player.UpdateAssets(recv.param);
                messages.down.ArriveNow msg = recv.param as messages.down.ArriveNow;
                // Kept in a field because the zone is applied later, by FeiStep, when the
                // transition animation calls back.
                feiZone = msg.zone;
                
                Proxies.ani.ShowAward(vo);
                Panel.CloseLv(MonoWapper.LayerDistance.Lv1);
                scene.SceneChangeAni.Play(FeiStep);//飞到指定城市
            }
        }
        private void FeiStep()
        {
            Proxies.player.ChangeZone(feiZone);
        }

        /// <summary>
        /// 刷新坐标
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetCurrPos(int x, int y)
        {
            this.lx = x;
            this.ly = y;
            Dispatch("pos_change");

        }

        /// <summary>
        /// 获取直接距离
        /// </summary>
        /// <param name="city"></param>
        /// <param name="shipSpeed"></param>
        /// <returns></returns>
        public int GetCityDistanceTime(protobufdata.Param.City city, int shipSpeed)
        {
            float result;
            // Distance is measured from the current city when the player is in one, otherwise from
            // lx, ly.
            if (Proxies.player.vo.zone.type == constant.ZoneType.ZONE_TYPE_CITY )//是城市
            {
                result = CityDistance.GetDistance(CityData.GetCityById(Proxies.player.vo.zone.cityid), city);
            }
            else
            {
                result = CityDistance.GetDistance(this.lx, this.ly, city);
            }

            // Example: distance 100 and shipSpeed 4 give 100 * 0.32 * 1000 = 32000, then 32000 / 4
            // = 8000.
            float sp = result * 0.32f * 1000;//路程1000毫秒/级
            // The cast truncates sp before the integer division, which drops any remainder; a
            // shipSpeed of 0 throws.
            int dspeed = (int)sp / shipSpeed;//移动性能
            return dspeed;
        }
        /// <summary>
        /// 某个城市是否在游戏中开启
        /// </summary>
        /// <param name="city"></param>
        /// <returns></returns>
        private bool IsCityOpen(City city)
        {
            // Cities whose is_entry is not CITY count as open without a check; CITY entries must
            // appear in openCities.
            if (city.is_entry != constant.CityEntry.CITY)//普通城市，可以直接飞
                return true;
            //需要判断有没有开启
            foreach (var item in Proxies.player.vo.openCities)
            {
                int openid = item;
                if (city.id == openid)
                    return true;
            }
            return false;
        }
    }
}
