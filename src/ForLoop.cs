using UnityEngine;

/// <summary>
/// Counts up to numberEnemies with a while loop, logging each step.
/// </summary>
public class ForLoop : MonoBehaviour {

    int i;
    int numberEnemies = 3;

    // Use this for initialization
    void Start()
    {
        i = 0;
        while (i < numberEnemies)
        {
            Debug.Log("not equal yet");
            i++;
        }
        // Always true after the loop when numberEnemies is not negative.
        if (i == numberEnemies)
            Debug.Log("enough, I now equals number of enemies");

    }

    // Update is called once per frame
    void Update () {
	
	}
}
