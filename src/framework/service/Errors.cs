/*
 * Turns numeric status codes from the server into display text, using three lookup tables keyed by
 * the code's decimal string. The static constructor fills the tables once and passes each message
 * through C.c. CheckOk is the usual entry point: it accepts a RecvEvent with status 0. On any
 * other status it calls ShowGameError, which fetches the text through ReadError from GAME_ERRORS
 * and shows it with Alert.ShowNotice.
 */
using System.Collections.Generic;
using service.events;
using uihandler;
using framework.log;
using framwork.cc;
#pragma warning disable 168
#pragma warning disable 219
namespace framework.service
{
	class Errors
	{
		/// <summary>
		/// Messages for the self-login flow, keyed by decimal strings such as "1".
		/// </summary>
		public static Dictionary<string, string> LOGINSELF_ERRORS;
		
		/// <summary>
		/// Registration and role-creation messages; "1" to "14" carry the same text as GAME_ERRORS,
		/// and "500" appears only in this table.
		/// </summary>
		public static Dictionary<string, string> REG_ERRORS;
		
		/// <summary>
		/// Default table for ReadError. The numbering has gaps (55, 56, 58-60, 97, 103, 108-110 and
		/// 112 are absent), so those codes fall through to the generic "Error Code" text.
		/// </summary>
		public static Dictionary<string, string> GAME_ERRORS;
		
		/// <summary>
		/// Equals the GAME_ERRORS key "24", whose text holds a {0} placeholder; ReadError returns
		/// it unformatted, so the caller must fill it with string.Format, as it must for "35".
		/// </summary>
		public const int ERROR_EX_SELL_ZONE = 24;
		
