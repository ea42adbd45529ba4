/*
 * Caches PassportExamData in memory by passport name. It loads from disk on first access and
 * writes server results back to both the cache and disk. IsNeedCheck decides whether to query
 * again, and SetNeedChecKAgain forces the next query. SaveCheckResult applies a reply, recomputes
 * the counts, saves, and broadcasts PassportExamHadReflash with the passport name.
 */
using System;
using System.Collections.Generic;
using AppLogic.MainScene.Passport;
using UnityEngine;
using Base;
namespace AppLogic.MainScene.AppSafetyCheck
{
    public class PassportExamDataManager : Singleton<PassportExamDataManager>
    {
        /// <summary>
        /// Returns true when nothing is cached or stored, when the recheck flag is set, or when the
        /// stored timestamp's date differs from DateTime.Today.
        /// </summary>
        public bool IsNeedCheck(string strPassprotName)
        {
            PassportExamData data = GetExamData(strPassprotName);
            if (null != data)
            {
                if (data.isNeedCheckAgain)
                {
                    return true; 
                }
                string strTimestamp = data.strTimestamp;
                DateTime time = TimeStamp.StampToDateTime(strTimestamp);
                return time.Date != DateTime.Today.Date;
            }
            return true;
            
        }

        public void SetNeedChecKAgain(string strPassprotName)
        {
            PassportExamData data = GetExamData(strPassprotName);
            // Does nothing when there is no data or the flag is already set, so the file is
            // rewritten only on a change.
            if (null != data && false == data.isNeedCheckAgain)
            {
                data.isNeedCheckAgain = true;
                data.SaveFile();
            }
        }

        public void SaveCheckResult(NetMsg.MsgPassportExamS2C msg)
        {
            // GetExamData has already tried both the cache and disk, so Add runs only for a
            // passport found in neither and cannot hit a duplicate key.
            PassportExamData data = GetExamData(msg.passport);
            if (null == data)
            {
                data = new PassportExamData();
                m_PassportExamDatas.Add(msg.passport, data);
            }
            data.passport       = msg.passport;
            data.loginLock      = msg.logonLock;
            data.idCardStatus   = msg.idCardStatus;
            data.secKey         = msg.secKey;
            data.secQuestion    = msg.secQuestion;
            data.pwdLevel       = msg.pwdLevel;
            data.vip            = msg.vip;
            data.accountLevel   = msg.accountLevel;
            data.secPhone       = msg.secPhone;
            data.secEmail       = msg.secEmail;
            data.isNeedCheckAgain = false;
            data.strTimestamp   = TimeStamp.GetUtcNowTimeStamp();

            // ProcessData runs before SaveFile and the broadcast, so listeners read the updated
            // flags and counts.
            data.ProcessData();
            data.SaveFile();
            MessageHelper.Broadcast<string>(MessageName.PassportExamHadReflash, data.passport);
        }

        public PassportExamData GetExamData(string strPassportName)
        {
            PassportExamData data = null;
            // A miss that also fails to load is not cached, so later calls try the file again.
            if (false == m_PassportExamDatas.TryGetValue(strPassportName, out data))
            {
                data = PassportExamData.LoadFromFile(strPassportName);
                if (null != data)
                {
                    m_PassportExamDatas.Add(strPassportName, data);
                }
            }
            return data;
        }

        public void Clear()
        {
            // Files on disk remain, so the next GetExamData reloads them.
            m_PassportExamDatas.Clear();
        }

        private readonly Dictionary<string, PassportExamData> m_PassportExamDatas = new Dictionary<string,PassportExamData>();
    }
}
