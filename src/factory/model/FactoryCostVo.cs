/*
 * Plain data holder of public fields (texts, amounts, flags, resource id, payload) with no
 * behavior.
 */
using System;

namespace factory.model
{
    public class FactoryCostVo
    {
        public string intro;
        public int tongbao;
        public bool isUnderLv;
        public bool isOk;
        public string countStr;
        public long money;
        public String resid;
        public object data;
    }
}
