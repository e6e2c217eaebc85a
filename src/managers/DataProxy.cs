/*
 * Loads the static configuration tables: reads the "data" asset file, zlib-decompresses it,
 * deserializes it as a protobuf Param, and passes each table to its data class. ProcessData must
 * run before anything reads those classes, such as DialogProxy's dialogsetDict lookups.
 */
using ComponentAce.Compression.Libs.zlib;
using framework.mvc;
using protobufdata;
using System.IO;
using utils;
using WebSocketSharp;

namespace managers
{
	public class DataProxy
	{
        public DataProxy()
		{
        }

		public void ProcessData()
		{
			string path = Proxies.res.GetAbPath("data");
			FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
			// The whole file is read into memory and decompressed into a second buffer before
			// deserializing.
			byte[] datas = fs.ToByteArray();
			byte[] output = Zlib.deCompressBytes(datas);
			Param p;
			using (MemoryStream ms = new MemoryStream(output))
			{
				p = ProtoBuf.Serializer.Deserialize<Param>(ms);
			}
			fs.Close();
			fs.Dispose();

			// Some InitData calls take several related tables, and the road table goes to both
			// CityData and RoadData.
			data.TaskData.InitData(p.main_task, p.daily_task, p.reward_task, p.achievement);
			data.ShipData.InitData(p.ship, p.compose);
			data.CityData.InitData(p.city, p.gcity, p.road);
			data.RoadData.InitData(p.road);
			data.GoodsData.InitData(p.goods);
			data.VariableData.InitData(p.variable);
            data.LvData.InitData(p.level);
            data.ItemData.InitData(p.item, p.strengthen, p.supgrade);
            data.CaptainData.InitData(p.commando, p.upstar, p.excite);
            data.SkillData.InitData(p.kungfu);
            data.VipData.InitData(p.vip);
            data.DialogData.InitData(p.dialog, p.dialogset, p.btn);
            data.FubenData.InitData(p.fuben, p.fuben_tab, p.name);
            data.CampFightData.InitData(p.dare_award);
            data.WordsData.InitData(p.badwords_selravik);
            data.RoleNameData.InitData(p.role_names);
            data.TextData.InitData(p.text);
            data.ActData.InitData(p.activity);
		}
	}
}
