/*
 * Pushes a dying target away from its attacker on the ground plane. Begin reuses or attaches this
 * component on the target, then BeginFallBack tweens only x and z with an exponential ease-out, so
 * height stays unchanged.
 */
using UnityEngine;

public class DeathFx : MonoBehaviour {

	public void BeginFallBack(GameObject actor, float time = 1.0f, float distance = 1.5f)
    {
        // Heights are ignored, so a taller or lower attacker still gives a level push; equal x and
        // z normalize to a zero vector, giving no movement.
        Vector2 vec = new Vector2(transform.position.x, transform.position.z) - new Vector2(actor.transform.position.x, actor.transform.position.z);
        Vector3 dir = new Vector3(vec.x, 0, vec.y).normalized;
        Vector3 posTo = transform.position + dir * distance;
        iTween.MoveTo(gameObject, iTween.Hash("time", time, "easetype", iTween.EaseType.easeOutExpo, "x", posTo.x, "z", posTo.z));
    }

    public static void Begin(GameObject actor,GameObject target, float time = 1.0f, float distance = 1.5f)
    {

        if (actor == null)
        {
            Logger.LogWarning("no damage source, target npc name is:" + target.name);
            return;
        }

        // Reusing an existing component keeps repeated deaths from stacking duplicate components.
        DeathFx t = target.GetComponent<DeathFx>();
        if (null == t)
        {
            t = target.AddComponent<DeathFx>();
        }

        t.BeginFallBack(actor, time, distance);
    }
}
