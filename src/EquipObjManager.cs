/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using UnityEngine;
using System;
using SystemObject = System.Object;
using SIDE = ProtoTable.SkillTable.SIDE;

public class EquipObjManager
{
    public EquipObjManager()
    {

    }
}
