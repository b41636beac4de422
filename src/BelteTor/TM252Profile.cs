/*
 * Builds the TM252's factory profile: eleven button assignments for the normal layer, eleven for
 * the Fn layer and a three-level DPI table. Each constructor calls SetDefaultParam, which clears
 * and refills buttonsParam, fnButtonsParam and dpiParam. GetDefaultKeyButtonParam rebuilds a
 * single default on demand, picking the layer by flag, and repeats the values the two loops use,
 * so a change to one default has to be made in both places. The two layers differ only at list
 * indices 3, 4 and 6.
 */
using System;

namespace BelteTor {
    [Serializable]
    public class TM252Profile : TgDpiMouseProfile {
        /// <summary>
        /// The base constructor has already run when this body sets the defaults, so these values
        /// replace whatever the base left in the lists.
        /// </summary>
        public TM252Profile() {
            SetDefaultParam();
        }
        public TM252Profile(ProfileBase src) {
            // Copy runs after the defaults; in the other order, SetDefaultParam's Clear calls
            // would discard the copied button lists.
            SetDefaultParam();
            this.Copy(src);
        }
        public TM252Profile(int _id, byte _profileId, string _name, bool _isOnBoard) : base(_id, _profileId, _name, _isOnBoard) {
            SetDefaultParam();
        }

        public override void SetDefaultParam() {
            // The count bounds both loops. Every index from 0 to 10 has a case, so each list ends
            // with exactly 11 entries and the default branches are never reached.
            KeyButtonCount = 11;
            // Clearing first keeps a repeated call from appending a second set of buttons.
            buttonsParam.Clear();
            for (int i = 0; i < KeyButtonCount; i++) {
                // Each button gets a fresh array: bytes not set stay 0, and no two entries are
                // built from the same array.
                byte[] param = new byte[5];
                switch (i) {
                    case 0:
                    case 1:
                    case 2:
                        // Indices 0-2 become key ids 1-3 with the first byte equal to the key id;
                        // for example, index 1 gives key 2 with byte 2. From index 3 on, the list
                        // index and the key id no longer match.
                        param[0] = (byte)(i + 0x01);//LButton
                        buttonsParam.Add(new ProfileButtonParam(i + 0x01, (byte)(FUNCTION_ID.MOUSE_LEFT), param));
                        break;
                    case 3:
                        param[0] = 0x01;//LButton
                        buttonsParam.Add(new ProfileButtonParam(0x0A, (byte)(FUNCTION_ID.MOUSE_FORWARD), param));
                        break;
                    case 4:
                        param[0] = 0xFF;//RButton
                        buttonsParam.Add(new ProfileButtonParam(0x0B, (byte)(FUNCTION_ID.MOUSE_FORWARD), param));
                        break;
                    case 5:
                        // 77 is 0x4D, the byte GetSelectedFunctionItem looks for to return 10 for
                        // game mode.
                        param[0] = 77;
                        buttonsParam.Add(new ProfileButtonParam(0x0E, (byte)(FUNCTION_ID.GAME_MODE), param));
                        break;
                    case 6:
                        // Key 0x20 gets FN_SWITCH here and DISABLE in the Fn list, both with an
                        // all-zero array.
                        buttonsParam.Add(new ProfileButtonParam(0x20, (byte)FUNCTION_ID.FN_SWITCH, param));
                        break;
                    case 7:
                        param[0] = 0x5;
                        buttonsParam.Add(new ProfileButtonParam(0x10, (byte)(FUNCTION_ID.MOUSE_LEFT), param));
                        break;
                    case 8:
                        param[0] = 0x4;
                        buttonsParam.Add(new ProfileButtonParam(0x11, (byte)(FUNCTION_ID.MOUSE_LEFT), param));
                        break;
                    case 9:  // DPI UP
                        param[0] = 0x01;
                        // Bytes 0x01, 0x94 read as the 16-bit value 404, one of the three DPI_LOOP
                        // values mapped to item 8.
                        param[1] = 0x94;
                        buttonsParam.Add(new ProfileButtonParam(0x12, (byte)(FUNCTION_ID.DPI_LOOP), param));
                        break;
                    case 10: // DPI Down
                        param[0] = 0x08;
                        // Macro type 8 with second byte 7, a pair the macro check maps to item 8.
                        param[1] = 0x07;
                        buttonsParam.Add(new ProfileButtonParam(0x13, (byte)(FUNCTION_ID.MACRO), param));
                        break;
                    default:
                        break;
                }
            }
            // The Fn list is rebuilt from new arrays rather than copied from buttonsParam, so the
            // two layers never hold the same array.
            fnButtonsParam.Clear();
            for (int i = 0; i < KeyButtonCount; i++) {
                byte[] param = new byte[5];
                switch (i) {
                    case 0:
                    case 1:
                    case 2:
                        param[0] = (byte)(i + 0x01);//LButton
                        fnButtonsParam.Add(new ProfileButtonParam(i + 0x01, (byte)(FUNCTION_ID.MOUSE_LEFT), param));
                        break;
                    case 3:
                        param[0] = 0x01;//LButton
                        // Only the Fn-layer right-button entries set the third byte, to 0x10; the
                        // normal-layer entries for keys 0x0A and 0x0B leave it 0.
                        param[2] = 0x10;
                        fnButtonsParam.Add(new ProfileButtonParam(0x0A, (byte)(FUNCTION_ID.MOUSE_RIGHT), param));
                        break;
                    case 4:
                        param[0] = 0xFF;//RButton
                        param[2] = 0x10;
                        fnButtonsParam.Add(new ProfileButtonParam(0x0B, (byte)(FUNCTION_ID.MOUSE_RIGHT), param));
                        break;
                    case 5:
                        param[0] = 77;
                        fnButtonsParam.Add(new ProfileButtonParam(0x0E, (byte)(FUNCTION_ID.GAME_MODE), param));
                        break;
                    case 6:
                        fnButtonsParam.Add(new ProfileButtonParam(0x20, (byte)FUNCTION_ID.DISABLE, param));
                        break;
                    case 7:
                        param[0] = 0x5;
                        fnButtonsParam.Add(new ProfileButtonParam(0x10, (byte)(FUNCTION_ID.MOUSE_LEFT), param));
                        break;
                    case 8:
                        param[0] = 0x4;
                        fnButtonsParam.Add(new ProfileButtonParam(0x11, (byte)(FUNCTION_ID.MOUSE_LEFT), param));
                        break;
                    case 9:  // DPI UP
                        param[0] = 0x01;
                        param[1] = 0x94;
                        fnButtonsParam.Add(new ProfileButtonParam(0x12, (byte)(FUNCTION_ID.DPI_LOOP), param));
                        break;
                    case 10: // DPI Down
                        param[0] = 0x08;
                        param[1] = 0x07;
                        fnButtonsParam.Add(new ProfileButtonParam(0x13, (byte)(FUNCTION_ID.MACRO), param));
                        break;
                    default:
                        break;
                }
            }
            // Three levels and activeStage 2; dpiList below gets each level's value twice in a
            // row, six entries in all.
            dpiParam.levelCount = 3;
            dpiParam.activeStage = 2;
            dpiParam.speed = 0;
            dpiParam.rate = 8;
            dpiParam.dpiList.Clear();
            dpiParam.dpiList.Add(600/*DPI1_DEFAULT*/);
            dpiParam.dpiList.Add(600/*DPI1_DEFAULT*/);
            dpiParam.dpiList.Add(1200/*DPI2_DEFAULT*/);
            dpiParam.dpiList.Add(1200/*DPI2_DEFAULT*/);
            dpiParam.dpiList.Add(2400/*DPI3_DEFAULT*/);
            dpiParam.dpiList.Add(2400/*DPI3_DEFAULT*/);
        }

