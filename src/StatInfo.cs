/*
 * Asset of tuning values edited in the inspector: footprint radius, max health, move speed, attack
 * range, damage, death delay, attack interval in seconds, and a speed multiplier for the no-man's
 * zone.
 */
using UnityEngine;

    public class StatInfo : ScriptableObject
    {
        [Header("占地半径范围")]
        public float UnitRadius;

        [Header("最大生命值")]
        public float maxHp = 30f;

        [Header("移动速度")]
        public float speed = 2f;

        [Header("攻击距离")]
        public float attackDistance = 2f;

        [Header("伤害值")]
        public float damage = 10f;

        [Header("死亡延迟")]
        public float destoryDelay = 1.5f;

        [Header("攻击间隔，单位秒数")]
        public float attackInterval = 1f;
        [Header("无人区的移动加速倍数")]
        public float runSpeedUp = 5f;
    }
