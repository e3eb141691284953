/*
 * While Showscore is set, counts the shown value _Score up by 1 per frame toward score, then snaps
 * it to score, or to 0 when score is not positive, and clears the flag. Every frame the label
 * shows _Score.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalScore : MonoBehaviour
{
    public static float score;
    public static float _Score;
    public static bool Showscore ;
	void Start ()
    {
	}
	
	
	void Update ()
    {
        if (Showscore == true)
        {
            // Steps are whole units, so with _Score 0 and score 3.5 the frames give 1, 2, 3, 4,
            // then snap back to 3.5.
            if (_Score < score)
            {
                _Score += 1;
            }
            else
            {
                if (score <= 0)
                {
                    _Score = 0;
                }
                else
                {
                    _Score = score;
                }
            
                Showscore = false;
            }
        }

        GetComponent<Text>().text = _Score.ToString("F0");


    }
}
