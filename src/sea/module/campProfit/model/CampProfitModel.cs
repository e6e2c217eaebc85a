/*
 * Requests the trade war champion and per-camp ranking pages from the server and returns them
 * through championDone and watchDone, so both callbacks must be set before any request. Ranking
 * results are cached under the key "campid.page.day", so a past day's page is answered from
 * memory. Day 0 is never cached and is always fetched again. Dispose drops the cache.
 */
using System;
using framework.mvc;
using framework.service;
using messages;
using messages.down;
using service.events;
using Dictionary = System.Collections.Generic.Dictionary<string, messages.down.CampProfitWatch>;

namespace sea.module.campProfit.model {
    public class CampProfitModel : Model {
        public Action<CampProfitChampion> championDone;
        public Action<CampProfitWatch> watchDone;
        Dictionary dict = new Dictionary();
        public void CampProfitChampion() {
            messages.up.CampProfitChampion param = new messages.up.CampProfitChampion();
            conn.Fetch(CMD.CampProfitChampion, ResultCampProfitChampion, param);
        }

        private void ResultCampProfitChampion(RecvEvent recv) {
            if (Errors.CheckOk(recv)) {
                CampProfitChampion data = recv.param as CampProfitChampion;
                championDone(data);
            }
        }

        public void CampProfitWatch(int campid, int page, int day) {
            string key = campid + "." + page + "." + day;
            if (dict.ContainsKey(key)) {
                // On a cache hit, watchDone runs synchronously before this method returns.
                watchDone(dict[key]);
                return;
            }
            messages.up.CampProfitWatch param = new messages.up.CampProfitWatch();
            param.campid = campid;
            param.pagenum = page;
            param.day = day;
            conn.Fetch(CMD.CampProfitWatch, ResultCampProfitWatch, param);
        }

        private void ResultCampProfitWatch(RecvEvent recv) {
            if (Errors.CheckOk(recv)) {
                CampProfitWatch data = recv.param as CampProfitWatch;
                if (data.day != 0) {
                    // The key is built from the response's fields, so a later request hits the
                    // cache only if the server returned the same campid, page and day.
                    string key = data.campid + "." + data.pagenum + "." + data.day;
                    dict[key] = data;
                }
                watchDone(data);
            }
        }

        public void Dispose() {
            dict = null;
        }
    }
}
