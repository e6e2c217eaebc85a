/*
 * Static registry through which client code reaches the data proxies. Most proxies are created
 * lazily on first access, and Init fills them from the login PlayGame message in a fixed order,
 * with the player proxy first. The remaining fields are created during type initialization and
 * need no Init.
 */
namespace managers
{
    public class Proxies
    {
        private static MySaveProxy _save;
        private static PlayerProxy _player;
        private static ItemProxy _item;
        private static ShipProxy _ship;
        private static CaptainProxy _captain;
        private static TaskProxy _task;
        private static ActProxy _act;
        private static GoodsProxy _goods;
        private static RoleProxy _role;
        private static FightProxy _fight;
        private static DialogProxy _dialog;
        private static MailProxy _mail;
        private static PayProxy _pay;
        private static MenuProxy _menu;
        private static MapProxy _map;
		private static SceneProxy _scene;
        private static NoticeProxy _notice;
        private static SoundProxy _sound;

        public static void Init(messages.down.PlayGame vo) 
        {
            // The player proxy is set up first, so proxies that read player data during or after
            // their own setup find it filled.
            player.Init(vo);
            save.Init(vo.data1, vo.data2);
            ship.Init(vo.shiplist, vo.masterList);
            item.Init(vo.itemlist);
            goods.Init(vo.openGoods);
            captain.Init(vo.captainlist);
            task.Init(vo.mainTask, vo.dailyTask, vo.rewardTask, vo.achievement);
            act.Init(vo.actlist);
            notice.Init();
            fight.Init();
            dialog.Init();
            mail.Init();
            pay.Init();
            sound.Init();
            // ani is one of the eagerly created fields, so it exists here without a lazy getter.
            ani.Init();
        }
   
        public static MySaveProxy save
        {
            // Each getter creates its proxy on first read and returns the same instance
            // afterwards; nothing in this class resets them.
            get { return _save ?? (_save = new MySaveProxy()); }
        }
        public static PlayerProxy player
        {
            get { return _player ?? (_player = new PlayerProxy()); }
        }
        public static ItemProxy item
        {
            get { return _item ?? (_item = new ItemProxy()); }
        }
        public static ShipProxy ship
        {
            get { return _ship ?? (_ship = new ShipProxy()); }
        }
        public static CaptainProxy captain
        {
            get { return _captain ?? (_captain = new CaptainProxy()); }
        }
        public static TaskProxy task
        {
            get { return _task ?? (_task = new TaskProxy()); }
        }
        public static ActProxy act
        {
            get { return _act ?? (_act = new ActProxy()); }
        }
		public static GoodsProxy goods
        {
            get { return _goods ?? (_goods = new GoodsProxy()); }
        }
        public static RoleProxy role {
            get { return _role ?? (_role = new RoleProxy()); }
        }
        public static FightProxy fight
        {
            get { return _fight ?? (_fight = new FightProxy()); }
        }
        public static DialogProxy dialog {
            get { return _dialog ?? (_dialog = new DialogProxy()); }
        }
        public static MailProxy mail
        {
            get { return _mail ?? (_mail = new MailProxy()); }
        }
        public static PayProxy pay
        {
            get { return _pay ?? (_pay = new PayProxy()); }
        }
        public static MenuProxy menu
        {
            get { return _menu ?? (_menu = new MenuProxy()); }
        }
        public static MapProxy map {
            get { return _map ?? (_map = new MapProxy()); }
        }
		/// <summary>
		/// role, menu, map and scene are not touched by Init and are built on first read.
		/// </summary>
		public static SceneProxy scene
        {
            // Creating the scene proxy subscribes it to the player's ZONE_CHANGE, so zone changes
            // load scenes only after this getter has been read once.
            get { return _scene ?? (_scene = new SceneProxy()); }
        }
        public static NoticeProxy notice
        {
            get { return _notice ?? (_notice = new NoticeProxy()); }
        }
        public static SoundProxy sound
        {
            get { return _sound ?? (_sound = new SoundProxy()); }
        }
        

        #region 官方配置参数
        /// <summary>
        /// The instances below are created with the class's static fields, before any Init call.
        /// </summary>
        public static LogProxy log = new LogProxy();
        #endregion

        #region 资源修正
        public static ResProxy res = new ResProxy();
        public static LocalDataProxy localData = new LocalDataProxy();
        #endregion

        #region 数据存储模块
        public static DataProxy data = new DataProxy();
        #endregion

        #region 服务器选择
        public static ConfigProxy conf = new ConfigProxy();
        #endregion

        public static PlatProxy plat = new PlatProxy();

        public static PluginProxy plugin = new PluginProxy();

        public static AniProxy ani = new AniProxy();
    }
}
