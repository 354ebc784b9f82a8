/*
 * Plays its sound on every activation and never finishes, so it can be triggered again.
 */
using UnityEngine;

public class RingRingEvent : EventScript
{
    AudioSource audioSource;

    public void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public override void activate(PlayerMoveScript player)
    {
        audioSource.Play();
    }
}
