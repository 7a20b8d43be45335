/*
 * Start logs myInt doubled and myFloat halved, 10 and 2.5 with the field defaults.
 */
using UnityEngine;

public class VariableTest : MonoBehaviour {
    
        int myInt =5;
        float myFloat = 5.0f;
        int total;
        float totall;

    // Use this for initialization
    void Start () {
	    
        total = multiplyBy2(myInt);
        Debug.Log (total);

        totall = divideBy2(myFloat);
        Debug.Log (totall);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    float divideBy2(float number)
    {
        // Float division keeps the fraction: 5.0 gives 2.5.
        float division = number / 2.0f;
        return division;
    }
    int multiplyBy2(int tempNumber)
    {
        int multiply = tempNumber * 2;
        return multiply;
    }
}
