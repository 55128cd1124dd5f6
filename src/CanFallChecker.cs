/*
 * Acts as a catch zone that sorts each object entering its trigger by tag and destroys it. A
 * Player ball costs one ball through Gameplay, which may spawn the next ball. A Cans object
 * increments the static level target counter, and the two other can tags add one score point.
 */
using UnityEngine;

public class CanFallChecker : MonoBehaviour
{
    public static CanFallChecker instance;
    int score = 1;
    int minusBall = 1;
    public GameObject ball;
    void Start()
    {
        ball = GameObject.FindGameObjectWithTag("Player");
    }
    void Update()
    {
        MakeInstance();
    }

    void MakeInstance()
    {
        if(instance == null)
        {
            instance = this;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            Gameplay.instance.DecreaseBalls(minusBall);
            Destroy(other.gameObject);
        }

        if (other.tag == "Cans")
        {
            LevelTargetmanager.TargetsFinished++;
            Debug.Log("score count heare");
            Destroy(other.gameObject);
        }

        if(other.tag == "CanExploding" || other.tag == "CanExtraBall")
        {
            Gameplay.instance.CountScore(score);
            Destroy(other.gameObject); 
        }


    }
}
