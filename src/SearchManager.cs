/*
 * Runs a city search as a state machine that Update advances once per frame. start or resume
 * leaves IDLE, the touch keyboard collects a query, the atlas for the query's first letter is
 * loaded from Resources and split into lines, and getCities fills four parallel result arrays.
 * Update then writes the rows into resultsToDisplay and notifies ARGuiManager. SelectResult and
 * the index accessors read the same arrays, and pause and resume keep the interrupted state in
 * previousState.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class SearchManager : MonoBehaviour {

	public TextMesh searchTextMesh;
	/// <summary>
	/// The query that is searched; on a device Update copies it from the keyboard, while in the
	/// editor it must be set before fake_done.
	/// </summary>
	public string searchText = string.Empty;
	private string searchTextPrevious = string.Empty;

	/// <summary>
	/// Cached atlas; null makes Update load the atlas for the query's first letter, and CleanUp
	/// sets it back to null.
	/// </summary>
	private TextAsset currentCitiesAtlas;
	/// <summary>
	/// Atlas text split on newlines; getCities reads each non-empty line as tab-separated fields:
	/// city, region, state, latitude, longitude.
	/// </summary>
	private string[] lines;
	private string line;
	public int max_found = 15;
	public int num_found;
	/// <summary>
	/// These four arrays run in parallel, with index i describing the same city in each; getCities
	/// replaces all of them on every search.
	/// </summary>
	public UnityScript.Lang.Array resultsCoordinates;
	public UnityScript.Lang.Array resultsCity;
	public UnityScript.Lang.Array resultsRegion;
	public UnityScript.Lang.Array resultsState;
	/// <summary>
	/// Update writes only as many rows as there are matches, capped by max_found and this array's
	/// length; other rows keep their text.
	/// </summary>
	public TextMesh[] resultsToDisplay;
	public Hashtable citiesAtlases;

	public bool validSelection = false;
	public string selectedLocationName;
	public float selectedLatitude;
	public float selectedLongitude;

	private TouchScreenKeyboard keyboard;
	public SearchState searchState = SearchState.IDLE;

	public GameObject ARGUI_manager_object;
	private ARGuiManager ARGUI_manager;

	public bool done;
	/// <summary>
	/// In the editor, setting this ends text entry in place of the keyboard's done flag; Update
	/// clears it again.
	/// </summary>
	public bool fake_done;
	public bool show;
	public SearchState previousState = SearchState.IDLE;

	/// <summary>
	/// Dropping the atlas forces the next finished query to reload by first letter; the result
	/// arrays are left as they are and only num_found is zeroed.
	/// </summary>
	public virtual void CleanUp() {
		currentCitiesAtlas = null;
		lines = null;
		num_found = 0;
	}

	/// <summary>
	/// Splits the query on commas: the first part is a case-insensitive prefix of the city column,
	/// and the second, if present, must appear in "region state". E.g. "spring, il" against
	/// "Springfield\tX\tIL\t1.5\t2.5" keeps the city with region "X", state "IL" and coordinates
	/// "1.5,2.5"; parts after the second are ignored.
	/// </summary>
	public virtual void getCities(string prefix_city_name, int limit) {
		string q = prefix_city_name.Trim();
		string[] toks = q.Split(","[0]);
		string state = string.Empty;
		if (toks.Length > 1)
			state = toks[1].Trim();
		resultsCoordinates = new UnityScript.Lang.Array();
		resultsCity = new UnityScript.Lang.Array();
		resultsRegion = new UnityScript.Lang.Array();
		resultsState = new UnityScript.Lang.Array();
		num_found = 0;

		// The arrays are rebuilt before this check, so an empty query leaves no results instead of
		// the previous search's.
		if (string.IsNullOrEmpty(prefix_city_name))
			return;

		// Scans in file order and stops at limit, so only the first limit matches are kept; lines
		// must already be loaded.
		for (int i = 0 ; i < ((lines).Length) && num_found < limit ; i++) {
			line = lines[i];
			if (!(string.IsNullOrEmpty(line))) {
				string[] toks2 = line.Split("\t"[0]);
				string realCity = toks2[0];
				if (realCity.StartsWith(toks[0].Trim(), System.StringComparison.OrdinalIgnoreCase)) {
					bool accept = false;
					if (toks.Length > 1) {
						// Matching against region and state joined by a space lets the filter hit
						// either column.
						string candidateState = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(toks2[1], " "), toks2[2]);
						if (candidateState.ToUpper().Contains(state.ToUpper()))
							accept = true;
						else
							accept = false;
					} else
						accept = true;
					if (accept)	{
						resultsCity.Add(realCity);
						resultsRegion.Add(toks2[1].Trim());
						resultsState.Add(toks2[2]);
						resultsCoordinates.Add(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(toks2[3], ","), toks2[4]));
						num_found++;
					}
				}
			}
		}
	}

	/// <summary>
	/// One atlas per letter A to Z; a query starting with any other character finds no key, and
	/// Update returns to IDLE.
	/// </summary>
	public virtual void InitAtlases() {
		citiesAtlases = new Hashtable();
		citiesAtlases.Add("A", "cities_A");
		citiesAtlases.Add("B", "cities_B");
		citiesAtlases.Add("C", "cities_C");
		citiesAtlases.Add("D", "cities_D");
		citiesAtlases.Add("E", "cities_E");
		citiesAtlases.Add("F", "cities_F");
		citiesAtlases.Add("G", "cities_G");
		citiesAtlases.Add("H", "cities_H");
		citiesAtlases.Add("I", "cities_I");
		citiesAtlases.Add("J", "cities_J");
		citiesAtlases.Add("K", "cities_K");
		citiesAtlases.Add("L", "cities_L");
		citiesAtlases.Add("M", "cities_M");
		citiesAtlases.Add("N", "cities_N");
		citiesAtlases.Add("O", "cities_O");
		citiesAtlases.Add("P", "cities_P");
		citiesAtlases.Add("Q", "cities_Q");
		citiesAtlases.Add("R", "cities_R");
		citiesAtlases.Add("S", "cities_S");
		citiesAtlases.Add("T", "cities_T");
		citiesAtlases.Add("U", "cities_U");
		citiesAtlases.Add("V", "cities_V");
		citiesAtlases.Add("W", "cities_W");
		citiesAtlases.Add("X", "cities_X");
		citiesAtlases.Add("Y", "cities_Y");
		citiesAtlases.Add("Z", "cities_Z");
	}

	public virtual void Start() {
		ARGUI_manager = (ARGuiManager)(ARGUI_manager_object.GetComponent(typeof(ARGuiManager)));
		InitAtlases();
		CleanUp();
	}

	public virtual bool isKeyboardVisible() {
		return (!(Application.isEditor) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(keyboard, null))
			&& ((bool)keyboard.active);
	}

	public virtual void toggleKeyboard() {
		// Keyboard code
		if (!(Application.isEditor) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(keyboard, null)) {
			if (keyboard.active)
				dismissKeyboard();
			else
				showKeyboard();
		}
	}

	public virtual void showKeyboard() {
		// Creates the keyboard only once; later calls reopen it and keep the keyboard Open returns.
		if (!(Application.isEditor) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(keyboard, null)) {
			TouchScreenKeyboard.hideInput = true;
			keyboard = new TouchScreenKeyboard(string.Empty, TouchScreenKeyboardType.Default, false, false, false, true, string.Empty);
		}
		if (!(Application.isEditor) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(keyboard, null)) {
			TouchScreenKeyboard.hideInput = true;
			keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, false, false, false, true, string.Empty);
		}
	}

	/// <summary>
	/// Update calls this in IDLE, FINISHED_ENTERING_TEXT and both result states, so the keyboard
	/// closes whenever text entry is not under way.
	/// </summary>
	public virtual void dismissKeyboard() {
		if (!(Application.isEditor) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(keyboard, null)) {
			keyboard.active = false;
		}
	}

	// OUR METHODS ****************************************************************** 8<

	public virtual void start() {
		// The next Update clears the cached atlas, opens the keyboard and moves to ENTERING_TEXT;
		// clearing previousState drops any paused search.
		searchState = SearchState.START_ENTERING_TEXT;
		previousState = SearchState.IDLE;
	}

	/// <summary>
	/// With nothing saved this starts a new search; otherwise it restores the saved state and
	/// reopens the keyboard only if typing was under way.
	/// </summary>
	public virtual void resume() {
		if (previousState == SearchState.IDLE) {
			start();
		} else {
			Debug.Log((Boo.Lang.Runtime.RuntimeServices.op_Addition("to...", previousState.ToString())));
			searchState = previousState;
			previousState = SearchState.IDLE;
			if (searchState == SearchState.ENTERING_TEXT)
				showKeyboard();
		}
	}

	/// <summary>
	/// Returning early when idle keeps a second pause from overwriting the saved state with IDLE.
	/// </summary>
	public virtual void pause() {
		if (searchState == SearchState.IDLE)
			return;
		dismissKeyboard();
		previousState = searchState;
		searchState = SearchState.IDLE;
	}

	public virtual void reset() {
		dismissKeyboard();
		searchState = SearchState.IDLE;
		previousState = SearchState.IDLE;
	}

	/// <summary>
	/// Each call handles one state and most transitions take effect on the next frame, so one
	/// search spans several frames.
	/// </summary>
	public virtual void Update() {
		if (searchState == SearchState.IDLE) {
			dismissKeyboard();
		}
		else if (searchState == SearchState.START_ENTERING_TEXT) {
			CleanUp();
			showKeyboard();
			searchState = SearchState.ENTERING_TEXT;
		}
		else if (searchState == SearchState.ENTERING_TEXT) {
			if (!(Application.isEditor)) {
				searchTextMesh.text = keyboard.text;
				if (keyboard.done) {
					searchText = keyboard.text;
					searchState = SearchState.FINISHED_ENTERING_TEXT;
				}
			} else if (fake_done) {
				searchState = SearchState.FINISHED_ENTERING_TEXT;
				fake_done = false;
			}

		}
		else if (searchState == SearchState.FINISHED_ENTERING_TEXT) {
			dismissKeyboard();
			// A blank query ends the search without touching the atlases.
			if (searchText.Trim().Length == 0) {
				searchState = SearchState.IDLE;
				CleanUp();
			} else {
				// Loads only when nothing is cached; since START_ENTERING_TEXT clears the cache,
				// each new entry reloads, e.g. "boston" looks up "B" and loads "cities_B".
				if ((((null)) == ((currentCitiesAtlas)))) {
					CleanUp();
					string firstLetter = (searchText.Trim().Substring(0, 1)).ToUpper();
					if (citiesAtlases.ContainsKey(firstLetter)) {
						this.currentCitiesAtlas = (TextAsset)(Resources.Load((string)(RuntimeServices.Coerce(citiesAtlases[firstLetter], typeof(string))), typeof(TextAsset)));
						if (currentCitiesAtlas)
							lines = (currentCitiesAtlas.text).Split("\n"[0]);
						else {
							currentCitiesAtlas = null;
							Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("ERROR: cities atlases not found (", firstLetter), ")"));
						}
					} else {
						currentCitiesAtlas = null;
						Debug.Log(("WARNING: cities atlases not initd."));
					}
				}

				if (((null)) == ((currentCitiesAtlas))) {
					Debug.Log("WARNING: cities atlases not valid.");
					searchState = SearchState.IDLE;
				} else {

					// search
					getCities(searchText, max_found);

					searchState = SearchState.SELECTING_RESULT;
				}
			}
		}
		else if (searchState == SearchState.SELECTING_RESULT) {
			dismissKeyboard();
			if (num_found > 0) {
				// display results
				for (int i = 0 ; (i < resultsCity.length && ((i) < max_found && i < resultsToDisplay.Length)) ; i++) {
					// Row text is "City, Region State", with the region dropped when it has one
					// character or fewer, e.g. "Springfield, IL" for an empty region.
					resultsToDisplay[i].text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(resultsCity[i], ", "), (resultsRegion[i].ToString().Length <= 1 ? string.Empty : Boo.Lang.Runtime.RuntimeServices.op_Addition(resultsRegion[i], " "))), resultsState[i]);
				}
				ARGUI_manager.SearchResultsAvailable();
				searchState = SearchState.SELECTING_RESULT_WAITING;
			} else {
				ARGUI_manager.SearchResultsEmpty();
				searchState = SearchState.SELECTING_RESULT_WAITING;
			}
		}
		else if (searchState == SearchState.SELECTING_RESULT_WAITING) {
			dismissKeyboard();
		}
	}

	/// <summary>
	/// The index must be below the number of results. Reads the "lat,lon" string at that index,
	/// e.g. "1.5,2.5" gives latitude 1.5 and longitude 2.5; validSelection ends true only if both
	/// parse.
	/// </summary>
	public virtual void SelectResult(int index) {
		if (resultsCity.length == 0) {
			Debug.Log("WARNING: no available search result.");
			validSelection = false;
		} else {
			selectedLocationName = (string)(RuntimeServices.Coerce(resultsCity[index], typeof(string)));
			string[] coords = (RuntimeServices.Coerce(resultsCoordinates[index], typeof(string)) as string).Split(","[0]);
			validSelection = true;
			// The atlases write coordinates with a dot, so they are parsed in the invariant culture.
			if (!(float.TryParse((string)(RuntimeServices.Coerce(coords[0], typeof(string))), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out selectedLatitude))) {
				Debug.Log((RuntimeServices.op_Addition(RuntimeServices.op_Addition("ERROR: could not parse latitude for selected location (", coords[0]), ").")));
				validSelection = false;
			}
			if (!(float.TryParse((string)(RuntimeServices.Coerce(coords[1], typeof(string))), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out selectedLongitude))) {
				Debug.Log((RuntimeServices.op_Addition(RuntimeServices.op_Addition("ERROR: could not parse longitude for selected location (", coords[1]), ").")));
				validSelection = false;
			}
		}
	}

	/// <summary>
	/// Builds the same "City, Region State" text as the displayed rows, or returns an empty string
	/// when no search has run or index is past the end.
	/// </summary>
	public virtual string GetResultAtIndex(int index) {
		string returnedString;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(resultsCity, null)) {
			Debug.Log("WARNING: no result available.");
			returnedString = string.Empty;
		} else if (index >= resultsCity.length) {
			Debug.Log((RuntimeServices.op_Addition("WARNING: no result available at index: ", index)));
			returnedString = string.Empty;
		} else
			returnedString = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(resultsCity[index], ", "), (resultsRegion[index].ToString().Length <= 1 ? string.Empty : Boo.Lang.Runtime.RuntimeServices.op_Addition(resultsRegion[index], " "))), resultsState[index]);
		return returnedString;
	}

	/// <summary>
	/// Like the two accessors below, this checks only its own array and returns an empty string
	/// when it is null or too short.
	/// </summary>
	public virtual object GetResutlCityAtIndex(int index) {
		object returnedVal;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(resultsCity, null)) {
			Debug.Log("WARNING: no result available.");
			returnedVal = string.Empty;
		} else if (index >= resultsCity.length) {
			Debug.Log(("WARNING: no result available at index: " + index));
			returnedVal = string.Empty;
		} else
			returnedVal = resultsCity[index];
		return returnedVal;
	}

	public virtual object GetResutlRegionAtIndex(int index) {
		object returnedVal;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(resultsRegion, null)) {
			Debug.Log("WARNING: no result available.");
			returnedVal = string.Empty;
		} else if (index >= resultsRegion.length) {
			Debug.Log(("WARNING: no result available at index: " + index));
			returnedVal = string.Empty;
		} else
			returnedVal = resultsRegion[index];
		return returnedVal;
	}

	public virtual object GetResutlStateAtIndex(int index) {
		object returnedVal;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(resultsState, null)) {
			Debug.Log("WARNING: no result available.");
			returnedVal = string.Empty;
		} else if (index >= resultsState.length) {
			Debug.Log(("WARNING: no result available at index: " + index));
			returnedVal = string.Empty;
		} else
			returnedVal = resultsState[index];
		return returnedVal;
	}

	public virtual void Main() {}
}
