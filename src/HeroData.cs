/*
 * Holds the local player's state: identity, appearance, currencies and item containers. The
 * containers are the bag, pet, egg, storage and brood packs, plus eud storages keyed by NPC id.
 * Item lookups and deletions search containers in a fixed order and stop at the first hit. Opening
 * storage-type packages sends a network query only when the local container is empty, so the reply
 * is what fills it. Setting HeroUserId also pushes the id to the native side, and
 * GetSystemTimeOff(true) must run before SetSystemTimeOff so the send time is recorded.
 */
using System;
using System.Collections.Generic;
using CppMsg;
using CppInterface;
using Base;

//玩家所有数据
public class HeroData
{
	public uint HeroAccountId
	{
		get;
		set;
	}

	public uint m_idSoulEud
	{
		get;
		set;
	}

	public uint m_nFace;
	public uint m_nSex;
	public uint m_nTransform;

	public bool m_bGod;
	public uint m_nGodLev;

	public uint m_nForce; 
	
	public uint m_Money
	{
		get;
		set;
	}

	public uint m_EMoney
	{
		get;
		set;
	}

	public uint m_TokenMoney
	{
		get;
		set;
	}
	private long m_LUserId;
	/// <summary>
	/// Every assignment stores the id and at once sends it through CppMsgSender as key "GameUserId"
	/// with its decimal string, even when the value is unchanged.
	/// </summary>
	public long HeroUserId 
	{
		get
		{
			return m_LUserId;
		}
		set
		{
			m_LUserId = value;

			CppMsgKeyValuePair pair = new CppMsgKeyValuePair();
			pair.strValue	= string.Format("{0}", m_LUserId);
			pair.strKey		= "GameUserId";
			MySingleton<CppMsgSender>.Instance.Send( pair, CppMsgId.PushInfoToCpp);

		}
	}
	public string HeroName
	{
		get;
		set;
	}
	public string HeroMate
	{
		get;
		set;
	}
	public uint HeroIdSyndicate // 帮派的ID
	{
		get;
		set;
	}

	public uint DetoryTime
	{
		get;
		set;
	}

	public CppMsg.CppMsgUserInfo HeroUserInfo
	{
		get;
		set;
	}

    #region Items
	private ItemContainer	m_oBackPack;
    public ItemContainer BackPack
	{
        get
        {
            return m_oBackPack;
        }
	}

    private ItemContainer	m_oPetPack;
    public ItemContainer BuyPetPack
	{
        get
        {
            return m_oPetPack;
        }
	}

	private ItemContainer m_oEggPack;
	public ItemContainer EggPack
	{
		get
		{
			return m_oEggPack;	
		}
	}

	private ItemContainer   m_oStoragePack;
	public ItemContainer StoragePack
	{
		get
		{
			return m_oStoragePack;	
		}
	}

	private ItemContainer m_oEudBroodPack;
	public ItemContainer EudBroodPack
	{
		get
		{
			return m_oEudBroodPack;
		}
	}

	/// <summary>
	/// Containers here are created lazily with capacity 10 by GetEudItemContainer and
	/// AddEudItemToStorage, and are removed only by ResetEudItemStorages.
	/// </summary>
	public Dictionary<uint, ItemContainer> dicEudStoragePack = new Dictionary<uint, ItemContainer>();

	/// <summary>
	/// Only kept and returned by SetEudBroodPackSize and GetEudBroodPackSize; it never changes
	/// m_oEudBroodPack's ContainerSize.
	/// </summary>
	private uint ucEudBroodPackSize;

    #endregion

