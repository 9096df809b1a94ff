/// <summary>
/// Actions GUI controls can trigger: picking a time of day, stepping days, screenshots,
/// social-network buttons, dismissing dialogs, search navigation, plus ARGUI_NOP.
/// </summary>
[System.Serializable]
public enum ARGuiActionsEnum {
    ARGUI_TIME_NIGHT,
    ARGUI_TIME_MORNING,
    ARGUI_TIME_NOON,
    ARGUI_TIME_AFTERNOON,
    ARGUI_DAY_NEXT,
    ARGUI_DAY_PREV,
    ARGUI_SCREENSHOT_BUTTON,
    ARGUI_FACEBOOK_BUTTON,
    ARGUI_TWITTER_BUTTON,
    ARGUI_GOOGLEPLUS_BUTTON,
    ARGUI_DISMISS_SOCIAL_BUTTON,
    ARGUI_NOP,
    ARGUI_DISMISS_BUY_FULL_VERSION,
    ARGUI_SEARCH_BACK,
    ARGUI_SEARCH_DISMISS
};
