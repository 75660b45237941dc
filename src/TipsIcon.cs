/*
 * Overrides nothing, so TipsBase supplies its no-op behaviour and null results.
 */
using UnityEngine;

public class TipsIcon : TipsBase
{
}
