/*
 * Drives the Facebook SDK for the game: it initializes the SDK on Start, logs in with read
 * permissions, and sends app-request invites to friends who are not app users. The action string
 * stored by LogIn decides what LoginCallback does next: "invite" opens the invite dialog, and
 * "login" fetches the profile on success. After a successful invite, the recipient count parsed
 * from the raw JSON result is passed to inviteControl.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;

public class FacebookController : MonoBehaviour
{
	private string action = string.Empty;

	public InviteFriendsController inviteControl;

	[System.Serializable]
	public class FacebookJsonData{
		public string to; //friends id
		public string request;
		public string callback_id;
	}

	FacebookJsonData jsonData;

	void Start()
	{
		Init();
	}
	
	private void Init()
	{
		if (!FB.IsInitialized) {
			// Initialize the Facebook SDK
			FB.Init(this.OnInitComplete);
		} else {
			// Already initialized, just activate the app
			OnInitComplete ();
		}
		
	}
	
	
	private void OnInitComplete()
	{
		if (FB.IsLoggedIn) {
			GetUserInfos();
		}
	}

	public bool isLogged(){
		return FB.IsLoggedIn;
	}


	// Login
	public void LogIn(string action="")
	{
		this.action = action;
		if(!FB.IsLoggedIn){
			// Login
			var perms = new List<string>();
			perms.Add("public_profile");
			perms.Add("user_friends");
			
			FB.LogInWithReadPermissions(perms,this.LoginCallback);
		}else{
			// Already logged in, so the callback runs directly with null, which the "login" branch
			// treats as success.
			LoginCallback(null);
		}
	}
	
	// Login callback
	private void LoginCallback(IResult result)
	{
		if (this.action == "invite") {
			inviteFriends();
		} else if(this.action == "login") {
			// Because && binds tighter than ||, a null result passes outright, and a real result
			// passes only with no error and no cancellation.
			if(result==null || string.IsNullOrEmpty(result.Error)&&!result.Cancelled){
				GetUserInfos();
			
			}
		}
	}
	
	// Get user id, name and friends
	private void GetUserInfos()
	{
		FB.API ("/me?fields=id,name,friends", HttpMethod.GET,this.GetUserInfosCallback);
	}
	
	private void GetUserInfosCallback(IResult result)
	{
	}
		
	// Invite friends
	public void inviteFriends()
	{
		string title = "2 pics 1 word";

		List<object> filters = new List<object>();

		filters.Add ("app_non_users");

		

		FB.AppRequest(
		message: title,
		to: null,
		filters: filters,
		excludeIds: null,
		maxRecipients: 100,
		data: "Invite Friends",
		title: "Invite Friends",
		callback: this.AppRequestCallback
		);
	}
	
	// Invite friends callback
	private void AppRequestCallback (IAppRequestResult result)
	{
		
		if (!result.Cancelled &&
			string.IsNullOrEmpty (result.Error)) 

		{
			// The raw result is JSON whose "to" field holds the recipient ids separated by commas.
			FacebookJsonData jsonData = JsonUtility.FromJson<FacebookJsonData> (result.RawResult);

			int send=0;

			if(!string.IsNullOrEmpty(jsonData.to)){
				// One more than the comma count; for example "a,b,c" has two commas and gives 3
				// recipients.
				send =contarCaracteres(jsonData.to,',')+1;
			}

			// No recipients gives 0, which rewards nothing.
			inviteControl.OnInvitePressed(send);
		}
		  
	}

	/// <summary>
	/// Counts occurrences of caracter by repeating IndexOf from just past the previous hit until it
	/// returns -1; an empty string gives 0.
	/// </summary>
	public static int contarCaracteres(string cadena, char caracter)
	{	
		int contador;
		int posicion = 0;
		
		//Recorremos la cadena hasta que devuelva -1, que significa que no hay más caracteres
		for(contador = cadena.IndexOf(caracter); contador != -1; contador = cadena.IndexOf(caracter, contador+1))
		{
			posicion++;
		}
		return posicion;
	}
}
