/*
 * Starts a Flurry analytics session in Awake using the serialized iOS and Android API keys. It
 * then reports each purchase as an event carrying the price and location fields read from a
 * GeoData component on the same object. Both steps go through the shared Flurry.Instance.
 */
using UnityEngine;
using System;
using Analytics;
using System.Collections.Generic;

public class FlurryControlTotal : MonoBehaviour
{
    [Header("Flurry Settings")]
    [SerializeField]
    private string _iosApiKey = string.Empty;

    [SerializeField]
    private string _androidApiKey = string.Empty;

    private void Awake()
    {
        IAnalytics analytics = Flurry.Instance;
        analytics.SetLogLevel(Analytics.LogLevel.All);
        analytics.StartSession(_iosApiKey, _androidApiKey);
    }

    /// <summary>
    /// package becomes the event name and value becomes the Price parameter. If the GeoData
    /// component is missing, the LogUserID line throws before anything is logged.
    /// </summary>
    public void purcharserFlurry(string package,string value){
        IAnalytics analytics = Flurry.Instance;
		
		// Get the UserId when is available
		analytics.LogUserID (this.GetComponent<GeoData> ().Data.query);
		
        analytics.LogEvent(package, new Dictionary<string, string>
        {
            { "Price", value },
            { "Region Name", this.GetComponent<GeoData>().Data.regionName },
            { "City", this.GetComponent<GeoData>().Data.city},
			{ "TimeZone", this.GetComponent<GeoData>().Data.timezone },
			{ "lat", this.GetComponent<GeoData>().Data.lat.ToString() },
			{ "lon", this.GetComponent<GeoData>().Data.lon.ToString() },
        });
    }

    /// <summary>
    /// Marked Conditional on UNITY_EDITOR, so calls to it are compiled out of player builds.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    void Assert(bool condition, string message, UnityEngine.Object context)
    {
        if (!condition)
        {
            Debug.LogError(message, context);
        }
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    void AssertNotNull(object target, string message, UnityEngine.Object context)
    {
    }
}
