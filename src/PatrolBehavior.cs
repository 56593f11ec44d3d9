using UnityEngine;

/// <summary>
/// Walks the object through patrolPoints in order, waiting a random delay at each point. The
/// dragons switch it on and off around their attacks; PatrolBehavior1 is the variant that hands
/// over to dragonsattackmore.
/// </summary>
public class PatrolBehavior : MonoBehaviour
{
    public Transform[] patrolPoints;
    public AnimationClip[] patrolWalkAnimationList;
    public AnimationClip[] patrolIdleAnimationList;

    public float patrolWalkSpeed = 15.0f;

    public float delayAtPatrolPointMin;
    public float delayAtPatrolPointMax;

    private enum PatrolBehaviorState { MovingToNextPatrolPoint, WaitingForNextMove }

    private PatrolBehaviorState patrolBehaviorState;

    private int patrolPointIndex;

    // Time in seconds to wait before moving to the next patrol point.
    private float timeToWaitBeforeNextMove;

    /// <summary>
    /// Called 2 s after a dragon's fire goes out: re-arms the attack shared by every dragonattack,
    /// so that the next attack pass strikes again.
    /// </summary>
    public static void fun()
    {
        dragonattack.attackk = true;
        dragonattack.count = 0;
    }

    void PlayRandomAnimation(AnimationClip[] list)
    {
        animation.CrossFade(list[Random.Range(0, list.Length)].name, 0.2f, PlayMode.StopAll);
    }

    void Start()
    {
        patrolPointIndex = 0;
        patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
        PlayRandomAnimation(patrolWalkAnimationList);
    }

    void UpdateMovingToNextPatrolPoint()
    {
        Vector3 currentDest = patrolPoints[patrolPointIndex].position;
        transform.forward = currentDest - transform.position;
        // After the player's first shot the step is 2.5 times as long.
        transform.position = Vector3.MoveTowards(transform.position, currentDest, patrolWalkSpeed * (FPSInputController.attack ? 2.5f : 1f) * Time.deltaTime);

        if ((currentDest - transform.position).magnitude < 0.1f)
        {
            timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
            patrolBehaviorState = PatrolBehaviorState.WaitingForNextMove;
            PlayRandomAnimation(patrolIdleAnimationList);
        }
    }

    void UpdateWaitingForNextMove()
    {
        rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        timeToWaitBeforeNextMove -= Time.deltaTime;
        if (timeToWaitBeforeNextMove < 0)
        {
            // Wraps back to the first point after the last.
            patrolPointIndex = (patrolPointIndex + 1) % patrolPoints.Length;
            patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
            PlayRandomAnimation(patrolWalkAnimationList);
        }
    }

    void Update()
    {
        if (Score.isPausee == false)
        {
            rigidbody.constraints = RigidbodyConstraints.None;
            rigidbody.useGravity = false;
            if (patrolBehaviorState == PatrolBehaviorState.MovingToNextPatrolPoint)
            {
                UpdateMovingToNextPatrolPoint();
            }
            else
            {
                UpdateWaitingForNextMove();
            }
        }
    }
}
