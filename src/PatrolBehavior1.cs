/*
 * Moves the object around a loop of patrol points. It alternates between walking toward the
 * current point and idling there for a random delay, and picks a walk or idle clip at random each
 * time the state changes. Update drives a two-state machine. The moving step faces the point,
 * steps toward it and, on arrival, draws a wait time and switches state. The waiting step counts
 * that time down, advances the index and switches back. Every frame also schedules switchToAttack,
 * which hands the dragon object from its PatrolBehavior1 to its dragonsattackmore component.
 */
using UnityEngine;

public class PatrolBehavior1 : MonoBehaviour
{
    /// <summary>
    /// Visited in array order, wrapping back to index 0 after the last; it needs at least one
    /// point, since the first destination is read at index 0.
    /// </summary>
    public Transform[] patrolPoints;
    /// <summary>
    /// One clip is picked at random by name for each walk or idle phase, so each array must hold at
    /// least one clip.
    /// </summary>
    public AnimationClip[] patrolWalkAnimationList;
    public AnimationClip[] patrolIdleAnimationList;

    /// <summary>
    /// World units per second; it is scaled by Time.deltaTime in the moving step.
    /// </summary>
    public float patrolWalkSpeed = 15.0f;

    /// <summary>
    /// Bounds in seconds for the random pause at each reached point, e.g. 1 and 3 give a wait
    /// somewhere between 1 and 3 seconds.
    /// </summary>
    public float delayAtPatrolPointMin;
    public float delayAtPatrolPointMax;

    private enum PatrolBehaviorState { MovingToNextPatrolPoint, WaitingForNextMove }

    private PatrolBehaviorState patrolBehaviorState;

    /// <summary>
    /// Index into patrolPoints of the current destination.
    /// </summary>
    private int patrolPointIndex;

    // Time in seconds the villain should wait before moving to the next patrol point.
    private float timeToWaitBeforeNextMove;
    public GameObject dragon;
    private dragonsattackmore da;
    private PatrolBehavior1 pb;
    public static bool attackk = false;
    /// <summary>
    /// Delay in seconds before the handover to attack; it is copied each frame into the static
    /// countvar2, which is the value passed to Invoke.
    /// </summary>
    public float countvar;
    public static float countvar2;

    void PlayRandomWalkAnimation()
    {
        animation.CrossFade(patrolWalkAnimationList[Random.Range(0, patrolWalkAnimationList.GetLength(0))].name, 0.2f, PlayMode.StopAll);
    }

    void PlayRandomIdleAnimation()
    {
        animation.CrossFade(patrolIdleAnimationList[Random.Range(0, patrolIdleAnimationList.GetLength(0))].name, 0.2f, PlayMode.StopAll);
    }

    // Use this for initialization
    void Start()
    {
        // Both components are read from the dragon object, not from this object; patrol starts
        // enabled and attack disabled until switchToAttack reverses them.
        da = dragon.GetComponent<dragonsattackmore>();
        pb = dragon.GetComponent<PatrolBehavior1>();
        da.enabled = false;
        pb.enabled = true;
        patrolPointIndex = 0;

        patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
        // Negative placeholder; a real delay is drawn when the first point is reached.
        timeToWaitBeforeNextMove = -1.0f;

        PlayRandomWalkAnimation();
    }

    Vector3 GetCurrentDestination()
    {
        return patrolPoints[patrolPointIndex].position;
    }

    void ChooseNextDestination()
    {
        // Advances cyclically: with three points the index goes 0, 1, 2, 0.
        patrolPointIndex += 1;
        if (patrolPointIndex >= patrolPoints.GetLength(0))
        {
            patrolPointIndex = 0;
        }
    }

    void UpdateMovingToNextPatrolPoint()
    {

        Vector3 currentDest = GetCurrentDestination();

        // manage look. 
        transform.forward = currentDest - transform.position;

        // Moves straight toward the destination, stopping on it rather than past it.
        transform.position = Vector3.MoveTowards(transform.position, currentDest, patrolWalkSpeed * Time.deltaTime);

        // While FPSInputController.attack is set, a second step runs in the same frame, so with
        // speed 15 and deltaTime 0.02 the dragon moves 0.3 + 0.45 = 0.75 units instead of 0.3.
        if (FPSInputController.attack)
        {
            transform.position = Vector3.MoveTowards(transform.position, currentDest, patrolWalkSpeed * 1.5f * Time.deltaTime);
        }

        // if destination reached, wait
        if ((GetCurrentDestination() - transform.position).magnitude < 0.1f)
        {
            // The index only advances after the pause ends, so the reached point stays the
            // destination while idling.
            timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
            patrolBehaviorState = PatrolBehaviorState.WaitingForNextMove;
            PlayRandomIdleAnimation();
        }

    }

    void UpdateWaitingForNextMove()
    {
        // Every position and rotation axis is frozen while waiting; Update resets constraints to
        // None at the start of each frame, so the freeze lasts only until then.
        rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        timeToWaitBeforeNextMove -= Time.deltaTime;
        // When the countdown drops below zero, the next point is chosen and walking resumes in the
        // same frame.
        if (timeToWaitBeforeNextMove < 0)
        {
            ChooseNextDestination();

            patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
            PlayRandomWalkAnimation();
        }
    }

    // Update is called once per frame
    void Update()
    {

        countvar2 = countvar;
        // Another call is scheduled every frame, so the first fires about countvar seconds after
        // the first Update, and later calls repeat the same handover.
        Invoke("switchToAttack", countvar2);
        rigidbody.constraints = RigidbodyConstraints.None;
        // Gravity stays off, so the patrol step is the only thing moving the dragon.
        rigidbody.useGravity = false;
        {
            // While Score.isPausee is true, neither state step runs, so the dragon holds still and
            // its wait countdown does not advance.
            if (Score.isPausee == false)
            {
                switch (patrolBehaviorState)
                {

                    case PatrolBehaviorState.MovingToNextPatrolPoint:
                        UpdateMovingToNextPatrolPoint();
                        rigidbody.constraints = RigidbodyConstraints.None;
                        break;

                    case PatrolBehaviorState.WaitingForNextMove:
                        UpdateWaitingForNextMove();
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Enables the dragon's attack component and disables its patrol component; repeated calls
    /// leave the same state.
    /// </summary>
    void switchToAttack()
    {
        da.enabled = true;

        pb.enabled = false;
    }
    void LateUpdate()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

    }
}
