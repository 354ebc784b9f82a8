/*
 * Makes an object carryable: activation swaps its sprite to the bag and marks it picked up, Update
 * pins it to the player each frame, and drop releases it at a given position.
 */
using UnityEngine;

public class PickupCadaverEvent : EventScript
{
    private bool isPickedUp;
    private PlayerMoveScript player;
    public Sprite bag;

    void Start () {
        player = FindObjectOfType<PlayerMoveScript>();
    }
    public override void activate (PlayerMoveScript player) {
        isPickedUp = true;
        this.gameObject.GetComponent<SpriteRenderer>().sprite = bag;
        finish();
    }

    public void drop (Vector2 dropPosition) {
        transform.position = dropPosition;
        isPickedUp = false;
    }
    
    void Update () {
        if (isPickedUp) {
            // Follows the player found in Start, not the one passed to activate.
            this.transform.position = player.transform.position;
        }
    }
}
