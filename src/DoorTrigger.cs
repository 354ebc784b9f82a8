/*
 * Sets the Animator's open flag to true while the object named Denis is inside this 2D trigger and
 * back to false when it leaves.
 */
using UnityEngine;

public class DoorTrigger : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("Denis"))
        {
            this.GetComponent<Animator>().SetBool("open", true);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("Denis"))
        {
            this.GetComponent<Animator>().SetBool("open", false);
        }
    }
}
