using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fills the stop bar while the tractor waits at the target, then enables the follow-up object and
/// removes itself.
/// </summary>
public class Player_Script : MonoBehaviour
{

    public Image fill;
    public GameObject General_Script;
    // Start is called before the first frame update
    void Start()
    {
        fill.fillAmount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Exact equality works because Image clamps fillAmount to 1, so the overshoot on the last
        // step lands on exactly 1.
        if (fill.fillAmount == 1)
        {
            General_Script.SetActive(true);
            fill.enabled = false;
            Destroy(gameObject);
        }
    }
    private void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "point" && gameObject.GetComponent<RCC_CarControllerV3>().speed <= 2)
        {
            // Adding a fifth of deltaTime per physics-stay call fills the bar in about 5 seconds
            // of stopping at speed 2 or below.
            fill.fillAmount = fill.fillAmount + (Time.deltaTime) / 5;
        }
    }
}
