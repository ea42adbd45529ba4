/*
 * Keeps the friend list, created lazily by the first AddData. It adds entries from server structs,
 * updates online state and look face, and broadcasts each change over MessageHelper. The look face
 * is also copied into a shared store keyed by name.
 */
using GameLogic;
using Network.StructMsg;
using System;
using System.Collections.Generic;

namespace GameLogic.LogicObj
{
    public class FriendData
    {
        /// <summary>
        /// Null until the first AddData; Reset empties it but keeps the instance.
        /// </summary>
        List<Friend> friendList = null;
        public List<Friend> FriendList
        {
            get { return friendList; }
        }

        void SortListByOnlineFlag()
        {
            if (null != friendList)
            {
                friendList.Sort(delegate(Friend left, Friend right)
                {
                    // Returns 0 for two friends with the same online state; List.Sort is not
                    // stable, so their prior order is not kept.
                    int tempNum = 0;
                    // The comparer returns 1 for the reverse pair, so the comparison is
                    // symmetric and online friends come before offline ones.
                    if (left.ucOnlineFlag > 0 && right.ucOnlineFlag <= 0)
                    {
                        tempNum = -1;
                    }
                    else if (left.ucOnlineFlag <= 0 && right.ucOnlineFlag > 0)
                    {
                        tempNum = 1;
                    }
                    return tempNum;
                });
            }
        }

        public void AddData(MsgFriend.MsgStruct msgStruct)
        {
            Friend friendData = new Friend();
            friendData.id = msgStruct.idFriend;
            friendData.dwLookFace = msgStruct.dwLookFace;
            friendData.ucOnlineFlag = msgStruct.ucOnlineFlag;
            friendData.ucLevel = msgStruct.ucLevel;
            friendData.szName = msgStruct.szName;
            friendData.szFriendRemark = msgStruct.szFriendRemark;
            friendData.type = (int)SocialType.Friend;
            friendData.isPhone = msgStruct.ucBox;

            // Stored before the duplicate check, so a repeated id still updates the look face by
            // name.
            GameMain.LookFaceData.SetValueByName(friendData.szName, friendData.dwLookFace);

            if (null == friendList)
            {
                friendList = new List<Friend>();
            }

            // An existing id leaves the list unchanged, yet AddFriendToList is still broadcast
            // with the new object.
            if (!friendList.Exists(item => item.id == friendData.id))
            {
                friendList.Add(friendData);
            }
            MessageHelper.Broadcast(MessageName.AddFriendToList, friendData);
        }
        public void UpdateOnlineFlag(MsgFriend.MsgStruct msgStruct)
        {
            if (null == msgStruct)
            {
                return;
            }

            if (null != friendList)
            {
                // An unknown id, or a list not yet created, is handled by AddData instead.
                Friend data = friendList.Find(item => item.id == msgStruct.idFriend);
                if (null != data)
                {
                    data.ucOnlineFlag = msgStruct.ucOnlineFlag;
                    data.dwLookFace = msgStruct.dwLookFace;
                    data.isPhone = msgStruct.ucBox;
                    GameMain.LookFaceData.SetValueByName(data.szName, msgStruct.dwLookFace);
                    MessageHelper.Broadcast(MessageName.ChangeFriendOnlineState, data);
                }
                else
                {
                    AddData(msgStruct);
                }
            }
            else
            {
                AddData(msgStruct);
            }
        }

        public int GetDataCount()
        {
            // -1 means the list was never created; 0 means it exists but is empty, such as after
            // Reset.
            int count = -1;
            if (null != friendList)
            {
                count = friendList.Count;
            }
            return count;
        }

        public Friend GetFriendByIndex(int index)
        {
            Friend friend = null;
            // Only the upper bound is checked; an index at or past the count returns null.
            if (index < GetDataCount())
            {
                friend = friendList[index];
            }
            return friend;
        }

        public void Reset()
        {
            if (null != friendList)
            {
                friendList.Clear();
            }
        }
    }
}
