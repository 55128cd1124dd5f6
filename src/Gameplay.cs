/*
 * Runs a level's ball supply and scoring through a static singleton that other components call.
 * Start spawns a random ball and sets the ball count from the saved CurrentLevel. DecreaseBalls
 * spends balls and respawns a ball plus a stopper while any remain. Update refreshes the ball
 * label and, once the count reaches zero, schedules the Fail scene and polls whether every
 * Cans-tagged body has stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Gameplay : MonoBehaviour
{
    /// <summary>
    /// Set by the first Gameplay to run Start; CanFallChecker reaches DecreaseBalls and CountScore
    /// through it.
    /// </summary>
    public static Gameplay instance;
    public GameObject[] ball; 
    public GameObject ballStopper;
    public Transform spawnPoint;
    public Transform stopperSpawnPoint;
    public int numberOfBalls;
    public int score;
    private bool noMovingCans;
    public Text ballText;

    void Start()
    {
        Time.timeScale = 1;
        MakeInstance();
        // The int overload excludes the upper bound, so indices 0 to 3 are chosen, which requires
        // at least four prefabs in ball.
        int ballIndex = Random.Range(0, 4);
        Instantiate(ball[ballIndex], spawnPoint.position, spawnPoint.rotation);
        // Returns 0 when the key is unset; levels outside 1 to 30 match no branch and keep the
        // Inspector value of numberOfBalls. For example level 7 gives 10 balls and level 8 gives
        // 1.
        int getLevelNumber = PlayerPrefs.GetInt("CurrentLevel"); 
        Debug.Log("current level... %d" + getLevelNumber);

        if (getLevelNumber == 1)
        {
            numberOfBalls = 3;
        }

        if (getLevelNumber == 2)
        {
            numberOfBalls = 3;
        }

        if (getLevelNumber == 3)
        {
            numberOfBalls = 3;
        }

        if (getLevelNumber == 4)
        {
            numberOfBalls = 3;
        }

        if (getLevelNumber == 5)
        {
            numberOfBalls = 3;
        }

        if (getLevelNumber == 6)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 7) 
        {
            numberOfBalls = 10;
        }

        if (getLevelNumber == 8)
        {
            numberOfBalls = 1;
        }

        if (getLevelNumber == 9)
        {
            numberOfBalls = 3;
        }

        if (getLevelNumber == 10)
        {
            numberOfBalls = 3;
        }

        if (getLevelNumber == 11)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 12)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 13)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 14)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 15)
        {
            numberOfBalls = 4;
        }
        if (getLevelNumber == 16)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 17)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 18)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 19)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 20)
        {
            numberOfBalls = 3;
        }
        if (getLevelNumber == 21)
        {
            numberOfBalls = 5;
        }
        if (getLevelNumber == 22)
        {
            numberOfBalls = 5;
        }
        if (getLevelNumber == 23)
        {
            numberOfBalls = 5;
        }
        if (getLevelNumber == 24)
        {
            numberOfBalls = 4;
        }
        if (getLevelNumber == 25)
        {
            numberOfBalls = 5;
        }
        if (getLevelNumber == 26)
        {
            numberOfBalls = 4;
        }
        if (getLevelNumber == 27)
        {
            numberOfBalls = 5;
        }
        if (getLevelNumber == 28)
        {
            numberOfBalls = 6;
        }
        if (getLevelNumber == 29)
        {
            numberOfBalls = 10;
        }
        if (getLevelNumber == 30)
        {
            numberOfBalls = 5;
        }
    }

    void Update()
    {
        ballText.text = "Balls : " + numberOfBalls;
        // Runs every frame while no balls remain, so Invoke is queued again each frame; the first
        // one fires 1.5 s after the count hit zero and loads the Fail scene.
        if(numberOfBalls <= 0)
        {
            Invoke("calltifail", 1.5f);
            CheckCansLeft();
            if(numberOfBalls == 0 && !noMovingCans)
            {
                Debug.Log("Fail heare");
            }
            else if(noMovingCans)
            {
                StartCoroutine(GameOver());
            }
            Debug.Log("Fail heare1");
        }
    }

    public void NumberOfBallsLeft(int balls)
    {
        numberOfBalls += balls;
    }

    public void CountScore(int scoreCount)
    {
        score += scoreCount;
    }

    /// <summary>
    /// Counts Cans-tagged objects whose Rigidbody velocity is exactly zero on all three axes; only
    /// when every can is at rest, including when none are left, is noMovingCans set. Each can needs
    /// a Rigidbody.
    /// </summary>
    public void CheckCansLeft()
    {
        int cansNotMoving = 0;
        GameObject[] cans = GameObject.FindGameObjectsWithTag("Cans");
        for (int i = 0; i < cans.Length; i++)
        {
            if (cans[i].GetComponent<Rigidbody>().velocity.x == 0 && cans[i].GetComponent<Rigidbody>().velocity.y == 0 && cans[i].GetComponent<Rigidbody>().velocity.z == 0)
            {
                cansNotMoving += 1;
            }
        }

        if(cansNotMoving == cans.Length)
        {
            noMovingCans = true;
        }
    }
    
    

    public void DecreaseBalls(int minus)
    {
        // With 3 balls and minus 1 the count drops to 2, so a random prefab from the whole ball
        // array and a new stopper are spawned; at 0 nothing spawns and Update takes over.
        numberOfBalls = numberOfBalls - minus;
        if(numberOfBalls > 0)
        {
            int ballIndex = Random.Range(0, ball.Length);
            Instantiate(ball[ballIndex], spawnPoint.position, spawnPoint.rotation);
            Instantiate(ballStopper, stopperSpawnPoint.position, stopperSpawnPoint.rotation);
        }
    }

    void MakeInstance()
    {
        if(instance == null)
        {
            instance = this;
        }
    }

    void calltifail()
    {
        Debug.Log("SceneLoading heare");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Fail");
    }

    IEnumerator GameOver()
    {
        yield return new WaitForSeconds(0.8f);
    }
}
