/*
 * Adds no overrides, so every call falls back to TipsBase and shows nothing.
 */
using UnityEngine;

public class TipsChat : TipsBase
{
}
