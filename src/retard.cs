/*
 * Plays the "retard" animation once, when the Player-tagged object first comes within 2 units.
 */
using System;
using UnityEngine;

[Serializable]
public class retard : MonoBehaviour
{
    [HideInInspector]
    public GameObject player;

    public Animation anim;

    public bool check = true;

    public void Start ()
    {
        this.player = GameObject.FindGameObjectWithTag("Player");
    }

    public void Update ()
    {
        float dist = Vector3.Distance(this.player.transform.position, transform.position);
        if (check && dist <= 2)
        {
            animation.Play("retard");
            // Clearing the flag stops the clip from restarting every frame while the player stays
            // close.
            check = false;
        }
    }
}
