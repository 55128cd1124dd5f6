/*
 * Throws this object's Rigidbody with a mouse or touch swipe, scaling the force by how far and how
 * fast the pointer moved.
 */
using UnityEngine;

public class SwipeBall : MonoBehaviour
{
    Vector3 startPos;
    Vector3 endPos;
    float touchStart;
    float touchFinish;
    Vector3 throwForce;
    void Start()
    {
    }

    void Update()
    {
        if(Input.GetMouseButtonDown(0) || (Input.touchCount>0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            touchStart = Time.time;
            startPos = Input.mousePosition;
        }

        if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
        {
            touchFinish = Time.time;
            endPos = Input.mousePosition;
            float totalTimeTaken = touchFinish - touchStart;
            // A drag of (0, 300, 0) pixels over 0.5 s becomes (0, 300, 300) and then (0, 600, 600)
            // before AddForce.
            throwForce =  endPos - startPos;
            throwForce.z = throwForce.magnitude;
            throwForce = throwForce / totalTimeTaken;
            GetComponent<Rigidbody>().AddForce(throwForce);
        }
    }
}
