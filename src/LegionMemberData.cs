/*
 * Plain holder for a legion member's name, level, rank text and iBP value.
 */
using UnityEngine;

public class LegionMemberData 
{
    public string sName;
    public int iLevel;
    public string sRank;
    public int iBP;
}
