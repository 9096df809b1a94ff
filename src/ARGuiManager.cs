/*
 * Drives the on-screen overlay for an augmented-reality view: every frame it reads the device and
 * screen orientation, rotates the camera object, pins the corner groups to the edges of the
 * orthographic GUI camera, and shows either the portrait or the landscape group. It writes date,
 * location and temperature text, sends button actions to the application manager, and lays out the
 * location search results and their highlighter. A screenshot flow captures the screen, shows a
 * blurred preview with social buttons, and starts a coroutine that polls SocialManager.status to
 * authorize, post and report the outcome, keeping one upload flag per network. Start must run
 * before anything else because it resolves every private component reference from the GameObject
 * fields. gui_status, currDeviceOrientation and taking_screenshot are shared by the orientation,
 * visibility and blur logic.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
/// <summary>
/// The public GameObject fields are set in the Inspector; Start fills the private component
/// references from them, so most methods need Start to have run first.
/// </summary>
[Serializable]
public class ARGuiManager : MonoBehaviour
{
    public Camera guiCamera;
    public GameObject arCameraObject;
    /// <summary>
    /// Read from arCameraObject in Start; its projCamera holds the Blur component, so this must be
    /// resolved before blur.
    /// </summary>
    private ARCamera arCamera;
    /// <summary>
    /// Blur on the projection camera, used as a backdrop for the screenshot preview; it is turned
    /// on only in landscape while a screenshot is being shown, and off in portrait.
    /// </summary>
    private Blur blur;
    public GameObject guiWaitingIconObject;
    /// <summary>
    /// Overwritten in Start by the ImageCycler found on guiWaitingIconObject, so any Inspector
    /// value is replaced.
    /// </summary>
    public ImageCycler guiWaitingIcon;
    public GameObject guiWaitingIconLocationObject;
    public ImageCycler guiWaitingIconLocation;
    public GameObject guiWaitingIconWeatherObject;
    public ImageCycler guiWaitingIconWeather;
    public GameObject LocationIconGroup;
    public GameObject WeatherIconGroup;
    public GameObject AR_application_manager_object;
    private ARApplicationManager AR_application_manager;
    public GameObject portraitGroup;
    public GameObject landscapeGroup;
    public GameObject ARTimeLayer;
    private ARGuiLayer AR_time_layer;
    public GameObject ARScreenshotLayer;
    public GameObject ARHudsLayer;
    public GameObject arSocialManagerObject;
    public SocialManager arSocialManager;
    public GameObject buyFullVersionLayer;
    public bool freeVersion;
    public GameObject adMobManagerARObject;
    private AdMobManagerAR adMobManagerAR;
    public GameObject layersGroup;
    public GameObject NoConnectionGroup;
    public GameObject CursorGroup;
    public GameObject CameraControls;
    public GameObject SocialButtonsGroup;
    public GameObject SocialButtons;
    public GameObject CameraButton;
    public GameObject DismissButton;
    public GameObject LowerLeftGroup;
    public GameObject LowerRightGroup;
    public GameObject UpperLeftGroup;
    public GameObject UpperRightGroup;
    public GameObject moment_icon_object;
    private MomentIcon moment_icon;
    public GameObject weather_icons_object;
    private WeatherIcons weather_icons;
    public GameObject guiDismisser;
    private TakeScreenshot screenshooter;
    public GameObject screenshotPreview;
    /// <summary>
    /// Set to true at the end of TakeScreenshot and to false in DismissSocialButtons; the
    /// orientation code uses it to decide whether the landscape view needs blur.
    /// </summary>
    private bool taking_screenshot;
    public GameObject noLocationServiceAvailableIcon;
    public GameObject noForecastAvailableIcon;
    public Font fontAndroid;
    public Font fontIOS;
    public GameObject arSearchLocationManagerObject;
    public SearchManager arSearchLocationManager;
    public GameObject searchGroup;
    public GameObject searchEnterGroup;
    public GameObject searchResultsGroup;
    private DeviceOrientation previousDeviceOrientation;
    /// <summary>
    /// Orientation that the layout code acts on, written on every UpdateGuiOrientation; when no
    /// orientation branch matches it keeps the raw Input value, such as FaceUp, FaceDown or
    /// Unknown.
    /// </summary>
    private DeviceOrientation currDeviceOrientation;
    /// <summary>
    /// The visibility last asked for through showGui, stored before it is masked for flat or
    /// unknown orientations, so the GUI comes back once the device is held upright again.
    /// </summary>
    private bool gui_status;
    public GameObject resultsListObject;
    /// <summary>
    /// One row object per result slot; row i shows result i of the search manager.
    /// </summary>
    public GameObject[] resultsObjects;
    public int resultsFake = 0;
    /// <summary>
    /// Captured in Start and restored before every re-centering, so the offset of one search is not
    /// added on top of the last one.
    /// </summary>
    private Vector3 originalSearchResultsListPosition;
    public GameObject searchFailureObject;
    public GameObject highlighter;
    public TextMesh highlighterTextMesh;
    public TextMesh highlighterTextDetailsMesh;
    /// <summary>
    /// Full height and width of the GUI camera's view in world units, recomputed on every
    /// orientation update and used to pin groups to the screen edges.
    /// </summary>
    private float height = 0f;
    private float width = 0f;
    /// <summary>
    /// Becomes true the first time any of the four upright orientation branches matches and is not
    /// set back to false anywhere in this class; until then flat or fully unknown orientations hide
    /// the HUDs.
    /// </summary>
    private bool firstOrientationAvailable = false;
    public TextMesh dayText;
    public TextMesh dayTextSmall;
    public TextMesh monthText;
    public TextMesh monthTextSmall;
    public TextMesh locationText;
    public TextMesh locationTextSmall;
    public TextMesh locationInPanelText;
    public TextMesh temperatureText;
    public TextMesh currentFavouriteLocationText;
    public GameObject timePanelBackButton;
    public GameObject timePanelNextButton;
    public TextMesh favouritePanelMessageText;
    public GameObject favouritesPanelBackButton;
    public GameObject favouritesPanelNextButton;
    public GameObject favouritesPanelRemoveButton;
    public Material fontMaterial;
    public TextMesh searchTextField;
    /// <summary>
    /// Per-network flags, true once a screenshot has been posted with success; they light the
    /// social buttons and make a second post of the same screenshot report success without
    /// uploading again.
    /// </summary>
    private bool facebookUploaded = false;
    private bool twitterUploaded = false;
    private bool googleplusUploaded = false;
    public GameObject successQuad;
    public GameObject failureQuad;
    /// <summary>
    /// Network the social state machine is handling, set when a session opens or an upload succeeds
    /// and read by OnSocialAuthorized and OnSocialUploadedScreenshot.
    /// </summary>
    public SOCIAL_NETWORK_TYPE social_network_in_use;
    public ARGuiButton socialButtonFB;
    public ARGuiButton socialButtonTW;
    public ARGuiButton socialButtonGP;
    /// <summary>
    /// Starts with no network chosen, so a callback that arrives before any session opens only logs
    /// a warning.
    /// </summary>
    public ARGuiManager()
    {
        this.social_network_in_use = SOCIAL_NETWORK_TYPE.NONE;
    }
    /// <summary>
    /// Shows the group that fits the orientation, using gui_status for whether it should be visible
    /// at all, and keeps the blur in step with it.
    /// </summary>
    public virtual void fixGuiWithOrientation(DeviceOrientation deviceOrientation)
    {
        // Flat orientations return early, so the layout of the last upright orientation stays as
        // it was.
        if (deviceOrientation == DeviceOrientation.FaceDown || deviceOrientation == DeviceOrientation.FaceUp)
        {
            return;
        }
        if (deviceOrientation == DeviceOrientation.Unknown)
        {
            return;
        }
        // After the early returns only LandscapeLeft and LandscapeRight reach the else branch
        // below.
        if ((deviceOrientation == DeviceOrientation.Portrait || deviceOrientation == DeviceOrientation.PortraitUpsideDown))
        {
            this.portraitGroup.SetActive(this.gui_status);
            this.landscapeGroup.SetActive(false);
            // Blur is never kept in portrait, even while a screenshot preview is open.
            this.blur.enabled = false;
        }
        else
        {
            this.portraitGroup.SetActive(false);
            this.landscapeGroup.SetActive(this.gui_status);
            // Example: GUI shown and a screenshot in progress gives blur on; a hidden GUI or no
            // screenshot gives blur off.
            if ((this.gui_status && this.taking_screenshot))
            {
                this.blur.enabled = true;
            }
            else
            {
                this.blur.enabled = false;
            }
        }
        return;
    }
    /// <summary>
    /// Records the request, then hides both groups when the orientation is flat or unknown, and
    /// otherwise lets fixGuiWithOrientation hide the group that does not fit.
    /// </summary>
    public virtual void showGui(bool show)
    {
        this.gui_status = show;
        if ((this.currDeviceOrientation == DeviceOrientation.FaceDown || this.currDeviceOrientation == DeviceOrientation.FaceUp))
        {
            show = false;
        }
        if (this.currDeviceOrientation == DeviceOrientation.Unknown)
        {
            show = false;
        }
        // Both groups get the same state first; for an upright orientation fixGuiWithOrientation
        // then turns off the wrong one, while for flat or unknown it returns early and both stay
        // hidden.
        this.portraitGroup.SetActive(show);
        this.landscapeGroup.SetActive(show);
        this.fixGuiWithOrientation(this.currDeviceOrientation);
        if (show)
        {
            // The dismisser is turned off and re-enabled one second later by name through Invoke,
            // so the touch that opened the GUI cannot close it at once; each showGui(true)
            // schedules one more call.
            this.guiDismisser.SetActive(false);
            this.Invoke("activateDismisserDelayed", 1f);
        }
        return;
    }
    /// <summary>
    /// Works only in portrait or portrait upside down; other orientations leave everything as it
    /// is.
    /// </summary>
    public virtual void toggleTimeLayer()
    {
        if (this.currDeviceOrientation != DeviceOrientation.Portrait)
        {
            if (this.currDeviceOrientation != DeviceOrientation.PortraitUpsideDown)
            {
                return;
            }
        }
        this.showGui(true);
        // The time layer and the search layer are kept exclusive: opening the time layer pauses
        // and hides search, while closing it leaves search hidden.
        this.ARTimeLayer.SetActive(!this.ARTimeLayer.active);
        if (this.ARTimeLayer.active)
        {
            this.arSearchLocationManager.pause();
            this.arSearchLocationManagerObject.SetActive(false);
        }
        return;
    }
    /// <summary>
    /// Sets the time layer to a given state; unlike the toggle, it calls showGui(true) only when
    /// the layer ends up visible.
    /// </summary>
    public virtual void toggleTimeLayer(bool status)
    {
        if (this.currDeviceOrientation != DeviceOrientation.Portrait)
        {
            if (this.currDeviceOrientation != DeviceOrientation.PortraitUpsideDown)
            {
                return;
            }
        }
        this.ARTimeLayer.SetActive(status);
        if (this.ARTimeLayer.active)
        {
            this.showGui(true);
            this.arSearchLocationManager.pause();
            this.arSearchLocationManagerObject.SetActive(false);
        }
        return;
    }
    /// <summary>
    /// status arrives as an object and is unboxed to a bool by the runtime helper before it sets
    /// the group's visibility.
    /// </summary>
    public virtual void showNoConnectionGroup(object status)
    {
        this.NoConnectionGroup.SetActive((Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(status)));
        return;
    }
    public virtual void showBuyFullVersionAd()
    {
        this.buyFullVersionLayer.SetActive(true);
        return;
    }
    /// <summary>
    /// The buy layer and the main layers group always take opposite states.
    /// </summary>
    public virtual void showBuyFullVersion(bool status)
    {
        this.buyFullVersionLayer.SetActive(status);
        this.layersGroup.SetActive(!status);
        return;
    }
    /// <summary>
    /// Portrait-only toggle for the search layer; the search manager is resumed when the layer
    /// appears and paused when it goes, and opening it hides the time layer.
    /// </summary>
    public virtual void toggleSearchLocationGUI()
    {
        if (this.currDeviceOrientation != DeviceOrientation.Portrait)
        {
            if (this.currDeviceOrientation != DeviceOrientation.PortraitUpsideDown)
            {
                return;
            }
        }
        this.showGui(true);
        this.arSearchLocationManagerObject.SetActive(!this.arSearchLocationManagerObject.active);
        if (this.arSearchLocationManagerObject.active)
        {
            this.arSearchLocationManager.resume();
            this.ARTimeLayer.SetActive(false);
        }
        else
        {
            this.arSearchLocationManager.pause();
        }
        return;
    }
    /// <summary>
    /// Sets the search layer to a given state; the GUI is shown and search resumed only when it
    /// ends up visible, and it is paused otherwise.
    /// </summary>
    public virtual void toggleSearchLocationGUI(bool status)
    {
        if (this.currDeviceOrientation != DeviceOrientation.Portrait)
        {
            if (this.currDeviceOrientation != DeviceOrientation.PortraitUpsideDown)
            {
                return;
            }
        }
        this.arSearchLocationManagerObject.SetActive(status);
        if (this.arSearchLocationManagerObject.active)
        {
            this.showGui(true);
            this.arSearchLocationManager.resume();
            this.arSearchLocationManagerObject.SetActive(true);
        }
        else
        {
            this.arSearchLocationManager.pause();
        }
        return;
    }
    /// <summary>
    /// Switches from the entry group to the results group and either shows the failure object for
    /// zero results or fills the rows and centers the list.
    /// </summary>
    public virtual void SearchResultsAvailable()
    {
        // The saved position is restored first, so the offset below is always measured from the
        // position captured in Start.
        this.resultsListObject.transform.position = this.originalSearchResultsListPosition;
        this.searchEnterGroup.SetActive(false);
        this.searchResultsGroup.SetActive(true);
        if (this.arSearchLocationManager.resultsCity.Count == 0)
        {
            this.searchFailureObject.SetActive(true);
            this.resultsListObject.SetActive(false);
        }
        else
        {
            this.searchFailureObject.SetActive(false);
            this.resultsListObject.SetActive(true);
            int i = 0;
            // Row i is shown only when a result exists at i and i is below max_found; every other
            // row is hidden.
            for (i = 0; i < this.resultsObjects.Length; i++)
            {
                if (i < this.arSearchLocationManager.resultsCity.Count)
                {
                    if (i < this.arSearchLocationManager.max_found)
                    {
                        this.resultsObjects[i].SetActive(true);
                    }
                    else
                    {
                        this.resultsObjects[i].SetActive(false);
                    }
                }
                else
                {
                    this.resultsObjects[i].SetActive(false);
                }
            }
            // The offset is half of 0.88 times one less than the shown count, using the result
            // count capped by the row count and not max_found. Example: 5 results and 8 rows give
            // 0.88 * 4 / 2 = 1.76, so the list moves up 1.76; one result gives 0.
            float y = 0f;
            if (this.arSearchLocationManager.resultsCity.Count <= this.resultsObjects.Length)
            {
                y = 0.88f * (this.arSearchLocationManager.resultsCity.Count - 1) / 2f;
            }
            else
            {
                y = 0.88f * (this.resultsObjects.Length - 1) / 2f;
            }
            this.resultsListObject.transform.position = new Vector3(this.resultsListObject.transform.position.x, this.resultsListObject.transform.position.y + y, this.resultsListObject.transform.position.z);
        }
        return;
    }
    /// <summary>
    /// Shows the results view with only the failure object, for a search that returned nothing.
    /// </summary>
    public virtual void SearchResultsEmpty()
    {
        this.searchEnterGroup.SetActive(false);
        this.searchResultsGroup.SetActive(true);
        this.searchFailureObject.SetActive(true);
        this.resultsListObject.SetActive(false);
        return;
    }
    /// <summary>
    /// Asks the search manager to select a row; on a valid selection the application manager gets
    /// the name and coordinates and switches to search-location mode, and the search view goes back
    /// to its entry state.
    /// </summary>
    public virtual void OnSelectedResultItem(int index)
    {
        this.arSearchLocationManager.SelectResult(index);
        if (this.arSearchLocationManager.validSelection)
        {
            this.AR_application_manager.onSearchLocationInfoAvailable(this.arSearchLocationManager.selectedLocationName, this.arSearchLocationManager.selectedLatitude, this.arSearchLocationManager.selectedLongitude);
            this.AR_application_manager.setCurrentLocationMode(LocationMode.SEARCH_LOCATION);
            this.searchEnterGroup.SetActive(true);
            this.searchResultsGroup.SetActive(false);
            this.searchFailureObject.SetActive(true);
            this.resultsListObject.SetActive(false);
        }
        else
        {
            Debug.Log("WARNING: no valid selection.");
        }
        // Whatever the selection gave, the search manager is reset and the search layer and
        // highlighter are hidden, so an invalid choice also closes the search.
        this.arSearchLocationManager.reset();
        this.arSearchLocationManagerObject.SetActive(false);
        this.highlighter.SetActive(false);
        return;
    }
    /// <summary>
    /// status false hides the highlighter; true fills its text for the row and moves it to a y
    /// computed from the row's position.
    /// </summary>
    public virtual void OnHighlightResultItem(int index, bool status, float position)
    {
        if (status)
        {
            // Values from the search manager are coerced to string when they are not one already.
            object cityValue = this.arSearchLocationManager.GetResutlCityAtIndex(index);
            if (!(cityValue is string))
            {
                cityValue = Boo.Lang.Runtime.RuntimeServices.Coerce(cityValue, typeof(string));
            }
            this.highlighterTextMesh.text = (string)cityValue;
            object regionValue = this.arSearchLocationManager.GetResutlRegionAtIndex(index);
            if (!(regionValue is string))
            {
                regionValue = Boo.Lang.Runtime.RuntimeServices.Coerce(regionValue, typeof(string));
            }
            string region = (string)regionValue;
            // With a region longer than one character the details read region, a comma and state;
            // otherwise only the state is shown. Example: region "" gives just the state.
            if (region.Length > 1)
            {
                this.highlighterTextDetailsMesh.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.arSearchLocationManager.GetResutlRegionAtIndex(index), ", "), this.arSearchLocationManager.GetResutlStateAtIndex(index));
            }
            else
            {
                object stateValue = this.arSearchLocationManager.GetResutlStateAtIndex(index);
                if (!(stateValue is string))
                {
                    stateValue = Boo.Lang.Runtime.RuntimeServices.Coerce(stateValue, typeof(string));
                }
                this.highlighterTextDetailsMesh.text = (string)stateValue;
            }
            // The row position is shifted by 1.76 toward zero, and zero or negative values move
            // up. Example: -0.88 gives 0.88, 0.88 gives -0.88, and 0 gives 1.76.
            float fixedPosition = 0f;
            if (position == 0)
            {
                fixedPosition = position + 1.76f;
            }
            else
            {
                if (position <= 0)
                {
                    fixedPosition = position + 1.76f;
                }
                else
                {
                    fixedPosition = position - 1.76f;
                }
            }
            // A second highlight on the row already marked and shown does not move it. It only
            // schedules the highlighter to hide after 5 seconds, and only if no such hide is
            // already pending, so repeated touches never stack timers. A hidden one is shown again.
            if (this.highlighter.active && (this.highlighter.transform.position.y == fixedPosition))
            {
                if (!this.IsInvoking("DismissHighlighter"))
                {
                    this.Invoke("DismissHighlighter", 5f);
                }
            }
            else
            {
                this.highlighter.SetActive(true);
                this.highlighter.transform.position = new Vector3(this.highlighter.transform.position.x, fixedPosition, this.highlighter.transform.position.z);
            }
        }
        else
        {
            this.highlighter.SetActive(false);
        }
        return;
    }
    /// <summary>
    /// Target of the delayed Invoke in OnHighlightResultItem; the name string there must match this
    /// method.
    /// </summary>
    public virtual void DismissHighlighter()
    {
        this.highlighter.SetActive(false);
        return;
    }
    /// <summary>
    /// Turns the whole HUD layer on or off, apart from the portrait or landscape choice.
    /// </summary>
    public virtual void showHuds(bool show)
    {
        this.ARHudsLayer.SetActive(show);
        return;
    }
    /// <summary>
    /// Target of the delayed Invoke in showGui; the name string there must match this method.
    /// </summary>
    public virtual void activateDismisserDelayed()
    {
        this.guiDismisser.SetActive(true);
        return;
    }
    public virtual void Awake()
    {
        return;
    }
    /// <summary>
    /// Resolves every component reference before the first layout. arCamera must come before blur,
    /// which lives on its projCamera, and the search manager and blur must be set before
    /// UpdateGuiOrientation, whose landscape branches pause search and may enable blur.
    /// </summary>
    public virtual void Start()
    {
        this.AR_application_manager = (ARApplicationManager)this.AR_application_manager_object.GetComponent(typeof(ARApplicationManager));
        this.AR_time_layer = (ARGuiLayer)this.ARTimeLayer.GetComponent(typeof(ARGuiLayer));
        this.moment_icon = (MomentIcon)this.moment_icon_object.GetComponent(typeof(MomentIcon));
        this.weather_icons = (WeatherIcons)this.weather_icons_object.GetComponent(typeof(WeatherIcons));
        this.arCamera = (ARCamera)this.arCameraObject.GetComponent(typeof(ARCamera));
        this.blur = (Blur)this.arCamera.projCamera.GetComponent(typeof(Blur));
        // Every waiting icon starts hidden and gets its ImageCycler read from its object.
        this.guiWaitingIconObject.SetActive(false);
        this.guiWaitingIcon = (ImageCycler)this.guiWaitingIconObject.GetComponent(typeof(ImageCycler));
        this.guiWaitingIconLocationObject.SetActive(false);
        this.guiWaitingIconLocation = (ImageCycler)this.guiWaitingIconLocationObject.GetComponent(typeof(ImageCycler));
        this.guiWaitingIconWeatherObject.SetActive(false);
        this.guiWaitingIconWeather = (ImageCycler)this.guiWaitingIconWeatherObject.GetComponent(typeof(ImageCycler));
        // TakeScreenshot is looked up by its type name as a string, so a rename of that type would
        // give null here.
        this.screenshooter = (TakeScreenshot)this.ARScreenshotLayer.GetComponent("TakeScreenshot");
        this.arSocialManager = (SocialManager)this.arSocialManagerObject.GetComponent(typeof(SocialManager));
        this.arSearchLocationManager = (SearchManager)this.arSearchLocationManagerObject.GetComponent(typeof(SearchManager));
        // Saved before any layout so SearchResultsAvailable can always return the list to this
        // spot.
        this.originalSearchResultsListPosition = this.resultsListObject.transform.position;
        this.adMobManagerAR = (AdMobManagerAR)this.adMobManagerARObject.GetComponent(typeof(AdMobManagerAR));
        this.UpdateGuiOrientation(true);
        this.adjustFontsForAndroid();
        return;
    }
    /// <summary>
    /// Runs every frame from Update and after a social session opens: it sets HUD visibility,
    /// measures the GUI view, picks an orientation branch that rotates the camera object and pins
    /// the groups to the edges, then applies fixGuiWithOrientation.
    /// </summary>
    public virtual void UpdateGuiOrientation(bool force)
    {
        this.currDeviceOrientation = Input.deviceOrientation;
        // When neither Input nor Screen knows the orientation, only HUD visibility changes and the
        // layout is left untouched; the HUDs stay visible only if an upright orientation has been
        // seen before.
        if (Input.deviceOrientation == DeviceOrientation.Unknown && Screen.orientation == ScreenOrientation.Unknown)
        {
            if (this.firstOrientationAvailable)
            {
                this.showHuds(true);
            }
            else
            {
                this.showHuds(false);
            }
            return;
        }
        // A device lying flat before any upright orientation was seen hides the HUDs; every other
        // case shows them.
        if ((!this.firstOrientationAvailable && (Input.deviceOrientation == DeviceOrientation.FaceDown || Input.deviceOrientation == DeviceOrientation.FaceUp)))
        {
            this.showHuds(false);
        }
        else
        {
            this.showHuds(true);
        }
        // Orthographic size is half the view height. Example: size 5 and aspect 0.5625 give height
        // 10 and width 5.625, so the corners sit at x ±2.8125 and y ±5.
        this.height = 2f * this.guiCamera.orthographicSize;
        this.width = this.height * this.guiCamera.aspect;
        // Half the screen height in pixels, so the projection camera maps one world unit to one
        // pixel vertically; for a 1920-pixel screen that is 960.
        this.arCamera.projCamera.orthographicSize = Screen.height / 2f;
        // && binds tighter than ||, so this is Input Portrait, or Screen Portrait while Input is
        // Unknown; the Screen value is used only as a fallback.
        if (Input.deviceOrientation == DeviceOrientation.Portrait || Screen.orientation == ScreenOrientation.Portrait && Input.deviceOrientation == DeviceOrientation.Unknown)
        {
            this.currDeviceOrientation = DeviceOrientation.Portrait;
            this.firstOrientationAvailable = true;
            // Each branch gives the camera object its own roll: -90 for portrait, 0 for landscape
            // left, -180 for landscape right and 90 for portrait upside down.
            this.arCameraObject.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
            this.blur.enabled = false;
            // Each corner group gets x and y written back in separate steps, left and right at
            // half the width and top and bottom at half the height from the center.
            Vector3 lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.x = -this.width / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.y = -this.height / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            Vector3 lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.x = this.width / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.y = -this.height / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            Vector3 upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.x = -this.width / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.y = this.height / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            Vector3 upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.x = this.width / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
            upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.y = this.height / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
        }
        else if ((Input.deviceOrientation == DeviceOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeLeft && Input.deviceOrientation == DeviceOrientation.Unknown))
        {
            this.currDeviceOrientation = DeviceOrientation.LandscapeLeft;
            this.firstOrientationAvailable = true;
            // Search is paused every frame in landscape, since the search toggles only work in
            // portrait.
            this.arSearchLocationManager.pause();
            // The blur comes back for a screenshot only while the screenshot layer is also active.
            if (this.taking_screenshot)
            {
                if (this.ARScreenshotLayer.active)
                {
                    this.blur.enabled = true;
                }
            }
            this.arCameraObject.transform.rotation = Quaternion.identity;
            Vector3 lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.x = -this.width / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.y = -this.height / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            Vector3 lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.x = this.width / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.y = -this.height / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            Vector3 upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.x = -this.width / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.y = this.height / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            Vector3 upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.x = this.width / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
            upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.y = this.height / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
            // In landscape the social buttons are also pinned to the top edge and the camera and
            // dismiss buttons to the bottom; the portrait branches leave them where they are.
            Vector3 socialButtonsPosition = this.SocialButtons.transform.position;
            socialButtonsPosition.y = this.height / 2f;
            this.SocialButtons.transform.position = socialButtonsPosition;
            Vector3 cameraButtonPosition = this.CameraButton.transform.position;
            cameraButtonPosition.y = -this.height / 2f;
            this.CameraButton.transform.position = cameraButtonPosition;
            Vector3 dismissButtonPosition = this.DismissButton.transform.position;
            dismissButtonPosition.y = -this.height / 2f;
            this.DismissButton.transform.position = dismissButtonPosition;
        }
        else if ((Input.deviceOrientation == DeviceOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeRight && Input.deviceOrientation == DeviceOrientation.Unknown))
        {
            this.currDeviceOrientation = DeviceOrientation.LandscapeRight;
            this.firstOrientationAvailable = true;
            this.arSearchLocationManager.pause();
            if (this.taking_screenshot)
            {
                if (this.ARScreenshotLayer.active)
                {
                    this.blur.enabled = true;
                }
            }
            this.arCameraObject.transform.rotation = Quaternion.Euler(0f, 0f, -180f);
            Vector3 lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.x = -this.width / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.y = -this.height / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            Vector3 lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.x = this.width / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.y = -this.height / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            Vector3 upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.x = -this.width / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.y = this.height / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            Vector3 upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.x = this.width / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
            upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.y = this.height / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
            Vector3 socialButtonsPosition = this.SocialButtons.transform.position;
            socialButtonsPosition.y = this.height / 2f;
            this.SocialButtons.transform.position = socialButtonsPosition;
            Vector3 cameraButtonPosition = this.CameraButton.transform.position;
            cameraButtonPosition.y = -this.height / 2f;
            this.CameraButton.transform.position = cameraButtonPosition;
            Vector3 dismissButtonPosition = this.DismissButton.transform.position;
            dismissButtonPosition.y = -this.height / 2f;
            this.DismissButton.transform.position = dismissButtonPosition;
        }
        else if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
        {
            this.currDeviceOrientation = DeviceOrientation.PortraitUpsideDown;
            this.firstOrientationAvailable = true;
            this.arCameraObject.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
            this.blur.enabled = false;
            Vector3 lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.x = -this.width / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            lowerLeftPosition = this.LowerLeftGroup.transform.position;
            lowerLeftPosition.y = -this.height / 2f;
            this.LowerLeftGroup.transform.position = lowerLeftPosition;
            Vector3 lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.x = this.width / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            lowerRightPosition = this.LowerRightGroup.transform.position;
            lowerRightPosition.y = -this.height / 2f;
            this.LowerRightGroup.transform.position = lowerRightPosition;
            Vector3 upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.x = -this.width / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            upperLeftPosition = this.UpperLeftGroup.transform.position;
            upperLeftPosition.y = this.height / 2f;
            this.UpperLeftGroup.transform.position = upperLeftPosition;
            Vector3 upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.x = this.width / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
            upperRightPosition = this.UpperRightGroup.transform.position;
            upperRightPosition.y = this.height / 2f;
            this.UpperRightGroup.transform.position = upperRightPosition;
        }
        // When no branch matched, currDeviceOrientation still holds a flat or unknown value and
        // fixGuiWithOrientation returns without change.
        this.fixGuiWithOrientation(this.currDeviceOrientation);
        return;
    }
    /// <summary>
    /// Shows the buy layer at once; this method itself adds no delay.
    /// </summary>
    public virtual void showBuyFullVersionAfterSeconds()
    {
        this.showBuyFullVersion(true);
        return;
    }
    /// <summary>
    /// Runs the orientation check every frame, and while the ad manager reports an ad displayed it
    /// forces the buy layer open again, so closing it lasts only until the next frame.
    /// </summary>
    public virtual void Update()
    {
        this.UpdateGuiOrientation(false);
        if (this.adMobManagerAR.displayed)
        {
            this.showBuyFullVersion(true);
        }
        return;
    }
    public virtual void adjustFontsForAndroid()
    {
        return;
    }
    public virtual void ShowWeatherIcon(bool show)
    {
        this.weather_icons_object.SetActive(show);
        return;
    }
    /// <summary>
    /// Passes the forecast and time of day through to the WeatherIcons component resolved in Start.
    /// </summary>
    public virtual void SetWeatherIcon(Forecast forecast, ARDayTime dayTime)
    {
        this.weather_icons.SetWeatherIcon(forecast, dayTime);
        return;
    }
    /// <summary>
    /// The large text is the plain number and the small text is padded to two digits. Example: 7
    /// gives "7" and "07"; 12 gives "12" for both.
    /// </summary>
    public virtual void setDayTextFromNumber(int day)
    {
        this.dayText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, day);
        this.dayTextSmall.text = string.Format("{0:D2}", day);
        return;
    }
    public virtual void setDayText(string text)
    {
        this.dayText.text = text;
        this.dayTextSmall.text = text;
        return;
    }
    /// <summary>
    /// Looks up the localized month name and coerces it to string when needed, then writes it to
    /// both month texts.
    /// </summary>
    public virtual void setMonthTextFromNumber(int month)
    {
        string nameOfMonth = "N.A.";
        object monthValue = LocalizationManager.getMonthString(month);
        if (!(monthValue is string))
        {
            monthValue = Boo.Lang.Runtime.RuntimeServices.Coerce(monthValue, typeof(string));
        }
        nameOfMonth = (string)monthValue;
        this.monthText.text = nameOfMonth;
        this.monthTextSmall.text = nameOfMonth;
        return;
    }
    public virtual void setMonthText(string text)
    {
        this.monthText.text = text;
        this.monthTextSmall.text = text;
        return;
    }
    /// <summary>
    /// Writes the same text to the three location meshes, sets the small text's size on tall
    /// screens, then lets TextMeshFixer adjust each mesh; the size is set first so the fixer works
    /// with it.
    /// </summary>
    public virtual void setLocationText(string text)
    {
        this.locationText.text = text;
        this.locationTextSmall.text = text;
        this.locationInPanelText.text = text;
        // Screen height in pixels divided by dots per inch gives the height in inches. Example:
        // 1920 / 400 = 4.8 keeps the size; 2048 / 264 ≈ 7.76 sets it to 1.5.
        double num = ((double)Screen.height / (double)Screen.dpi);
        if (num >= 5)
        {
            this.locationTextSmall.characterSize = 1.5f;
        }
        TextMeshFixer.fixLenghtAndSize(this.locationText);
        TextMeshFixer.fixLenghtAndSize(this.locationTextSmall);
        TextMeshFixer.fixLenghtAndSize(this.locationInPanelText);
        return;
    }
    /// <summary>
    /// Converts Celsius to Fahrenheit and floors the result when celsius is false, then writes the
    /// number or "--" followed by the unit. Example: 21 gives 69.8, floored to "69°F"; -3 gives
    /// 26.6, floored to "26°F"; invalid input gives "--°F" or "--°C".
    /// </summary>
    public virtual void setTemperatureTextFromNumber(int temperature, bool celsius, bool valid)
    {
        if (!(celsius))
        {
            temperature = Mathf.FloorToInt(temperature * 9f / 5f + 32f);
        }
        if (valid)
        {
            this.temperatureText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, temperature);
        }
        else
        {
            this.temperatureText.text = "--";
        }
        if (celsius)
        {
            this.temperatureText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.temperatureText.text, "°C");
        }
        else
        {
            this.temperatureText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.temperatureText.text, "°F");
        }
        return;
    }
    public virtual void setTemperatureText(string text)
    {
        this.temperatureText.text = text;
        return;
    }
    /// <summary>
    /// The back button is hidden on day 0 and the next button on the last day, maxDays - 1.
    /// Example: with 5 days, day 4 hides next; with 1 day both are hidden.
    /// </summary>
    public virtual void updateTimePanels()
    {
        if (this.AR_application_manager.getCurrentDay() == 0)
        {
            this.timePanelBackButton.SetActive(false);
        }
        else
        {
            this.timePanelBackButton.SetActive(true);
        }
        if (this.AR_application_manager.getCurrentDay() == (this.AR_application_manager.getMaxDays() - 1))
        {
            this.timePanelNextButton.SetActive(false);
        }
        else
        {
            this.timePanelNextButton.SetActive(true);
        }
        return;
    }
    /// <summary>
    /// Sets the moment icon for the four known times and leaves it unchanged for any other value;
    /// the time layer always gets the enum's integer value as its item.
    /// </summary>
    public virtual void setCurrentDayTime(ARDayTime dayTime)
    {
        ARDayTime selectedTime = dayTime;
        if (selectedTime == ARDayTime.AR_TIME_MORNING)
        {
            this.moment_icon.setTextureMorning();
        }
        else if (selectedTime == ARDayTime.AR_TIME_NOON)
        {
            this.moment_icon.setTextureNoon();
        }
        else if (selectedTime == ARDayTime.AR_TIME_AFTERNOON)
        {
            this.moment_icon.setTextureAfternoon();
        }
        else if (selectedTime == ARDayTime.AR_TIME_NIGHT)
        {
            this.moment_icon.setTextureNight();
        }
        this.AR_time_layer.setItem((int)dayTime);
        return;
    }
    /// <summary>
    /// Maps one GUI action to its effect; time actions both tell the application manager and update
    /// the icon, and day actions only move the day.
    /// </summary>
    public virtual void performAction(ARGuiActionsEnum action)
    {
        ARGuiActionsEnum selectedAction = action;
        if (selectedAction == ARGuiActionsEnum.ARGUI_TIME_MORNING)
        {
            this.AR_application_manager.setDayTime(ARDayTime.AR_TIME_MORNING);
            this.moment_icon.setTextureMorning();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_TIME_NOON)
        {
            this.AR_application_manager.setDayTime(ARDayTime.AR_TIME_NOON);
            this.moment_icon.setTextureNoon();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_TIME_AFTERNOON)
        {
            this.AR_application_manager.setDayTime(ARDayTime.AR_TIME_AFTERNOON);
            this.moment_icon.setTextureAfternoon();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_TIME_NIGHT)
        {
            this.AR_application_manager.setDayTime(ARDayTime.AR_TIME_NIGHT);
            this.moment_icon.setTextureNight();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_DAY_NEXT)
        {
            this.AR_application_manager.nextDay();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_DAY_PREV)
        {
            this.AR_application_manager.prevDay();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_SCREENSHOT_BUTTON)
        {
            // The coroutine does nothing until StartCoroutine; the AudioSource on this object
            // plays first as a capture sound.
            IEnumerator func = this.TakeScreenshot();
            this.audio.Play();
            this.StartCoroutine(func);
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_FACEBOOK_BUTTON)
        {
            // StartCoroutine runs the state machine up to its first yield, which sets the status
            // to IDLE, before authorization starts; started later, that IDLE would overwrite a
            // status the social manager had already set. Nothing starts without a ready
            // screenshot.
            IEnumerator func = this.StartSocialStateMachine();
            if (this.screenshooter.screenshotReady)
            {
                this.StartCoroutine(func);
                this.arSocialManager.AuthorizeFacebook();
            }
            else
            {
                Debug.Log("WARNING: no screenshot to post.");
            }
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_TWITTER_BUTTON)
        {
            IEnumerator func = this.StartSocialStateMachine();
            if (this.screenshooter.screenshotReady)
            {
                this.StartCoroutine(func);
                this.arSocialManager.AuthorizeTwitter();
            }
            else
            {
                Debug.Log("WARNING: no screenshot to post.");
            }
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_GOOGLEPLUS_BUTTON)
        {
            IEnumerator func = this.StartSocialStateMachine();
            if (this.screenshooter.screenshotReady)
            {
                this.StartCoroutine(func);
                this.arSocialManager.AuthorizeGooglePlus();
            }
            else
            {
                Debug.Log("WARNING: no screenshot to post.");
            }
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_DISMISS_SOCIAL_BUTTON)
        {
            this.DismissSocialButtons();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_DISMISS_BUY_FULL_VERSION)
        {
            this.showBuyFullVersion(false);
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_SEARCH_BACK)
        {
            this.searchBackButton();
        }
        else if (selectedAction == ARGuiActionsEnum.ARGUI_SEARCH_DISMISS)
        {
            this.dismissSearchLayer();
        }
        return;
    }
    /// <summary>
    /// Cursor hits move the forecast day through the application manager, the same as the day
    /// actions.
    /// </summary>
    public virtual void OnNextCursorHit()
    {
        this.AR_application_manager.nextDay();
        return;
    }
    public virtual void OnPrevCursorHit()
    {
        this.AR_application_manager.prevDay();
        return;
    }
    /// <summary>
    /// Restarts the search manager and brings back the text entry view with the result list hidden.
    /// </summary>
    public virtual void searchBackButton()
    {
        this.arSearchLocationManager.start();
        this.searchEnterGroup.SetActive(true);
        this.searchResultsGroup.SetActive(false);
        this.searchFailureObject.SetActive(true);
        this.resultsListObject.SetActive(false);
        return;
    }
    /// <summary>
    /// Pauses search before hiding its layer.
    /// </summary>
    public virtual void dismissSearchLayer()
    {
        this.arSearchLocationManager.pause();
        this.arSearchLocationManagerObject.SetActive(false);
        return;
    }
    /// <summary>
    /// Refreshes the social buttons, hides the camera controls and capture, then polls once a
    /// second until the shot is ready, so the preview can appear up to a second late. It then shows
    /// the texture, sizes the preview and only at the end sets blur and taking_screenshot.
    /// </summary>
    public virtual IEnumerator TakeScreenshot()
    {
        this.updateSocialButtons();
        this.CameraControls.SetActive(false);
        this.SocialButtonsGroup.SetActive(false);
        this.screenshooter.CaptureScreen();
        while (!this.screenshooter.screenshotReady)
        {
            yield return new WaitForSeconds(1f);
        }
        this.SocialButtonsGroup.SetActive(true);
        float localHeight = 2f * this.guiCamera.orthographicSize;
        float localWidth = localHeight * this.guiCamera.aspect;
        float localAspect = this.guiCamera.aspect;
        this.screenshotPreview.renderer.material.mainTexture = this.screenshooter.tex;
        // A scale of -1,-1 with an offset of 1,1 mirrors the texture on both axes, which turns it
        // by 180 degrees; otherwise the texture mapping is reset to normal.
        if (this.screenshooter.needFlip)
        {
            this.screenshotPreview.renderer.material.SetTextureScale("_MainTex", new Vector2(-1f, -1f));
            this.screenshotPreview.renderer.material.SetTextureOffset("_MainTex", new Vector2(1f, 1f));
        }
        else
        {
            this.screenshotPreview.renderer.material.SetTextureScale("_MainTex", new Vector2(1f, 1f));
            this.screenshotPreview.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
        }
        // The preview is 60% of the view height with the screen's aspect. Example: size 5 and
        // aspect 1.7778 give height 10 and a scale of about 10.67 by 6.
        this.screenshotPreview.transform.localScale = new Vector3(localAspect * localHeight * 0.6f, localHeight * 0.6f, 0f);
        this.blur.enabled = true;
        this.taking_screenshot = true;
    }
    /// <summary>
    /// Undoes the screenshot state and clears every upload flag, so a new capture can be posted to
    /// every network again. Setting the status to DONE makes a running state machine stop on its
    /// next poll.
    /// </summary>
    public virtual void DismissSocialButtons()
    {
        this.blur.enabled = false;
        this.taking_screenshot = false;
        this.CameraControls.SetActive(true);
        this.SocialButtonsGroup.SetActive(false);
        this.ShowSocialWaiting(false);
        this.HideSocialOutcome();
        this.resetSocialButtons();
        this.arSocialManager.status = SocialStatus.DONE;
        return;
    }
    /// <summary>
    /// The warning icon takes the place of the small location text, and each is visible only when
    /// the other is hidden.
    /// </summary>
    public virtual void ShowNoLocationServiceAvailableIcon(bool status)
    {
        this.noLocationServiceAvailableIcon.SetActive(status);
        this.locationTextSmall.gameObject.SetActive(!status);
        return;
    }
    /// <summary>
    /// The warning icon takes the place of the weather icons, and each is visible only when the
    /// other is hidden.
    /// </summary>
    public virtual void ShowNoForecastAvailableIcon(bool status)
    {
        this.noForecastAvailableIcon.SetActive(status);
        this.weather_icons_object.SetActive(!status);
        return;
    }
    /// <summary>
    /// The spinning icon replaces the location icon group while waiting, and its animation runs
    /// only while visible.
    /// </summary>
    public virtual void ShowWaitingForLocation(bool status)
    {
        this.guiWaitingIconLocationObject.SetActive(status);
        this.LocationIconGroup.SetActive(!status);
        if (status)
        {
            this.guiWaitingIconLocation.Play();
        }
        else
        {
            this.guiWaitingIconLocation.Stop();
        }
        return;
    }
    /// <summary>
    /// Same swap as for location, between the weather waiting icon and the weather icon group.
    /// </summary>
    public virtual void ShowWaitingForWeather(bool status)
    {
        this.guiWaitingIconWeatherObject.SetActive(status);
        this.WeatherIconGroup.SetActive(!status);
        if (status)
        {
            this.guiWaitingIconWeather.Play();
        }
        else
        {
            this.guiWaitingIconWeather.Stop();
        }
        return;
    }
    /// <summary>
    /// Showing the waiting icon also hides any success or failure result still on screen.
    /// </summary>
    public virtual void ShowSocialWaiting(bool show)
    {
        this.guiWaitingIconObject.SetActive(show);
        if (show)
        {
            this.guiWaitingIcon.Play();
            this.HideSocialOutcome();
        }
        else
        {
            this.guiWaitingIcon.Stop();
        }
        return;
    }
    /// <summary>
    /// Shows the success or the failure quad for 3.5 seconds, then hides both.
    /// </summary>
    public virtual IEnumerator ShowSocialStatus(bool status)
    {
        this.successQuad.SetActive(status);
        this.failureQuad.SetActive(!status);
        yield return new WaitForSeconds(3.5f);
        this.HideSocialOutcome();
    }
    public virtual void HideSocialOutcome()
    {
        this.successQuad.SetActive(false);
        this.failureQuad.SetActive(false);
        return;
    }
    /// <summary>
    /// Polls the social manager's status after each frame until a final state is reached, then
    /// hides the waiting icon. Example with FB: IDLE, then FACEBOOK_SESSION_OPEN_SUCCESS sets FB
    /// and posts, then FACEBOOK_SCREENSHOT_START waits, then FACEBOOK_SCREENSHOT_SUCCESS sets
    /// facebookUploaded and shows success.
    /// </summary>
    public virtual IEnumerator StartSocialStateMachine()
    {
        this.arSocialManager.status = SocialStatus.IDLE;
        this.ShowSocialWaiting(true);
        bool done = false;
        while (!done)
        {
            yield return new WaitForEndOfFrame();
            SocialStatus currentStatus = this.arSocialManager.status;
            // A failed session open does not end the loop; it waits 2.5 seconds and polls again
            // until the status changes.
            if ((currentStatus == SocialStatus.FACEBOOK_SESSION_OPEN_FAILURE || currentStatus == SocialStatus.TWITTER_SESSION_OPEN_FAILURE || currentStatus == SocialStatus.GOOGLEPLUS_SESSION_OPEN_FAILURE))
            {
                yield return new WaitForSeconds(2.5f);
            }
            else if (currentStatus == SocialStatus.FACEBOOK_SESSION_OPEN_SUCCESS)
            {
                // After a session opens, the layout is redone and the loop waits half a second
                // before posting through OnSocialAuthorized; the loop goes on polling for the
                // upload result.
                this.UpdateGuiOrientation(false);
                yield return new WaitForSeconds(0.5f);
                this.social_network_in_use = SOCIAL_NETWORK_TYPE.FB;
                this.OnSocialAuthorized(true);
            }
            else if (currentStatus == SocialStatus.TWITTER_SESSION_OPEN_SUCCESS)
            {
                this.UpdateGuiOrientation(false);
                yield return new WaitForSeconds(0.5f);
                this.social_network_in_use = SOCIAL_NETWORK_TYPE.TW;
                this.OnSocialAuthorized(true);
            }
            else if (currentStatus == SocialStatus.GOOGLEPLUS_SESSION_OPEN_SUCCESS)
            {
                this.UpdateGuiOrientation(false);
                yield return new WaitForSeconds(0.5f);
                this.social_network_in_use = SOCIAL_NETWORK_TYPE.GP;
                this.OnSocialAuthorized(true);
            }
            else if ((currentStatus == SocialStatus.FACEBOOK_SESSION_OPEN_CANCELLED || currentStatus == SocialStatus.TWITTER_SESSION_OPEN_CANCELLED || currentStatus == SocialStatus.GOOGLEPLUS_SESSION_OPEN_CANCELLED))
            {
                // A cancelled session shows the failure result and ends the loop.
                this.UpdateGuiOrientation(false);
                yield return new WaitForSeconds(0.5f);
                this.OnSocialAuthorized(false);
                done = true;
            }
            else if ((currentStatus == SocialStatus.FACEBOOK_SCREENSHOT_START || currentStatus == SocialStatus.TWITTER_SCREENSHOT_START || currentStatus == SocialStatus.GOOGLEPLUS_SCREENSHOT_START))
            {
                yield return new WaitForSeconds(2.5f);
            }
            else if (currentStatus == SocialStatus.FACEBOOK_SCREENSHOT_SUCCESS)
            {
                this.social_network_in_use = SOCIAL_NETWORK_TYPE.FB;
                this.OnSocialUploadedScreenshot(true);
                done = true;
            }
            else if (currentStatus == SocialStatus.TWITTER_SCREENSHOT_SUCCESS)
            {
                this.social_network_in_use = SOCIAL_NETWORK_TYPE.TW;
                this.OnSocialUploadedScreenshot(true);
                done = true;
            }
            else if (currentStatus == SocialStatus.GOOGLEPLUS_SCREENSHOT_SUCCESS)
            {
                this.social_network_in_use = SOCIAL_NETWORK_TYPE.GP;
                this.OnSocialUploadedScreenshot(true);
                done = true;
            }
            else if ((currentStatus == SocialStatus.FACEBOOK_SCREENSHOT_FAILURE || currentStatus == SocialStatus.TWITTER_SCREENSHOT_FAILURE || currentStatus == SocialStatus.GOOGLEPLUS_SCREENSHOT_FAILURE))
            {
                // An upload failure is stored for the network chosen when the session opened,
                // since these failure states do not set social_network_in_use.
                this.OnSocialUploadedScreenshot(false);
                done = true;
            }
            else if (currentStatus == SocialStatus.DONE)
            {
                // DONE is set by DismissSocialButtons, so the loop stops without showing any
                // result.
                done = true;
            }
            else if (currentStatus == SocialStatus.IDLE)
            {
                // IDLE and NOP poll every 2.5 seconds; a status not listed here is checked again
                // at the end of the next frame.
                yield return new WaitForSeconds(2.5f);
            }
            else if (currentStatus == SocialStatus.NOP)
            {
                yield return new WaitForSeconds(2.5f);
            }
        }
        this.ShowSocialWaiting(false);
    }
    /// <summary>
    /// Clears the three upload flags and shows them on the buttons.
    /// </summary>
    public virtual void resetSocialButtons()
    {
        this.facebookUploaded = false;
        this.twitterUploaded = false;
        this.googleplusUploaded = false;
        this.updateSocialButtons();
        return;
    }
    /// <summary>
    /// Each social button's on state mirrors its network's upload flag.
    /// </summary>
    public virtual void updateSocialButtons()
    {
        this.socialButtonFB.SetOnStatus(this.facebookUploaded);
        this.socialButtonTW.SetOnStatus(this.twitterUploaded);
        this.socialButtonGP.SetOnStatus(this.googleplusUploaded);
        return;
    }
    public virtual void OnSocialAuthorizing()
    {
        return;
    }
    /// <summary>
    /// false shows the failure result. true posts the screenshot to the network in use, FB with the
    /// image data and TW and GP with the file path; if that network already has this screenshot,
    /// the success status is set directly so the state machine ends through its normal success
    /// path.
    /// </summary>
    public virtual void OnSocialAuthorized(bool status)
    {
        if (!status)
        {
            IEnumerator func = this.ShowSocialStatus(false);
            this.StartCoroutine(func);
        }
        else
        {
            SOCIAL_NETWORK_TYPE network = this.social_network_in_use;
            if (network == SOCIAL_NETWORK_TYPE.NONE)
            {
                Debug.Log("WARNING: some unpredicted error occurred.");
            }
            else if (network == SOCIAL_NETWORK_TYPE.FB)
            {
                if (!this.facebookUploaded)
                {
                    this.arSocialManager.PostScreenshotFacebook(this.screenshooter.screenshotData);
                }
                else
                {
                    this.arSocialManager.status = SocialStatus.FACEBOOK_SCREENSHOT_SUCCESS;
                }
            }
            else if (network == SOCIAL_NETWORK_TYPE.TW)
            {
                if (!this.twitterUploaded)
                {
                    this.arSocialManager.PostScreenshotTwitter(this.screenshooter.screenshotPath);
                }
                else
                {
                    this.arSocialManager.status = SocialStatus.TWITTER_SCREENSHOT_SUCCESS;
                }
            }
            else if (network == SOCIAL_NETWORK_TYPE.GP)
            {
                if (!this.googleplusUploaded)
                {
                    this.arSocialManager.PostScreenshotGooglePlus(this.screenshooter.screenshotPath);
                }
                else
                {
                    this.arSocialManager.status = SocialStatus.GOOGLEPLUS_SCREENSHOT_SUCCESS;
                }
            }
        }
        return;
    }
    /// <summary>
    /// Shows the failure result for an authorization error.
    /// </summary>
    public virtual void OnSocialAuthorizingError()
    {
        IEnumerator func = this.ShowSocialStatus(false);
        this.StartCoroutine(func);
        return;
    }
    /// <summary>
    /// Shows the waiting icon while an upload runs, which also hides the last result.
    /// </summary>
    public virtual void OnSocialUploadingScreenshot()
    {
        this.ShowSocialWaiting(true);
        return;
    }
    /// <summary>
    /// Stores the result in the flag of the network in use, so a failure clears that flag, then
    /// refreshes the buttons and shows the matching result for 3.5 seconds; with no network chosen
    /// only a warning is logged before the buttons and result are updated.
    /// </summary>
    public virtual void OnSocialUploadedScreenshot(bool result)
    {
        SOCIAL_NETWORK_TYPE network = this.social_network_in_use;
        if (network == SOCIAL_NETWORK_TYPE.NONE)
        {
            Debug.Log("WARNING: some unpredicted error occurred.");
        }
        else if (network == SOCIAL_NETWORK_TYPE.FB)
        {
            this.facebookUploaded = result;
        }
        else if (network == SOCIAL_NETWORK_TYPE.TW)
        {
            this.twitterUploaded = result;
        }
        else if (network == SOCIAL_NETWORK_TYPE.GP)
        {
            this.googleplusUploaded = result;
        }
        this.updateSocialButtons();
        if (result)
        {
            IEnumerator func = this.ShowSocialStatus(true);
            this.StartCoroutine(func);
        }
        else
        {
            IEnumerator func = this.ShowSocialStatus(false);
            this.StartCoroutine(func);
        }
        return;
    }
}
