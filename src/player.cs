/*
 * Each frame, finds the nearest Zombie-tagged object and uses its squared distance to repeat a
 * warning sound while it is near and to end the game on contact.
 */
using System;
using UnityEngine;

[Serializable]
public class player : MonoBehaviour
{
    [HideInInspector]
    public float timer;

    public AudioClip sound;

    public void Start()
    {
    }

    public void Update()
    {
        GameObject[] zombies = GameObject.FindGameObjectsWithTag("Zombie");
        // With no zombies this stays infinite, so the timer just resets to 0.1.
        var closestSqrDistance = float.PositiveInfinity;
        Vector3 diff;
        var i = 0;
        var length = zombies.Length;
        while (i < length)
        {
            diff = transform.position - zombies[i].transform.position;
            float sqrDistance = diff.sqrMagnitude;
            // Squared distances, so the thresholds below are squared too: 4 means 2
            // units.
            if (sqrDistance < closestSqrDistance)
            {
                closestSqrDistance = sqrDistance;
            }
            i++;
        }
        if (closestSqrDistance <= 235)
        {
            timer -= Time.deltaTime;
        }
        // Between 235 and 245 the timer is neither counted down nor reset, so it holds its value.
        if (closestSqrDistance >= 245f)
        {
            timer = 0.1f;
        }
        if (timer <= 0f)
        {
            audio.PlayOneShot(sound);
            // While a zombie stays in range, the sound then repeats about every 11 seconds.
            timer = 11f;
        }
        if (closestSqrDistance <= 4)
        {
            Application.LoadLevel("GameOverScene");
        }
    }
}
