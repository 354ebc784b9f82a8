/*
 * Resets the object's rotation to zero and finishes the event when activated.
 */
using UnityEngine;

public class FlowerEvent : EventScript
{
    public override void activate(PlayerMoveScript player)
    {
        this.GetComponent<Transform>().rotation = Quaternion.Euler(0f, 0f, 0f);
        this.finish();
    }
}