		/// <summary>
		/// Runs once before the first use of any static member, so C.c is applied at that moment
		/// and the text stays fixed from then on.
		/// </summary>
		static Errors()
		{
			LOGINSELF_ERRORS = new Dictionary<string, string> {
				{
					"1", C.c("帐号或密码错误")
				},
				{
					"2", "未激活内测"
				},
				{
					"3", C.c("校验码错误")
				},
				{
					"4", C.c("帐号已经存在")
				}
			};
			REG_ERRORS = new Dictionary<string, string> {
				{
					"1", C.c("参数错误")
				},
				{
					"2", C.c("账号名为空")
				},
				{
					"3", C.c("账号异常，请联系客服恢复")
				},
				{
					"4", C.c("抱歉！您被封号，请联系运营解封。")
				},
				{
					"5", C.c("角色名为空")
				},
				{
					"6", C.c("角色名太长")
				},
				{
					"7", C.c("阵营ID为空")
				},
				{
					"8", C.c("角色名包含屏蔽字")
				},
				{
					"9", C.c("角色名含有特殊符号")
				},
				{
					"10", C.c("账号ID无法获取")
				},
				{
					"11", C.c("该账号已经建立角色")
				},
				{
					"12", C.c("角色名重复")
				},
				{
					"13", C.c("创建角色失败")
				},
				{
					"14", C.c("无玩家")
				},
				{
					"500", C.c("无法连接服务器")
				}
			};
			GAME_ERRORS = new Dictionary<string, string> {
				{
					"1", C.c("参数错误")
				},
				{
					"2", C.c("账号名为空")
				},
				{
					"3", C.c("账号异常，请联系客服恢复")
				},
				{
					"4", C.c("抱歉！您被封号，请联系运营解封。")
				},
				{
					"5", C.c("角色名为空")
				},
				{
					"6", C.c("角色名太长")
				},
				{
					"7", C.c("阵营ID为空")
				},
				{
					"8", C.c("角色名包含屏蔽字")
				},
				{
					"9", C.c("角色名含有特殊符号")
				},
				{
					"10", C.c("账号ID无法获取")
				},
				{
					"11", C.c("该账号已经建立角色")
				},
				{
					"12", C.c("角色名重复")
				},
				{
					"13", C.c("创建角色失败")
				},
				{
					"14", C.c("无玩家")
				},
				{
					"15", C.c("位置错误")
				},
				{
					"16", C.c("无目标")
				},
				{
					"17", C.c("银币不够")
				},
				{
					"18", C.c("金币不够")
				},
				{
					"19", C.c("距离太远，不起作用")
				},
				{
					"20", C.c("无商品")
				},
				{
					"21", C.c("商品未解锁")
				},
				{
					"22", C.c("商品已经被买空")
				},
				{
					"23", C.c("船仓已满")
				},
				{
					"24", C.c("这些货物只能在{0}卖出")
				},
				{
					"25", C.c("商品已解锁")
				},
				{
					"26", C.c("需先通过【合成】功能解锁配方")
				},
				{
					"27", C.c("GM命令被禁用")
				},
				{
					"28", C.c("无道具")
				},
				{
					"29", C.c("该物品不能回收")
				},
				{
					"30", C.c("已开完所有格子")
				},
				{
					"31", C.c("格子已超过上限，无法开启")
				},
				{
					"32", C.c("舰队中至少需要1艘舰船才能出港")
				},
				{
					"33", C.c("无合成")
				},
				{
					"34", C.c("贸易等级不够")
				},
				{
					"35", C.c("该船只能制造{0}艘")
				},
				{
					"36", C.c("材料船不够")
				},
				{
					"37", C.c("未处于挂机中")
				},
				{
					"38", C.c("无船只")
				},
				{
					"39", C.c("已经达到等级上限")
				},
				{
					"40", C.c("商品每日限量，请明天再来")
				},
				{
					"41", C.c("使用仓库道具类型错误")
				},
				{
					"42", C.c("使用仓库道具等级不够")
				},
				{
					"43", C.c("无船长")
				},
				{
					"44", C.c("雇佣数量已达上限")
				},
				{
					"45", C.c("不能解雇玩家船长")
				},
				{
					"46", C.c("没有升级")
				},
				{
					"47", C.c("船长等级不能超过贸易等级3级")
				},
				{
					"48", C.c("参数不够")
				},
				{
					"49", C.c("不能升星")
				},
				{
					"50", C.c("技能书类型错误")
				},
				{
					"51", C.c("船长等级不够")
				},
				{
					"52", C.c("技能位不够")
				},
				{
					"53", C.c("无技能")
				},
				{
					"54", C.c("玩家忙")
				},
				{
					"57", C.c("船只等级不足")
				},
				{
					"61", C.c("对方玩家忙")
				},
				{
					"62", C.c("需同一公会")
				},
				{
					"63", C.c("登录后不能立即发生战斗")
				},
				{
					"64", C.c("攻击冷却中")
				},
				{
					"65", C.c("不能攻击自己")
				},
				{
					"66", C.c("不能攻击，对方玩家处于其他状态")
				},
				{
					"67", C.c("公海出入口处无法战斗")
				},
				{
					"68", C.c("等级太低，无法靠近战斗")
				},
				{
					"69", C.c("双方都在30级以上才能攻击")
				},
				{
					"70", C.c("不能攻击同势力玩家")
				},
				{
					"71", C.c("不在战斗中")
				},
				{
					"72", C.c("非胜方")
				},
				{
					"73", C.c("手动选取无效，已经由系统自动结束选取")
				},
				{
					"74", C.c("无战利品")
				},
				{
					"75", C.c("空间满")
				},
				{
					"76", C.c("未选取战利品")
				},
				{
					"77", C.c("手动结束选取无效，已经由系统自动结束选取")
				},
				{
					"78", C.c("战斗未结束")
				},
				{
					"79", C.c("主动攻击时不能呼救")
				},
				{
					"80", C.c("已经呼救过了")
				},
				{
					"81", C.c("不是同一势力")
				},
				{
					"82", C.c("目标玩家不处于呼救状态")
				},
				{
					"83", C.c("战力过低，无法救援")
				},
				{
					"84", C.c("没有此玩家")
				},
				{
					"85", C.c("玩家不在线")
				},
				{
					"86", C.c("含有限制词")
				},
				{
					"87", C.c("不能给自己发邮件")
				},
				{
					"88", C.c("你没有此类邮件")
				},
				{
					"89", C.c("此邮件没有附件")
				},
				{
					"90", C.c("此附件已领取")
				},
				{
					"91", C.c("仓库已满，附件领取失败")
				},
				{
					"92", C.c("非战斗部件不能强化")
				},
				{
					"93", C.c("已经强化到顶级")
				},
				{
					"94", C.c("无强化信息")
				},
				{
					"95", C.c("VIPX级以上才能使用此功能")
				},
				{
					"96", C.c("无副本")
				},
				{
					"98", C.c("已完成副名")
				},
				{
					"99", C.c("无任务")
				},
				{
					"100", C.c("任务未接受")
				},
				{
					"101", C.c("任务已经完成")
				},
				{
					"102", C.c("任务未完成")
				},
				{
					"104", C.c("当前悬赏任务数量已满，提升VIP可获得更多悬赏任务")
				},
				{
					"105", C.c("该城市尚未开放，请先完成主线任务")
				},
				{
					"106", C.c("无奖励")
				},
				{
					"107", C.c("已领取")
				},
				{
					"111", C.c("必须按照顺序攻击")
				},
				{
					"113", C.c("贝壳不足")
				},
				{
					"114", C.c("未在活动时间")
				}
			};
		}
		
		/// <summary>
		/// A null table means GAME_ERRORS. The int is matched through ToString, so 24 looks up
		/// "24". Example: ReadError(500) with the default table finds nothing, logs, and returns
		/// "Error Code 500", while ReadError(500, REG_ERRORS) returns that table's entry.
		/// </summary>
		public static string ReadError(int status, Dictionary<string, string> dict = null)
		{
			if(dict == null)
			{
				dict = Errors.GAME_ERRORS;
			}
			if(dict.ContainsKey(status.ToString()))
			{
				return dict[status.ToString()];
			}
			Log.C("Error");
			return "Error Code " + status;
		}
		
		public Errors()
		{
		}
		
		/// <summary>
		/// Only status 0 counts as success; every other value returns false, and passing alert as
		/// false suppresses the notice.
		/// </summary>
		public static bool CheckOk(RecvEvent recv, bool alert = true)
		{
			if(recv.status == 0)
			{
				return true;
			}
			if(alert)
			{
				Errors.ShowGameError(recv.status);
			}
			return false;
		}
		
		/// <summary>
		/// Always reads GAME_ERRORS, even for codes that belong to the login or registration
		/// tables.
		/// </summary>
		public static void ShowGameError(int status)
		{
			Alert.ShowNotice(Errors.ReadError(status, Errors.GAME_ERRORS));
		}
	}
}
