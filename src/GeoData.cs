using System.Collections;
using UnityEngine;

/// <summary>
/// Looks the player's location up from url on start (a geo-IP service answering JSON) and sends
/// the player's data through the sendDataOffline on the same object.
/// </summary>
public class GeoData : MonoBehaviour {

    public string url = "http://ip-api.com/json";
    public GeoInfo Data = new GeoInfo();

    [System.Serializable]
    public class GeoInfo
    {
        public string query;
        public string country;
        public string regionName;
        public string city;
        public string timezone;
        public float lat;
        public float lon;
    }

    // Use this for initialization
    void Start () {
        StartCoroutine(lookUp());
    }

    private IEnumerator lookUp()
    {
        WWW www = new WWW(url);
        yield return www;

        // Without an answer Data keeps its empty values.
        if (string.IsNullOrEmpty(www.error))
        {
            Data = JsonUtility.FromJson<GeoInfo>(www.text);
        }
    }

    public void UpdateData()
    {
        GetComponent<sendDataOffline>().sendDataOfline(Data.query, SystemInfo.deviceUniqueIdentifier, Data.city,
            PlayerPrefs.GetString("getInviteFriends", "NO"), PlayerPrefs.GetString("getBuyInApps", "NO"),
            Application.platform.ToString(), Data.country, SystemInfo.deviceUniqueIdentifier,
            PlayerPrefs.GetString("c_inapp", string.Empty));
    }
}
