/*
 * Detail pane of the mail window, reused for a mail with attachments, an announcement, a whisper
 * conversation, and an empty form for starting a chat. The Show*UI methods reset buttons and
 * fields for a mode and rebind the actions of okBtn and delBtn. ShowMail, ShowNotice and
 * ShowPrivateMsg then fill in the content and keep the current item, so that button clicks know
 * which mail, notice or role to pass to MailModel. The constructor hooks getAwardDone and
 * writeDone on the shared model, so award and send replies update this pane directly.
 */
namespace mail.ui
{
	using System.Collections.Generic;

	using UnityEngine;
	using UnityEngine.UI;
	using uihandler.vo;
	using uihandler;
	using managers;
	using framwork.cc;
	using messages.down;
	using messages;
	using mail.model;
	using framework.utils;

public class MailBodyUI : UIItem
{
	MailModel  pm;
	List<Icon> iconList;

	XButton delBtn;
	XButton okBtn;
	XButton privateBtn;

	InputField inputBar;
	InputField inputTitle;

	Text bodyTxt;

	public ReadWhisper currRole;

	Announcement.AnncData currNotice;

	public ReadMail currMail;

	public component.AutoScroll autoScroll;

	Text awardDoneTxt, pTxt;
	public MailBodyUI(Transform transformV, MailModel pm) : base(transformV)
	{
		this.pm = pm;
		pm.getAwardDone = ShowAwardStatus;
		pm.writeDone = WriteDone;

		var iconRoot = Find("iconGroup");
		var txtRoot = Find("iconTxtGroup");
		var faceRoot = Find("faceGroup");

		// Icons are paired with text slots by child index, so iconTxtGroup needs at least as many
		// children as iconGroup or GetChild throws.
		var len = iconRoot.childCount;
		iconList = new List<Icon>(len);
		for(int i = 0; i < len; i++)
		{
			var icon = new Icon(iconRoot.GetChild(i), 80, 80, txtRoot.GetChild(i), faceRoot);
			iconList.Add(icon);
		} 
		awardDoneTxt = this.GetChild<Text>("awardDoneTxt");
		awardDoneTxt.text = C.c("(已领取)");
		awardDoneTxt.gameObject.SetActive(false);

		autoScroll = Find("bodyTxt/view/content").gameObject.AddComponent<component.AutoScroll>();
		bodyTxt = this.GetChild<Text>("bodyTxt/view/content/txt");
		inputTitle = this.GetChild<InputField>("inputTitle");

		delBtn = new XButton(Find("delBtn"), C.c("删除"), null, Find("txt0"));
		privateBtn = new XButton(Find("privateBtn"), C.c("发起聊天"), ClickPrivate, Find("txt0"));
		okBtn = new XButton(Find("okBtn"), null, null, Find("okBtnTxt"));


		inputBar = this.GetChild<InputField>("inputBar");

		pTxt = inputTitle.transform.Find("pTxt").GetComponent<Text>();
		pTxt.text = C.c("请输入玩家名");
	}

	void WriteDone()
	{
		inputBar.text = string.Empty;
	}

	/// <summary>
	/// Only resets the pane to mail mode; okBtn stays hidden until ShowMail calls ShowAwardStatus
	/// for the chosen mail.
	/// </summary>
	public void ShowMailUI()
	{	
		ClearIcons();
		privateBtn.SetActive(false);
		delBtn.SetActive(true);
		delBtn.SetLabel(C.c("删除"));
		delBtn.SetAction(ClickDelMail);
		inputTitle.readOnly = true;
		inputTitle.text = string.Empty;
		bodyTxt.text = string.Empty;

		inputBar.gameObject.SetActive(false);
		okBtn.SetActive(false);
		okBtn.SetLabel(C.c("领取"));
		okBtn.SetAction(GetAward);

		autoScroll.useAuto = false;
	}

	public void ShowNoticeUI()
	{	
		ClearIcons();
		awardDoneTxt.gameObject.SetActive(false);
		privateBtn.SetActive(false);
		delBtn.SetActive(false);
		inputTitle.readOnly = true;
		inputTitle.text = string.Empty;
		bodyTxt.text = string.Empty;

		inputBar.gameObject.SetActive(false);
		okBtn.SetActive(false);
		okBtn.SetLabel(C.c("立即前往"));
		okBtn.SetAction(GuildNotice);

		autoScroll.useAuto = false;
	}

	void ClearIcons()
	{
		for(int i = 0; i < iconList.Count; i++)
		{
			var icon = iconList[i];
			icon.SetActive(false);
		}
	}

	

