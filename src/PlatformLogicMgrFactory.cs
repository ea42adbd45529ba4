/*
 * Obsolete class whose only member is an empty public constructor.
 */
using UnityEngine;
using System;
using CppInterface;

[Obsolete]
public class PlatformLogicMgrFactory
{
    public PlatformLogicMgrFactory()
    {
    }


}
