/*
 * Requests one page of the full challenge ranking and, on a successful reply, hands the
 * DareRankList to the rankDone callback set by the DareRank panel.
 */
using System;
using framework.mvc;
using framework.service;
using messages;
using messages.down;
using messages.up;
using service.events;

namespace dare.model
{
    public class DareRankModel:Model
    {

        public Action<messages.down.DareRankList> rankDone;

        public void DareRankList(int page)
        {
            messages.up.DareRankList data = new messages.up.DareRankList();
            data.pagenum = page;
            conn.Fetch(CMD.DareRankList, ResultDareRankList,data);
        }

        private void ResultDareRankList(RecvEvent recv)
        {
            // On an error nothing is passed on, so the page already shown stays as it is.
            if (!Errors.CheckOk(recv, true)) return;

            messages.down.DareRankList data = recv.param as messages.down.DareRankList;

            rankDone(data);
        }
    }
}
