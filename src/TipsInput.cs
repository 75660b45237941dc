/*
 * Inherits all TipsBase defaults, so its calls show nothing and return null.
 */
using UnityEngine;

public class TipsInput : TipsBase
{
}
