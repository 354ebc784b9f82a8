/*
 * When activated, drops the linked pickup at a fixed position, finishes this event, hides the
 * pickup and switches this object's sprite to the closed one.
 */
using UnityEngine;

public class DropCadaverEvent : EventScript
{
    public Vector2 dropPosition;
    public PickupCadaverEvent pickupEvent;
    public Sprite garbageClosed;

    public override void activate (PlayerMoveScript player) {
        pickupEvent.drop(dropPosition);
        finish();
        pickupEvent.gameObject.SetActive(false);
        this.gameObject.GetComponent<SpriteRenderer>().sprite = garbageClosed;
    }
}
