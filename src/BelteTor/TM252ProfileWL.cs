/*
 * Wireless TM252 profile whose SetDefaultParam builds the same eleven normal-layer buttons, eleven
 * Fn-layer buttons and three-level DPI table as TM252Profile, entry for entry. The constructors
 * have empty bodies. Each TM252Profile constructor calls the virtual SetDefaultParam, and the call
 * reaches this override, so the defaults come from here even during base construction.
 * GetDefaultKeyButtonParam is not overridden, so single-button defaults still come from
 * TM252Profile's switch; both copies of the tables and that switch have to change together.
 */
using System;

namespace BelteTor {
    /// <summary>
    /// Needs its own Serializable attribute because the one on TM252Profile does not carry over to
    /// subclasses.
    /// </summary>
    [Serializable]
    public class TM252ProfileWL : TM252Profile {
        /// <summary>
        /// By the time this empty body runs, the base constructor has already filled every list
        /// through the override.
        /// </summary>
        public TM252ProfileWL() {
        }
        /// <summary>
        /// TM252Profile(src) sets defaults through this class's override, then copies src over
        /// them.
        /// </summary>
        public TM252ProfileWL(ProfileBase src)
            : base(src) {
        }

        /// <summary>
        /// The base constructor passes the values up the chain and then calls the override below.
        /// </summary>
        public TM252ProfileWL(int _id, byte _profileId, string _name, bool _isOnBoard) : base(_id, _profileId, _name, _isOnBoard) {
        }

        /// <summary>
        /// Matches TM252Profile.SetDefaultParam.
        /// </summary>
        public override void SetDefaultParam() {
            // Eleven entries per layer, one for each index from 0 to 10; at this count the default
            // branches are never reached.
            KeyButtonCount = 11;
            // Clearing first makes a second call replace the set instead of appending to it.
            buttonsParam.Clear();
            for (int i = 0; i < KeyButtonCount; i++) {
                byte[] param = new byte[5];
                switch (i) {
                    case 0:
                    case 1:
                    case 2:
                        // Indices 0-2 map to key ids 1-3, each with its first byte equal to its
                        // key id. Index 3 onward uses the fixed ids 0x0A, 0x0B, 0x0E, 0x20, 0x10,
                        // 0x11, 0x12 and 0x13 in that order.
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
                        param[0] = 77;
                        buttonsParam.Add(new ProfileButtonParam(0x0E, (byte)(FUNCTION_ID.GAME_MODE), param));
                        break;
                    case 6:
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
                        // 0x01, 0x94 is the 16-bit value 404, which TM252ButtonParam's DPI_LOOP
                        // case maps to item 8.
                        param[1] = 0x94;
                        buttonsParam.Add(new ProfileButtonParam(0x12, (byte)(FUNCTION_ID.DPI_LOOP), param));
                        break;
                    case 10: // DPI Down
                        param[0] = 0x08;
                        param[1] = 0x07;
                        buttonsParam.Add(new ProfileButtonParam(0x13, (byte)(FUNCTION_ID.MACRO), param));
                        break;
                    default:
                        break;
                }
            }
            // The Fn layer is the same as above except at indices 3 and 4, which become
            // MOUSE_RIGHT with third byte 0x10, and index 6, which becomes DISABLE.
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
            // The DPI table gets three levels, activeStage 2, speed 0, rate 8, and six dpiList
            // entries, with each level's value added twice in a row.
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
    }
}
