/*
 * Defines the command names as static string fields whose values match their own names, gathers
 * them into CMD.ALL, and maps a subset of them to Chinese label text in CMDTips. The static
 * constructor of CMDTips builds its label dictionary and its not-log list from CMD's fields.
 * Reading those fields makes CMD initialize first, so its strings become the keys. Callers turn a
 * command string into label text with GetTips, which falls back to the command itself when no
 * label exists. They ask CanLog whether a command should be logged, and it returns false only for
 * the two commands in the not-log list.
 */
using System.Collections.Generic;

namespace messages
{
    /// <summary>
    /// Holds one public static string per command, and each value is the same text as its field
    /// name, so CMD.Reg is "Reg". ALL and the CMDTips keys copy these values when their types
    /// initialize. A field reassigned after that point leaves those collections holding the earlier
    /// string.
    /// </summary>
    public class CMD
    {
        /// <summary>
        /// Field order matters for ALL below, which reads these fields during CMD's type
        /// initialization. Static field initializers run from top to bottom, so a field declared
        /// below ALL would still be null when ALL copies it.
        /// </summary>
        public static string Reg = "Reg";
        public static string HeartBeat = "HeartBeat";
        public static string PlayGame = "PlayGame";
        /// <summary>
        /// Zone has no entry in CMDTips.ALL, so CMDTips.GetTips("Zone") returns "Zone" itself. The
        /// same fallback applies to every name left out of that dictionary, such as CaptainInfo and
        /// Pos.
        /// </summary>
        public static string Zone = "Zone";
        public static string ExAddSnum = "ExAddSnum";
        public static string CaptainInfo = "CaptainInfo";
        public static string EquipDetail = "EquipDetail";
        public static string Cargo = "Cargo";
        public static string ShipDetail = "ShipDetail";
        public static string ExitGame = "ExitGame";
        public static string SceneDone = "SceneDone";
        public static string Pos = "Pos";
        /// <summary>
        /// SceneLineUp is one of the two entries in CMDTips.NotLog, so CMDTips.CanLog returns false
        /// for it even though it also has a label in CMDTips.ALL.
        /// </summary>
        public static string SceneLine = "SceneLine";
        public static string SceneStop = "SceneStop";
        public static string SceneLineUp = "SceneLineUp";
        public static string EnterInfo = "EnterInfo";
        /// <summary>
        /// SceneAoi is the other entry in CMDTips.NotLog, so CanLog("SceneAoi") returns false.
        /// </summary>
        public static string SceneAoi = "SceneAoi";
        public static string ArriveNotify = "ArriveNotify";
        public static string Arrive = "Arrive";
        public static string RoadEvent = "RoadEvent";
        public static string ArrivePort = "ArrivePort";
        public static string ArriveNow = "ArriveNow";
        public static string LeavePort = "LeavePort";
        public static string ChatMessageLaba = "ChatMessageLaba";
        public static string WhereTrade = "WhereTrade";
        public static string EpData = "EpData";
        public static string BuyInfo = "BuyInfo";
        public static string SellInfo = "SellInfo";
        public static string ExEnter = "ExEnter";
        public static string ExBuy = "ExBuy";
        public static string ExSell = "ExSell";
        public static string ExUnlock = "ExUnlock";
        public static string EgEnter = "EgEnter";
        public static string EgUpdate = "EgUpdate";
        public static string EpCity = "EpCity";
        public static string IdNum = "IdNum";
        public static string Fsa = "Fsa";
        public static string Strength = "Strength";
        public static string UpdateItem = "UpdateItem";
        public static string Gm = "Gm";
        public static string Recycle = "Recycle";
        public static string StockUnlock = "StockUnlock";
        public static string Booty = "Booty";
        public static string SceneWatch = "SceneWatch";
        public static string ReplaceShip = "ReplaceShip";
        public static string Compose = "Compose";
        public static string UpgradeTree = "UpgradeTree";
        public static string HangStart = "HangStart";
        public static string HangStop = "HangStop";
        public static string HangFast = "HangFast";
        public static string UpdateShip = "UpdateShip";
        public static string Upgrade = "Upgrade";
        public static string UseShipExp = "UseShipExp";
        public static string ShopTab = "ShopTab";
        public static string ShopGoods = "ShopGoods";
        public static string ShopEnter = "ShopEnter";
        public static string ShopBuy = "ShopBuy";
        public static string UseDepot = "UseDepot";
        public static string Boatyard = "Boatyard";
        public static string PubWatch = "PubWatch";
        public static string RefreshPub = "RefreshPub";
        public static string AutoRefreshPub = "AutoRefreshPub";
        public static string Hire = "Hire";
        public static string Fire = "Fire";
        public static string CaptainDemote = "CaptainDemote";
        public static string CaptainUpgrade = "CaptainUpgrade";
        public static string CaptainExcite = "CaptainExcite";
        public static string CaptainExciteDetail = "CaptainExciteDetail";
        public static string UpStar = "UpStar";
        public static string BuyDirect = "BuyDirect";
        public static string Study = "Study";
        public static string Annul = "Annul";
        public static string UpKungfu = "UpKungfu";
        public static string Equip = "Equip";
        public static string Unequip = "Unequip";
        public static string EquipAll = "EquipAll";
        public static string UnequipAll = "UnequipAll";
        public static string EventEnd = "EventEnd";
        public static string Rob = "Rob";
        public static string Fighter = "Fighter";
        public static string Act = "Act";
        public static string Pk = "Pk";
        public static string PkAniEnd = "PkAniEnd";
        /// <summary>
        /// ChooseInfo maps to an empty string in CMDTips.ALL, so GetTips returns "" for it instead
        /// of falling back to "ChooseInfo". EventInfo and FbAddNum behave the same way.
        /// </summary>
        public static string ChooseInfo = "ChooseInfo";
        public static string PkEnd = "PkEnd";
        public static string GoodsChoose = "GoodsChoose";
        public static string GoodsUndo = "GoodsUndo";
        public static string ChooseUpdate = "ChooseUpdate";
        public static string ChooseEnd = "ChooseEnd";
        public static string Bao = "Bao";
        public static string ShowExpEnd = "ShowExpEnd";
        public static string MoveStart = "MoveStart";
        public static string Sos = "Sos";
        public static string Help = "Help";
        /// <summary>
        /// Look and FightWatch are mapped to the same label text in CMDTips.ALL, so the label alone
        /// does not tell these two commands apart in output.
        /// </summary>
        public static string Look = "Look";
        public static string PkJoin = "PkJoin";
        public static string UserBrief = "UserBrief";
        public static string EventInfo = "EventInfo";
        public static string RankList = "RankList";
        public static string ShipBrief = "ShipBrief";
        public static string CaptainBrief = "CaptainBrief";
        public static string RobQuick = "RobQuick";
        public static string ChatMessageCamp = "ChatMessageCamp";
        public static string ChatMessagePrivate = "ChatMessagePrivate";
        public static string CampProfitWatch = "CampProfitWatch";
        public static string CampProfitUpdate = "CampProfitUpdate";
        public static string CampProfitEnd = "CampProfitEnd";
        public static string MailUpdate = "MailUpdate";
        public static string OpenMail = "OpenMail";
        public static string DeleteMail = "DeleteMail";
        public static string ReadMail = "ReadMail";
        public static string WriteMail = "WriteMail";
        public static string GetMailAccessory = "GetMailAccessory";
        public static string GetMailAccessoryAll = "GetMailAccessoryAll";
        public static string Strengthen = "Strengthen";
        public static string FbAddNum = "FbAddNum";
        public static string FubenWatch = "FubenWatch";
        public static string GoFuben = "GoFuben";
        public static string LeaveRoad = "LeaveRoad";
        public static string TreasureChoose = "TreasureChoose";
        public static string TreasureTransfer = "TreasureTransfer";
        public static string TreasureUndo = "TreasureUndo";
        public static string TreasureEnd = "TreasureEnd";
        public static string FubenUI = "FubenUI";
        public static string CompleteFuben = "CompleteFuben";
        public static string UseCaptainExp = "UseCaptainExp";
        public static string TaskInfo = "TaskInfo";
        public static string TaskUpdate = "TaskUpdate";
        public static string MainTaskSubmit = "MainTaskSubmit";
        public static string DailyTaskSubmit = "DailyTaskSubmit";
        public static string RewardTaskSubmit = "RewardTaskSubmit";
        public static string RewardTaskChange = "RewardTaskChange";
        public static string AchievementSubmit = "AchievementSubmit";
        public static string MySave = "MySave";
        public static string Announcement = "Announcement";
        public static string DeleteMailAll = "DeleteMailAll";
        public static string WhisperData = "WhisperData";
        public static string OpenWhisper = "OpenWhisper";
        public static string DeleteWhisper = "DeleteWhisper";
        public static string ReadWhisper = "ReadWhisper";
        public static string WriteWhisper = "WriteWhisper";
        public static string UserFinder = "UserFinder";
        public static string PurchaseUI = "PurchaseUI";
        public static string Purchase = "Purchase";
        public static string PurchaseOK = "PurchaseOK";
        public static string PurchaseCardUI = "PurchaseCardUI";
        public static string PurchaseCard = "PurchaseCard";
        public static string PurchaseCardOK = "PurchaseCardOK";
        public static string SIdNumNum = "SIdNumNum";
        public static string VipUI = "VipUI";
        public static string GetVipGift = "GetVipGift";
        public static string FirstRechargeUI = "FirstRechargeUI";
        public static string GetFirstRecharge = "GetFirstRecharge";
        public static string PurchaseWeixin = "PurchaseWeixin";
        public static string PurchaseWeixinOrder = "PurchaseWeixinOrder";
        public static string CampProfitToast = "CampProfitToast";
        public static string CampProfitChampion = "CampProfitChampion";
        public static string DareEnter = "DareEnter";
        public static string DareLeave = "DareLeave";
        public static string DareAward = "DareAward";
        public static string DareRankList = "DareRankList";
        public static string Dare = "Dare";
        public static string DareEnd = "DareEnd";
        public static string DareRankUpdate = "DareRankUpdate";
        public static string DareMsgUpdate = "DareMsgUpdate";
        public static string FightWatch = "FightWatch";
        public static string ActInfo = "ActInfo";
        public static string ActWeekUpdate = "ActWeekUpdate";
        public static string ActBossUpdate = "ActBossUpdate";
        public static string ActBossWatch = "ActBossWatch";
        public static string ActUpdate = "ActUpdate";
        public static string TimedActUI = "TimedActUI";
        public static string TimedLoginWatch = "TimedLoginWatch";
        public static string TimedLoginAward = "TimedLoginAward";
        public static string TimedActUpdate = "TimedActUpdate";

