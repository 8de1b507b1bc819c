/*
 * Pans the object sideways by dragging. A new press records a start point. While the touch is
 * held, the offset from that point, in viewport units times panSpeed, moves the object the
 * opposite way. The move is clipped so x stays between left and right; top and bottom are not
 * read.
 */
using UnityEngine;

public class MoveCameraVerticle : MonoBehaviour
{
    public float panSpeed = 1.0f;

    public float top, bottom, left, right;

    private Vector3 mouseOrigin;
    private bool isPanning;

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
            // mouseOrigin is set only on a new press, so the offset below is measured from the
            // point read at that press.
            mouseOrigin = Utility.getPositionVector3(0);
            isPanning = true;
        }

        if (!Utility.isTouched())
        {
            isPanning = false;
        }

        if (isPanning)
        {
            Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin);
            Vector3 move = new Vector3();
            // Both bounds checks use the position before the move. For example, with left -5,
            // right 5 and x at 4, a move of 3 is cut to 1.
            if (transform.position.x>= left)
            {
               if( transform.position.x <= right)
                {
                   

                    move = -new Vector3(pos.x * panSpeed, 0, 0);
                    if (transform.position.x + move.x > right)
                    {
                        move.x = right - transform.position.x;
                    }

                    if (transform.position.x + move.x < left)
                    {
                        move.x = left - transform.position.x;
                    }
                    



                    transform.Translate(move, Space.Self);
                }
            }
        }
    }
}
