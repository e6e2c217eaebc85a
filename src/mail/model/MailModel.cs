/*
 * Client-side cache and request layer for mail, whispers (private chats) and announcements. Each
 * public request method either answers from a cached list through its callback or sends a command
 * with conn.Fetch; the matching Result handler stores the reply and then fires the callback. The
 * lists stay null until the first successful open, so OpenMail, OpenWhisper and Announcement must
 * run before the delete, read-reply and role methods touch mailList or msgList. The UI assigns the
 * Action fields before making requests. ClearPool drops every cache so the next open fetches
 * again.
 */
namespace mail.model
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using managers;
    using messages;
    using messages.down;
	using framework.mvc;


public class MailModel : Model 
{
	/// <summary>
	/// Called whenever the mail list is ready or has changed, so it must be assigned before
	/// OpenMail is called.
	/// </summary>
	public Action mailDone;
	public List<OpenMail.MailData> mailList;
	/// <summary>
	/// Cache of fully read mails, looked up by mailId through GetContent; a mail is fetched from
	/// the server only once until it is deleted or ClearPool runs.
	/// </summary>
	public List<ReadMail> readList = new List<ReadMail>();

	public Action<ReadMail> mailReadDone;
	public Action getAwardDone;

	public Action msgDone;
	public Action msgDelDone;

	public List<WhisperData> msgList;
	public List<ReadWhisper>  readMsgList = new List<ReadWhisper>();
	public Action<ReadWhisper> msgReadDone;
	public Action<WhisperData> checkOk;
	public Action writeDone;

	public MailModel()
	{
		
	}

	/// <summary>
	/// Linear search by id that returns null when the id is absent; List.Remove then finds nothing
	/// to remove.
	/// </summary>
	OpenMail.MailData GetTitle(int mailId)
	{
		return mailList.FirstOrDefault(mailData => {
			return mailData.mailId == mailId;
		});
	}

	ReadMail GetContent(int mailId)
	{
		return readList.FirstOrDefault(mailData => {
			return mailData.mailId == mailId;
		});
	}

	public void OpenMail()
	{
		// A null list means the list has not been fetched yet; an empty list from the server still
		// counts as cached.
		if(mailList == null)
			conn.Fetch(CMD.OpenMail, ResultOpenMail, new messages.up.OpenMail());
		else
			mailDone();
	}

