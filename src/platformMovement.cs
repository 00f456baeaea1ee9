/*
 * Positions are read once in Start from each transform's localPosition and then used as local
 * targets for the child platform. Update runs the moveState step after any looping step. In other
 * scenes, a setUp or setDown call therefore adds a second MoveTowards in the same frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Ping-pongs the child platform between its own start position and transformB. In "HA Dungeon" it
/// moves only through setUp and setDown. moveState is 1 for moving up, 0 for moving down and 2 for
/// idle.
/// </summary>
public class platformMovement : MonoBehaviour
{
    private Vector3 posA;
    private Vector3 posB;

    private Vector3 startingPos;
    private Vector3 nextPos;

    [SerializeField]
    private float speed;
    private int moveState;

    [SerializeField]
    private Transform childPlatformTrans;
    [SerializeField]
    private Transform transformB;
    [SerializeField]
    private Transform startingPoint;

    void Start()
    {
        posA = childPlatformTrans.localPosition;
        posB = transformB.localPosition;
        // The loop heads to posB first.
        nextPos = posB;

        startingPos = startingPoint.localPosition;
        // The value 2 matches neither test in Update, so the platform waits for setUp or setDown.
        moveState = 2;
    }

    void Update()
    {
        if (SceneManager.GetActiveScene().name != "HA Dungeon")
        {
            platformMove();
        }

        if (moveState == 1)
        {
            moveUp();
        }

        if (moveState == 0)
        {
            moveDown();
        }
    }

    // handles movement from point a to <-->
    private void platformMove()
    {
        childPlatformTrans.localPosition = Vector3.MoveTowards(childPlatformTrans.localPosition,
                    nextPos, speed * Time.deltaTime);

        // The 0.01 tolerance lets the switch happen once the child is close enough. MoveTowards
        // also lands exactly on the target once one step covers the remaining distance.
        if (Vector3.Distance(childPlatformTrans.localPosition, nextPos) <= 0.01)
        {
            changeDestination();
        }

    }

    private void changeDestination()
    {
        // Example: on reaching posB, nextPos is not posA, so it becomes posA. On reaching posA,
        // the comparison is false and it switches back to posB.
        nextPos = nextPos != posA ? posA : posB;
    }

    private void moveUp()
    {
        childPlatformTrans.localPosition = Vector3.MoveTowards(childPlatformTrans.localPosition,
                    nextPos, speed * Time.deltaTime);

        // This shares nextPos with the loop. In HA Dungeon nothing calls changeDestination, so
        // this step always aims at posB.
        if (Vector3.Distance(childPlatformTrans.localPosition, nextPos) <= 0.01)
        {
            moveState = 2;
        }
    }

    private void moveDown()
    {
        // This returns to startingPoint's position, not to posA, so the rest point can differ from
        // where the child began.
        childPlatformTrans.localPosition = Vector3.MoveTowards(childPlatformTrans.localPosition,
                    startingPos, speed * Time.deltaTime);

        if (Vector3.Distance(childPlatformTrans.localPosition, startingPos) <= 0.01)
        {
            moveState = 2;
        }
    }

    public void setUp()
    {
        moveState = 1;
    }
    public void setDown()
    {
        moveState = 0;
    }
    public void stop()
    {
        moveState = 2;
    }
}
