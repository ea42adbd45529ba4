/*
 * Holds the items of one package type, with unique ids and a capacity that only IsFull checks
 * against. Items are found and removed by id or by index, and SortItem reorders them by group and
 * type. For the pet package, Sort also records up to three top-quality pet ids in a static array
 * shared by all containers. IsTopQualityPet reads that array, so its answer depends on the last
 * Sort call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DataConfig;
using CppMsg;
using Network.StructMsg;

public class ItemContainer
{
    /// <summary>
    /// Values run from 0 to 6 and then jump to 10, 11 and 12.
    /// </summary>
    public enum Type
    {
        PACKAGE_BAG,
        PACKAGE_PET,
        PACKAGE_EGG,
        PACKAGE_SOUL,
        PACKAGE_CHILD,
        PACKAGE_TASK,
        PACKAGE_MATERIAL,
        PACKAGE_STORAGE		= 10,
        PACKAGE_EUDPACKAGE  = 11,
        PACKAGE_EUDBROODPACKAGE = 12,
    }
    private const int _TOP_PET_AMOUNT = 3;

    /// <summary>
    /// Because the array is static, every container shares one set of top-quality pet ids. A slot
    /// holding 0 is treated as empty.
    /// </summary>
    private static uint[] m_setTopQualityPetID = new uint[_TOP_PET_AMOUNT];

    private int m_ContainerSize;
    public int ContainerSize
    {
        get { return m_ContainerSize; }
        set { m_ContainerSize = value; }
    }

    private Type m_ContainerType; 
    private readonly List<Item> m_Items = new List<Item>();

    public ItemContainer(int size, Type type)
    {
        m_ContainerSize = size;
        m_ContainerType = type;
    }
    /// <summary>
    /// Empties the list and restores a fixed capacity for four types: bag 40, pet 12, storage 100,
    /// eud package 20. Any other type keeps its current size.
    /// </summary>
    public void Reset()
    {	
		m_Items.Clear ();
		switch (m_ContainerType)
		{          
		case Type.PACKAGE_BAG:						
			m_ContainerSize = 40;
			break;						
		case Type.PACKAGE_PET:						
			m_ContainerSize = 12;							
			break;						
		case Type.PACKAGE_STORAGE:			
			m_ContainerSize = 100;			
			break;									
		case Type.PACKAGE_EUDPACKAGE:
			m_ContainerSize = 20;
			break;
		}
  
    }

    public int GetItemAmount()
    {
        return m_Items.Count;
    }
    /// <summary>
    /// An out-of-range index returns null instead of throwing.
    /// </summary>
    public Item GetItemByIndex(int index)
    {
        if (index < 0 || index >= m_Items.Count)
        {
            return null;
        }
        return m_Items[index];
    }
    /// <summary>
    /// Id 0 returns null. Otherwise a linear scan returns the first item with a matching id and
    /// skips null entries.
    /// </summary>
    public Item GetItemById(UInt32 idItem)
    {
        if (idItem <= 0)
        {
            return null;
        }

        for (int i = 0; i < m_Items.Count; i++)
        {
            Item item = m_Items[i];
            if (item == null)
            {
                continue;
            }

            if (item.m_id == idItem)
                return item;
        }

        return null;
    }
    /// <summary>
    /// Rejects null and any item whose id is already in the list. Capacity is not checked here.
    /// </summary>
    public bool AddItem(Item item)
    {
        if (item == null)
        {
            return false;
        }
        for (int i = 0; i < m_Items.Count; ++i) 
        {
            if (m_Items[i].m_id == item.m_id) 
            {
                return false; //已经添加过
            }
        }    
        m_Items.Add(item);
        return true;
    }

    /// <summary>
    /// Clears the shared top-pet ids on every call, whatever the container type, then reorders only
    /// a pet container.
    /// </summary>
    public void Sort()
    {
        for (int i = 0; i < _TOP_PET_AMOUNT; i++)
            m_setTopQualityPetID[i] = 0;

        if (m_ContainerType == Type.PACKAGE_PET)
        {
            // With one pet or none, the top ids stay cleared.
            if (m_Items.Count <= 1)
                return;
			
            // First ordering: higher quality first, with ties going to the higher type id. It is
            // used only to pick the top pets.
            m_Items.Sort((left, right) =>
            {
                if (left.QualityLev > right.QualityLev)
                {
                    return -1;
                }
                else if (left.QualityLev == right.QualityLev)
                {
                    if (left.m_idItemType > right.m_idItemType)
                        return -1;
                    else
                        return 1;
                }
                else
                    return 1;
            });

            // 把最高品质的几只同步过去
            int nIndex = 0;
            for (int i = 0; i < m_Items.Count; i++)
            {
                Item item = m_Items[i];

                // Walks that order and records up to three pets that are not system presents, not
                // common or god monster types, and whose quality level divided by 100 is above
                // zero.
                if( !item.IsSystemPresent() )
                {
                    if (!item.IsMonsterCommonType() && !item.IsGodMonsterCommonType() && (item.QualityLev / 100) > 0 && nIndex < _TOP_PET_AMOUNT)		// 最高品质的几只宠物专用，普通怪不是宠物，也不能使用此品质框！
                    {
                        m_setTopQualityPetID[nIndex] = item.m_id;
                        ++nIndex;
                    }

                    if (nIndex >= _TOP_PET_AMOUNT)
                        break;
                }
            }

            // Final order: soul main pets first, then children, then quality descending, then type
            // id descending. The top ids picked above stay as they are.
            m_Items.Sort((left, right) =>
            {
                if (left.IsSouldMainPet&&!right.IsSouldMainPet)
                {
                    return -1;
                }
                    

                else if (!left.IsSouldMainPet && right.IsSouldMainPet)
                {
                    return 1;
                }
                    

                else if (left.IsChildren() && !right.IsChildren())
                {
                    return -1;
                }
                    

                else if (!left.IsChildren() && right.IsChildren())
                {
                    return 1;
                }
                    

                else if (left.QualityLev > right.QualityLev)
                {
                    return -1;
                }
                    

                else if (left.QualityLev == right.QualityLev)
                {
                    if (left.m_idItemType > right.m_idItemType)
                        return -1;
                    else
                        return 1;
                }
                    

                else
                    return 1;
            });
        }
    }

    /// <summary>
    /// Removes the first item with the given id. Id 0, or no matching item, returns false.
    /// </summary>
    public bool DelItemById(UInt32 idItem)
    {
        if (idItem <= 0)
        {
            return false;
        }

        for (int i = 0; i < m_Items.Count; i++)
        {
            Item item = m_Items[i];
            if (item == null)
            {
                continue;
            }

            if (item.m_id == idItem)
            {
                m_Items.Remove(item);
                return true;
            }
        }
        return false;
    }

    public bool DelItemByIndex(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_Items.Count)
        {
            return false;
        }
        m_Items.RemoveAt(nIndex);
        return true;
    }

    /// <summary>
    /// True when the pet is one of the recorded top ids, or when its quality is higher than that of
    /// any recorded top pet still in this container. Example: with top pets at 300, 250 and 200, a
    /// pet at 220 counts as top because it beats 200. Common and god monster types never qualify.
    /// </summary>
    public bool IsTopQualityPet(Item pItem)
    {
        if (pItem == null || pItem.IsMonsterCommonType() || pItem.IsGodMonsterCommonType())		// 最高品质的几只宠物专用，普通怪不是宠物，也不能使用此品质框！
            return false;

        for (int i = 0; i < _TOP_PET_AMOUNT; i++)
        {
            if (pItem.m_id == m_setTopQualityPetID[i])
                return true;
        }

        // 检查有没有别的宠物品质更高的
        for (int i = 0; i < _TOP_PET_AMOUNT; i++)
        {
            if (m_setTopQualityPetID[i] == 0)
                continue;
            Item pItem2 = GetItemById(m_setTopQualityPetID[i]);
            if (pItem2 != null && pItem.QualityLev > pItem2.QualityLev)
                return true;
        }
        return false;
    }

    /// <summary>
    /// A capacity of 0 makes the container always full.
    /// </summary>
    public bool IsFull()
    {
        if (m_Items.Count >= m_ContainerSize)
            return true;
        return false;
    }

    /// <summary>
    /// Sorts the items by type id, then moves four groups to the front in this order: exp crystals,
    /// exp balls, flowers, then increment-sort items. The remaining items follow, sorted by type
    /// id. Null entries are dropped.
    /// </summary>
    public void SortItem()
    {
        if (m_Items.Count <= 1)
            return;

        //先按类型排序
        m_Items.Sort((left, right) =>
        {
            if (left.m_idItemType < right.m_idItemType)
                return -1;
            if (left.m_idItemType == right.m_idItemType)
                return 0;
            return 1;
        });

        //添加优先级
        List<Item> m_SortItems = new List<Item>();
        //经验晶石类优先级最高，其次是经验球，其次是鲜花，其次是增值类道具
        List<Item> m_OrderedItems = new List<Item>();
        int nCrystalCount = 0;
        int nBallCount = 0;
        int nFlowerCount = 0;
        int nIncCount = 0;
        for (int i = 0; i < m_Items.Count; i++)
        {
            Item item = m_Items[i];
            if (item != null)
            {
                if (item.IsExpCrystal())
                {
                    // Each item is inserted at the end of its group's run, so the groups keep
                    // their order. Example: meeting ball C, then crystal B, then flower A puts C
                    // at 0, then B at 0 (pushing C to 1), then A at 1+1=2, giving B, C, A.
                    m_SortItems.Insert(nCrystalCount,item);
                    nCrystalCount++;
                }
                else if (item.IsExpBall())
                {
                    m_SortItems.Insert(nCrystalCount+nBallCount, item);
                    nBallCount++;
                }
                else if (item.IsFlower())
                {
                    m_SortItems.Insert(nCrystalCount+nBallCount+nFlowerCount, item);
                    nFlowerCount++;
                }
                else if (item.GetSort() == eItemSort.ITEMSORT_INCREMENT)
                {
                    m_SortItems.Insert(nCrystalCount + nBallCount + nFlowerCount + nIncCount, item);
                    nIncCount++;
                }
                else
                {
                    m_OrderedItems.Add(item);
                }
            }
        }

        if (m_OrderedItems.Count > 1)
        {
            m_OrderedItems.Sort((left, right) =>
            {
                if (left.m_idItemType < right.m_idItemType)
                    return -1;
                if (left.m_idItemType == right.m_idItemType)
                    return 0;
                return 1;
            });
        }

        m_SortItems.AddRange(m_OrderedItems);

        m_Items.Clear();			
        m_Items.AddRange(m_SortItems);
    }
}
