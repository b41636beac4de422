/*
 * Maps a TM252 button's function id and parameter bytes to a small item number, which
 * GetSelectedFunctionItem returns. Most function ids give a fixed number. Some give 0 only for one
 * key id and byte combination, such as a left-button key whose stored first byte equals its own
 * key id, and a different number otherwise. Macro, DPI and DPI-loop assignments are split further
 * by the first two bytes of the array passed in, while the mouse, game-mode and multimedia checks
 * read the instance's own KeyId, param and fnLayer instead.
 */
using System;

namespace BelteTor {
    /// <summary>
    /// Serializable is not inherited by subclasses, so any class derived from this one needs the
    /// attribute too.
    /// </summary>
    [Serializable]
    public class TM252ButtonParam : ButtonParam {

        public TM252ButtonParam() {
        }
        /// <summary>
        /// Hands every argument unchanged to ButtonParam; the custom and Fn-layer flags default to
        /// false.
        /// </summary>
        public TM252ButtonParam(int _id, int _keyId, byte _functionId, byte[] _param, DeviceBase _device, bool _isCustom = false, bool _fnLayer = false) :
            base(_id, _keyId, _functionId, _param, _device, _isCustom, _fnLayer) {
        }

        /// <summary>
        /// Only the MACRO, DPI and DPI_LOOP cases read _param, and they index bytes 0 and 1 without
        /// a length check.
        /// </summary>
        public override int GetSelectedFunctionItem(int _FunctionId, byte[] _param) {
            // Stays -1 when nothing sets it: function ids with no case, GAME_MODE without 0x4D,
            // DPI without 0x82, and macro type 9 with an unlisted second byte.
            int item = -1;
            switch ((FUNCTION_ID)_FunctionId) {
                case FUNCTION_ID.DISABLE:
                    item = 9;
                    break;
                case FUNCTION_ID.MOUSE_LEFT:
                    // Item 0 only when the stored first param byte equals the key id, as with the
                    // factory keys 1-3 holding 1-3; keys 0x10/0x11 holding 5/4 get 2.
                    if (KeyId == param[0]) {    //LButton
                        item = 0;
                    } else
                        item = 2;
                    break;
                case FUNCTION_ID.MOUSE_RIGHT:
                case FUNCTION_ID.MOUSE_MIDDLE:
                case FUNCTION_ID.MOUSE_BACK:
                    item = 2;
                    break;
                case FUNCTION_ID.MOUSE_FORWARD:
                    // Item 0 only for the normal-layer factory setup: the right tilt with 1, the
                    // left tilt with 255 (0xFF).
                    if ((KeyId == (int)BUTTON_ID.WHEEL_CLICK_TILT_RIGHT && param[0] == 1 && fnLayer == false) ||
                        (KeyId == (int)BUTTON_ID.WHEEL_CLICK_TILT_LEFT && param[0] == 255 && fnLayer == false)) { //L/R button
                        item = 0;
                    } else {
                        item = 2;
                    }
                    break;
                case FUNCTION_ID.MACRO:
                    // The macro type is _param[0]; most branches also read byte 1, so the array
                    // needs at least two bytes.
                    if (_param[0] == 1) {
                        // Type 1: the ten listed second-byte values give 8, and any other value
                        // gives 1.
                        switch (_param[1]) {
                            case 27: case 6: case 25: case 22: case 19:
                            case 29: case 28: case 4: case 46: case 45:
                                item = 8;
                                break;
                            default:
                                item = 1;
                                break;
                        }
                    } else if (_param[0] == 8) {

                        // Type 8 tests byte 1 as well. The factory DPI Down button (0x08, 0x07)
                        // lands here and gets item 8.
                        switch (_param[1]) {
                            case 22:
                            case 0x52:
                            case 16: case 21:
                            case 7: case 15: case 0x37:
                            case 0x2B: case 0x13: case 0x36: case 0x1B: case 0x0A: case 0x2e: case 0x0B: case 0x29:
                                item = 8;
                                break;
                            default:
                                item = 1;
                                break;
                        }

                    } else if (_param[0] == 9) {
                        // Unlike the other types, this switch has no default, so an unlisted
                        // second byte returns -1 rather than 1.
                        switch (_param[1]) {
                            case 18: case 7: case 80: case 79: case 61:
                                item = 8;
                                break;
                        }
                    } else if (_param[0] == 3) {
                        // Types 3 and 10 each have a single second-byte value that gives 8;
                        // anything else gives 1.
                        if (_param[1] == 41) {
                            item = 8;
                        } else
                            item = 1;
                    } else if (_param[0] == 10) {
                        if (_param[1] == 22) {
                            item = 8;
                        } else
                            item = 1;
                    } else if (_param[0] == 4) {
                        switch (_param[1]) {
                            case 43: case 61:
                                item = 8;
                                break;
                            default:
                                item = 1;
                                break;
                        }
                    } else {
                        // Any other macro type, including 0 in a zeroed array, gives 1.
                        item = 1;
                    }
                    break;
                case FUNCTION_ID.DPI:
                    // The non-short-circuit | reads both bytes every time; 0x82 in either one
                    // gives 8, for example bytes 0x82, 0x00.
                    if (0x82 == _param[0] | 0x82 == _param[1]) {
                        item = 8;
                    } else {
                        item = -1;
                    }
                    break;
                case FUNCTION_ID.DPI_LOOP:
                    {
                        // Bytes 0 and 1 form a big-endian 16-bit value. The factory DPI UP bytes
                        // 0x01, 0x94 give 0x0194 = 404 and so item 8; 547 is 0x02, 0x23 and 545 is
                        // 0x02, 0x21; anything else gives 7.
                        UInt16 temp = (UInt16)((_param[0] << 8) | _param[1]);
                        if (404 == temp) {
                            item = 8;
                        } else if (547 == temp) {
                            item = 8;
                        } else if (545 == temp) {
                            item = 8;
                        } else {
                            item = 7;
                        }
                    }
                    break;
                case FUNCTION_ID.GAME_MODE:
                    // Compares the stored param, not _param. The factory game-mode key stores 77,
                    // which is 0x4D, giving 10; any other byte leaves -1.
                    if (0x4D == param[0])
                        item = 10;
                    break;
                case FUNCTION_ID.EMPTY:
                    item = 1;
                    break;
                case FUNCTION_ID.PROFILE_UP:
                case FUNCTION_ID.PROFILE_DOWN:
                case FUNCTION_ID.PROFILE_CYCLE:
                case FUNCTION_ID.PROFILE_SPECIFY:
                    item = 4;
                    break;
                case FUNCTION_ID.MULTIMEDIA_PREVIOUS:
                    // Gives 0 only on BUTTON_9, and the next-track case below gives 0 only on
                    // BUTTON_8; on any other key both give 3.
                    if (KeyId == (int)BUTTON_ID.BUTTON_9) {
                        item = 0;
                    } else
                        item = 3;
                    break;
                case FUNCTION_ID.MULTIMEDIA_NEXT:
                    if (KeyId == (int)BUTTON_ID.BUTTON_8) {
                        item = 0;
                    } else
                        item = 3;
                    break;
                case FUNCTION_ID.MULTIMEDIA_VOLUME_UP:
                case FUNCTION_ID.MULTIMEDIA_VOLUME_DOWN:
                case FUNCTION_ID.MULTIMEDIA_MUTE:
                    item = 3;
                    break;
                case FUNCTION_ID.MULTIMEDIA_WINDOWS_MEDIA:
                case FUNCTION_ID.MULTIMEDIA_WEB_HOME:
                    // The key and both stored bytes must match, 1 then 244; failing any of the
                    // three gives 3.
                    if (KeyId == (int)BUTTON_ID.BUTTON_ON_BOTTOM && param[0] == 1 && param[1] == 244) {
                        item = 0;
                    } else
                        item = 3;
                    break;
                case FUNCTION_ID.DPI1:
                case FUNCTION_ID.DPI2:
                case FUNCTION_ID.DPI3:
                case FUNCTION_ID.DPI4:
                case FUNCTION_ID.DPI5:
                    item = 6;
                    break;
                case FUNCTION_ID.RATE_LIMIT:
                case FUNCTION_ID.RATE_1000:
                case FUNCTION_ID.RATE_2000:
                    // Any of the three rate functions gives 0 on key id 15 and 5 on every other
                    // key.
                    if (KeyId == 15) {
                        item = 0;
                    } else
                        item = 5;
                    break;
                case FUNCTION_ID.ANGLE_RESET:
                case FUNCTION_ID.SCREEN_SNAP:
                    item = 2;
                    break;
                case FUNCTION_ID.OPEN_SOFTWARE:
                    item = 2;
                    break;
                // The AWM and STRIKE_888_V2 ids both give 11, and EasyShift_Plus alone gives 12.
                case FUNCTION_ID.VALORANT_AWM:
                    item = 11;
                    break;
                case FUNCTION_ID.Valorant_STRIKE_888_V2:
                    item = 11;
                    break;
                case FUNCTION_ID.EasyShift_Plus:
                    item = 12;
                    break;
                case FUNCTION_ID.VALORANT_VANDAL:
                    item = 8;
                    break;
                default:
                    break;
            }
            return item;
        }

    }
}
