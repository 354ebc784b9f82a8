/*
 * Tracks the object named Denis over this toilet's trigger: it sets the player's in-front flag and
 * toilet name, and switches two child objects. While broken, child 0 shows when the player is not
 * pumping and child 1 when pumping; once repaired, or when the player leaves, both are hidden.
 */
using UnityEngine;

public class WCIssue : MonoBehaviour
{
    /// <summary>
    /// Read on every enter and stay; once it is false, stay hides both children.
    /// </summary>
    public bool broken = true;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("Denis"))
        {
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().isInFrontOfToilet = true;
            // Stores this object's name on the player; exit resets it to an empty string.
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().wcName = name;
            // Enter only changes the children while broken, and Stay hides them on the next
            // overlap frame once repaired.
            if (broken)
            {
                if (!GameObject.Find("Denis").GetComponent<PlayerMoveScript>().isInPumpingAction)
                {
                    transform.GetChild(0).gameObject.SetActive(true);
                    transform.GetChild(1).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(1).gameObject.SetActive(true);
                }

            }
        }
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("Denis"))
        {
            if (broken)
            {
                if (!GameObject.Find("Denis").GetComponent<PlayerMoveScript>().isInPumpingAction)
                {
                    transform.GetChild(0).gameObject.SetActive(true);
                    transform.GetChild(1).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(1).gameObject.SetActive(true);
                }

            }
            else
            {
                // Repaired toilet: both children are hidden even while the player stands in front.
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("Denis"))
        {
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().isInFrontOfToilet = false;
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().wcName = "";
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(false);
        }
    }
}
