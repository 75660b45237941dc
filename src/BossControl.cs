/*
 * Holds boss cooldown arrays, a probability array and an HP value as public fields.
 */
using UnityEngine;
using com.Consts;

public class BossControl: MonoBehaviour
{
	public float[] CommonCDTimeArr;

    public float[] PeculiarProbArr;

    public float[] PeculiarCDTimeArr;

	public float HP = 0.5f;
}
