/*
 * Plain record for one score mall shop item row.
 */
namespace AppLogic.MainScene.ScoreMall
{
    public class ScoreMallShopItemData
	{
		public long idItem = 1;
		public int type = 2;
		public int integral = 3;
		public int remainCount = 4;
	}
}
