/*
 * Places the player's chosen vehicle at a randomly picked spawn point when the scene starts and
 * points the follow camera at it. The saved player_vehicle value 1 to 4 selects vehicles[value -
 * 1], which is activated and moved while the other three are deactivated. The camera found by the
 * rcccam tag gets that vehicle's transform as its SmoothFollowCSharp target, so vehicles needs
 * four entries and the camera needs that component.
 */
using UnityEngine;

public class Initilization_Script : MonoBehaviour
{
    public GameObject[] vehicles;
    public GameObject cameraa;
    public GameObject[] points;
    int pointsRand;
    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale persists across scene loads, so it is reset here in case the previous
        // scene left it changed.
        Time.timeScale = 1f;
        cameraa = GameObject.FindGameObjectWithTag("rcccam");
        // Random.Range with ints excludes the upper bound, so the index is 0 to 4 and points needs
        // at least five entries; every branch below reuses this one pick.
        pointsRand = Random.Range(0, 5);
        Ads_Manager.Instance.HideAdmobBanner();
        Ads_Manager.Instance.ShowAdmobBanner();
        // Values outside 1 to 4, including 0 when the key was never saved, match no branch and
        // leave vehicle activity and the camera target as the scene set them.
        if (PlayerPrefs.GetInt("player_vehicle") == 1)
        {
            vehicles[0].SetActive(true);
            vehicles[1].SetActive(false);
            vehicles[2].SetActive(false);
            vehicles[3].SetActive(false);

            vehicles[0].transform.position = points[pointsRand].transform.position;
            vehicles[0].transform.rotation = points[pointsRand].transform.rotation;
            cameraa.GetComponent<SmoothFollowCSharp>().target = vehicles[0].transform;
        }
        if (PlayerPrefs.GetInt("player_vehicle") == 2)
        {
            vehicles[1].SetActive(true);
            vehicles[0].SetActive(false);
            vehicles[2].SetActive(false);
            vehicles[3].SetActive(false);

            vehicles[1].transform.position = points[pointsRand].transform.position;
            vehicles[1].transform.rotation = points[pointsRand].transform.rotation;
            cameraa.GetComponent<SmoothFollowCSharp>().target = vehicles[1].transform;
        }
        if (PlayerPrefs.GetInt("player_vehicle") == 3)
        {
            vehicles[2].SetActive(true);
            vehicles[1].SetActive(false);
            vehicles[0].SetActive(false);
            vehicles[3].SetActive(false);

            vehicles[2].transform.position = points[pointsRand].transform.position;
            vehicles[2].transform.rotation = points[pointsRand].transform.rotation;
            cameraa.GetComponent<SmoothFollowCSharp>().target = vehicles[2].transform;
        }
        if (PlayerPrefs.GetInt("player_vehicle") == 4)
        {
            vehicles[3].SetActive(true);
            vehicles[1].SetActive(false);
            vehicles[2].SetActive(false);
            vehicles[0].SetActive(false);

            vehicles[3].transform.position = points[pointsRand].transform.position;
            vehicles[3].transform.rotation = points[pointsRand].transform.rotation;
            cameraa.GetComponent<SmoothFollowCSharp>().target = vehicles[3].transform;
        }
    }
    
}
