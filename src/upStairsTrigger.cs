/*
 * Mirrors the down-stairs trigger for upward stairs: it sets isUpStairs and stores this trigger's
 * name in stairsName while Denis is inside, and clears both on exit.
 */
using UnityEngine;

public class upStairsTrigger : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("Denis"))
        {
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().isUpStairs = true;
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().stairsName = this.name;
        }

    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("Denis"))
        {
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().isUpStairs = false;
            GameObject.Find("Denis").GetComponent<PlayerMoveScript>().stairsName ="";
        }
    }
}