        /// <summary>
        /// Lists every command name in the same order as the fields above, copied once during CMD's
        /// type initialization. A new command needs both a field above and a matching entry here,
        /// or ALL will not include it. Because the array holds the strings read at initialization,
        /// a later assignment to a field does not change the matching element.
        /// </summary>
        public static string[] ALL = new string[]{Reg,  HeartBeat,  PlayGame,  Zone,  ExAddSnum,  CaptainInfo,  EquipDetail,  Cargo,  ShipDetail,  ExitGame,  SceneDone,  Pos,  SceneLine,  SceneStop,  SceneLineUp,  EnterInfo,  SceneAoi,  ArriveNotify,  Arrive,  RoadEvent,  ArrivePort,  ArriveNow,  LeavePort,  ChatMessageLaba,  WhereTrade,  EpData,  BuyInfo,  SellInfo,  ExEnter,  ExBuy,  ExSell,  ExUnlock,  EgEnter,  EgUpdate,  EpCity,  IdNum,  Fsa,  Strength,  UpdateItem,  Gm,  Recycle,  StockUnlock,   Booty,  SceneWatch,  ReplaceShip,  Compose,  UpgradeTree,  HangStart,  HangStop,  HangFast,  UpdateShip,  Upgrade,  UseShipExp,  ShopTab,  ShopGoods,  ShopEnter,  ShopBuy,  UseDepot,  Boatyard,  PubWatch,  RefreshPub,  AutoRefreshPub,  Hire,  Fire,  CaptainDemote,  CaptainUpgrade,  CaptainExcite,  CaptainExciteDetail,  UpStar,  BuyDirect,  Study,  Annul,  UpKungfu,  Equip,  Unequip,  EquipAll,  UnequipAll,  EventEnd,  Rob,  Fighter,  Act,  Pk,  PkAniEnd,  ChooseInfo,  PkEnd,  GoodsChoose,  GoodsUndo,  ChooseUpdate,  ChooseEnd,  Bao,  ShowExpEnd,  MoveStart,  Sos,  Help,  Look,  PkJoin,  UserBrief,  EventInfo,  RankList,  ShipBrief,  CaptainBrief,  RobQuick,  ChatMessageCamp,  ChatMessagePrivate,  CampProfitWatch,  CampProfitUpdate,  CampProfitEnd,  MailUpdate,  OpenMail,  DeleteMail,  ReadMail,  WriteMail,  GetMailAccessory,  GetMailAccessoryAll,  Strengthen,  FbAddNum,  FubenWatch,  GoFuben,  LeaveRoad,  TreasureChoose,  TreasureTransfer,  TreasureUndo,  TreasureEnd,  FubenUI,  CompleteFuben,  UseCaptainExp,  TaskInfo,  TaskUpdate,  MainTaskSubmit,  DailyTaskSubmit,  RewardTaskSubmit,  RewardTaskChange,  AchievementSubmit,  MySave,  Announcement,  DeleteMailAll,  WhisperData,  OpenWhisper,  DeleteWhisper,  ReadWhisper,  WriteWhisper,  UserFinder,  PurchaseUI,  Purchase,  PurchaseOK,  PurchaseCardUI,  PurchaseCard,  PurchaseCardOK,  SIdNumNum,  VipUI,   GetVipGift,   FirstRechargeUI,   GetFirstRecharge,   PurchaseWeixin,   PurchaseWeixinOrder,   CampProfitToast,   CampProfitChampion,   DareEnter,   DareLeave,   DareAward,   DareRankList,   Dare,   DareEnd,   DareRankUpdate,   DareMsgUpdate,   FightWatch,   ActInfo,   ActWeekUpdate,   ActBossUpdate,   ActBossWatch,   ActUpdate,   TimedActUI,   TimedLoginWatch,   TimedLoginAward,   TimedActUpdate};
    }

