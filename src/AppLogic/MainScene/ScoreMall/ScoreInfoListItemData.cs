/*
 * Plain record for one row of the score history list.
 */
namespace AppLogic.MainScene.ScoreMall
{
	public class ScoreInfoListItemData
	{
		public string name;
		public string timestamp;
		public int change;
	}
}
