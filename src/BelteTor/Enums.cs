namespace BelteTor {
    /// <summary>
    /// Key ids of the mouse buttons, as the profiles, GetKeyIndex and the label positions use them.
    /// </summary>
    public enum BUTTON_ID {
        BUTTON_1 = 1,
        BUTTON_2 = 2,
        BUTTON_3 = 3,
        BUTTON_8 = 8,
        BUTTON_9 = 9,
        WHEEL_CLICK_TILT_RIGHT = 0x0A,
        WHEEL_CLICK_TILT_LEFT = 0x0B,
        BUTTON_ON_BOTTOM = 0x0E,
        SCROLL_LEFT = 0x10,
        SCROLL_RIGHT = 0x11,
        BUTTON_DPI_SWITCH = 0x12,
        BUTTON_DPI_INC = 0x13,
        BUTTON_QUARTERDPI = 0x20,
    }

    /// <summary>
    /// Function ids a button can hold. The values with an explicit number are the ones the
    /// factory tables store; the others only need to differ from every other member.
    /// </summary>
    public enum FUNCTION_ID {
        DISABLE = 0,
        MOUSE_LEFT = 1,
        MOUSE_MIDDLE = 2,
        MOUSE_BACK = 3,
        MOUSE_FORWARD = 4,
        MOUSE_RIGHT = 5,
        MACRO = 6,
        DPI = 7,
        DPI_LOOP = 8,
        EMPTY = 9,
        GAME_MODE = 10,
        PROFILE_UP = 11,
        PROFILE_DOWN = 12,
        PROFILE_CYCLE = 13,
        PROFILE_SPECIFY = 14,
        MULTIMEDIA_PREVIOUS = 16,
        MULTIMEDIA_NEXT = 17,
        MULTIMEDIA_VOLUME_UP = 18,
        MULTIMEDIA_VOLUME_DOWN = 19,
        MULTIMEDIA_MUTE = 20,
        MULTIMEDIA_WINDOWS_MEDIA = 21,
        MULTIMEDIA_WEB_HOME = 22,
        DPI1 = 23,
        DPI2 = 24,
        DPI3 = 25,
        DPI4 = 26,
        DPI5 = 27,
        RATE_LIMIT = 28,
        RATE_1000 = 29,
        RATE_2000 = 30,
        ANGLE_RESET = 31,
        SCREEN_SNAP = 32,
        OPEN_SOFTWARE = 33,
        VALORANT_AWM = 34,
        Valorant_STRIKE_888_V2 = 35,
        EasyShift_Plus = 36,
        VALORANT_VANDAL = 37,
        FN_SWITCH = 41,
    }

    /// <summary>
    /// Key values the mouse reports for the buttons HidValueToKeyId handles. Each takes the
    /// BUTTON_ID value of the same button.
    /// </summary>
    public enum HID_KEY_VALUE {
        POLLING_RATE_Key_on_Bottom = 0x0E,
        POLLING_RATE_X_scroll_left = 0x10,
        POLLING_RATE_X_scroll_right = 0x11,
        POLLING_RATE_dpi_switch = 0x12,
        POLLING_RATE_dpi_plus = 0x13,
    }
}
