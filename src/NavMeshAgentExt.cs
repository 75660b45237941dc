using UnityEngine;

/// <summary>
/// Movement helpers on a character's NavMeshAgent. With the agent enabled it steers itself; with it
/// disabled (startMove) the character is stepped straight toward the destination by
/// MoveToTargetPos at the agent's speed.
/// </summary>
public static class NavMeshAgentExt
{
    /// <summary>
    /// Re-binds the agent to the NavMesh at its current position.
    /// </summary>
    public static void Refresh(this NavMeshAgent agent)
    {
        if (null == agent)
            return;
        agent.enabled = false;
        agent.enabled = true;
    }

    public static void UpdateMove(this NavMeshAgent agent, Vector3 pos)
    {
        agent.SetDestination(pos);
    }

    /// <summary>
    /// Starts a straight move without the agent: keeps the destination and faces it.
    /// </summary>
    public static void startMove(this NavMeshAgent agent, Transform self, Vector3 pos)
    {
        agent.destination = pos;
        Vector3 dir = pos - self.position;
        dir.y = 0f;
        if (dir.sqrMagnitude > 0.0001f)
        {
            self.rotation = Quaternion.LookRotation(dir);
        }
    }

    public static float GetRemainingDistance(this NavMeshAgent agent, Transform self)
    {
        return MathUtility.CalcDistance2D(agent.destination, self.position);
    }

    /// <summary>
    /// One frame's step toward the destination, never past it.
    /// </summary>
    public static void MoveToTargetPos(this NavMeshAgent agent, Transform self)
    {
        Vector3 dir = agent.destination - self.position;
        dir.y = 0f;
        float dist = Mathf.Sqrt(dir.sqrMagnitude);
        float step = agent.speed * Time.deltaTime;
        if (dist <= step)
        {
            self.position = new Vector3(agent.destination.x, self.position.y, agent.destination.z);
        }
        else if (dist > 0f)
        {
            self.position += dir * (step / dist);
        }
    }

    /// <summary>
    /// Turns the character at once toward where the agent is heading.
    /// </summary>
    public static void LookAtTargetImmediately(this NavMeshAgent agent, SpritePlayer self)
    {
        Vector3 dir = agent.destination - self.GetPosition();
        dir.y = 0f;
        if (dir.sqrMagnitude > 0.0001f)
        {
            self.SetRotation(Quaternion.LookRotation(dir));
        }
    }

    /// <summary>
    /// Turns the character a step (10 per second, as the joystick turn) toward where the agent is
    /// heading.
    /// </summary>
    public static void LookAtTargetSlerp(this NavMeshAgent agent, SpritePlayer self)
    {
        Utility.LookAtTargetSlerp(self, agent.destination - self.GetPosition(), 10f);
    }
}
