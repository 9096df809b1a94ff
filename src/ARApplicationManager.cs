/*
 * Drives the weather view by holding two forecast grids, one for the device's current location and
 * one for a searched location, each indexed by day and by one of four day-time slots. Start runs
 * the init methods in order, then the location and connection managers hand back results through
 * the on* methods. Those methods fill grid cells and the location name. Every view change follows
 * the same order: the day index, slot or mode changes first, then updateWeather copies the
 * selected cell into currentForecast and drives WeatherManager, then updateGUI draws that cell.
 * The temperature unit is kept in PlayerPrefs under "TemperatureUnits".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;


[System.Serializable()]
public class ARApplicationManager : MonoBehaviour {
	/// <summary>
	/// Chooses which grid updateWeather reads. NO_LOCATION means no grid is read. The on* callbacks
	/// move it out of NO_LOCATION, but they never move it between the two location modes.
	/// </summary>
	public LocationMode currentLocationMode;
	/// <summary>
	/// Number of days the user can step through. Start sets it to 5, so currentDayIndex runs from 0
	/// to 4.
	/// </summary>
	private int maxDay;
	private int currentDayIndex;
	/// <summary>
	/// Day-time slot from 0 to 3. It is cast to ARDayTime and also used as the index into a day's
	/// forecasts array.
	/// </summary>
	private int currentDayTimeIndex;
	private bool isWeatherServiceAvailable;
	private bool isLocationServiceAvailable;
	private bool isCurrentLocationPositionAvailable;
	private bool isCurrentLocationNameAvailable;
	private bool isTakingScreenshot;
	/// <summary>
	/// Moves forward and back together with currentDayIndex, so
	/// currentDateTime.AddDays(-currentDayIndex) always gives back the start date.
	/// </summary>
	private DateTime currentDateTime;
	private LocationInfo currentLocationInfo;
	private string currenLocationName;
	private LocationInfo searchLocationInfo;
	private string searchLocationName;
	public GameObject AR_connection_manager_object;
	private ConnectionManager AR_connection_manager;
	public GameObject AR_weather_manager_object;
	private WeatherManager AR_weather_manager;
	public GameObject ARGUI_manager_object;
	private ARGuiManager ARGUI_manager;
	public GameObject location_manager_object;
	private LocationManager location_manager;
	private LocationForecasts currentLocationForecasts;
	private LocationForecasts searchLocationForecasts;
	private Forecast currentForecast;
	private TemperatureUnits temperatureUnits;
	/// <summary>
	/// Extra attempts left after a failed location-service start. It is decremented in
	/// onInitLocationServices and never reset.
	/// </summary>
	private int retriesForLocationServices = 5;

	public ARApplicationManager()
	{
		// Starting in NO_LOCATION means updateWeather only logs until a location or search result
		// arrives.
		currentLocationMode = LocationMode.NO_LOCATION;
		currenLocationName = string.Empty;
		searchLocationName = string.Empty;
		retriesForLocationServices = 5;
	}

    public virtual int getMaxDays() {
        return maxDay;
    }

    public virtual int getCurrentDay() {
        return currentDayIndex;
    }

    public virtual void nextDay() {
        // Upper bound check: with maxDay 5, a call at index 4 does nothing. A valid step also
        // shifts the date, so the day shown on screen matches the forecast.
        if(currentDayIndex < (maxDay - 1)) {
            currentDayIndex++;
            currentDateTime = currentDateTime.AddDays(1);
            updateWeather();
            updateGUI();
        }
    }

    public virtual void prevDay() {
        // Stops at day 0, which is the date read by initDateTime.
        if(currentDayIndex > 0) {
            currentDayIndex--;
            currentDateTime = currentDateTime.AddDays(-1);
            updateWeather();
            updateGUI();
        }
    }

    public virtual void setDayTime(ARDayTime dayTime) {
        // Not range-checked; the enum value is used directly as the slot index into the forecasts
        // array.
        currentDayTimeIndex = (int)dayTime;
        updateWeather();
        updateGUI();
    }

    public virtual void showGui(bool show) {
        ARGUI_manager.showGui(show);
    }

    public virtual void showHuds(bool show) {
        ARGUI_manager.showHuds(show);
    }

    /// <summary>
    /// Only the display changes. The stored forecast stays the same, so updateWeather is not
    /// needed, only updateGUI.
    /// </summary>
    public virtual void switchTemperatureUnits() {
        if(temperatureUnits == TemperatureUnits.CELSIUS) {
            temperatureUnits = TemperatureUnits.FAHRENHEIT;
            PlayerPrefs.SetString("TemperatureUnits", "FAHRENHEIT");
        }
        else {
            temperatureUnits = TemperatureUnits.CELSIUS;
            PlayerPrefs.SetString("TemperatureUnits", "CELSIUS");
        }

        PlayerPrefs.Save();
        updateGUI();
    }

    public virtual LocationMode getCurrentLocationMode() {
        return currentLocationMode;
    }

    public virtual void setCurrentLocationMode(LocationMode mode) {
        currentLocationMode = mode;
        // updateWeather must run before updateGUI so that currentForecast comes from the grid of
        // the new mode.
        updateWeather();
        updateGUI();
    }

    public virtual void initTemperatureUnits() {
        // With no key saved, Celsius is written as the default. Any stored value other than
        // "CELSIUS" is read as Fahrenheit.
        if(!PlayerPrefs.HasKey("TemperatureUnits")) {
            temperatureUnits = TemperatureUnits.CELSIUS;
            PlayerPrefs.SetString("TemperatureUnits", "CELSIUS");
            PlayerPrefs.Save();
        }
        else {
            string unit_cfg = PlayerPrefs.GetString("TemperatureUnits");
            if(unit_cfg == "CELSIUS")
                temperatureUnits = TemperatureUnits.CELSIUS;
            else
                temperatureUnits = TemperatureUnits.FAHRENHEIT;
        }
    }

    public virtual void initLocalizationStructures() {
        LocalizationManager.init_static();
    }

    public virtual void initForecastStructures() {
        // The static Forecast setup runs before the two grids are built. Both grids start empty,
        // and currentForecast is null, so updateGUI shows no weather icon.
        Forecast.init_static();
        currentLocationForecasts = new LocationForecasts();
        currentLocationForecasts.init();
        searchLocationForecasts = new LocationForecasts();
        searchLocationForecasts.init();
        currentForecast = null;
    }

    public virtual void initDateTime() {
        currentDateTime = System.DateTime.Now;
    }

    public virtual void initCurrentDayTime() {
        // Maps the hour to a slot: hours 3–8 give 1, 9–14 give 2, 15–20 give 3, and 21–2 give 0.
        // For example, at 10:30 the hour is 10, so the slot is 2. ARGUI_manager must already be
        // set, so this needs initGuiManager first.
        if(currentDateTime.Hour >= 3 && currentDateTime.Hour < 9)
            currentDayTimeIndex = 1;
        else if(currentDateTime.Hour >= 9 && currentDateTime.Hour < 15)
            currentDayTimeIndex = 2;
        else if(currentDateTime.Hour >= 15 && currentDateTime.Hour < 21)
            currentDayTimeIndex = 3;
        else if(currentDateTime.Hour >= 21 || currentDateTime.Hour < 3)
            currentDayTimeIndex = 0;

        ARGUI_manager.setCurrentDayTime((ARDayTime)currentDayTimeIndex);
    }

    public virtual void initGuiManager() {
        // Every method that uses ARGUI_manager needs this to have run first. Start calls it before
        // initLocationServices and before initCurrentDayTime.
        ARGUI_manager = (ARGuiManager)ARGUI_manager_object.GetComponent(typeof(ARGuiManager));
        ARGUI_manager.UpdateGuiOrientation(true);
    }

    public virtual void initLocationServices() {
        Debug.Log("Init Location Services...");

        // Only this guarded call tolerates a missing GUI manager; the rest of this method does not
        // need it.
        if(ARGUI_manager)
            ARGUI_manager.ShowWaitingForLocation(true);

        location_manager = (LocationManager)location_manager_object.GetComponent(typeof(LocationManager));
        // The coroutine runs on this component, so Unity stops it if this component is destroyed
        // or its GameObject is deactivated. The position is reset to a blank LocationInfo until a
        // new one is stored by onNewLocationInfoAvailable.
        StartCoroutine(location_manager.startLocationServices());
        currentLocationInfo = new LocationInfo();
    }

    public virtual void onInitLocationServices(bool status) {
        if(status)
            Debug.Log("Init Location Services: OK.");
        else
            Debug.Log("Init Location Services: FAILURE - " + location_manager.errorMessage);

        // Failure with retries left restarts initLocationServices. Starting from 5, that allows up
        // to six attempts in total. The flag below is still set from this call's status, even
        // after a retry has been started.
        if(!status && retriesForLocationServices > 0) {
            retriesForLocationServices--;
            Debug.Log("Init Location Services: trying once more (" + retriesForLocationServices + ").");
            initLocationServices();
        }

        isLocationServiceAvailable = status;

        if(ARGUI_manager) {
            // The no-service icon is shown only when the current-location view is active. In any
            // other case the icon is cleared.
            if(!isLocationServiceAvailable && currentLocationMode == LocationMode.CURRENT_LOCATION) {
                ARGUI_manager.ShowWaitingForLocation(false);
                ARGUI_manager.ShowNoLocationServiceAvailableIcon(true);
            }
            else
                ARGUI_manager.ShowNoLocationServiceAvailableIcon(false);
        }
    }

    public virtual void onNewLocationInfoAvailable(LocationInfo locationInfo) {
        Debug.Log("New Location Available...");
        currentLocationInfo = locationInfo;

        // The name is marked unavailable and cleared until onDownloadedLocationName supplies it.
        // Until then, updateGUI shows "..." for the current location.
        isCurrentLocationPositionAvailable = true;
        isCurrentLocationNameAvailable = false;
        currenLocationName = string.Empty;

        // The current-location grid is rebuilt from scratch, so every forecast stored for the
        // previous position is discarded before new requests go out.
        currentLocationForecasts = new LocationForecasts();
        currentLocationForecasts.init();
        currentLocationForecasts.location.latitude = currentLocationInfo.latitude;
        currentLocationForecasts.location.longitude = currentLocationInfo.longitude;
        currentLocationForecasts.location.altitude = currentLocationInfo.altitude;

        // Two requests start at once. The name request waits inside the coroutine until the
        // weather service is marked available. The forecast requests go out right away, with no
        // such wait.
        StartCoroutine(downloadLocationName());
        downloadForecastsDataForCurrentLocation();

        // A switch happens only from NO_LOCATION, so a new position never replaces a search view
        // the user has open.
        if(currentLocationMode == LocationMode.NO_LOCATION)
            currentLocationMode = LocationMode.CURRENT_LOCATION;

        updateGUI();
    }

    public virtual void onSearchLocationInfoAvailable(string location_name, float location_latitude, float location_longitude) {
        Debug.Log("Search Location Available...");

        // The search grid is rebuilt for each result. The name arrives together with the
        // coordinates, so validName is set at once and no name download is made. Altitude is fixed
        // at 0.
        searchLocationForecasts = new LocationForecasts();
        searchLocationForecasts.init();
        searchLocationForecasts.location.latitude = location_latitude;
        searchLocationForecasts.location.longitude = location_longitude;
        searchLocationForecasts.location.altitude = 0;
        searchLocationForecasts.location.name = location_name;
        searchLocationForecasts.location.validName = true;

        downloadForecastsDataForSearchLocation();

        if(currentLocationMode == LocationMode.NO_LOCATION)
            currentLocationMode = LocationMode.SEARCH_LOCATION;

        updateGUI();
    }

    public virtual void initConnectionServices() {
        Debug.Log("Init Connection Services...");

        AR_connection_manager = (ConnectionManager)AR_connection_manager_object.GetComponent(typeof(ConnectionManager));

        if(!AR_connection_manager.IsInternetConnectionAvailable())
            Debug.Log("WARNING: Internet seems not to be reachable..");

        // The return value is not used here. isWeatherServiceAvailable is set only in
        // onInitConnectionServices.
        AR_connection_manager.IsWeatherServerAlive();
    }

    public virtual void refreshConnectionServices() {
        Debug.Log("Refresh Connection Services...");

        // Fetches the component on first use, so this method also works if initConnectionServices
        // has not run.
        if(null == AR_connection_manager)
            AR_connection_manager = (ConnectionManager)AR_connection_manager_object.GetComponent(typeof(ConnectionManager));

        if(!AR_connection_manager.IsInternetConnectionAvailable())
            Debug.Log("WARNING: Internet seems not to be reachable..");

        AR_connection_manager.IsWeatherServerAlive();
    }

    public virtual void onInitConnectionServices(bool status) {
        if(status)
            Debug.Log("Init Connection Services: OK.");
        else
            Debug.Log("Init Connection Services: FAILURE - " + AR_connection_manager.errorMessage);

        // This flag gates the polling loop in downloadLocationName: the name request is not sent
        // while it is false.
        isWeatherServiceAvailable = status;

        if(ARGUI_manager != null) {
            ARGUI_manager.showNoConnectionGroup(!status);
        }
        else
            Debug.Log("WARNING: gui manager not init yet.");
    }

    public virtual void onConnectionWait(bool waiting) {
        if(waiting)
            ARGUI_manager.ShowWaitingForWeather(true);
        else
            ARGUI_manager.ShowWaitingForWeather(false);
    }

    public virtual void onDownloadedLocationName(float latitude, float longitude, float altitude, string locationName, bool status) {
        if(!status)
            Debug.Log("onDownloadedLocationName: FAILURE - " + AR_connection_manager.errorMessage);

        // The name is stored even when the download failed, but it is copied into the grid and
        // marked valid only on success.
        isCurrentLocationNameAvailable = status;
        currenLocationName = locationName;

        if(status) {
            if(null == currentLocationForecasts)
                Debug.Log("WARNING: current location data not init'd.");
            else {
                currentLocationForecasts.location.name = currenLocationName;
                currentLocationForecasts.location.validName = true;
            }

            if(ARGUI_manager != null)
                ARGUI_manager.showNoConnectionGroup(false);

            updateGUI();
        }
    }

    /// <summary>
    /// Stores the result in the grid cell given by the mode, day and slot. The view is redrawn only
    /// when that cell is the one on screen. For example, with day 0, slot 2 shown, a result for day
    /// 1, slot 2 is stored but nothing is redrawn. A failed download changes nothing.
    /// </summary>
    public virtual void onDownloadedForecast(LocationMode locationMode, int locationIndex, int dayIndex, int dayTimeIndex, Forecast forecast, bool status) {
        if(!status)
            Debug.Log("onDownloadedForecast: FAILURE - " + AR_connection_manager.errorMessage);

        if(status) {
            switch(locationMode) {
                case LocationMode.NO_LOCATION:
                    Debug.Log("WARNING: some inconsistency happened (no location mode selected for downloaded forecast).");
                break;
                case LocationMode.CURRENT_LOCATION:
                    // dayIndex and dayTimeIndex index the grid directly, with no bounds check.
                    currentLocationForecasts.daysForecasts[dayIndex].forecasts[dayTimeIndex] = forecast;
                    if(currentLocationMode == LocationMode.NO_LOCATION)
                        currentLocationMode = LocationMode.CURRENT_LOCATION;
                    if(currentDayIndex == dayIndex && currentDayTimeIndex == dayTimeIndex && currentLocationMode == LocationMode.CURRENT_LOCATION) {
                        updateWeather();
                        updateGUI();
                    }
                break;
                case LocationMode.SEARCH_LOCATION:
                    searchLocationForecasts.daysForecasts[dayIndex].forecasts[dayTimeIndex] = forecast;
                    if(currentLocationMode == LocationMode.NO_LOCATION)
                        currentLocationMode = LocationMode.SEARCH_LOCATION;
                    if(currentDayIndex == dayIndex && currentDayTimeIndex == dayTimeIndex && currentLocationMode == LocationMode.SEARCH_LOCATION) {
                        updateWeather();
                        updateGUI();
                    }
                break;
            }

            if(ARGUI_manager != null)
                ARGUI_manager.showNoConnectionGroup(false);
        }
    }

    public virtual void initWeatherEngine() {
        // updateWeather uses AR_weather_manager in every mode except NO_LOCATION, so this must run
        // before such a call.
        AR_weather_manager = (WeatherManager)AR_weather_manager_object.GetComponent(typeof(WeatherManager));
    }

    public virtual IEnumerator downloadLocationName() {
        // Exits at once with no position. Otherwise it polls every 2 seconds until the weather
        // service flag is set as well, then requests the name for the coordinates stored in the
        // current-location grid.
        if(!isCurrentLocationPositionAvailable)
            yield break;

        while(!(isWeatherServiceAvailable && isCurrentLocationPositionAvailable)) {
            yield return new WaitForSeconds(2.0f);
        }

        AR_connection_manager.DownloadLocationName(currentLocationForecasts.location.latitude, currentLocationForecasts.location.longitude, currentLocationForecasts.location.altitude);
    }

    public virtual void downloadForecastsDataForCurrentLocation() {
        // Requests every slot for every day: four day-time slots for each day. For example, with 5
        // days this is 20 requests. Every request carries the same start date, today, whatever
        // day is shown; the day and slot indexes say which cell each result goes into.
        for(int day = 0; day < currentLocationForecasts.numberOfDaysForecasts; day++) {
            for(int time = 0; time < 4; time++) {
                Location loc = currentLocationForecasts.location;

                AR_connection_manager.DownloadForecast(loc.latitude,
                                                       loc.longitude,
                                                       loc.altitude,
                                                       currentDateTime.AddDays(-currentDayIndex),
                                                       LocationMode.CURRENT_LOCATION,
                                                       -1,
                                                       day, time);
            }
        }
    }

    public virtual void downloadForecastsDataForSearchLocation() {
        // Same request pattern as the current-location version, but it reads the search grid.
        // Results are tagged SEARCH_LOCATION, so onDownloadedForecast files them into the search
        // grid.
        for(int day = 0; day < searchLocationForecasts.numberOfDaysForecasts; day++) {
            for(int time = 0; time < 4; time++) {
                Location loc = searchLocationForecasts.location;

                AR_connection_manager.DownloadForecast(loc.latitude,
                                                       loc.longitude,
                                                       loc.altitude,
                                                       currentDateTime.AddDays(-currentDayIndex),
                                                       LocationMode.SEARCH_LOCATION,
                                                       -1,
                                                       day, time);
            }
        }
    }

    public virtual void refreshLocation() {
        initLocationServices();
    }

    public virtual void toggleSearchLocation() {
        ARGUI_manager.toggleSearchLocationGUI();
    }

    public virtual void toggleSearchLocation(bool status) {
        ARGUI_manager.toggleSearchLocationGUI(status);
    }

    public virtual void refreshForecast() {
        // Asks again for only the four slots of the day now shown, in the active mode. For
        // example, at day index 2 this makes requests (2,0) through (2,3), all with today's start
        // date. In NO_LOCATION the warning is logged once per slot, so four times.
        int day = currentDayIndex;

        for(int time = 0; time < 4; time++) {
            Location loc = null;

            if(LocationMode.CURRENT_LOCATION == currentLocationMode) {
                loc = currentLocationForecasts.location;
                AR_connection_manager.DownloadForecast(loc.latitude,
                                                       loc.longitude,
                                                       loc.altitude,
                                                       currentDateTime.AddDays(-currentDayIndex),
                                                       LocationMode.CURRENT_LOCATION,
                                                       -1,
                                                       day, time);
            }
            else if(LocationMode.SEARCH_LOCATION == currentLocationMode) {
                loc = searchLocationForecasts.location;
                AR_connection_manager.DownloadForecast(loc.latitude,
                                                       loc.longitude,
                                                       loc.altitude,
                                                       currentDateTime.AddDays(-currentDayIndex),
                                                       LocationMode.SEARCH_LOCATION,
                                                       -1,
                                                       day, time);
            }
            else
                Debug.Log("WARNING: nothing to refresh.");
        }
    }

    public virtual void updateGUI() {
        // The date comes from currentDateTime, so it follows day navigation.
        ARGUI_manager.setDayTextFromNumber(currentDateTime.Day);
        ARGUI_manager.setMonthTextFromNumber(currentDateTime.Month);

        // While location service is missing in current-location mode, the no-service icon is shown
        // and the location text is left unchanged.
        if(!isLocationServiceAvailable && currentLocationMode == LocationMode.CURRENT_LOCATION) {
            ARGUI_manager.ShowWaitingForLocation(false);
            ARGUI_manager.ShowNoLocationServiceAvailableIcon(true);
        }
        else {
            // "..." is the placeholder while a name is missing or not marked valid. Both checks
            // are needed, because onNewLocationInfoAvailable clears the name and the valid flag is
            // set separately.
            string locationName = "...";

            switch(currentLocationMode) {
                case LocationMode.NO_LOCATION:
                        Debug.Log("WARNING: no location mode selected - no name available.");
                break;
                case LocationMode.CURRENT_LOCATION:
					locationName = currentLocationForecasts.location.name; 
                    if(string.IsNullOrEmpty(locationName) || !currentLocationForecasts.location.validName) {
                        locationName = "...";
                        ARGUI_manager.ShowWaitingForLocation(true);
                    }
                    else {
                        ARGUI_manager.ShowNoLocationServiceAvailableIcon(false);
                        ARGUI_manager.ShowWaitingForLocation(false);
                    }

				break;
                case LocationMode.SEARCH_LOCATION:
					locationName = searchLocationForecasts.location.name;
                    if(string.IsNullOrEmpty(locationName) || !searchLocationForecasts.location.validName) {
                        locationName = "...";
                        ARGUI_manager.ShowWaitingForLocation(true);
                    }
                    else {
                        ARGUI_manager.ShowNoLocationServiceAvailableIcon(false);
                        ARGUI_manager.ShowWaitingForLocation(false);
                    }
				break;
            }

            ARGUI_manager.setLocationText(locationName);
        }

        ARGUI_manager.updateTimePanels();

        bool CELCIUS_UNITS = (temperatureUnits == TemperatureUnits.CELSIUS);

        // A null forecast hides the icon and passes 0 with the valid flag false.
        if(null == currentForecast) {
            ARGUI_manager.ShowWeatherIcon(false);
            ARGUI_manager.setTemperatureTextFromNumber(0, CELCIUS_UNITS, false);
        }
        else {
            ARGUI_manager.ShowNoForecastAvailableIcon(false);

            if(!currentForecast.valid) {
                ARGUI_manager.ShowWeatherIcon(false);
                ARGUI_manager.setTemperatureTextFromNumber(0, CELCIUS_UNITS, false);
                ARGUI_manager.ShowNoForecastAvailableIcon(true);
            }
            else {
                ARGUI_manager.ShowWeatherIcon(true);
                // The (int) cast drops the fraction toward zero, so 21.7 shows as 21 and -3.6
                // shows as -3.
                ARGUI_manager.setTemperatureTextFromNumber((int)currentForecast.temperature, CELCIUS_UNITS, currentForecast.valid);
                ARGUI_manager.setCurrentDayTime((ARDayTime)currentDayTimeIndex);

                if(null != currentForecast)
                    ARGUI_manager.SetWeatherIcon(currentForecast, (ARDayTime)currentDayTimeIndex);
            }
        }
    }

    public virtual void updateWeather() {
        // In NO_LOCATION, currentForecast is not changed and keeps whatever it held before.
        switch(currentLocationMode) {
            case LocationMode.NO_LOCATION:
                    Debug.Log("WARNING: forecast not available. Download it and retry.");
            break;
            case LocationMode.CURRENT_LOCATION:
                currentForecast = currentLocationForecasts.daysForecasts[currentDayIndex].forecasts[currentDayTimeIndex];
            break;
            case LocationMode.SEARCH_LOCATION:
                currentForecast = searchLocationForecasts.daysForecasts[currentDayIndex].forecasts[currentDayTimeIndex];
            break;
        }

        if(currentLocationMode == LocationMode.NO_LOCATION)
            Debug.Log("WARNING: forecast not set, no location in use.");
        else {
            AR_weather_manager.setSkyBackground((ARDayTime)currentDayTimeIndex);
            AR_weather_manager.setSunOrMoon((ARDayTime)currentDayTimeIndex);

            // The four branches call the same three setters and differ only in order. With rain
            // only, snow is set before precipitation. With snow only, precipitation is set before
            // snow. With neither, sky condition is set last. Moving a call between branches
            // changes the order WeatherManager receives them.
            if(currentForecast.snow == ARSnow.AR_SNOW_NONE && currentForecast.precipitation != ARPrecipitation.AR_PRECIPITATION_NONE) {
                AR_weather_manager.setSkyCondition(currentForecast.sky);
                AR_weather_manager.setSnow(currentForecast.snow);
                AR_weather_manager.setPrecipitation(currentForecast.precipitation);
            }
            else if(currentForecast.snow != ARSnow.AR_SNOW_NONE && currentForecast.precipitation == ARPrecipitation.AR_PRECIPITATION_NONE) {
                AR_weather_manager.setSkyCondition(currentForecast.sky);
                AR_weather_manager.setPrecipitation(currentForecast.precipitation);
                AR_weather_manager.setSnow(currentForecast.snow);
            }
            else if(currentForecast.snow != ARSnow.AR_SNOW_NONE && currentForecast.precipitation != ARPrecipitation.AR_PRECIPITATION_NONE) {
                AR_weather_manager.setSkyCondition(currentForecast.sky);
                AR_weather_manager.setSnow(currentForecast.snow);
                AR_weather_manager.setPrecipitation(currentForecast.precipitation);
            }
            else {
                AR_weather_manager.setSnow(currentForecast.snow);
                AR_weather_manager.setPrecipitation(currentForecast.precipitation);
                AR_weather_manager.setSkyCondition(currentForecast.sky);
            }

            AR_weather_manager.setWind(currentForecast.wind);
        }
    }

    public virtual void Awake () {
    }

    public virtual void Start () {
        // If Application.genuine is false, Start returns before any init, so every manager
        // reference stays null.
        if(!Application.genuine) {
            Debug.Log("WARNING: application not genuine.");
            return;
        }

        // The order matters here: the forecast grids and GUI manager must exist before the
        // location, connection and day-time setup use them. initDateTime must come before
        // initCurrentDayTime, which reads the hour.
        initTemperatureUnits();
        initLocalizationStructures();
        initForecastStructures();
        initDateTime();
        initGuiManager();
        initLocationServices();
        initConnectionServices();
        initWeatherEngine();
        ARGUI_manager.ShowWaitingForWeather(true);

        // The day index is reset to 0 here, which matches the date just read by initDateTime.
        maxDay = 5;
        currentDayIndex = 0;
        currentDayTimeIndex = 0;
        initCurrentDayTime();

        // workaround - download fake location name for editor platform
        if(Application.isEditor) {
            Debug.Log("isEditor: download fake location name...");
            // The position flag and coordinates are set by hand in the editor, so the name
            // coroutine passes its first check and the forecast requests have a position to use.
            isCurrentLocationPositionAvailable = true;
            currentLocationForecasts.location.longitude = 14.42117600f;
            currentLocationForecasts.location.latitude  = 50.08772300f;
            currentLocationForecasts.location.altitude  = 182.01f;
            StartCoroutine(downloadLocationName());
            downloadForecastsDataForCurrentLocation();
        }

        // At startup the mode is still NO_LOCATION, so updateWeather only logs. updateGUI then
        // draws the empty state before the GUI and HUDs are hidden.
        updateWeather();
        updateGUI();
        ARGUI_manager.UpdateGuiOrientation(true);

        showGui(false);
        showHuds(false);
    }

    public virtual void Update () {
    }
}