        /// <summary>
        /// Id is the list index, not the key id: Id 3 returns key 0x0A, which on the Fn layer is
        /// MOUSE_RIGHT with third byte 0x10. Any Id outside 0-10 has no case and returns null.
        /// </summary>
        public override ProfileKeyButtonParam GetDefaultKeyButtonParam(int Id, bool fnLayer) {
            ProfileKeyButtonParam param = null;
            // Every call builds a new array and a new entry, so a caller can change the result
            // without altering the profile's lists.
            byte[] param_byte = new byte[5];
            switch (Id) {
                case 0:
                case 1:
                case 2:
                    param_byte[0] = (byte)(Id + 1);//LButton
                    param = new ProfileButtonParam(Id + 1, (byte)(FUNCTION_ID.MOUSE_LEFT), param_byte);
                    break;
                case 3:
                    if (fnLayer) {
                        param_byte[0] = 1;
                        param_byte[2] = 0x10;
                        param = new ProfileButtonParam(0xA, (byte)(FUNCTION_ID.MOUSE_RIGHT), param_byte);
                    } else {
                        param_byte[0] = 0x01;
                        param = new ProfileButtonParam(0x0A, (byte)(FUNCTION_ID.MOUSE_FORWARD), param_byte);
                    }
                    break;
                case 4:
                    if (fnLayer) {
                        param_byte[0] = 0xff;
                        param_byte[2] = 0x10;
                        param = new ProfileButtonParam(0xB, (byte)(FUNCTION_ID.MOUSE_RIGHT), param_byte);
                    } else {

                        param_byte[0] = 0xFF;
                        param = new ProfileButtonParam(0x0B, (byte)(FUNCTION_ID.MOUSE_FORWARD), param_byte);
                    }
                    break;
                case 5:
                    param_byte[0] = 77;
                    param = new ProfileButtonParam(0x0E, (byte)(FUNCTION_ID.GAME_MODE), param_byte);
                    break;
                case 6:
                    if (!fnLayer) {
                        param = new ProfileButtonParam(0x20, (byte)FUNCTION_ID.FN_SWITCH, param_byte);
                    } else {
                        param = new ProfileButtonParam(0x20, (byte)FUNCTION_ID.DISABLE, param_byte);
                    }
                    break;
                case 7:
                    param_byte[0] = 0x5;
                    param = new ProfileButtonParam(0x10, (byte)(FUNCTION_ID.MOUSE_LEFT), param_byte);
                    break;
                case 8:
                    param_byte[0] = 0x4;
                    param = new ProfileButtonParam(0x11, (byte)(FUNCTION_ID.MOUSE_LEFT), param_byte);
                    break;
                case 9:  // DPI UP
                    param_byte[0] = 0x01;
                    param_byte[1] = 0x94;
                    param = new ProfileButtonParam(0x12, (byte)(FUNCTION_ID.DPI_LOOP), param_byte);
                    break;
                case 10: // DPI Down
                    param_byte[0] = 0x08;
                    param_byte[1] = 0x07;
                    param = new ProfileButtonParam(0x13, (byte)(FUNCTION_ID.MACRO), param_byte);
                    break;
            }
            return param;
        }
    }
}