	public void ShowMail(ReadMail data)
	{
		currMail = data;
		ShowAwardStatus();
		bodyTxt.text = data.content;
		inputTitle.text = data.text;
		DisStyle.ShowAwardIcons(new AwardIconVo(){iconList = iconList, 
			items = data.item, honor = data.honor, 
			money = data.money, feiqian = data.feiqian, tongbao = data.tongbao});
	}

	public void ShowNotice(Announcement.AnncData notice)
	{
		currNotice = notice;
		// A null notice clears the title and body and hides the button.
		if(notice == null)
		{
			okBtn.SetActive(false);
			inputTitle.text = string.Empty;
			bodyTxt.text = string.Empty;
		}else
		{
			// A btn of 0 hides the button; any other value shows it, and GuildNotice passes that
			// value to the menu proxy.
			okBtn.SetActive(notice.btn != 0);
			inputTitle.text = notice.text;
			bodyTxt.text = notice.content;
		}
	}

	public void ShowPrivateMsg(ReadWhisper data)
	{
		currRole = data;
		privateBtn.SetActive(false);
		awardDoneTxt.gameObject.SetActive(false);
		delBtn.SetActive(true);
		delBtn.SetLabel("删除");
		delBtn.SetAction(ClickDelMsg);
		inputTitle.readOnly = true;
		inputTitle.text = data.name;

		inputBar.gameObject.SetActive(true);
		okBtn.SetActive(true);
		okBtn.SetLabel(C.c("发送"));
		okBtn.SetAction(SendMsg);

		string str = string.Empty;

		// Each line is the bracketed timestamp followed by "name: msg". Lines whose sender differs
		// from the local player's name get the colour tag, so the player's own lines keep the
		// default colour.
		for(int i = 0; i < data.chatList.Count; i++)
		{
			var chat = data.chatList[i];
			// createTime is in seconds and is scaled to milliseconds, so 1700000000 becomes
			// 1.7e12. The product is taken in long, which holds that size exactly.
			var time = TimeFormatter.ConvertIntDateTime(chat.createTime * 1000L);
			var timeStr = time.ToString("[yy-MM-dd HH:mm]");
			timeStr += chat.name + ": " + chat.msg;
			if(chat.name != Proxies.player.vo.name)
			{
				timeStr = Style.SetColor(timeStr, "#FF00FFFF");
			}
			str += timeStr + "\r\n";
		}

		bodyTxt.text = str;
	}

	/// <summary>
	/// The player name is typed into inputTitle, which becomes editable here; privateBtn then looks
	/// up that name on the player's own server through CheckRole.
	/// </summary>
	public void ShowPrivateTo()
	{
		ClearIcons();
		pTxt.gameObject.SetActive(true);
		awardDoneTxt.gameObject.SetActive(false);
		delBtn.SetActive(false);
		privateBtn.SetActive(true);
		privateBtn.SetLabel("发起聊天");
		inputBar.gameObject.SetActive(false);
		okBtn.SetActive(false);

		inputTitle.readOnly = false;
		inputTitle.text = string.Empty;
		bodyTxt.text = string.Empty;


		autoScroll.useAuto = true;
	}

	void ClickDelMail()
	{	
		pm.DeleteMail(currMail.mailId);
	}

	void ClickDelMsg()
	{
		pm.DeleteWhisper(currRole.name, currRole.server);
	}

	void ClickPrivate()
	{
		var str = inputTitle.text;
		if(string.IsNullOrEmpty(str))
			return;

		pm.CheckRole(str, Proxies.player.vo.server);
	}

	void SendMsg()
	{
		var str = inputBar.text;
		// An empty input sends nothing; currRole must already have been set by ShowPrivateMsg.
		if(str.Length == 0)
			return;
		pm.WriteWhisper(currRole.name, currRole.server, str);
	}



	void GetAward()
	{
		pm.GetMailAccessory(currMail.mailId);
	}

	void ShowAwardStatus()
	{
		// Status 1 shows the claim button, status 2 shows the collected label, and any other value
		// shows neither.
		okBtn.SetActive(currMail.accessoryStatus == 1);
		awardDoneTxt.gameObject.SetActive(currMail.accessoryStatus == 2);
	}

	void GuildNotice()
	{
		Proxies.menu.GuildBtn(currNotice.btn);
	}

	/// <summary>
	/// Blank state with nothing selected; besides being hidden, each icon is reset with ShowNone.
	/// </summary>
	public void ShowNone()
	{
		delBtn.SetActive(false);
		okBtn.SetActive(false);
		pTxt.gameObject.SetActive(false);
		inputTitle.text = string.Empty;
		bodyTxt.text = string.Empty;

		for(int i = 0; i < iconList.Count; i++)
		{
			var icon = iconList[i];
			icon.ShowNone();
			icon.SetActive(false);
		}
		awardDoneTxt.gameObject.SetActive(false);
	}

}
}
