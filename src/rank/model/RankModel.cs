/*
 * Sends a rank request with a type and page number, and passes the reply to the caller-assigned
 * rankDone only when Errors.CheckOk accepts it.
 */
namespace rank.model
{
	using System;
	using service.events;
	using messages;
	using framework.mvc;
	using framework.service;

	public class RankModel:Model {
		public Action<messages.down.RankList> rankDone;
		public RankModel(){
		}

		public void RankList(int type,int page){
			messages.up.RankList rt=new messages.up.RankList();
			rt.type=type;
			rt.pagenum=page;
			conn.Fetch(CMD.RankList,this.ResultRankList,rt);
		}

		private void ResultRankList(RecvEvent recv){
			if(Errors.CheckOk(recv,true)){
				this.rankDone.Invoke(recv.param as messages.down.RankList);
			}
		}
	}
}
