/*
 * Fills a given set of icons with a task's reward: money, feiqian, honor and the parsed items go
 * into one AwardIconVo, which DisStyle.ShowAwardIcons renders.
 */
using framework.utils;
using static protobufdata.Param;
using System.Collections.Generic;
using uihandler;
using uihandler.vo;

namespace task.ui
{
    public class TaskAwardUI
    {
        /// <summary>
        /// Keeps the icon list from the last Show call.
        /// </summary>
        private List<Icon> iconList;

        public TaskAwardUI()
        {
        }

        public void Show(protobufdata.Param.Task data, List<Icon> iconList)
        {
            this.iconList = iconList;
            AwardIconVo vo = new AwardIconVo();
            vo.iconList = iconList;
            vo.money = data.money;
            vo.feiqian = data.feiqian;
            vo.honor = data.honor;
            vo.items = ProtobufUtils.GetItems(data.item);
            DisStyle.ShowAwardIcons(vo);
        }

    }
}
