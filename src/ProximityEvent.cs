/*
 * Calls activate on any frame in which the player is within reach and the event is still available
 * and unfinished.
 */
using UnityEngine;

public abstract class ProximityEvent : EventScript
{
    private PlayerMoveScript player;

    public void Start()
    {
        player = FindObjectOfType<PlayerMoveScript>();
    }

    void Update()
    {
        if (isActivable(player))
        {
            activate(player);
        }
    }

    
}
