using UnityEngine;

/// <summary>
/// Same horizontal drag as MoveCameraVerticle, plus a per-touch cap through touchMove.
/// </summary>
public class newscroller : MonoBehaviour
{
    public float panSpeed;

    public float top, bottom, left, right;

    private Vector3 mouseOrigin;
    private bool isPanning;
    public  float incrementValue;
    private float touchMove;

    public void changeAxis()
    {

    }

    void Start()
    {
        changeAxis();
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isTouchedDown() && !AppController.isDialogue)
        {
            mouseOrigin = Utility.getPositionVector3(0);
            isPanning = true;
        }

        if (!Utility.isTouched())
        {
            isPanning = false;
            // touchMove resets on release, so each touch starts with a fresh budget.
            touchMove = 0;
        }

        if (isPanning)
        {
            Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin);
            Vector3 move = new Vector3();
            if (transform.position.x >= left)
            {
                if (transform.position.x <= right)
                {

                    move = -new Vector3(pos.x * panSpeed, 0, 0);
                    // touchMove sums the unclamped moves of this touch. Once it reaches
                    // incrementValue, further moves are dropped until release, and only moves that
                    // raise touchMove can reach that limit.
                    touchMove += move.x;
                    if (transform.position.x + move.x > right)
                    {
                        move.x = right - transform.position.x;
                    }

                    if (transform.position.x + move.x < left)
                    {
                        move.x = left - transform.position.x;
                    }
                    if (touchMove < incrementValue)
                    {
                        Debug.Log(touchMove);
                        transform.Translate(move, Space.Self);
                        Debug.Log("yo problem solved");
                    }
                }
            }
        }
    }
}