	void ResultOpenMail(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			OpenMail msg = recv.param as OpenMail;
			mailList = msg.mailList;
			foreach(var data in mailList)
			{
				// Each title is rewritten through the mail proxy from the entry's doc before the
				// UI sees it.
				data.text = Proxies.mail.GetTitle(data.doc, data.text);
			}
			mailDone();
		}else
		{
			// A failed open closes the level-one panel layer, so the mail window does not stay
			// open without data.
			framework.gui.Panel.CloseLv(framework.gui.MonoWapper.LayerDistance.Lv1);
		}
	}

	public void ReadMail(int mailId)
	{
		var data = GetContent(mailId);
		if(data != null)
		{
			mailReadDone(data);
		}else{
			messages.up.ReadMail msg = new messages.up.ReadMail();
			msg.mailId = mailId;
            conn.Fetch(CMD.ReadMail, ResultReadMail, msg);
		}
	}

	void ResultReadMail(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			var msg = recv.param as ReadMail;
			// The reply is cached before its text and content are rewritten; because it is the
			// same object, the cached entry also ends up with the rewritten strings.
			readList.Add(msg);
			msg.text = Proxies.mail.GetTitle(msg.doc, msg.text);
			msg.content = Proxies.mail.GetContent(msg.doc, msg.content, msg.param, msg);
			mailReadDone(msg);

			
		}
	}

	public void DeleteMail(int mailId)
	{
		var msg = new messages.up.DeleteMail();
		msg.mailId = mailId;
		conn.Fetch(CMD.DeleteMail, ResultDeleteMail, msg);
	}

	void ResultDeleteMail(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			// Deleting a mail can grant assets, so player assets are updated and the award
			// animation is shown before both caches drop the entry.
			var msg = recv.param as DeleteMail;
			var vo = Proxies.player.UpdateAssets(msg);
			Proxies.ani.ShowAward(vo);

			mailList.Remove(GetTitle(msg.mailId));
			readList.Remove(GetContent(msg.mailId));
			mailDone();
		}
	}

	public void DeleteMailAll()
	{
		conn.Fetch(CMD.DeleteMailAll, ResultDeleteMailAll, new messages.up.DeleteMailAll());
	}

	void ResultDeleteMailAll(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			var msg = recv.param as DeleteMailAll;
			// Only the ids listed in the reply are removed from the two caches.
			foreach(int mailId in msg.mailIdList)
			{
				mailList.Remove(GetTitle(mailId));
				readList.Remove(GetContent(mailId));
			}
			mailDone();
		}
	}

	public void GetMailAccessory(int mailId)
	{
		var msg = new messages.up.GetMailAccessory();
		msg.mailId = mailId;
		conn.Fetch(CMD.GetMailAccessory, ResultGetMailAccessory, msg);
	}

	void ResultGetMailAccessory(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			var msg = recv.param as GetMailAccessory;
			var vo = Proxies.player.UpdateAssets(msg);
			// Status 2 marks the attachment as collected in both the title cache and the read
			// cache, so the list and the body agree; MailBodyUI shows the claim button only at
			// status 1.
			GetTitle(msg.mailId).accessoryStatus = 2;
			GetContent(msg.mailId).accessoryStatus = 2;
			Proxies.ani.ShowAward(vo);
			getAwardDone();
			mailDone();
		}
	}

	/// <summary>
	/// Whisper conversations are matched by player name only, not by server.
	/// </summary>
	public WhisperData GetMsgTitle(string name)
	{
		return msgList.FirstOrDefault(data => {
			return data.name == name;
		});
	}

	public ReadWhisper GetMsgRead(string name)
	{
		return readMsgList.FirstOrDefault(data => {
			return data.name == name;
		});
	}

	public void OpenWhisper()
	{
		if(msgList == null)
			conn.Fetch(CMD.OpenWhisper, ResultOpenWhisper, new messages.up.OpenWhisper());
		else
			msgDone();
	}

	void ResultOpenWhisper(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true))  
		{
			var msg = recv.param as OpenWhisper;

			// The conversation list replaces msgList; each conversation's messages are fetched
			// only later, by ReadWhisper.
			msgList = msg.chatList;

			msgDone();
		}
	}

	public void ReadWhisper(string name, string server)
	{
		var data = GetMsgRead(name);
		if(data != null)
		{	
			msgReadDone(data);
		}else
		{
		
			var msg = new messages.up.ReadWhisper();
			msg.name = name;
			msg.server = server;
			conn.Fetch(CMD.ReadWhisper, ResultReadWhisper, msg);
		}
	}
	void ResultReadWhisper(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			var msg = recv.param as ReadWhisper;

			// The messages are reversed once on arrival and then cached, so replays from the cache
			// keep that order; MailBodyUI prints chatList top to bottom.
			msg.chatList.Reverse();
			readMsgList.Add(msg);

			msgReadDone(msg);

		}
	}

	public void WriteWhisper(string name, string server, string content)
	{
		var msg = new messages.up.WriteWhisper();
		msg.server = server;
		msg.name = name;
		msg.msg = content;

		conn.Fetch(CMD.WriteWhisper, ResultWriteWhisper, msg);
	}

	void ResultWriteWhisper(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			// writeDone clears the input bar. The messages in the reply are then appended to the
			// cached conversation for that name, which must already have been loaded by
			// ReadWhisper.
			writeDone();
			var msg = recv.param as WriteWhisper;
			var read = GetMsgRead(msg.name);
			foreach(var p in msg.chatList)
			{
				read.chatList.Add(p);
			}
			msgReadDone(read);

		}
	}


	public void DeleteWhisper(string name, string server)
	{
		// The name is stored in a field because ResultDeleteWhisper reads it back to decide which
		// entries to remove.
		delname = name;
		var msg = new messages.up.DeleteWhisper();
		msg.name = name;
		msg.server = server;
		conn.Fetch(CMD.DeleteWhisper, ResultDeleteWhisper, msg);
	}

	string delname;

	void ResultDeleteWhisper(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			msgList.Remove(GetMsgTitle(delname));
			readMsgList.Remove(GetMsgRead(delname));
			msgDelDone();
		}
	}

	/// <summary>
	/// The last lookup request; ResultCheckRole builds the new conversation entry from its name and
	/// server.
	/// </summary>
	messages.up.UserFinder msg;

	public void CheckRole(string nameStr, string server)
	{
		msg = new messages.up.UserFinder();
		msg.name = nameStr;
		msg.server = server;

		conn.Fetch(CMD.UserFinder, ResultCheckRole, msg);
	}

	void ResultCheckRole(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			var data = new WhisperData();
			data.name = msg.name;
			data.server = msg.server;
			// Status 1 is the same value that EnterRole gives a conversation added locally.
			data.status = 1;
			msgList.Add(data);

			checkOk(data);
		}
	}

	/// <summary>
	/// Adds a conversation entry without asking the server, so msgList must already be loaded.
	/// </summary>
	public void EnterRole(string name, string server)
	{
		var data = new WhisperData();
		data.name = name;
		data.server = server;
		data.status = 1;
		msgList.Add(data);
	}



	public List<Announcement.AnncData> noticeList;

	public Action noticeDone;

	public void Announcement()
	{
		if(noticeList != null)
		{

			noticeDone();
		}else
		{
			var msg = new messages.up.Announcement();
			conn.Fetch(CMD.Announcement, ResultAnnouncement, msg);
		}
	}

	void ResultAnnouncement(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true))
		{
			var msg = recv.param as Announcement;
			noticeList = msg.datalist;
			// Sorted ascending by order; for example, orders 3, 1, 2 become 1, 2, 3.
			noticeList.Sort((x,y)=>x.order.CompareTo(y.order));
			noticeDone();
		}
	}



	/// <summary>
	/// The read lists are cleared in place rather than replaced, so the same list objects are kept;
	/// the nulled lists make the next open fetch again.
	/// </summary>
	public void ClearPool()
	{
		mailList = null;
		readList.Clear();
		msgList = null;
		readMsgList.Clear();
		noticeList = null;
	}

}
}
