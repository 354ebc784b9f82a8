/*
 * Hands light fixing to the player along with this object's name; repair stops the animation,
 * shows the fixed sprite and finishes the event.
 */
using UnityEngine;

public class FixLightEvent : EventScript
{
    public Sprite fixedSprite;

    public override void activate (PlayerMoveScript player) {
        player.startFixingLight(this.name);
        player.lightName = this.name;
    }

    public void repair () {
        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();

        GetComponent<Animator>().enabled = false;

        spriteRenderer.sprite = fixedSprite;

        finish();
    }
}
