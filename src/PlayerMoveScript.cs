using UnityEngine;

public class PlayerMoveScript : MonoBehaviour
{
    private const float SPEED = 5f;
    private const float ACTION_TIME = 2f;

    public bool isUpStairs;
    public bool isDownStairs;
    public string stairsName;
    public bool isInFrontOfToilet;
    public string wcName;
    public bool isInPumpingAction;
    public string lightName;

    private bool isFixingLight;

    void Update () {
        if (isFixingLight || isInPumpingAction)
            return;

        Vector3 position = transform.position;
        transform.position = new Vector3(position.x + Input.GetAxis("Horizontal") * SPEED * Time.deltaTime, position.y, position.z);

        if (Input.GetAxis("Vertical") > 0 && isUpStairs) {
            takeStairs<downStairsTrigger>();
        } else if (Input.GetAxis("Vertical") < 0 && isDownStairs) {
            takeStairs<upStairsTrigger>();
        }

        if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
            act();
        }
    }

    private void act () {
        if (isInFrontOfToilet && GameObject.Find(wcName).GetComponent<WCIssue>().broken) {
            isInPumpingAction = true;
            Invoke("stopPumping", ACTION_TIME);
            return;
        }

        EventScript eventScript = EventScript.getEventScript(this);

        if (eventScript != null) {
            eventScript.activate(this);
        }
    }

    private void takeStairs<T> () where T : MonoBehaviour {
        foreach (T stairs in FindObjectsOfType<T>()) {
            if (stairs.name.Equals(stairsName)) {
                transform.position = stairs.transform.position;
                return;
            }
        }
    }

    public void startFixingLight (string name) {
        isFixingLight = true;
        Invoke("stopFixingLight", ACTION_TIME);
    }

    private void stopFixingLight () {
        isFixingLight = false;
        GameObject.Find(lightName).GetComponent<FixLightEvent>().repair();
    }

    private void stopPumping () {
        isInPumpingAction = false;
        GameObject.Find(wcName).GetComponent<WCIssue>().broken = false;
    }

    public void punch () {
        GetComponent<Animator>().SetTrigger("punch");
    }

    public Collider2D getCollider () {
        return GetComponent<Collider2D>();
    }
}
