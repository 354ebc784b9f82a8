/*
 * Plays its sound the first time the player comes within reach, then finishes so it does not play
 * again.
 */
using UnityEngine;

public class ProximitySoundEvent : ProximityEvent
{
    AudioSource audioSource;

    void Start()
    {
        // Sets the player used by the base class's Update check.
        base.Start();
        audioSource = GetComponent<AudioSource>();
    }

    public override void activate(PlayerMoveScript player)
    {
        audioSource.Play();
        finish();
    }
}
