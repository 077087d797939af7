/*
 * Coroutines that post player details to one of two fixed server endpoints as form fields. Callers
 * run them with StartCoroutine. For example, the purchase handler passes device and Facebook
 * profile data, plus the accumulated in-app price string, to sendInfo. Both methods also add the
 * session count and the "last_level" value from PlayerPrefs, which defaults to 0.
 */
using System.Collections;
using UnityEngine;

public class SendToServer : MonoBehaviour
{	
    private string urlDataSetValue = "https://gamedata.example/release/2pics1word/sendData.php";
    private string urlDataSetValueOff = "https://gamedata.example/release/2pics1word/setDataOffline.php";

	/// <summary>
	/// Called after an in-app purchase. The inapp argument is the running PlayerPrefs list of
	/// prices, such as ", 0.99, 1.99", and age is sent as its decimal text.
	/// </summary>
	public IEnumerator sendInfo(string ip, string email, string name, int age, string link, string gender, string locale, string inapp, string playerID, string buyInApps){
        WWWForm form = new WWWForm();
        form.AddField("u_player_id", playerID);
        form.AddField("u_ip", ip);
        form.AddField("u_email", email);
        form.AddField("u_name", name);
        form.AddField("u_age", age.ToString());
        form.AddField("u_link", link);
        form.AddField("u_gender", gender);
        form.AddField("u_locale", locale);
        form.AddField("u_buyinapps", buyInApps);
        form.AddField("u_inapp", inapp.ToString());
        form.AddField("u_session", sessionData.numSession.ToString());
        form.AddField("u_lastLevel", PlayerPrefs.GetInt("last_level", 0).ToString());
        
         // The request starts as soon as the WWW object is constructed; the yield below suspends
         // the coroutine until it finishes, and the response is not read.
         WWW www = new WWW (urlDataSetValue, form);

        yield return www;
    }

    /// <summary>
    /// Same pattern as sendInfo but posts location, platform, advertising id and invite data to the
    /// second endpoint instead of profile fields.
    /// </summary>
    public IEnumerator sendInfoOfline(string ip, string playerID, string city, string inviteFriends, string buyInApps, string plataform, string country, string ad_id, string inapp){
        WWWForm form = new WWWForm();
        form.AddField("u_player_id", playerID);
        form.AddField("u_ip", ip);
        form.AddField("u_city", city);
        form.AddField("u_invitefriends", inviteFriends);
        form.AddField("u_buyinapps", buyInApps);
        form.AddField("u_session", sessionData.numSession.ToString());
        form.AddField("u_lastLevel", PlayerPrefs.GetInt("last_level", 0).ToString());
        form.AddField("u_plataform", plataform);
        form.AddField("u_country", country);
        form.AddField("u_inapp", inapp);
        form.AddField("u_ad_id", ad_id);
        
        WWW www = new WWW (urlDataSetValueOff, form);

        yield return www;
    }

}
