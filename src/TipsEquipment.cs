/*
 * Declares no members of its own, so every call uses the TipsBase defaults and returns null.
 */
using UnityEngine;

public class TipsEquipment : TipsBase
{
}
