/*
 * Loads a LocalData protobuf from the app's persistent data folder, reads and writes int slots in
 * its data1 list, and rewrites the file on each changed value. ProcessData must run before any
 * slot is used, since vo and path are set only there.
 */
using System;
using System.Linq;
using framework.mvc;
using framework.utils;
using UnityEngine;
using managers.vo;
using static protobufdata.Param;
using service.events;
using messages.up;
using messages.down;
using framework.gui;
using com.jallevia;
using utils;
using com.jallevia.events;
using utils.loader;
namespace managers
{
	public class LocalDataProxy
	{
		private LocalData vo;
		private string path;

		public LocalDataProxy()
		{
			
		}

		public void ProcessData()
		{
			path = Application.persistentDataPath + "//data0";
			vo = XFile.GetProtubfFile<LocalData>(path);
			if (vo == null)
				vo = new LocalData();         

		}

		public void SaveData()
		{
			// Before ProcessData there is no path, so nothing is written.
			if(path == null)
			{
				return ;
			}
			XFile.SaveProtubfFile<LocalData>(path,vo);
		}

		private int Get(int i)
		{
			if(vo.data1.Count <= i)
				return 0;
			return vo.data1[i];
		}

		private void Set(int i, int value)
		{
			if(vo.data1.Count <= i)
			{
				// An index past the end is made writable via Repeated(0, i+1) first.
				vo.data1.Repeated(0, i+1);
			}
			// Writing the value already stored causes no file write.
			if(vo.data1[i]!=value)
			{
				vo.data1[i] = value;
				SaveData();
			}
		}

		/// <summary>
		/// 是否显示App网络消息面板   0: 不显示, 1: 显示
		/// </summary>
		public bool allowProtocol
		{
			get
			{
				return Get(0) == 1;
			}
			set
			{
                // Slot 0 holds 1 for true and 0 for false; any other stored value reads as false.
                Set(0,value==true?1:0);
			}
		}
	}
}
