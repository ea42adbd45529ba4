/*
 * Singleton whose only member is a private scroll vector set to zero.
 */
using UnityEngine;

public class GameMaster : Singleton<GameMaster>
{
    Vector2 m_ScrollViewVector = Vector2.zero;
}
