/*
 * Each activation makes the player punch and plays the next clip; after the third hit the sprite
 * is hidden and the event finishes.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThiefEvent : EventScript
{
    const int HIT_TO_KILL = 2;
    int hit;

    AudioSource audioSource;
    SpriteRenderer spriteRenderer;

    public List<AudioClip> clips;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public override void activate(PlayerMoveScript player)
    {
        player.punch();

        // The hit count indexes clips, so the list needs at least HIT_TO_KILL + 1 entries, indexes
        // 0 to 2.
        AudioClip audioClip = clips[hit];
        hit++;

        audioSource.PlayOneShot(audioClip);

        if (hit > HIT_TO_KILL)
        {
            spriteRenderer.enabled = false;
            finish();
        }
    }
}
