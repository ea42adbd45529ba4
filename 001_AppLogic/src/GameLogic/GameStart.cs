using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Empty scene component; no startup behaviour is defined here.
    /// </summary>
    public class GameStart : MonoBehaviour
    {
    }
}
