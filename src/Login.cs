/*
 * Restores a saved Facebook profile from PlayerPrefs at start when the flag stored under llave +
 * "saveData" is "Y". Update then waits for FB.IsLoggedIn and requests the profile fields once. A
 * successful answer is parsed into DataFacebook, sets isLogin, and writes every field back along
 * with the flag. With the default prefix, keys read like "fb_email".
 */
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Keeps the Facebook profile of the signed-in player, saved under llave + field name so it is
/// known again on the next start.
/// </summary>
public class Login : MonoBehaviour {

    public bool isLogin;
    public string llave = "fb_";
    public DataFacebook dataFacebook = new DataFacebook();

    /// <summary>
    /// Set before the request, so a pending call is not repeated on later frames; after an error no
    /// new request is made.
    /// </summary>
    private bool asked;

    [System.Serializable]
    public class AgeRange
    {
        public int min;
    }

    [System.Serializable]
    public class DataFacebook
    {
        public string email;
        public string name;
        /// <summary>
        /// Created up front so Start can write min without a null check.
        /// </summary>
        public AgeRange age_range = new AgeRange();
        public string gender;
        public string link;
        public string locale;
    }

    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetString(llave + "saveData", "N") == "Y")
        {
            dataFacebook.email = PlayerPrefs.GetString(llave + "email");
            dataFacebook.name = PlayerPrefs.GetString(llave + "name");
            dataFacebook.age_range.min = PlayerPrefs.GetInt(llave + "age_range");
            dataFacebook.gender = PlayerPrefs.GetString(llave + "gender");
            dataFacebook.link = PlayerPrefs.GetString(llave + "link");
            dataFacebook.locale = PlayerPrefs.GetString(llave + "locale");
        }
    }

    // Asks for the profile once, as soon as Facebook is logged in.
    void Update () {
        if (!asked && FB.IsLoggedIn)
        {
            asked = true;
            FB.API("/me?fields=email,name,age_range,gender,link,locale", HttpMethod.GET, profileCallback);
        }
    }

    private void profileCallback(IResult result)
    {
        if (string.IsNullOrEmpty(result.Error))
        {
            dataFacebook = JsonUtility.FromJson<DataFacebook>(result.RawResult);
            isLogin = true;

            PlayerPrefs.SetString(llave + "email", dataFacebook.email);
            PlayerPrefs.SetString(llave + "name", dataFacebook.name);
            PlayerPrefs.SetInt(llave + "age_range", dataFacebook.age_range.min);
            PlayerPrefs.SetString(llave + "gender", dataFacebook.gender);
            PlayerPrefs.SetString(llave + "link", dataFacebook.link);
            PlayerPrefs.SetString(llave + "locale", dataFacebook.locale);
            // The flag is written after the fields, so the next Start only reads back a complete
            // set.
            PlayerPrefs.SetString(llave + "saveData", "Y");
        }
    }
}