	/// <summary>
	/// Starting capacities are bag 40, pet 12, egg 8, storage 100 and brood 20.
	/// </summary>
	public HeroData()
	{
		m_oBackPack 		= new ItemContainer( 40 , ItemContainer.Type.PACKAGE_BAG);
		m_oPetPack 			= new ItemContainer(12, ItemContainer.Type.PACKAGE_PET);
		m_oEggPack 			= new ItemContainer(8, ItemContainer.Type.PACKAGE_EGG);
		
		m_oStoragePack 		= new ItemContainer(100, ItemContainer.Type.PACKAGE_STORAGE);
		m_oEudBroodPack		= new ItemContainer(20, ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
		
		m_nSystemTimeOff 	= 0;
	}

	public void SetEudBroodPackSize(uint size)
	{
		ucEudBroodPackSize = size;
	}

	public uint GetEudBroodPackSize()
	{
		return ucEudBroodPackSize;
	}

    /// <summary>
    /// A size of zero is ignored, since uint makes &lt;= 0 mean == 0. Egg and brood types match no
    /// case and change nothing. For PACKAGE_EUDPACKAGE the size goes only to eud storages that
    /// exist now, so ones created later still start at 10. Sizes above int.MaxValue turn negative
    /// in the cast.
    /// </summary>
    public void SetOpenPackageSize(uint uSize, ItemContainer.Type type)
	{
        switch (type)
        {
            case ItemContainer.Type.PACKAGE_BAG:
		        {
		            if( uSize <= 0 )
		            {
				        return;
		            }
                   m_oBackPack.ContainerSize = (int)uSize;
                   break; 
                }
               
            case ItemContainer.Type.PACKAGE_PET:
                {
                    if (uSize <= 0)
                    {
                        return;
                    }
                    m_oPetPack.ContainerSize = (int)uSize;
                    break;
                }
            
            case ItemContainer.Type.PACKAGE_STORAGE:
                {
                    if (uSize <= 0)
                    {
                        return;
                    }
                    m_oStoragePack.ContainerSize = (int)uSize;
                    break;
                }

            case ItemContainer.Type.PACKAGE_EUDPACKAGE:
                {
                    if (uSize <= 0)
                    {
                        return;
                    }

                    foreach (KeyValuePair<uint, ItemContainer> pair in dicEudStoragePack)
                    {
                        ItemContainer EudStoragePack = pair.Value;
                        EudStoragePack.ContainerSize = (int)uSize;
                    }
                    break;
                }
        }            
	}

    /// <summary>
    /// Eud storages can't be reached through this method; PACKAGE_EUDPACKAGE and any unlisted type
    /// return null.
    /// </summary>
    public ItemContainer GetItemContainer(ItemContainer.Type type)
    {
        switch (type)
        {
            case ItemContainer.Type.PACKAGE_BAG:    return m_oBackPack;
            case ItemContainer.Type.PACKAGE_PET:    return m_oPetPack;
            case ItemContainer.Type.PACKAGE_EGG:    return m_oEggPack;
            case ItemContainer.Type.PACKAGE_STORAGE: return m_oStoragePack;
            case ItemContainer.Type.PACKAGE_EUDBROODPACKAGE: return m_oEudBroodPack;
            default: return null;
        }
    }

	/// <summary>
	/// Get-or-create: a missing npcId gets a new 10-slot container that is stored, so the result is
	/// never null and each call leaves an entry for npcId.
	/// </summary>
	public ItemContainer GetEudItemContainer(uint npcId)
	{
		ItemContainer container = null;

		dicEudStoragePack.TryGetValue(npcId, out container);

		if ( container == null )
		{
			container = new ItemContainer(10, ItemContainer.Type.PACKAGE_EUDPACKAGE);
		}

		dicEudStoragePack[npcId] = container;

		return container;
	}

	/// <summary>
	/// Only the bag and then the pet pack are searched; egg, storage, brood and eud storages are
	/// not.
	/// </summary>
	public Item GetItem(uint idItem)
	{
		Item i = null;
		i = m_oBackPack.GetItemById( idItem );
		if ( i != null )
		{
			return i;
		}

		i = m_oPetPack.GetItemById( idItem );
		if ( i != null )
		{
			return i;
		}

		return null;
	}

	public Item GetEudStorageItem(uint idItem)
	{
		foreach ( KeyValuePair<uint, ItemContainer> pair in dicEudStoragePack )
		{
			ItemContainer container = pair.Value;

			Item i = null;
			i = container.GetItemById( idItem );
			if ( i != null )
			{
				return i;
			}
		}

		return null;
	}

	/// <summary>
	/// Same order as GetItem; returns true at the first container whose DelItemById reports
	/// success.
	/// </summary>
	public bool DelItemById(uint idItem)
	{
		bool bRet;
		bRet = m_oBackPack.DelItemById( idItem );
		if ( bRet )
		{
			return bRet;
		}

		bRet = m_oPetPack.DelItemById( idItem );
		if ( bRet )
		{
			return bRet;
		}

		return false;
	}

	/// <summary>
	/// Returns false when the dictionary is empty or no container holds the id; which container is
	/// tried first follows the Dictionary's enumeration order.
	/// </summary>
	public bool DelEudStorageItemById(uint idItem)
	{
		bool bRet = false;
		foreach ( KeyValuePair<uint, ItemContainer> pair in dicEudStoragePack )
		{
			ItemContainer container = pair.Value;

			bRet = container.DelItemById( idItem );
			if ( bRet )
			{
				break;
			}
		}

		return bRet;
	}

	/// <summary>
	/// Storage capacity goes back to 100, while other capacities are not set here. The egg pack,
	/// pigeon item, currencies and time offset are left as they are.
	/// </summary>
	public void Reset()
	{
		m_oBackPack.Reset();
		m_oPetPack.Reset();
		m_oStoragePack.Reset();
		m_oStoragePack.ContainerSize = 100;
		m_oEudBroodPack.Reset();
		ResetEudItemStorages();

		DetoryTime = 0;
	}

	/// <summary>
	/// Queries the server only when storage holds no items, so filled storage is reused and empty
	/// storage asks again on each open.
	/// </summary>
	public void OpenStorage()
	{
		if ( m_oStoragePack.GetItemAmount() <=0 )
		{
			Network.StructMsg.MsgPackage.QueryStoragePackage();
		}
	}

	/// <summary>
	/// Sends the query when npcId has no container or its container is empty. No container is
	/// created here; one appears when items are added or GetEudItemContainer is called.
	/// </summary>
	public void OpenEudPackage(uint npcId, uint type)
	{
		ItemContainer container = null;
		dicEudStoragePack.TryGetValue(npcId, out container);

		if ( container != null )
		{
			if (container.GetItemAmount() <=0)
			{
				Network.StructMsg.MsgEudPackage.SendQueryList( npcId, type );
			}
		}
		else
		{
			if ( container == null )
			{
				Network.StructMsg.MsgEudPackage.SendQueryList( npcId, type );
			}
		}
	}

	/// <summary>
	/// The brood query uses the hero pool's HeroUserId cast to uint as its id.
	/// </summary>
	public void OpenEudBroodPackage()
	{
		if ( m_oEudBroodPack.GetItemAmount() <=0 )
		{
			Network.StructMsg.MsgEudPackage.SendQueryList((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId , (uint)Network.StructMsg.MsgEudPackage.type.MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE);
		}
	}
	
	// 服务器系统时间差
	private int	m_nSystemTimeOff;
	private int	m_dwTempTime;
	/// <summary>
	/// With bSend true it records the local send time, requests server info and returns 0 rather
	/// than the offset. With false it returns the last offset computed by SetSystemTimeOff.
	/// </summary>
	public int GetSystemTimeOff(bool bSend)
	{
		if ( bSend == true )
		{
			m_dwTempTime = (int)Base.TimeStamp.GetUtcNowTimeStampLong();
			Network.StructMsg.MsgServerInfo.SendMsg();
			return 0;
		}
		
		return m_nSystemTimeOff;
	}
	
	/// <summary>
	/// Offset is the local-minus-server difference plus half the round trip, with integer division.
	/// Example: sent at 1000, server time 990, reply handled at local 1004, so nSendOff = 10, (1004
	/// - 1000) / 2 = 2, and the offset is 12.
	/// </summary>
	public void SetSystemTimeOff(int dwTime)
	{
		int nSendOff = m_dwTempTime - dwTime;
		m_nSystemTimeOff = nSendOff + ((int)Base.TimeStamp.GetUtcNowTimeStampLong() - m_dwTempTime ) / 2;
	}

	public int ServerZone
	{
		get;
		set;
	}

	public long ServerTime
	{
		get;
		set;
	}

	public long LastCliTime
	{
		get;
		set;
	}

	Item m_PigeonItem;
	public Item GetPigeonItem()
	{
		return m_PigeonItem;
	}

	/// <summary>
	/// Null is ignored, so once set, the pigeon item can't be cleared through this method.
	/// </summary>
	public void SetPigeonItem(Item pItem)
	{
		if ( pItem != null)
		{
			m_PigeonItem = pItem;
		}
	}

	/// <summary>
	/// An unknown npcId gets a new 10-slot container holding the item, stored under that id.
	/// </summary>
	public void AddEudItemToStorage(Item pItem, uint npcId)
	{
		ItemContainer container = null;
		if ( dicEudStoragePack.TryGetValue(npcId, out container) )
		{
			container.AddItem( pItem );
		}
		else
		{
			container = new ItemContainer(10, ItemContainer.Type.PACKAGE_EUDPACKAGE);
			container.AddItem( pItem );

			dicEudStoragePack[npcId] = container;
		}
	}

	/// <summary>
	/// An unknown npcId is ignored, and the result of the deletion is discarded.
	/// </summary>
	public void RemoveEudItemFromStorage(uint idItem, uint npcId)
	{
		ItemContainer container = null;
		if ( dicEudStoragePack.TryGetValue(npcId, out container) )
		{
			container.DelItemById( idItem );
		}
	}

	public void ResetEudItemStorages()
	{
		dicEudStoragePack.Clear();
	}
}

/// <summary>
/// Each constant is a format string whose {0} receives the text through string.Format, wrapping it
/// in a color tag written as #RRGGBBAA.
/// </summary>
public class ColorString
{
	// 白色
	public const string STRCOLOR_WHITE		= "<color=#ffffffff>{0}</color>";
	// 绿色
	public const string STRCOLOR_GREEN		= "<color=#00ff00ff>{0}</color>";
	// 黄色
	public const string STRCOLOR_YELLOW	= "<color=#ffff00ff>{0}</color>";
	// 亮金色
	public const string STRCOLOR_LYELLOW	= "<color=#e8a900ff>{0}</color>";
	public const string STRCOLOR_GYELLOW	= "<color=#f600ffff>{0}</color>";
	// 蓝色
	public const string STRCOLOR_BLUE		= "<color=#0080ffff>{0}</color>";
	// 红色
	public const string STRCOLOR_RED		= "<color=#ff0000ff>{0}</color>";
	// 橙色
	public const string STRCOLOR_ORANGE	= "<color=#ff8040ff>{0}</color>";
	// 紫红色
	public const string STRCOLOR_BRED		= "<color=#ff00ffff>{0}</color>";
	public const string STRCOLOR_C_BLUE	= "<color=#60c0ffff>{0}</color>";

	public ColorString()
	{

	}
}
