/*
 * Loads the answers JSON from Resources at Start and returns the lowercase answer name for a given
 * level and game; getName needs Start to have run first.
 */
using UnityEngine;

using Facebook.MiniJSON;
using System.Collections.Generic;
using System;

public class NameController : MonoBehaviour
{
    private Dictionary<string, object> dict;

	// Use this for initialization
	void Start ()
    {
        TextAsset answersAsset = Resources.Load<TextAsset>("Text/answers");
        string text = answersAsset.text;

        dict = Json.Deserialize(text) as Dictionary<string, object>;

        

	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public string getName(int levelId, int gameId)
    {
        string answer = string.Empty;
        object levelJson;
        // Levels are keyed one-based, so levelId 0 reads "level1"; an unknown level returns an
        // empty string.
        if (dict.TryGetValue("level" + (levelId+1), out levelJson))
        {
            var logos = (List<object>)levelJson;

            // gameId indexes the list zero-based, so 2 reads the third entry.
            if (logos.Count > 0)
            {
                var item = (Dictionary<string, object>)logos[gameId];
                answer = ((string)item["name"]).ToLower();

            }
        }

        return answer;
    }
	
}
