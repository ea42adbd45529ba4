/*
 * Persistent singleton that owns the game data components. On Awake it adds a ChatHistory,
 * registers it as IGameData and initializes it. ResetGameDataPool resets every registered entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameDataPool : MonoBehaviour {

    public static GameDataPool s_instance;
    public ChatHistory chatHistory;
    private List<IGameData> m_GameDatas = new List<IGameData>();

    public static GameDataPool Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject obj = new GameObject("GameDataPool");
                s_instance = obj.AddComponent<GameDataPool>();
                // Kept across scene loads, so chat history survives scene changes.
                DontDestroyOnLoad(obj);
            }
            return s_instance;
        }
    }

    public void Awake()
    {
        InitGameDataPool();
    }

    public void InitGameDataPool()
    {
        // Each call adds another ChatHistory component and list entry, and re-runs GameInit on the
        // entries registered earlier.
        chatHistory = gameObject.AddComponent<ChatHistory>();
        m_GameDatas.Add(chatHistory);
        for (int i = 0; i < m_GameDatas.Count; ++i)
        {
            if (m_GameDatas[i] != null)
                m_GameDatas[i].GameInit();
        }
    }

    public void ResetGameDataPool()
    {
        for (int i = 0; i < m_GameDatas.Count; ++i)
        {
            if (m_GameDatas[i] != null)
                m_GameDatas[i].GameReset();
        }
    }
}
