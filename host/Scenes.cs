// The host's part, as the engine would load it from the scene files: scene 0 (splash) and scene 1
// (the AR view) built in code, every field connected. Art and sound are blank placeholders named
// after their fields.
using UnityEngine;

public static class Scenes
{
	public static void Register(string weatherUrl, bool freeVersion)
	{
		// The lambda captures weatherUrl and freeVersion, so whenever scene 1 is built it gets the
		// values given on the command line.
		Player.RegisterScene(0, BuildSplash);
		Player.RegisterScene(1, () => BuildMain(weatherUrl, freeVersion));
	}

	/// <summary>
	/// The parent is set before SetActive, and a null parent leaves the object at the root; passing
	/// active false hides it and every child later made under it.
	/// </summary>
	private static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>A touchable quad with a texture.</summary>
	private static GameObject Quad(string name, GameObject parent, string texture, bool active = true)
	{
		GameObject go = Make(name, parent, active);
		// A null texture name leaves the material without a main texture, so Phone.Screen lists no
		// texture for the quad.
		go.AddComponent<Renderer>().material.mainTexture = texture == null ? null : Tex(texture);
		go.AddComponent<Collider>();
		return go;
	}

	private static TextMesh Text(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<TextMesh>();
	}

	/// <summary>
	/// A zone carries only a collider; Phone's enter command hands a zone's collider to another
	/// object's OnTriggerEnter.
	/// </summary>
	private static GameObject Zone(string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Collider>();
		return go;
	}

	private static Texture2D Tex(string name, int width = 256, int height = 256)
	{
		// The name is what Phone.Screen prints after texture=; the size defaults to 256 by 256.
		return new Texture2D(width, height) { name = name };
	}

	private static Texture2D[] Textures(string name, int count)
	{
		var textures = new Texture2D[count];
		// Names run from 0 to count-1, e.g. Textures("flakes", 4) makes flakes_0 to flakes_3.
		for (int i = 0; i < count; i++) textures[i] = Tex(name + "_" + i);
		return textures;
	}

	private static AudioClip Clip(string name, float length)
	{
		return new AudioClip { name = name, length = length };
	}

	private static ARGuiButton Button(string name, GameObject parent, ARGuiActionsEnum action, GameObject manager, bool active = true)
	{
		// The quad itself gets no texture; the button's two textures come from the lower-cased
		// name, e.g. "TimePanelBack" gives timepanelback and timepanelback_on.
		ARGuiButton button = Quad(name, parent, null, active).AddComponent<ARGuiButton>();
		button.ARGUI_action = action;
		button.ARGUI_manager_object = manager;
		button.ARGUI_texture = Tex(name.ToLowerInvariant());
		button.ARGUI_texture_on = Tex(name.ToLowerInvariant() + "_on");
		return button;
	}

	private static ImageCycler Cycler(string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		// A renderer is added before the cycler, which gets four frames named from the lower-cased
		// object name, e.g. locationwaitingicon_0 to locationwaitingicon_3.
		go.AddComponent<Renderer>();
		ImageCycler cycler = go.AddComponent<ImageCycler>();
		cycler.textures = Textures(name.ToLowerInvariant(), 4);
		return cycler;
	}

	public static void BuildSplash()
	{
		GameObject go = Make("Launcher");
		GUITexture splash = go.AddComponent<GUITexture>();
		// The splash texture is 1024 by 768, and the launcher is given both it and a separate
		// timer text.
		splash.texture = Tex("splashImageTexture", 1024, 768);
		launcher launcher = go.AddComponent<launcher>();
		launcher.splashImageGUITexture = splash;
		// TimerText is made at the root, not under Launcher.
		launcher.timerText = Make("TimerText").AddComponent<GUIText>();
	}

