/*
 * Queues weather-service requests from the rest of the app, sends them as form posts to one web
 * service URL, and reports each result back through callbacks on an ARApplicationManager found in
 * Start. The public query methods only build a DownloadRequest and enqueue it. The processQueue
 * coroutine started in Start dequeues each one and starts a request coroutine for it, so several
 * posts can be in flight at once. Each request coroutine parses the JSON reply, writes the shared
 * errorStatus and errorMessage fields, and calls the matching manager callback. Forecast holds one
 * parsed forecast and maps the service's strings to enum values through static tables that
 * init_static must fill first; DayForecasts holds a fixed-size array of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;

[Serializable]
public class ConnectionManager : MonoBehaviour {

	/// <summary>
	/// Every request posts to this single URL, and the request_type form field tells the service
	/// which operation to run.
	/// </summary>
	public string weatherWebServerURL="http://weather.example/forecast/service.php"; //Full path of web service
	private WWW www;
	public GameObject applicationManagerObject;
	/// <summary>
	/// Set in Start from applicationManagerObject, which must carry an ARApplicationManager
	/// component; every request coroutine reports its result through it.
	/// </summary>
	private ARApplicationManager applicationManager;
	
	private RequestTypes requestType;
	
	public string appId="YOUR_APP_ID";
	
	/// <summary>
	/// Set to true by a request whose reply has an ok status, and false on a network error or any
	/// other status; all request coroutines share it, so it holds the outcome of whichever finished
	/// last.
	/// </summary>
	public bool errorStatus=true;
	public string errorMessage=string.Empty;
	/// <summary>
	/// Holds DownloadRequest objects added by the public query methods and removed only by
	/// processQueue.
	/// </summary>
	private Queue requestsQueue=new Queue ();
	
	private bool done=false;
	
	//Start
	public void Start () {
		// The lookup must come before the queue coroutine starts, because StartCoroutine runs
		// synchronously up to the first yield, and a forecast request calls applicationManager
		// before it yields.
		applicationManager=(ARApplicationManager)applicationManagerObject.GetComponent(typeof(ARApplicationManager));
		StartCoroutine(processQueue());
	}
	
	//DateTimeToUnixTimestamp
	public double DateTimeToUnixTimestamp (DateTime dateTime) {
		// Rebuilding from the parts drops milliseconds and leaves the Kind unspecified, which
		// ToUniversalTime treats as local time, so even a value marked UTC is shifted by the local
		// offset.
		DateTime sTime = new DateTime(dateTime.Year,dateTime.Month,dateTime.Day,dateTime.Hour,dateTime.Minute,dateTime.Second);
		// The local time is turned to UTC at its own date's offset, so the result is seconds since
		// 1970-01-01 UTC whatever the zone's offset was at the epoch.
		TimeSpan tspan = sTime.ToUniversalTime()-new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
		// The result is in whole seconds, e.g. a UTC time 90 seconds past the epoch yields 90.0;
		// the forecast request truncates it to int.
		return tspan.TotalSeconds;
	}
	
	/*Beginning of public queriyng methods*/
	
	//GetCurrentLocale
	public object GetCurrentLocale () {
		// Returned as object, but DownloadLocationName casts it to string, so it must stay a
		// string value.
		return LocalizationManager.getCurrentLocaleCodeString();
	}
	
	//IsInternetConnectionAvailable
	public bool IsInternetConnectionAvailable() {
		int connectionStatus=0;
		// Any reachability other than NotReachable, whether carrier data or a local network,
		// counts as available; this reflects only the device's network state and never contacts
		// the weather server.
		if(Application.internetReachability==NetworkReachability.NotReachable) //Connection is not reachable
			connectionStatus=0;
		else
			connectionStatus=1;
		return connectionStatus==1;
	}
	
	//IsWeatherServerAlive
	public void IsWeatherServerAlive() {
		//Init request
		var downloadRequest=new DownloadRequest();
		// Carries no payload, and the reply is reported through onInitConnectionServices.
		downloadRequest.requestType=RequestTypes.REQUEST_TYPE_PING;
		requestsQueue.Enqueue(downloadRequest);
	}
	
	//DownloadLocationName
	public void DownloadLocationName(float latitude,float longitude,float altitude) {
		//Init request
		var downloadRequest=new DownloadRequest();
		downloadRequest.requestType=RequestTypes.REQUEST_TYPE_REVERSE_GEOCODING;
		downloadRequest.latitude=latitude;
		downloadRequest.longitude=longitude;
		downloadRequest.altitude=altitude;
		// The locale is read when the request is queued, not when it is sent, so a locale change
		// in between does not affect this request.
		downloadRequest.localCode=(string)GetCurrentLocale();
		requestsQueue.Enqueue(downloadRequest);
	}
	
	//DownloadForecast
	public void DownloadForecast(float latitude,float longitude,float altitude,DateTime startDateTime,LocationMode locationMode,int locationIndex,int dayIndex,int dayTimeIndex) {
		//Init request
		var downloadRequest=new DownloadRequest();
		downloadRequest.requestType=RequestTypes.REQUEST_TYPE_FORECAST;
		downloadRequest.latitude=latitude;
		downloadRequest.longitude=longitude;
		downloadRequest.altitude=altitude;
		downloadRequest.startDateTime=startDateTime;
		downloadRequest.locationMode=locationMode;
		downloadRequest.locationIndex=locationIndex;
		downloadRequest.dayIndex=dayIndex;
		// locationMode and locationIndex are never sent to the server; all four of these values
		// are handed back unchanged in onDownloadedForecast so the caller can place the result.
		downloadRequest.dayTimeIndex=dayTimeIndex;
		requestsQueue.Enqueue(downloadRequest);
	}
	
	//DownloadSearchResult
	public void DownloadSearchResult(string searchString) {
		//Init request
		var downloadRequest=new DownloadRequest();
		downloadRequest.requestType=RequestTypes.REQUEST_TYPE_SEARCH;
		downloadRequest.searchString=searchString;
		requestsQueue.Enqueue(downloadRequest);
	}
	
	/*End of public queriyng methods*/
	
	
	/*Beginning of download queue processing routines*/
	
	//processQueue
	public IEnumerator processQueue() {
			// When the queue is empty, the loop waits three seconds before checking again.
			// Otherwise it dequeues and starts coroutines without yielding, so the whole queue
			// drains in one frame and the requests run concurrently. A new request may wait about
			// three seconds before it is sent.
			while(!done) {
				//Check for queued objects. Schedule requests according to object type
				if (requestsQueue.Count==0) //There are no objects on queue
					yield return new WaitForSeconds(3);
				else { //There are objects on queue
					// The cast holds because the queue is private and only the public query
					// methods add to it, always with DownloadRequest objects.
					DownloadRequest currentRequest = (DownloadRequest)requestsQueue.Dequeue(); //Get an object from queue
					RequestTypes requestType=currentRequest.requestType;
					// Each case passes the request's fields as separate coroutine arguments, so
					// the request coroutine never touches the dequeued object again.
					switch((RequestTypes)requestType) {
						//Ping
					case RequestTypes.REQUEST_TYPE_PING: StartCoroutine(requestPing());break;
						//Reverse geocoding
					case RequestTypes.REQUEST_TYPE_REVERSE_GEOCODING: StartCoroutine(requestDownloadLocationName(currentRequest.latitude,currentRequest.longitude,currentRequest.altitude,currentRequest.localCode));break;
						//Forecast
					case RequestTypes.REQUEST_TYPE_FORECAST: StartCoroutine(requestDownloadForecast(currentRequest.latitude,currentRequest.longitude,currentRequest.altitude,currentRequest.startDateTime,currentRequest.locationMode,currentRequest.locationIndex,currentRequest.dayIndex,currentRequest.dayTimeIndex));break;
					}
				}
				
			}
	}
	
	/*End of download queue processing routines*/
	
	
	/*Beginning of request set up methods*/

	//requestPing
	public IEnumerator requestPing() {
		//Deliver form data
		WWWForm form = new WWWForm();
		form.AddField("app_id",appId);
		// The ping sends only the app id and the operation name, and success is judged solely by
		// the reply's status field.
		form.AddField("request_type","REQUEST_TYPE_PING");
			
		//Download
		var download=new WWW(weatherWebServerURL,form);
		yield return download; //Wait until download is finished
			
		// A transport error skips JSON parsing entirely; errorMessage then carries WWW's own error
		// text.
		if(!string.IsNullOrEmpty(download.error)) { //Connection problem
			//Set error
			errorStatus=false;
			errorMessage=download.error;
			applicationManager.onInitConnectionServices(errorStatus);
		} else {
			JSONNode jsonContent = JSON.Parse(download.text);
			//status has values "ok" or "ko"
			var status=jsonContent["status"].Value;
			//Gotcha!
			if(status=="OK" || status=="ok" ) {
				//Set error
				errorStatus=true;
				errorMessage=string.Empty;
			} else {
				//Set error
				errorStatus=false;
				errorMessage="Could not reach weather service.";
			}
			// Both branches call onInitConnectionServices, so the manager gets one call per ping
			// whatever the outcome.
			applicationManager.onInitConnectionServices(errorStatus);
		}
	}
	
	//requestDownloadLocationName
	public IEnumerator requestDownloadLocationName(float latitude,float longitude,float altitude,string locale_code) {
		//Deliver form data
		WWWForm form = new WWWForm();
		form.AddField("app_id",appId);
		form.AddField("request_type","REQUEST_TYPE_REVERSE_GEOCODING");
		// InvariantCulture keeps the decimal separator a point, so 45.5 is sent as 45.5 rather
		// than 45,5 under a locale that uses commas.
		form.AddField("latitude",latitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
		form.AddField("longitude",longitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
		form.AddField("altitude",altitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
		form.AddField("locale_code",locale_code);
			
		//Download
		var download=new WWW(weatherWebServerURL,form);
		yield return download; //Wait until download is finished
			
		// This stays empty on every failure path, so the callback receives an empty name together
		// with errorStatus false.
		string locationName=string.Empty;
		if(!string.IsNullOrEmpty(download.error)) { //Connection problem
			//Set error
			errorStatus=false;
			errorMessage=download.error;	
			//Report event to callback
			applicationManager.onDownloadedLocationName(latitude,longitude,altitude,locationName,errorStatus);
		} else {
			JSONNode jsonContent = JSON.Parse(download.text);
			//success has values "ok" or "ko"
			var status=jsonContent["status"].Value;
			//Gotcha!
			if(status=="OK" || status=="ok" ) {
				//Set error
				errorStatus=true;
				errorMessage=string.Empty;
				locationName=jsonContent["location_name"].Value;
			} else {
				//Set error
				errorStatus=false;
				errorMessage="Weather service could not name the location.";
			}
					
			//Report event to callback
			applicationManager.onDownloadedLocationName(latitude,longitude,altitude,locationName,errorStatus);
		}
	}
	
	//requestDownloadForecast
	public IEnumerator requestDownloadForecast(float latitude,float longitude,float altitude,DateTime startDateTime,LocationMode locationMode,int locationIndex,int dayIndex,int dayTimeIndex) {
		//Deliver form data
		WWWForm form = new WWWForm();
		form.AddField("app_id",appId);
		form.AddField("request_type","REQUEST_TYPE_FORECAST");
		form.AddField("latitude",latitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
		form.AddField("longitude",longitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
		form.AddField("altitude",altitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
		// The start's time of day is discarded and replaced by hour dayTimeIndex*6, so
		// dayTimeIndex 0, 1, 2 and 3 give 00:00, 06:00, 12:00 and 18:00. A value of 4 or more
		// makes the hour 24 or higher, which the DateTime constructor rejects with an exception.
		DateTime actualDateTime=new DateTime(startDateTime.Year,startDateTime.Month,startDateTime.Day,dayTimeIndex*6,0,0);
		// Days are added after the date is built so month and year can roll over; e.g. the last
		// day of a month with dayIndex 1 and dayTimeIndex 2 gives 12:00 on the first of the next
		// month.
		actualDateTime=actualDateTime.AddDays((int)dayIndex);
		double timestamp = DateTimeToUnixTimestamp(actualDateTime);
		// The cast drops any fractional second and sends the timestamp as an integer field.
		form.AddField("timestamp",(int)timestamp);
		
		//Wait...
		applicationManager.onConnectionWait(true);
		
		//Download
		var download=new WWW(weatherWebServerURL,form);
		yield return download; //Wait until download is finished
			
		applicationManager.onConnectionWait(false);
		//Init forecast
		Forecast forecast=new Forecast();
		forecast.init();
		if(!string.IsNullOrEmpty(download.error)) { //Connection problem
			//Set error
			errorStatus=false;
			errorMessage=download.error;
		} else {
			JSONNode jsonContent = JSON.Parse(download.text);
			
			//Status has values "ok" or "ko"
			var status=jsonContent["status"].Value;
			//Gotcha!
			if(status=="OK" || status=="ok" ) {									
				//Set error
				errorStatus=true;
				errorMessage=string.Empty;
				//Actually populate forecast
				forecast.setSky(jsonContent["sky"].Value);
				forecast.setPrecipitation(jsonContent["precipitation"].Value);
				forecast.setSnow(jsonContent["snow"].Value);
				forecast.setWind(jsonContent["wind"].Value);
				forecast.setFog(jsonContent["fog"].Value);
				forecast.humidity=jsonContent["humidity"].AsFloat;
				forecast.temperature=jsonContent["temperature"].AsFloat;
				// This records when the reply arrived, not the forecast time that was requested.
				forecast.timestamp=DateTime.Now;
				forecast.valid=true;
			} else {
				//Set error
				errorStatus=false;
				errorMessage="Weather service has no forecast for the request.";
				//Invalid marker
				forecast.valid=false;
			}
		}
		//Report event to callback (passing also request parameters)
		applicationManager.onDownloadedForecast(locationMode,locationIndex,dayIndex,dayTimeIndex,forecast,errorStatus);
	}
	
	/*End of request set up methods*/
	
	
}	

[Serializable]
public class Forecast {
	public ARSkyCondition sky;
	public ARPrecipitation precipitation;
	public ARSnow snow;
	public ARWind wind;
	public ARFog fog;
	
	public float humidity;
	public float temperature;
	public DateTime timestamp;
	public string weather_icon;
	
	/// <summary>
	/// True only after a reply with an ok status has populated this forecast; init and the failure
	/// path set it false.
	/// </summary>
	public bool valid;
	
	/// <summary>
	/// These static tables are shared by all Forecast instances and keyed by the exact enum member
	/// names the service returns. They stay null until init_static runs.
	/// </summary>
	[NonSerialized]
	public static Hashtable skyValueMap;
	[NonSerialized]
	public static Hashtable precipitationValueMap;
	[NonSerialized]
	public static Hashtable snowValueMap;
	[NonSerialized]
	public static Hashtable windValueMap;
	[NonSerialized]
	public static Hashtable fogValueMap;
	
	
	/// <summary>
	/// Must run before any setter is called, because the setters call Contains on these tables and
	/// would throw on null. Calling it again replaces the tables with identical contents.
	/// </summary>
	public static void init_static() {
		//Populate sky condition HashTable
		skyValueMap=new Hashtable();
		skyValueMap["AR_SKY_CLOUDY"]=ARSkyCondition.AR_SKY_CLOUDY;
		skyValueMap["AR_SKY_MOSTLY_CLOUDY"]=ARSkyCondition.AR_SKY_MOSTLY_CLOUDY;
		skyValueMap["AR_SKY_PARTLY_CLOUDY"]=ARSkyCondition.AR_SKY_PARTLY_CLOUDY;
		skyValueMap["AR_SKY_MOSTLY_CLEAR"]=ARSkyCondition.AR_SKY_MOSTLY_CLEAR;
		skyValueMap["AR_SKY_CLEAR"]=ARSkyCondition.AR_SKY_CLEAR;
		
		//Populate precipitation HashTable
		precipitationValueMap=new Hashtable();
		precipitationValueMap["AR_PRECIPITATION_NONE"]=ARPrecipitation.AR_PRECIPITATION_NONE;
		precipitationValueMap["AR_PRECIPITATION_ISOLATED"]=ARPrecipitation.AR_PRECIPITATION_ISOLATED;
		precipitationValueMap["AR_PRECIPITATION_SCATTERED"]=ARPrecipitation.AR_PRECIPITATION_SCATTERED;
		precipitationValueMap["AR_PRECIPITATION_LIKELY"]=ARPrecipitation.AR_PRECIPITATION_LIKELY;
		precipitationValueMap["AR_PRECIPITATION_VERY_LIKELY"]=ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY;
		
		//Populate snow HashTable
		snowValueMap=new Hashtable();
		snowValueMap["AR_SNOW_NONE"]=ARSnow.AR_SNOW_NONE;
		snowValueMap["AR_SNOW_LIGHT"]=ARSnow.AR_SNOW_LIGHT;
		snowValueMap["AR_SNOW_MEDIUM"]=ARSnow.AR_SNOW_MEDIUM;
		snowValueMap["AR_SNOW_HEAVY"]=ARSnow.AR_SNOW_HEAVY;
		
		//Populate wind HashTable
		windValueMap=new Hashtable();
		windValueMap["AR_WIND_LIGHT"]=ARWind.AR_WIND_LIGHT;
		windValueMap["AR_WIND_BREEZE"]=ARWind.AR_WIND_BREEZE;
		windValueMap["AR_WIND_WINDY"]=ARWind.AR_WIND_WINDY;
		windValueMap["AR_WIND_VERY_WINDY"]=ARWind.AR_WIND_VERY_WINDY;
		windValueMap["AR_WIND_STRONG"]=ARWind.AR_WIND_STRONG;
		
		//Populate fog HashTable
		fogValueMap=new Hashtable();
		fogValueMap["AR_FOG_ABSENT"]=ARFog.AR_FOG_ABSENT;
		fogValueMap["AR_FOG_LIGHT"]=ARFog.AR_FOG_LIGHT;
		fogValueMap["AR_FOG_MEDIUM"]=ARFog.AR_FOG_MEDIUM;
		fogValueMap["AR_FOG_HEAVY"]=ARFog.AR_FOG_HEAVY;				
	}
	

	//Init
	public virtual void init() {
		//Realm
		this.sky=ARSkyCondition.AR_SKY_CLEAR;
		this.precipitation=ARPrecipitation.AR_PRECIPITATION_NONE;
		this.snow=ARSnow.AR_SNOW_NONE;
		this.wind=ARWind.AR_WIND_LIGHT;
		this.fog=ARFog.AR_FOG_ABSENT;
		// Humidity starts at zero and temperature at 25, so an unpopulated forecast reads as
		// clear, dry and calm; timestamp and weather_icon are left untouched.
		this.humidity=0;
		this.temperature=25.0f;	//Dummy default value
		this.valid=false;
	}
	
	//setSky
	public virtual void setSky(string new_value) {
		// Contains keeps an unknown or empty string from reaching the cast, which would throw when
		// unboxing a missing key's null. Matching is case-sensitive, so lowercase names are
		// ignored.
		if (skyValueMap.Contains(new_value)) {
			this.sky=(ARSkyCondition)skyValueMap[new_value];
		}
	}
		
	//setPrecipitation
	public virtual void setPrecipitation(string new_value) {
		if (precipitationValueMap.Contains(new_value)) {
			this.precipitation=(ARPrecipitation)precipitationValueMap[new_value];
		}
	}
		
	//setSnow
	public virtual void setSnow(string new_value) {
		if (snowValueMap.Contains(new_value)) {
			this.snow=(ARSnow)snowValueMap[new_value];
		}
	}	
				
	//setWind
	public virtual void setWind(string new_value) {
		if (windValueMap.Contains(new_value)) {
			this.wind=(ARWind)windValueMap[new_value];
		}
	}	
				
	//setFog
	public virtual void setFog(string new_value) {
		if (fogValueMap.Contains(new_value)) {
			this.fog=(ARFog)fogValueMap[new_value];
		}
	}
				
	//dump
	public virtual void dump() {
		// Writes one Unity console line per field, using the same names the service sends; a field
		// whose value matches none of the listed cases prints no line.
		Debug.Log("Forecast: BEGIN");
		if(this.valid)
			Debug.Log("Forecast: VALID");
		else {
			Debug.Log("Forecast: NOT VALID");
			Debug.Log("Forecast: END");
		}
		
		switch(this.sky){
		case ARSkyCondition.AR_SKY_CLOUDY: Debug.Log(" sky: AR_SKY_CLOUDY");break;
		case ARSkyCondition.AR_SKY_MOSTLY_CLOUDY: Debug.Log(" sky: AR_SKY_MOSTLY_CLOUDY");break;
		case ARSkyCondition.AR_SKY_PARTLY_CLOUDY: Debug.Log(" sky: AR_SKY_PARTLY_CLOUDY");break;
		case ARSkyCondition.AR_SKY_MOSTLY_CLEAR: Debug.Log(" sky: AR_SKY_MOSTLY_CLEAR");break;
		case ARSkyCondition.AR_SKY_CLEAR: Debug.Log(" sky: AR_SKY_CLEAR");break;
		}
		
		switch(this.precipitation){
		case ARPrecipitation.AR_PRECIPITATION_NONE: Debug.Log(" precipitation: AR_PRECIPITATION_NONE");break;
		case ARPrecipitation.AR_PRECIPITATION_ISOLATED: Debug.Log(" precipitation: AR_PRECIPITATION_ISOLATED");break;
		case ARPrecipitation.AR_PRECIPITATION_SCATTERED: Debug.Log(" precipitation: AR_PRECIPITATION_SCATTERED");break;
		case ARPrecipitation.AR_PRECIPITATION_LIKELY: Debug.Log(" precipitation: AR_PRECIPITATION_LIKELY");break;
		case ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY: Debug.Log(" precipitation: AR_PRECIPITATION_VERY_LIKELY");break;
		}
		
		switch(this.snow){
		case ARSnow.AR_SNOW_NONE: Debug.Log(" snow: AR_SNOW_NONE");break;
		case ARSnow.AR_SNOW_LIGHT: Debug.Log(" snow: AR_SNOW_LIGHT");break;
		case ARSnow.AR_SNOW_MEDIUM: Debug.Log(" snow: AR_SNOW_MEDIUM");break;
		case ARSnow.AR_SNOW_HEAVY: Debug.Log(" snow: AR_SNOW_HEAVY");break;
		}
		
		switch(this.wind){
		case ARWind.AR_WIND_LIGHT: Debug.Log(" wind: AR_WIND_LIGHT");break;
		case ARWind.AR_WIND_BREEZE: Debug.Log(" wind: AR_WIND_BREEZE");break;
		case ARWind.AR_WIND_WINDY: Debug.Log(" wind: AR_WIND_WINDY");break;
		case ARWind.AR_WIND_VERY_WINDY: Debug.Log(" wind: AR_WIND_VERY_WINDY");break;
		case ARWind.AR_WIND_STRONG: Debug.Log(" wind: AR_WIND_STRONG");break;
		}
		
		switch(this.fog){
		case ARFog.AR_FOG_ABSENT: Debug.Log(" fog: AR_FOG_ABSENT");break;
		case ARFog.AR_FOG_LIGHT: Debug.Log(" fog: AR_FOG_LIGHT");break;
		case ARFog.AR_FOG_MEDIUM: Debug.Log(" fog: AR_FOG_MEDIUM");break;
		case ARFog.AR_FOG_HEAVY: Debug.Log(" fog: AR_FOG_HEAVY");break;
		}
						
		Debug.Log(" humidity: "+this.humidity); 
		Debug.Log(" temperature: "+this.temperature);   
		Debug.Log("Forecast: END");
	}		
}

[Serializable]
public class DayForecasts {
	/// <summary>
	/// Null until init runs, and dump expects it to be allocated.
	/// </summary>
	public Forecast [] forecasts;
	public int numberOfForecasts;
	
	//Constructor
	public DayForecasts() {
		// The constructor only sets the size and init builds the array, so numberOfForecasts can
		// be changed between construction and init to size it differently.
		this.numberOfForecasts=5; //Number of forecasts within a day
	}
	
	//Init
	public virtual void init () {
		// Each call allocates a fresh array of default Forecasts and discards any forecasts stored
		// before.
		this.forecasts=new Forecast[this.numberOfForecasts];
		
		for(int i=0;i<forecasts.Length;i++){
			this.forecasts[i]=new Forecast();
			this.forecasts[i].init();
		}
	}
	
	//dump
	public virtual void dump () {
		Debug.Log("DayForecasts: BEGIN");
		for(int i=0;i<this.forecasts.Length;i++)
			forecasts[i].dump();
		Debug.Log("DayForecasts: END");
	}	
}
