/*
 * Stretches an object between two points. ShowLockQipao centres it at the midpoint, scales it
 * uniformly by the x/y distance divided by 52, turns it to point from start to end and then shows
 * it.
 */
using UnityEngine;

public class LockFishQipaoController : MonoBehaviour {

    public GameObject startObj,endObj;

    public void ShowLockQipao(Vector3 startPosition, Vector3 endPosition)
    {
        float m_centerx = (startPosition.x + endPosition.x) / 2.0f;
        float m_centery = (startPosition.y + endPosition.y) / 2.0f;

        double distance = Mathf.Sqrt((endPosition.x - startPosition.x) * (endPosition.x - startPosition.x) + (endPosition.y - startPosition.y) * (endPosition.y - startPosition.y));

        // A distance of 104 gives scale 2; z is ignored for both the distance and the position.
        float scale = (float)distance / 52;
        gameObject.transform.position = new Vector3(m_centerx, m_centery, 0);
        gameObject.transform.localScale = new Vector3(scale,scale,scale);

        // Arguments are passed as (end, start), so the angle is the heading from start toward end.
        float angle = CalculateBulletAngle(endPosition, startPosition);
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, angle));

        gameObject.SetActive(true);
    }
    public void hiddenLockQipao()
    {
        gameObject.SetActive(false);
    }

    private float CalculateBulletAngle(Vector3 currentPosition, Vector3 prePosition)
    {
        bool upDirection = false;
        bool leftDirection = false;
        double tan = 0;
        tan = System.Math.Abs(prePosition.y - currentPosition.y) / System.Math.Abs(prePosition.x - currentPosition.x);

        if (currentPosition.y > prePosition.y)
        {
            upDirection = true;
        }
        if (currentPosition.x > prePosition.x)
        {
            leftDirection = true;
        }
        float roteAngle = Mathf.Atan((float)tan) * Mathf.Rad2Deg;
        if (upDirection == false)
        {
            roteAngle = -1.0f * roteAngle;
        }
        if (leftDirection == false)
        {
            if (upDirection == true)
            {
                roteAngle = 180.0f - roteAngle;
            }
            else
            {
                roteAngle = -180.0f - roteAngle;
            }
        }
        // Same quadrant logic as the heading in FishMoveController, minus 90 so that pointing
        // straight up is 0. From (0,0) to (0,10): tan is infinite, giving 90; the move is up and x
        // did not grow, so 180 − 90 = 90, returned as 0. From (0,0) to (10,0) it returns −90.
        return roteAngle - 90;
    }
}