    /// <summary>
    /// Provides label lookup and a logging filter for command strings. Both collections are built
    /// once in the static constructor before any member here is used.
    /// </summary>
    public class CMDTips
    {
        /// <summary>
        /// Maps a command string to its label text, keyed by the values of CMD's fields. Keys
        /// compare by exact, case-sensitive text, so "HeartBeat" finds an entry while "heartbeat"
        /// does not. Not every command has a key, and a few keys map to an empty string.
        /// </summary>
        public static Dictionary<string, string> ALL;
        /// <summary>
        /// Runs once, before the first use of ALL, GetTips or CanLog, and is the only place the two
        /// collections are assigned. Reading CMD.Reg and the other fields here triggers CMD's own
        /// initialization first, so the keys are the field values rather than null. If this
        /// constructor throws, every later access to CMDTips fails with
        /// TypeInitializationException.
        /// </summary>
        static CMDTips()
        {
            // The collection initializer calls Add for each pair. Add throws on a key that is
            // already present, so listing a command twice here would make the static constructor
            // fail and leave the whole class unusable.
            ALL = new Dictionary<string, string>
            {
                {CMD.Reg, "注册"},
                {CMD.HeartBeat, "心跳"},
                {CMD.PlayGame, "登录"},
                {CMD.ExAddSnum, "增加贸易次数"},
                {CMD.SceneDone, "场景初始化完成"},
                {CMD.SceneLine, "近海航线"},
                {CMD.SceneStop, "近海停止"},
                {CMD.SceneLineUp, "航线更新"},
                {CMD.SceneAoi, "近海视野"},
                {CMD.Arrive, "公海到达"},
                {CMD.RoadEvent, "玩家事件"},
                {CMD.ArrivePort, "城市(公海入口等)到达"},
                {CMD.ArriveNow, "立即到达"},
                {CMD.LeavePort, "离开城市"},
                {CMD.ChatMessageLaba, "喇叭聊天消息"},
                {CMD.ExEnter, "进入交易所"},
                {CMD.ExBuy, "购买货物"},
                {CMD.ExSell, "出售货物"},
                {CMD.ExUnlock, "解锁货物"},
                {CMD.EgEnter, "进入卖出导航"},
                {CMD.EgUpdate, "卖出导航更新"},
                {CMD.EpCity, "买入导航查询城市"},
                {CMD.Fsa, "公告"},
                {CMD.Recycle, "回收"},
                {CMD.StockUnlock, "解锁仓库格子"},
                {CMD.SceneWatch, "近海观察玩家信息"},
                {CMD.ReplaceShip, "更换船只"},
                {CMD.Compose, "合成船只"},
                {CMD.UpgradeTree, "进入造船厂"},
                {CMD.HangStart, "近海挂机开始"},
                {CMD.HangStop, "近海挂机停止"},
                {CMD.HangFast, "近海挂机加速"},
                {CMD.Upgrade, "一键升满级船只"},
                {CMD.UseShipExp, "使用船只经验卡"},
                {CMD.ShopEnter, "进入商城"},
                {CMD.ShopBuy, "商城购买"},
                {CMD.UseDepot, "使用道具"},
                {CMD.Boatyard, "造船厂船只信息"},
                {CMD.PubWatch, "查看雇佣"},
                {CMD.RefreshPub, "刷新雇佣"},
                {CMD.AutoRefreshPub, "自动刷新雇佣"},
                {CMD.Hire, "雇佣"},
                {CMD.Fire, "解雇"},
                {CMD.CaptainDemote, "重练"},
                {CMD.CaptainUpgrade, "升级"},
                {CMD.CaptainExcite, "定向激发"},
                {CMD.CaptainExciteDetail, "定向激发详情"},
                {CMD.UpStar, "升星"},
                {CMD.BuyDirect, "购买道具"},
                {CMD.Study, "学习技能"},
                {CMD.Annul, "废除技能"},
                {CMD.UpKungfu, "升级技能"},
                {CMD.Equip, "装备"},
                {CMD.Unequip, "卸装"},
                {CMD.EquipAll, "自动装备"},
                {CMD.UnequipAll, "全部卸装"},
                {CMD.EventEnd, "打完npc"},
                {CMD.Rob, "打人"},
                {CMD.Pk, "战斗开始"},
                {CMD.PkAniEnd, "战斗动画完成"},
                {CMD.ChooseInfo, ""},
                {CMD.PkEnd, "战斗结束"},
                {CMD.GoodsChoose, "抢劫货物"},
                {CMD.GoodsUndo, "抢劫撤销"},
                {CMD.ChooseUpdate, "抢劫货物更新"},
                {CMD.ChooseEnd, "结束抢劫"},
                {CMD.Bao, "战报"},
                {CMD.ShowExpEnd, "战斗结算完成"},
                {CMD.MoveStart, "开始移动"},
                {CMD.Sos, "求救"},
                {CMD.Help, "救援"},
                {CMD.Look, "观战"},
                {CMD.PkJoin, "加入到战斗"},
                {CMD.UserBrief, "聊天查看玩家信息"},
                {CMD.EventInfo, ""},
                {CMD.RankList, "排名查询"},
                {CMD.ShipBrief, "船只信息查看"},
                {CMD.CaptainBrief, "船长信息查看"},
                {CMD.ChatMessageCamp, "势力聊天消息"},
                {CMD.ChatMessagePrivate, "私聊聊天消息"},
                {CMD.MailUpdate, "邮件状态更新"},
                {CMD.OpenMail, "打开邮件"},
                {CMD.DeleteMail, "删除邮件"},
                {CMD.ReadMail, "读取邮件"},
                {CMD.WriteMail, "写邮件"},
                {CMD.GetMailAccessory, "获取附件"},
                {CMD.GetMailAccessoryAll, "获取全部附件"},
                {CMD.Strengthen, "强化"},
                {CMD.FbAddNum, ""},
                {CMD.FubenWatch, "副本查看"},
                {CMD.GoFuben, "进入副本"},
                {CMD.LeaveRoad, "离开公海"},
                {CMD.TreasureChoose, "拾取战利品"},
                {CMD.TreasureTransfer, "传送战利品"},
                {CMD.TreasureUndo, "取消拾取"},
                {CMD.TreasureEnd, "拾取结束"},
                {CMD.FubenUI, "副本界面"},
                {CMD.CompleteFuben, "立即完成副本"},
                {CMD.UseCaptainExp, "使用船长升级卡"},
                {CMD.TaskUpdate, "任务变化"},
                {CMD.MainTaskSubmit, "提交主线任务"},
                {CMD.DailyTaskSubmit, "提交日常任务"},
                {CMD.RewardTaskSubmit, "提交悬赏任务"},
                {CMD.RewardTaskChange, "更换悬赏任务"},
                {CMD.AchievementSubmit, "提交成就"},
                {CMD.Announcement, "面板公告"},
                {CMD.DeleteMailAll, "批量删除邮件"},
                {CMD.OpenWhisper, "打开私聊"},
                {CMD.DeleteWhisper, "删除私聊"},
                {CMD.ReadWhisper, "读取私聊"},
                {CMD.WriteWhisper, "发送私聊"},
                {CMD.UserFinder, "检查玩家"},
                {CMD.PurchaseUI, "进入获得金币"},
                {CMD.Purchase, "购买金币"},
                {CMD.PurchaseOK, "购买金币反馈"},
                {CMD.PurchaseCardUI, "进入购买月卡"},
                {CMD.PurchaseCard, "购买月卡"},
                {CMD.PurchaseCardOK, "购买月卡反馈"},
                {CMD.VipUI, "进入vip"},
                {CMD.GetVipGift, "领取vip奖励"},
                {CMD.FirstRechargeUI, "进入首充"},
                {CMD.GetFirstRecharge, "领取首次奖励"},
                {CMD.PurchaseWeixin, "微信支付"},
                {CMD.PurchaseWeixinOrder, "微信下单"},
                {CMD.CampProfitUpdate, "更新势力获利"},
                {CMD.CampProfitToast, "贸易获利消息"},
                {CMD.CampProfitChampion, "贸易战昨日冠军查看"},
                {CMD.DareEnter, "进入挑战界面"},
                {CMD.DareLeave, "离开挑战界面"},
                {CMD.DareAward, "领取挑战奖励"},
                {CMD.DareRankList, "查看挑战排名"},
                {CMD.Dare, "挑战"},
                {CMD.DareEnd, "挑战结束"},
                {CMD.DareRankUpdate, "挑战排名更新"},
                {CMD.DareMsgUpdate, "挑战日志更新"},
                {CMD.FightWatch, "观战"},
             
            };
            // Holds the commands that should be kept out of logs, and CanLog checks membership
            // here. Entries match by exact string, so a command added here is silenced whether or
            // not it has a label in ALL.
            NotLog = new List<string>
            {
                CMD.SceneLineUp,
                CMD.SceneAoi,

            };
        }