	public static void BuildMain(string weatherUrl, bool freeVersion)
	{
		// Cameras: the projection camera shows the camera feed, the GUI camera the overlay.
		GameObject projection = Make("ProjectionCamera");
		// An orthographic size of half the screen height makes the view Screen.height world units
		// tall, one unit per pixel vertically.
		projection.AddComponent<Camera>().orthographicSize = Screen.height / 2f;
		// Blur starts disabled, so the screen listing shows no blur until something enables it.
		projection.AddComponent<Blur>().enabled = false;
		projection.AddComponent<GUICamera>();
		// The AR camera object has a renderer of its own and is tied to the projection camera.
		GameObject arCameraObject = Make("ARCamera");
		arCameraObject.AddComponent<Renderer>();
		ARCamera arCamera = arCameraObject.AddComponent<ARCamera>();
		arCamera.projCamera = projection.camera;
		// Three feed sizes: 4:3 landscape, 16:9 landscape and a portrait 480 by 640.
		arCamera.fakeTextures = new[] { Tex("fake_0", 640, 480), Tex("fake_1", 1280, 720), Tex("fake_2", 480, 640) };
		GameObject guiCameraObject = Make("GUICamera");
		Camera guiCamera = guiCameraObject.AddComponent<Camera>();
		guiCameraObject.AddComponent<GUICameraResize>();

		GameObject managerObject = Make("GUIManager");
		ARGuiManager gui = managerObject.AddComponent<ARGuiManager>();
		// The GUI manager's own AudioSource holds a half-second shutter clip.
		managerObject.AddComponent<AudioSource>().clip = Clip("shutter", 0.5f);
		gui.guiCamera = guiCamera;
		gui.arCameraObject = arCameraObject;
		gui.freeVersion = freeVersion;

		// The animated weather.
		GameObject weather = Make("Weather");
		WeatherManager weatherManager = Make("WeatherManager", weather).AddComponent<WeatherManager>();
		GameObject skyObject = Make("Sky", weather);
		SkyBackgroundManager sky = skyObject.AddComponent<SkyBackgroundManager>();
		sky.skyNight = Tex("skyNight");
		sky.skyClear = Tex("skyClear");
		sky.skyDark = Tex("skyDark");
		sky.skyPlane = Make("SkyPlane", skyObject);
		sky.skyPlane.AddComponent<Renderer>();
		GameObject sunMoonObject = Make("SunMoon", weather);
		SunMoonManager sunMoon = sunMoonObject.AddComponent<SunMoonManager>();
		// Sun and moon start hidden; SunMoonManager is given both objects.
		sunMoon.SunObject = Quad("Sun", sunMoonObject, "sun", false);
		sunMoon.MoonObject = Quad("Moon", sunMoonObject, "moon", false);
		GameObject clouds = Make("Clouds", weather);
		string[] cloudNames = { "Cloudy", "MostlyCloudy", "PartlyCloudy", "MostlyClear", "Clear" };
		weatherManager.cloudsObjects = new GameObject[cloudNames.Length];
		for (int i = 0; i < cloudNames.Length; i++)
			weatherManager.cloudsObjects[i] = Quad("Clouds" + cloudNames[i], clouds, i < 4 ? "clouds" + cloudNames[i] : null, false);
		weatherManager.rainObject = Quad("Rain", weather, "rain", false);
		weatherManager.rainObject.AddComponent<ParticleEmitter>();
		weatherManager.snowObject = Quad("Snow", weather, null, false);
		// Snow has no texture of its own; its flakes are four textures handed to dynamicFlakes.
		weatherManager.snowObject.AddComponent<dynamicFlakes>().textures = Textures("flakes", 4);
		GameObject windObject = Make("Wind", weather);
		// Wind and thunder each get a bare AudioSource beside their manager; the clips are held by
		// the managers.
		windObject.AddComponent<AudioSource>();
		WindManager wind = windObject.AddComponent<WindManager>();
		wind.clipWindWeak = Clip("clipWindWeak", 8f);
		wind.clipWindMedium = Clip("clipWindMedium", 8f);
		wind.clipWindStrong = Clip("clipWindStrong", 8f);
		GameObject thunderObject = Make("Thunder", weather);
		thunderObject.AddComponent<AudioSource>();
		ThunderManager thunder = thunderObject.AddComponent<ThunderManager>();
		thunder.clipThunderMedium = Clip("clipThunderMedium", 3f);
		thunder.clipThunderStrong = Clip("clipThunderStrong", 4f);
		// WeatherManager.Start looks up the matching manager component on each of these objects,
		// so each must carry it.
		weatherManager.sky_background_manager_object = skyObject;
		weatherManager.sun_moon_manager_object = sunMoonObject;
		weatherManager.wind_manager_object = windObject;
		weatherManager.thunder_manager_object = thunderObject;

		// The HUD: date, place, temperature and icons, shown whatever the GUI's state.
		GameObject guiRoot = Make("GUI");
		// The HUD and its four corner groups hang under the GUI root, apart from the layer groups
		// made further down.
		gui.ARHudsLayer = Make("HUD", guiRoot);
		gui.UpperLeftGroup = Make("UpperLeft", gui.ARHudsLayer);
		gui.dayTextSmall = Text("DaySmall", gui.UpperLeftGroup);
		gui.monthTextSmall = Text("MonthSmall", gui.UpperLeftGroup);
		gui.locationTextSmall = Text("LocationSmall", gui.UpperLeftGroup);
		gui.LocationIconGroup = Make("LocationIcons", gui.UpperLeftGroup);
		// Kept in a variable so its application manager field can be set at the end, once that
		// object exists.
		LocationRefresh locationRefresh = Quad("LocationRefresh", gui.LocationIconGroup, "location_refresh").AddComponent<LocationRefresh>();
		gui.guiWaitingIconLocationObject = Cycler("LocationWaitingIcon", gui.UpperLeftGroup).gameObject;
		gui.noLocationServiceAvailableIcon = Quad("NoLocationIcon", gui.UpperLeftGroup, "noLocationServiceAvailableIcon", false);
		gui.UpperRightGroup = Make("UpperRight", gui.ARHudsLayer);
		gui.temperatureText = Text("Temperature", gui.UpperRightGroup);
		// The temperature text gets a collider and the switcher on the same object; the switcher
		// is wired to the application manager at the end.
		gui.temperatureText.gameObject.AddComponent<Collider>();
		CelsiusFahrenheitSwitcher switcher = gui.temperatureText.gameObject.AddComponent<CelsiusFahrenheitSwitcher>();
		gui.WeatherIconGroup = Make("WeatherIcons", gui.UpperRightGroup);
		gui.weather_icons_object = Make("WeatherIcon", gui.WeatherIconGroup);
		WeatherIcons icons = gui.weather_icons_object.AddComponent<WeatherIcons>();
		// The icon component's TextMesh sits on the icon's own object.
		icons.weather_icon_text = gui.weather_icons_object.AddComponent<TextMesh>();
		ForecastRefresh forecastRefresh = Quad("ForecastRefresh", gui.WeatherIconGroup, "forecast_refresh").AddComponent<ForecastRefresh>();
		gui.noForecastAvailableIcon = Quad("NoForecastIcon", gui.UpperRightGroup, "noForecastAvailableIcon", false);
		gui.guiWaitingIconWeatherObject = Cycler("WeatherWaitingIcon", gui.UpperRightGroup).gameObject;
		gui.LowerLeftGroup = Make("LowerLeft", gui.ARHudsLayer);
		// The moment icon quad has no texture; the four day-part textures are handed to MomentIcon
		// instead.
		gui.moment_icon_object = Quad("MomentIcon", gui.LowerLeftGroup, null);
		MomentIcon moment = gui.moment_icon_object.AddComponent<MomentIcon>();
		moment.ARGUI_texture_night = Tex("ARGUI_texture_night");
		moment.ARGUI_texture_morning = Tex("ARGUI_texture_morning");
		moment.ARGUI_texture_noon = Tex("ARGUI_texture_noon");
		moment.ARGUI_texture_afternoon = Tex("ARGUI_texture_afternoon");
		gui.moment_icon_object.AddComponent<ShowTimeLayer>().ARGUI_manager_object = managerObject;
		gui.LowerRightGroup = Make("LowerRight", gui.ARHudsLayer);
		SearchToggle searchToggle = Quad("SearchToggle", gui.LowerRightGroup, "search_toggle").AddComponent<SearchToggle>();
		searchToggle.ARGUI_manager_object = managerObject;
		// NoConnection starts hidden, so its RefreshConnection child is not active in the
		// hierarchy either, and Phone reports it as not shown.
		gui.NoConnectionGroup = Quad("NoConnection", gui.ARHudsLayer, "no_connection", false);
		RefreshConnection refreshConnection = Quad("RefreshConnection", gui.NoConnectionGroup, "refresh_connection").AddComponent<RefreshConnection>();
		// The dismiss zone hangs from the GUI root, not from the HUD.
		gui.guiDismisser = Zone("GuiDismisser", guiRoot);
		gui.guiDismisser.AddComponent<GuiDismisser>().ARGUI_manager_object = managerObject;

		// The GUI proper: the portrait layout with the time and search layers, the landscape one
		// with the camera and sharing.
		gui.layersGroup = Make("Layers", guiRoot);
		gui.portraitGroup = Make("Portrait", gui.layersGroup);
		// Portrait copies of the day, month and location texts, separate from the small HUD ones.
		gui.dayText = Text("Day", gui.portraitGroup);
		gui.monthText = Text("Month", gui.portraitGroup);
		gui.locationText = Text("Location", gui.portraitGroup);
		gui.ARTimeLayer = Make("TimeLayer", gui.portraitGroup);
		gui.ARTimeLayer.AddComponent<Renderer>();
		ARGuiLayer timeLayer = gui.ARTimeLayer.AddComponent<ARGuiLayer>();
		timeLayer.defaultTexture = Tex("defaultTexture");
		timeLayer.ARGUI_manager_object = managerObject;
		string[] items = { "Centre", "Night", "Morning", "Noon", "Afternoon" };
		// Parallel to items: entry i of each goes to the same ARGuiItem, so Centre gets ARGUI_NOP.
		ARGuiActionsEnum[] actions = { ARGuiActionsEnum.ARGUI_NOP, ARGuiActionsEnum.ARGUI_TIME_NIGHT, ARGuiActionsEnum.ARGUI_TIME_MORNING, ARGuiActionsEnum.ARGUI_TIME_NOON, ARGuiActionsEnum.ARGUI_TIME_AFTERNOON };
		timeLayer.ARGUI_items = new ARGuiItem[items.Length];
		for (int i = 0; i < items.Length; i++)
		{
			ARGuiItem item = Zone("TimeItem" + items[i], gui.ARTimeLayer).AddComponent<ARGuiItem>();
			item.ARGUI_action = actions[i];
			item.ARGUI_layer_object = gui.ARTimeLayer;
			item.ARGUI_texture = Tex("time_" + items[i].ToLowerInvariant());
			// Every item but Centre gets one panel quad as its child, e.g. NightPanel with texture
			// panel_night; Centre gets an empty array.
			item.ARGUI_panels_objects = i == 0 ? new GameObject[0] : new[] { Quad(items[i] + "Panel", item.gameObject, "panel_" + items[i].ToLowerInvariant()) };
			timeLayer.ARGUI_items[i] = item;
		}
		gui.locationInPanelText = Text("LocationInPanel", gui.ARTimeLayer);
		gui.timePanelBackButton = Button("TimePanelBack", gui.ARTimeLayer, ARGuiActionsEnum.ARGUI_DAY_PREV, managerObject).gameObject;
		gui.timePanelNextButton = Button("TimePanelNext", gui.ARTimeLayer, ARGuiActionsEnum.ARGUI_DAY_NEXT, managerObject).gameObject;

		// Search starts hidden, hiding its whole subtree; the same object also serves as
		// gui.searchGroup.
		gui.arSearchLocationManagerObject = Make("Search", gui.portraitGroup, false);
		SearchManager search = gui.arSearchLocationManagerObject.AddComponent<SearchManager>();
		search.ARGUI_manager_object = managerObject;
		gui.searchGroup = gui.arSearchLocationManagerObject;
		gui.searchEnterGroup = Make("SearchEnter", gui.arSearchLocationManagerObject);
		// The chained assignment puts one TextMesh into both the GUI manager and the search
		// manager.
		gui.searchTextField = search.searchTextMesh = Text("SearchText", gui.searchEnterGroup);
		gui.searchTextField.gameObject.AddComponent<TextFieldLenghFixer>();
		Quad("ToggleKeyboard", gui.searchEnterGroup, "toggle_keyboard").AddComponent<ToggleKeyboard>().ARGUI_manager_object = managerObject;
		// The results group starts hidden inside the already hidden search object.
		gui.searchResultsGroup = Make("SearchResults", gui.arSearchLocationManagerObject, false);
		gui.resultsListObject = Make("ResultsList", gui.searchResultsGroup);
		// gui.resultsObjects and search.resultsToDisplay have one slot per row, filled in the same
		// order.
		gui.resultsObjects = new GameObject[5];
		search.resultsToDisplay = new TextMesh[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject row = Zone("Result" + i, gui.resultsListObject);
			// Rows step down by 0.88 units, so row 3 sits at y = -2.64 relative to the list; each
			// ResultItem's id is its row index.
			row.transform.localPosition = new Vector3(0f, -0.88f * i, 0f);
			ResultItem result = row.AddComponent<ResultItem>();
			result.id = i;
			result.ARGUI_manager_object = managerObject;
			search.resultsToDisplay[i] = row.AddComponent<TextMesh>();
			gui.resultsObjects[i] = row;
		}
		gui.searchFailureObject = Quad("SearchFailure", gui.searchResultsGroup, "searchFailureObject");
		gui.highlighter = Quad("Highlighter", gui.searchResultsGroup, "highlighter", false);
		// The highlighter starts hidden, and its ResultHighlighter points back at its own object.
		gui.highlighter.AddComponent<ResultHighlighter>().highlighter = gui.highlighter;
		gui.highlighterTextMesh = Text("HighlighterCity", gui.highlighter);
		gui.highlighterTextDetailsMesh = Text("HighlighterDetails", gui.highlighter);
		// The two search buttons are not stored in any field; they act only through their action
		// and manager.
		Button("SearchBack", gui.searchResultsGroup, ARGuiActionsEnum.ARGUI_SEARCH_BACK, managerObject);
		Button("SearchDismiss", gui.arSearchLocationManagerObject, ARGuiActionsEnum.ARGUI_SEARCH_DISMISS, managerObject);

		gui.CursorGroup = Make("Cursor", gui.portraitGroup);
		GameObject handle = Zone("CursorHandle", gui.CursorGroup);
		// The handle is a zone with a rigidbody, so "enter CursorHandle CursorHit_Next" in Phone
		// sends it OnTriggerEnter with that zone's collider.
		handle.AddComponent<Rigidbody>();
		handle.AddComponent<TrailRenderer>();
		handle.AddComponent<ARCursorHit>().ARGUI_manager_object = managerObject;
		ARGUI_circular_drag drag = handle.AddComponent<ARGUI_circular_drag>();
		drag.ARGUI_manager_object = managerObject;
		// The drag component's emitter is added to the same handle, and it is given the GUI
		// camera.
		drag.emitter = handle.AddComponent<ParticleEmitter>();
		drag.gui_camera = guiCamera;
		// These three zones carry only a collider and their name.
		Zone("CursorHit_Prev", gui.CursorGroup);
		Zone("CursorHit_Next", gui.CursorGroup);
		Zone("CursorHit_Zero", gui.CursorGroup);

		gui.landscapeGroup = Make("Landscape", gui.layersGroup);
		gui.CameraControls = Make("CameraControls", gui.landscapeGroup);
		// The camera button sits in the landscape controls and sends the screenshot action to the
		// GUI manager.
		gui.CameraButton = Button("CameraButton", gui.CameraControls, ARGuiActionsEnum.ARGUI_SCREENSHOT_BUTTON, managerObject).gameObject;
		gui.ARScreenshotLayer = Make("ScreenshotLayer", gui.landscapeGroup);
		// The screenshot layer carries TakeScreenshot, which writes screenshot.png under the data
		// path set by --data.
		gui.ARScreenshotLayer.AddComponent<TakeScreenshot>();
		gui.screenshotPreview = Quad("ScreenshotPreview", gui.ARScreenshotLayer, null);
		FixScreenshotOrientation fix = gui.screenshotPreview.AddComponent<FixScreenshotOrientation>();
		fix.screenshotQuad = gui.screenshotPreview;
		// fixedMaterial is the preview quad's own material, available because Quad already added
		// its renderer.
		fix.fixedMaterial = gui.screenshotPreview.renderer.material;
		// The social buttons group starts hidden, with its buttons and the dismiss button inside.
		gui.SocialButtonsGroup = Make("SocialButtonsGroup", gui.landscapeGroup, false);
		gui.SocialButtons = Make("SocialButtons", gui.SocialButtonsGroup);
		gui.socialButtonFB = Button("Facebook", gui.SocialButtons, ARGuiActionsEnum.ARGUI_FACEBOOK_BUTTON, managerObject);
		gui.socialButtonTW = Button("Twitter", gui.SocialButtons, ARGuiActionsEnum.ARGUI_TWITTER_BUTTON, managerObject);
		gui.socialButtonGP = Button("GooglePlus", gui.SocialButtons, ARGuiActionsEnum.ARGUI_GOOGLEPLUS_BUTTON, managerObject);
		gui.DismissButton = Button("DismissButton", gui.SocialButtonsGroup, ARGuiActionsEnum.ARGUI_DISMISS_SOCIAL_BUTTON, managerObject).gameObject;
		gui.guiWaitingIconObject = Cycler("SocialWaitingIcon", gui.landscapeGroup).gameObject;
		// Success and failure quads start hidden beside the waiting icon.
		gui.successQuad = Quad("Success", gui.landscapeGroup, "successQuad", false);
		gui.failureQuad = Quad("Failure", gui.landscapeGroup, "failureQuad", false);

		// Shown over everything in the free flavour; it hides itself at start.
		gui.buyFullVersionLayer = Make("BuyLayer", guiRoot);
		// The buy quad has no material texture; the two platform textures are handed to
		// BuyFullVersion.
		BuyFullVersion buy = Quad("BuyButton", gui.buyFullVersionLayer, null).AddComponent<BuyFullVersion>();
		buy.buy_texture_Android = Tex("buy_texture_Android");
		buy.buy_texture_iOS = Tex("buy_texture_iOS");
		buy.buy_layer = gui.buyFullVersionLayer;
		Button("BuyDismiss", gui.buyFullVersionLayer, ARGuiActionsEnum.ARGUI_DISMISS_BUY_FULL_VERSION, managerObject);

		// The plug-ins.
		gui.arSocialManagerObject = Make("SocialManager");
		gui.arSocialManagerObject.AddComponent<SocialManager>();
		// The social and ad managers are root objects, reached through fields of the GUI manager.
		gui.adMobManagerARObject = Make("AdMob");
		gui.adMobManagerARObject.AddComponent<AdMobManagerAR>();

		// The circular keyboard and list, with their drag handles and trigger zones.
		GameObject keyboardObject = Make("CircularKeyboard");
		ARGuiCircularKeyboard keyboard = keyboardObject.AddComponent<ARGuiCircularKeyboard>();
		// The key count and the Keys array come from the keyboard component itself; one TextMesh
		// child is made per key.
		for (int i = 0; i < keyboard.numberOfKeys; i++) keyboard.Keys[i] = Text("Key" + i, keyboardObject);
		keyboard.ARGUI_textfield_object = Make("KeyboardTextField", keyboardObject);
		// The text field object holds both a TextMesh and the ARGuiTextField that points to it.
		keyboard.ARGUI_textfield_object.AddComponent<ARGuiTextField>().textField = keyboard.ARGUI_textfield_object.AddComponent<TextMesh>();
		GameObject keyboardHandle = Zone("KeyboardHandle", keyboardObject);
		// Like the cursor handle, the keyboard handle is a zone with a rigidbody; its named zones
		// follow as siblings.
		keyboardHandle.AddComponent<Rigidbody>();
		KeyboardCursorHit keyboardHit = keyboardHandle.AddComponent<KeyboardCursorHit>();
		keyboardHit.ARGUI_circular_keyboard_object = keyboardObject;
		keyboardHit.gui_camera = guiCamera;
		foreach (string zone in new[] { "KeyboardPush", "KeyboardRemove", "KeyboardReset", "KeyboardNext1", "KeyboardNext2", "KeyboardPrev1", "KeyboardPrev2" })
			Zone(zone, keyboardObject);
		// One cities array is shared by the circular list and the debug list, so both hold the
		// same seven names.
		string[] cities = { "Boston", "Milano", "Praha", "Springfield", "Seattle", "Paris", "Madrid" };
		GameObject listObject = Make("CircularList");
		ARGuiCircularList list = listObject.AddComponent<ARGuiCircularList>();
		list.entries = cities;
		// Entry objects fill the first numberOfEntriesToDisplay slots of entriesObjects, whose
		// size the list component sets.
		for (int i = 0; i < list.numberOfEntriesToDisplay; i++) list.entriesObjects[i] = Text("Entry" + i, listObject);
		GameObject listHandle = Zone("ListHandle", listObject);
		listHandle.AddComponent<Rigidbody>();
		CircularListHit listHit = listHandle.AddComponent<CircularListHit>();
		listHit.ARGUI_circular_list_object = listObject;
		listHit.gui_camera = guiCamera;
		foreach (string zone in new[] { "ListNext1", "ListNext2", "ListPrev1", "ListPrev2" })
			Zone(zone, listObject);
		Make("CircularListDebug").AddComponent<CircularList>().entries = cities;
		Make("CircularKeys").AddComponent<CircularKeys>();

		// The other helpers of the scene.
		GameObject cameraGui = Make("CameraGUI");
		cameraGui.AddComponent<GUITexture>();
		ARCameraGUI cameraGuiFeed = cameraGui.AddComponent<ARCameraGUI>();
		// The webcam name here and the level name below are set to empty strings.
		cameraGuiFeed.webcamName = string.Empty;
		GameObject cameraTest = Make("CameraTest");
		cameraTest.AddComponent<Renderer>();
		test cameraTestFeed = cameraTest.AddComponent<test>();
		cameraTestFeed.devicesText = Make("DevicesText").AddComponent<GUIText>();
		Zone("PickGui", null).AddComponent<pick_gui>();
		GameObject menuButton = Make("MenuButton");
		menuButton.AddComponent<GUITexture>().texture = Tex("menu_button");
		GUITextureMouse mouse = menuButton.AddComponent<GUITextureMouse>();
		mouse.rollOverTexture = Tex("rollOverTexture");
		mouse.levelToLoad = string.Empty;
		Zone("GuiItemInterface", null).AddComponent<ARGuiItemInterface>().arGuiManagerObject = managerObject;
		// The notice quad starts hidden.
		Quad("Notice", null, "notice", false).AddComponent<SelfDismissingIcon>();

		// The managers; the application manager starts after every object it uses.
		GameObject connectionObject = Make("ConnectionManager");
		ConnectionManager connection = connectionObject.AddComponent<ConnectionManager>();
		// The address from --weather-url reaches the connection manager here.
		connection.weatherWebServerURL = weatherUrl;
		GameObject locationObject = Make("LocationManager");
		LocationManager location = locationObject.AddComponent<LocationManager>();
		GameObject applicationObject = Make("ApplicationManager");
		ARApplicationManager application = applicationObject.AddComponent<ARApplicationManager>();
		application.AR_connection_manager_object = connectionObject;
		application.AR_weather_manager_object = weatherManager.gameObject;
		application.ARGUI_manager_object = managerObject;
		application.location_manager_object = locationObject;
		// The chained assignment gives the same application object to eight fields: the GUI
		// manager's, the five HUD controls' and those of the connection and location managers.
		gui.AR_application_manager_object = locationRefresh.AR_application_manager_object = switcher.AR_application_manager_object
			= forecastRefresh.AR_application_manager_object = searchToggle.AR_application_manager_object = refreshConnection.AR_application_manager_object
			= connection.applicationManagerObject = location.AR_application_manager_object = applicationObject;
	}
}
