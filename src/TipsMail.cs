/*
 * Has no overrides, so each method behaves as in TipsBase and shows nothing.
 */
using UnityEngine;

public class TipsMail : TipsBase
{
}