        /// <summary>
        /// Returns the label for cmd when ALL has a key for it, or cmd unchanged otherwise. For
        /// example, GetTips("Zone") gives "Zone", and GetTips("ChooseInfo") gives "" because its
        /// key exists with an empty label. A null cmd makes ContainsKey throw ArgumentNullException
        /// instead of falling through.
        /// </summary>
        public static string GetTips(string cmd)
        {
            // The check comes before the indexer, so names without a label never reach the indexer
            // and it does not throw KeyNotFoundException.
            if (ALL.ContainsKey(cmd))
            {
                return ALL[cmd];
            }
            // Returning the command itself means a command added to CMD without a matching label
            // still yields readable text, its own name, to the caller.
            return cmd;

        }

        /// <summary>
        /// Declared without an initializer and assigned only in the static constructor above, which
        /// runs before CanLog can read it. Being private, it can only change inside this class.
        /// </summary>
        private static List<string> NotLog;

        /// <summary>
        /// Returns true unless cmd is in NotLog, so CanLog("SceneAoi") is false and CanLog("Pos")
        /// is true. The check does not consult ALL, so a command with no label can still be logged.
        /// </summary>
        public static bool CanLog(string cmd)
        {
            // List.Contains scans the list with case-sensitive string equality. A null cmd matches
            // nothing in the list, so CanLog returns true rather than throwing.
            return !NotLog.Contains(cmd);
        }
    }
}
