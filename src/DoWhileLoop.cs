/*
 * Start calls guess until the guess equals correctAge, then logs the match; the loop always ends
 * because guesses step toward 27.
 */
using UnityEngine;

public class DoWhileLoop : MonoBehaviour {
    int guessAge;
    int correctAge = 27;

    // Use this for initialization
    void Start()
    {
        do {
            guess();
        } while (guessAge != correctAge);

        Debug.Log("correct, thats my age " + correctAge + " !");
    }

    void guess()
    {
        if (guessAge == 0)
        {
            // Int Range excludes 34, giving 25 to 33; a first guess of 31 steps down to 27 in four
            // more calls.
            guessAge = (Random.Range(25, 34));

        }
        else if (guessAge > correctAge)
        {
            guessAge--;
        }
        else if (guessAge < correctAge)
        {
            guessAge++;
        }
        Debug.Log ("are u " + guessAge + " years old ");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
