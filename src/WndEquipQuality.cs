/*
 * Shows at most one of three quality labels for an item: all are hidden first, then quality 5, 6
 * or 7 turns on one label, and any other value or a null item leaves all hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using AppLogic;
using ProtoBuf;

public class WndEquipQuality : MonoBehaviour
{
    public Text TxtShangpin;
	public Text TxtJingpin;
    public Text TxtJipin;

	public void FlushItem(Item pItem)
	{
        TxtShangpin.gameObject.SetActive(false);
		TxtJingpin.gameObject.SetActive(false);
		TxtJipin.gameObject.SetActive(false);

		if ( pItem != null )
		{
			switch(pItem.GetQuality())
			{
			case 5:
				{
                    TxtShangpin.gameObject.SetActive(true);
                    break;
                }
			case 6:
				{
					TxtJingpin.gameObject.SetActive(true);
					break;
				}
			case 7:
                {
                    TxtJipin.gameObject.SetActive(true);
                    break;
                }
            }
		}
	}
}
