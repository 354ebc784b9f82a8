/*
 * Swaps the sprite to the final one and finishes the event, so it cannot be activated again.
 */
using UnityEngine;

public class FullLetterBoxEvent : EventScript
{
    private SpriteRenderer spriteRenderer;
    public Sprite finalSprite;

    public override void activate (PlayerMoveScript player) {
        spriteRenderer = GetComponent<SpriteRenderer>();

        spriteRenderer.sprite = finalSprite;

        finish();
    }
}
