/*
 * Holds the player's contact and enemy lists and keeps them in step with server messages. Each
 * list is created on its first add and holds entries unique by id. Every add or online change is
 * broadcast through MessageHelper so listeners can refresh. ContactData takes ready-made Contact
 * objects, while EnemyData builds Enemy objects from friend messages and records each enemy's look
 * face in LookFaceData. GetDataCount reports -1 before any add, which tells a list that was never
 * filled apart from an emptied one.
 */
using GameLogic;
using GameLogic.GameMain;
using Network;
using Network.StructMsg;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic.LogicObj
{
    //联系人数据
    public class ContactData
    {
        /// <summary>
        /// Null until the first AddData; Reset empties it but keeps the same instance.
        /// </summary>
        private List<Contact> contactList;
        public List<Contact> ContactList
        {
            get { return this.contactList; }
        }

        //按照在线状态进行排序
        private void SortListByOnlineFlag()
        {
            if (contactList != null)
            {
                //在线排在前面 离线排在后面
                contactList.Sort(delegate(Contact left, Contact right)
                {
                    // Two entries with the same flag compare as 0, and List.Sort is not stable, so
                    // order inside the online and offline groups may change.
                    int ret = 0;
                    if (left.bOnline == true && right.bOnline == false)
                    {
                        ret = -1;
                    }
                    else if (left.bOnline == false && right.bOnline == true)
                    {
                        ret = 1;
                    }
                    return ret;
                });
            }
        }

        //向数据中添加数据
        public void AddData( Contact contact)
        {
            if (contactList == null)
            {
                contactList = new List<Contact>();
            }

            // An entry with an existing id is not added, yet the broadcast below still fires with
            // the passed object, so listeners also see repeated adds.
            if (!contactList.Exists(item => item.id == contact.id))
            {
                contactList.Add(contact);
            }

            MessageHelper.Broadcast(MessageName.AddContactToList, contact);
        }


        //更新联系人在线状态
        public void UpdateOnlineFlag(uint id, bool flag, bool isPhone)
        {
            // Unlike EnemyData, an id that is not already in the list is ignored here rather than
            // added.
            if (contactList == null)
            {
                return;
            }

            Contact temp = contactList.Find(delegate(Contact item) { return item.id == id; });
            if (null != temp)
            {
                temp.bOnline = flag;
                // Stored as 1 for true and 0 for false to fit the uint field.
                temp.isPhone = (uint)(isPhone ? 1 : 0);
                MessageHelper.Broadcast(MessageName.ChangeContactOnlineState, temp);
            }
        }

        public int GetDataCount()
        {
            // -1 means the list was never created; after Reset the count reads 0.
            int retValue = -1;
            if (contactList != null)
            {
                retValue = contactList.Count;
            }

            return retValue;
        }

        public Contact GetFriendByIndex(int index)
        {
            Contact retContact = null;

            // Indexes at or beyond the count give null, and so does every non-negative index
            // before the list exists, since the count is then -1.
            if (index < GetDataCount())
            {
                retContact = contactList[index];
            }

            return retContact;
        }

        public void Reset()
        {
            if (contactList != null)
            {
                contactList.Clear();
            }
        }
    }


    /// <summary>
    /// Fields shared by Contact, Enemy and Partner; the lists that build entries from messages set
    /// type to 0 for each one.
    /// </summary>
    public class SocialDataBase
    {
        public uint id = 0;                 // 好友ID

        public uint dwLookFace = 0;         // 头像

        public string szName;                     // 名字

        public ushort type = 0;                    // 标识类型 0:好友 1:仇人 2:黑名单

        public uint isPhone;                // 是否是手机(1是)
    }

    /// <summary>
    /// Contact keeps its online state in bOnline, while Enemy uses bFlagOnline and stores
    /// IDSyndicate as uint instead of int.
    /// </summary>
    public class Contact : SocialDataBase
    {
        public bool bOnline = false;                 // 在线标识

        public uint dwLevel = 0;           // 玩家等级

        public uint dwRace = 0;            // 玩家职业

        public uint dwProfessional = 0;   // 第二职业

        // Begin 声望

        public int nPK = 0;                 // PK值
        // End

        // Begin 门派信息

        public int IDSyndicate = 0;          // 帮派ID

        public ushort usSynRank = 0;         // 帮派职位

        // End 

        // Begin 结婚

        public string szMate;                     // 配偶名字

        // End

        // Begin 贵族

        public byte ucNobilityRank = 0;         // 贵族名次

        // End

        public int nStatus;              // 玩家状态

        public byte ucMemberTitle = 0;   // 玩家是否拥有生肖称号（1：有，0：没有）

        // Begin 成就
        public int nFameHallRank = 0;              // 名人堂排名<=0表示未上榜


        // End
    }

    //仇人数据
    public class EnemyData
    {
        /// <summary>
        /// Created by the first AddData, which UpdateOnlineFlag also calls for unknown ids, so an
        /// update message alone can create the list.
        /// </summary>
        private List<Enemy> enemyList;

        public List<Enemy> EnemyList
        {
            get { return this.enemyList; }
        }

        //按照在线状态进行排序
        private void SortListByOnlineFlag()
        {
            if (enemyList != null)
            {
                //在线排在前面 离线排在后面
                enemyList.Sort(delegate(Enemy left, Enemy right)
                {
                    int ret = 0;
                    if (left.bFlagOnline == true && right.bFlagOnline == false)
                    {
                        ret = -1;
                    }
                    else if (left.bFlagOnline == false && right.bFlagOnline == true)
                    {
                        ret = 1;
                    }
                    return ret;
                });
            }
        }

        //向数据中添加数据
        public void AddData(MsgFriend.MsgStruct msgStruct)
        {
            // Each call builds a fresh Enemy from the message; fields the message does not fill
            // here, such as race and syndicate data, keep their defaults.
            Enemy data = new Enemy();
            data.id = msgStruct.idFriend;
            data.dwLookFace = msgStruct.dwLookFace;
            data.dwLevel = msgStruct.ucLevel;
            data.szName = StringEncodingConvert.GetUniStr(msgStruct.szName);
            // Records the look face under the decoded name; if the name is already present, its
            // first value is kept.
            LookFaceData.SetValueByName(data.szName, data.dwLookFace);

            // Any nonzero ucOnlineFlag counts as online.
            if (msgStruct.ucOnlineFlag > 0)
            {
                data.bFlagOnline = true;
            }
            else
            {
                data.bFlagOnline = false;
            }

            data.type = 0;

            //是否手机
            data.isPhone = msgStruct.ucBox;

            if (enemyList == null)
            {
                enemyList = new List<Enemy>();
            }


            // A second message for an existing id leaves the stored Enemy untouched and only
            // broadcasts the newly built object.
            if (!enemyList.Exists(item => item.id == data.id))
            {
                enemyList.Add(data);
            }

            MessageHelper.Broadcast(MessageName.AddEnemyToList, data);
        }


        //更新联系人在线状态
        public void UpdateOnlineFlag(MsgFriend.MsgStruct msg, bool flag)
        {
            if (msg == null)
            {
                return;
            }

            if (enemyList != null)
            {
                // Known ids have their online flag, look face and phone flag refreshed in place.
                // The LookFaceData call does not overwrite a value already stored for the name.
                // Unknown ids, or a list not yet created, go through AddData instead. AddData
                // broadcasts AddEnemyToList rather than ChangeEnemyOnlineState, and it takes the
                // online state from the message's ucOnlineFlag, not from flag.
                Enemy temp = enemyList.Find(item => item.id == msg.idFriend);
                if (null != temp)
                {
                    temp.bFlagOnline = flag;
                    temp.dwLookFace = msg.dwLookFace;
                    temp.isPhone = msg.ucBox;
                    LookFaceData.SetValueByName(temp.szName, msg.dwLookFace);

                    MessageHelper.Broadcast(MessageName.ChangeEnemyOnlineState, temp);
                }
                else
                {
                    AddData(msg);
                }
            }
            else
            {
                AddData(msg);
            }

        }

        public int GetDataCount()
        {
            int retValue = -1;
            if (enemyList != null)
            {
                retValue = enemyList.Count;
            }

            return retValue;
        }

        public Enemy GetFriendByIndex(int index)
        {
            Enemy retEnemy = null;

            // Same rule as ContactData: null at or beyond the count, and for every non-negative
            // index before the list exists.
            if (index < GetDataCount())
            {
                retEnemy = enemyList[index];
            }

            return retEnemy;
        }

        public void Reset()
        {
            if (enemyList != null)
            {
                enemyList.Clear();
            }
        }
    }


    public class Enemy : SocialDataBase
    {
        public bool bFlagOnline = false;        // 在线标识

        public uint dwLevel = 0;                  // 玩家等级

        public uint dwProfessional = 0;           // 第二职业

        // Begin 声望

        public int nPK = 0;                     // PK值
        // End

        // Begin 门派信息

        public uint IDSyndicate = 0;                 // 帮派ID

        public ushort usSynRank = 0;                // 帮派职位

        // End 

        public uint dwRace = 0;                       // 玩家职业

        // Begin 结婚

        public string szMate;                     // 配偶名字

        // End

        // Begin 贵族

        public byte ucNobilityRank = 0;             // 贵族名次

        // End

        public int nStatus = 0;                       // 状态

        public byte ucMemberTitle = 0;                // 玩家是否拥有生肖称号（1：有，0：没有）

        // Begin 成就
        public int nFameHallRank = 0;              // 名人堂排名<=0表示未上榜

        // End
    }
}
