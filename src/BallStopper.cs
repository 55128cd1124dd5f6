/*
 * Holds a ball in place until a Player-tagged body hits this object's box collider. On that hit
 * the stopper object is deactivated after 0.1 s. From the next frame on, the collider is turned
 * into a trigger after another 0.1 s delay, so later contacts pass through.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BallStopper : MonoBehaviour
{
    public GameObject stopper;
    public BoxCollider collide;
    private bool collided;
    void Awake()
    {
        stopper.SetActive(true);
    }
    void Start()
    {
        collide=GetComponent<BoxCollider>();
        collide.isTrigger = false;
        collided = false;
    }

    private void Update()
    {
        if(collided)
        {
            StartCoroutine(MakeTrigger());
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            collided = true;
            StartCoroutine(StopBall());
        }
    }

    IEnumerator StopBall()
    {
        yield return new WaitForSeconds(.1f);
        stopper.SetActive(false);
    }

    IEnumerator MakeTrigger()
    {
        yield return new WaitForSeconds(.1f);
        collide.isTrigger = true;
    }
   

}
