/*
 * Counts down a per-level time limit and writes it as minutes:seconds:div into the GUIText on the
 * same object, but only while the PlayerPrefs string flying equals true. Scene 1 uses timeLeft1
 * and scene 2 uses timeLeft2, while scenes 3, 4 and 5 all decrement timeLeft3.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour
{
    public float timeLeft1 = 120.0f;
    public float timeLeft2 = 120.0f;
    public float timeLeft3 = 120.0f;
    public GUISkin skin;

    /// <summary>
    /// Because these are declared as object, the floored floats are boxed and formatted with the
    /// float ToString; for example, 75.4 s gives minutes 1 and seconds 15.
    /// </summary>
    public object minutes;
    public object seconds;
    public int div = 60;
    public object str;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetString("flying") == "true")
        {
            if (Application.loadedLevel == 1)
            {
                timeLeft1 -= Time.deltaTime;

                // Flooring the remaining time means 59.9 s reads 0:59.
                minutes = (Mathf.Floor(timeLeft1 / 60));
                seconds = (Mathf.Floor(timeLeft1 % 60));

                // Once Time.time is positive, the divided term equals 1, so div drops by one per
                // frame from 60. After it reaches -1 it is reset to 60 on the next frame, so it
                // cycles from 60 down to -1.
                if (div > 60 || div < 0) { div = 60; }
                else { div = (int)(div - Mathf.Floor(Time.time * 100 / (Time.time * 100))); }


                str = minutes.ToString() + ":" + seconds.ToString() + ":" + div.ToString();
                // The countdown keeps running below zero, but the text stops updating, so it holds
                // the last non-negative reading.
                if (!(timeLeft1 < 0))
                {
                    this.GetComponent<GUIText>().text = (string)str;
                }


            }

            if (Application.loadedLevel == 2)
            {
                timeLeft2 -= Time.deltaTime;
                minutes = (Mathf.Floor(timeLeft2 / 60));
                seconds = (Mathf.Floor(timeLeft2 % 60));

                if (div > 60 || div < 0) { div = 60; }
                else { div = (int)(div - Mathf.Floor(Time.time * 100 / (Time.time * 100))); }

                str = minutes.ToString() + ":" + seconds.ToString() + ":" + div.ToString();

                if (!(timeLeft2 < 0))
                {
                    this.GetComponent<GUIText>().text = (string)str;
                }


            }

            if (Application.loadedLevel == 3)
            {
                timeLeft3 -= Time.deltaTime;
                minutes = (Mathf.Floor(timeLeft3 / 60));
                seconds = (Mathf.Floor(timeLeft3 % 60));

                if (div > 60 || div < 0) { div = 60; }
                else { div = (int)(div - Mathf.Floor(Time.time * 100 / (Time.time * 100))); }


                str = minutes.ToString() + ":" + seconds.ToString() + ":" + div.ToString();

                if (!(timeLeft3 < 0))
                {
                    this.GetComponent<GUIText>().text = (string)str;
                }


            }

            if (Application.loadedLevel == 4)
            {
                timeLeft3 -= Time.deltaTime;
                minutes = (Mathf.Floor(timeLeft3 / 60));
                seconds = (Mathf.Floor(timeLeft3 % 60 ));

                if (div > 60 || div < 0) { div = 60; }
                else { div = (int)(div - Mathf.Floor(Time.time * 100 / (Time.time * 100))); }


                str = minutes.ToString() + ":" + seconds.ToString() + ":" + div.ToString();

                if (!(timeLeft3 < 0))
                {
                    this.GetComponent<GUIText>().text = (string)str;
                }


            }

            if (Application.loadedLevel == 5)
            {
                timeLeft3 -= Time.deltaTime;
                minutes = (Mathf.Floor(timeLeft3 / 60));
                seconds = (Mathf.Floor(timeLeft3 % 60));

                if (div > 60 || div < 0) { div = 60; }
                else { div = (int)(div - Mathf.Floor(Time.time * 100 / (Time.time * 100))); }

                str = minutes.ToString() + ":" + seconds.ToString() + ":" + div.ToString();

                if (!(timeLeft3 < 0))
                {
                    this.GetComponent<GUIText>().text = (string)str;
                }


            }


        }
    }
}
