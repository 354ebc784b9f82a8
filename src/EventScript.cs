/*
 * Base for interactable events: the player's lookup returns an unfinished, available event within
 * reach, that event's activate runs, and finishing it unlocks and reveals the next event in the
 * chain.
 */
using UnityEngine;

public abstract class EventScript : MonoBehaviour
{
    private const int NEAR_DISTANCE = 4;

    private bool isFinished = false;
    public bool isAvailable = true;
    public EventScript nextScript;

    public abstract void activate (PlayerMoveScript player);

    public static EventScript getEventScript (PlayerMoveScript player) {
        // The first match in FindObjectsOfType order wins, so only one event is chosen when
        // several are in reach.
        foreach (EventScript o in FindObjectsOfType<EventScript>()) {
            if (o.isActivable(player))
                return o;
        }
        return null;
    }

    protected virtual void finish () {
        isFinished = true;

        if (nextScript != null) {
            nextScript.isAvailable = true;

            SpriteRenderer spriteRenderer = nextScript.GetComponent<SpriteRenderer>();

            if (spriteRenderer != null) {
                spriteRenderer.enabled = true;
            }
        }
    }

    protected bool isActivable (PlayerMoveScript player) {
        if (isFinished || !isAvailable)
            return false;

        // Squared distance is compared with 4, giving a reach of 2 units; an offset of (1.5, 1)
        // gives 2.25 + 1 = 3.25, which is in reach.
        return (transform.position - player.transform.position).sqrMagnitude < NEAR_DISTANCE;
    }
}
