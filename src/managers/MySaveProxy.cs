/*
 * Keeps the player's saved settings as int slots in data1 and seen dialog ids in data2, both lists
 * handed over by Init. A deferred Save sends both lists to the server whenever a value changes.
 * Init must run first, since every property reads data1.
 */
using System;
using framework.mvc;
using System.Collections.Generic;
using com.jallevia.events;
using messages;
using framework.service;
using service.events;
using messages.up;
using utils;using framework;

namespace managers
{
	public class MySaveProxy : Model
	{
		private List<int> data1;
		private List<int> data2;

		public MySaveProxy()
		{

		}

		private int Get(int i)
		{
			if(data1.Count <= i)
				return 0;
			return data1[i];
		}
		private void Set(int i, int value)
		{
			if(data1.Count <= i)
			{
				// An index past the end is made writable via Repeated(0, i+1) first.
				data1.Repeated(0, i+1);
			}
			// Writing the value already stored sends nothing.
			if(data1[i]!=value)
			{
				data1[i] = value;
				Save();
			}
		}



		public void Init(List<int> data1, List<int> data2)
		{
			this.data1 = data1;
			this.data2 = data2;


			// An empty data1 means no saved settings: the three watch helpers are turned on and
			// the volumes are set to 50 and 70, and each setter already calls Save when its value
			// changes.
			if(data1.Count == 0)
			{
				useMainWatch = true;
				useDayWatch = true;
				useWantedWatch = true;
				musicVolume = 50;
				soundVolume = 70;
				Save();
			}
		}

		public void Save()
		{
			// Core.CallLater defers the send; SendSave then copies both lists in full into one
			// MySave message.
			Core.CallLater(SendSave);
		}

		private void SendSave()
		{
			MySave msg = new MySave();
			msg.data1.AddRange(data1);
			msg.data2.AddRange(data2);
			conn.Send(CMD.MySave, msg);
		}

		/// <summary>
		/// 快速战斗
		/// </summary>
		public bool useFastFight
		{
			get
			{
				// Booleans are stored as 1 or 0 in slots 0 to 3, and any other stored value reads
				// as false; ids sit in slots 4 and 5 and volumes in 6 and 7.
				return Get(0) == 1;
			}
			set
			{
				Set(0, value == true ? 1 : 0);
			}
		}

		/// <summary>
		/// 主线任务助手
		/// </summary>
		public bool useMainWatch
		{
			get
			{
				return Get(1) == 1;
			}
			set
			{
				Set(1, value == true ? 1 : 0);
			}
		}

		/// <summary>
		/// 日常任务助手
		/// </summary>
		public bool useDayWatch
		{
			get
			{
				return Get(2) == 1;
			}
			set
			{
				Set(2,  value == true ? 1 : 0);
			}
		}

		/// <summary>
		/// 跳转日常ID
		/// </summary>
		public int dayWatchId
		{
			get
			{
				return Get(4);
			}
			set
			{
				Set(4, value);
			}
		}

		/// <summary>
		/// 通缉任务助手
		/// </summary>
		public bool useWantedWatch
		{
			get
			{
				return Get(3)==1;
			}
			set
			{
				Set(3, value == true ? 1 : 0);
			}
		}


		/// <summary>
		/// 跳转通缉ID
		/// </summary>
		public int wantedWatchId
		{
			get
			{
				return Get(5);
			}
			set
			{
				Set(5, value);
			}
		}


		/// <summary>
		/// 音乐声音
		/// </summary>
		public int musicVolume
		{
			get
			{
				return Get(6);
			}
			set
			{
				Set(6, value);
			}
		}

		/// <summary>
		/// 特效声音
		/// </summary>
		public int soundVolume
		{
			get
			{
				return Get(7);
			}
			set
			{
				Set(7, value);
			}
		}

		public List<int> GetUsedDialog()
		{
			// Returns the live list, so changes made through it do not trigger Save.
			return data2;
		}

		public void AddUsedDialog(int id)
		{
			// Duplicate ids are ignored and send nothing.
			if(!data2.Contains(id))
			{
				data2.Add(id);
				Save();
			}
		}
	}
}
