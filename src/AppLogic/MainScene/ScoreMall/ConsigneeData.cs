/*
 * Plain data records describing a real delivery recipient and a virtual in-game recipient.
 */
namespace AppLogic.MainScene.ScoreMall
{
	public class ConsigneeRealData
	{
		public long id;
		public string name;
		public string phone;	
		public string addr;
		
	}
	
	public class ConsigneeVirtualData
	{
		public long id;
		public string passport_account;
		public int game_type;	
		public int region_id;
		public int server_id;
		
	}
}
