/// <summary>
/// A data set kept by GameDataPool: GameInit when the pool starts, GameReset when it is reset.
/// </summary>
public interface IGameData
{
    void GameInit();
    void GameReset();
}
