/*
 * Describes one mouse model to the rest of the program by subclassing TgDpiMouse and supplying
 * model-specific pieces through overrides. The factory overrides make the base code create
 * TM252Profile and TM252ButtonParam objects instead of generic ones. GetKeyIndex and
 * HidValueToKeyId turn button enum values and HID key values into the same compact key numbers.
 * GetKeyDefaultFunction builds the factory binding for a key on a given layer.
 * InitButtonLabelPosition fills the geometry used to place button labels. TM252_2 reuses all of
 * this with a different product ID and a different default profile.
 */
using System;
using System.Windows;

using System.Windows.Media.Imaging;

using System.Runtime.Serialization;
using CaldeLor;

namespace BelteTor
{
    public class TM252 : TgDpiMouse, IDpi, IBattery
    {
        /// <summary>
        /// Pairs each selectable value 0 to 19 with a LANG_INDEX string ID for display. Entries 4
        /// and 6 share Backward_Button, and 5 and 7 share Forward_Button, so two values show the
        /// same label.
        /// </summary>
        LIST_STRING_ID_PARAM[] _btn_lang_id_list =
        {
             new LIST_STRING_ID_PARAM(0,(int)LANG_INDEX.Disable),
             new LIST_STRING_ID_PARAM(1,(int)LANG_INDEX.Left_Button_Click),
             new LIST_STRING_ID_PARAM(2,(int)LANG_INDEX.Right_Button_Click),
             new LIST_STRING_ID_PARAM(3,(int)LANG_INDEX.Middle_Button_Click),
             new LIST_STRING_ID_PARAM(4,(int)LANG_INDEX.Backward_Button),
             new LIST_STRING_ID_PARAM(5,(int)LANG_INDEX.Forward_Button),
             new LIST_STRING_ID_PARAM(6,(int)LANG_INDEX.Backward_Button),
             new LIST_STRING_ID_PARAM(7,(int)LANG_INDEX.Forward_Button),
             new LIST_STRING_ID_PARAM(8,(int)LANG_INDEX.DPI_Stage_Down),
             new LIST_STRING_ID_PARAM(9,(int)LANG_INDEX.DPI_Stage_Up),
             new LIST_STRING_ID_PARAM(10,(int)LANG_INDEX.Scroll_Up),
             new LIST_STRING_ID_PARAM(11,(int)LANG_INDEX.Scroll_Down),
             new LIST_STRING_ID_PARAM(12,(int)LANG_INDEX.Scroll_Left),
             new LIST_STRING_ID_PARAM(13,(int)LANG_INDEX.Scroll_Right),
             new LIST_STRING_ID_PARAM(14,(int)LANG_INDEX.Sniper),
             new LIST_STRING_ID_PARAM(15,(int)LANG_INDEX.Switch_Lighting),
             new LIST_STRING_ID_PARAM(16,(int)LANG_INDEX.Virtual_Cursor_Left),
             new LIST_STRING_ID_PARAM(17,(int)LANG_INDEX.Virtual_Cursor_Right),
             new LIST_STRING_ID_PARAM(18,(int)LANG_INDEX.Virtual_Cursor_Up),
             new LIST_STRING_ID_PARAM(19,(int)LANG_INDEX.Virtual_Cursor_Down),
        };

        /// <summary>
        /// Passes 0x260D and 0xF113 to the base as _vid and _pid and sets nothing else, so
        /// profileDefalut, productImage and productName stay at whatever the base leaves them. Only
        /// the constructors taking obj fill those in.
        /// </summary>
        public TM252() : base(0x260D, 0xF113)
        {
        }

        public TM252(ushort _vid, ushort _pid) : base(_vid, _pid)
        {
        }

        public TM252(object obj) : base(0x260D, 0xF113, obj)
        {
            // Replaces the array from the field initializer with a new array holding the same
            // twenty entries, so this instance gets its own copy.
            _btn_lang_id_list = new LIST_STRING_ID_PARAM[]
            {
             new LIST_STRING_ID_PARAM(0,(int)LANG_INDEX.Disable),
             new LIST_STRING_ID_PARAM(1,(int)LANG_INDEX.Left_Button_Click),
             new LIST_STRING_ID_PARAM(2,(int)LANG_INDEX.Right_Button_Click),
             new LIST_STRING_ID_PARAM(3,(int)LANG_INDEX.Middle_Button_Click),
             new LIST_STRING_ID_PARAM(4,(int)LANG_INDEX.Backward_Button),
             new LIST_STRING_ID_PARAM(5,(int)LANG_INDEX.Forward_Button),
             new LIST_STRING_ID_PARAM(6,(int)LANG_INDEX.Backward_Button),
             new LIST_STRING_ID_PARAM(7,(int)LANG_INDEX.Forward_Button),
             new LIST_STRING_ID_PARAM(8,(int)LANG_INDEX.DPI_Stage_Down),
             new LIST_STRING_ID_PARAM(9,(int)LANG_INDEX.DPI_Stage_Up),
             new LIST_STRING_ID_PARAM(10,(int)LANG_INDEX.Scroll_Up),
             new LIST_STRING_ID_PARAM(11,(int)LANG_INDEX.Scroll_Down),
             new LIST_STRING_ID_PARAM(12,(int)LANG_INDEX.Scroll_Left),
             new LIST_STRING_ID_PARAM(13,(int)LANG_INDEX.Scroll_Right),
             new LIST_STRING_ID_PARAM(14,(int)LANG_INDEX.Sniper),
             new LIST_STRING_ID_PARAM(15,(int)LANG_INDEX.Switch_Lighting),
             new LIST_STRING_ID_PARAM(16,(int)LANG_INDEX.Virtual_Cursor_Left),
             new LIST_STRING_ID_PARAM(17,(int)LANG_INDEX.Virtual_Cursor_Right),
             new LIST_STRING_ID_PARAM(18,(int)LANG_INDEX.Virtual_Cursor_Up),
             new LIST_STRING_ID_PARAM(19,(int)LANG_INDEX.Virtual_Cursor_Down),
            };
            // A fresh TM252Profile becomes the default profile for this device. TM252_2 later
            // swaps it for its own profile type.
            profileDefalut = new TM252Profile();
            // Loads the product picture as a pack URI resource from the TM252 assembly's Images
            // folder. A missing resource surfaces when the image is used, not as a null here.
            productImage = new BitmapImage(new Uri("pack://application:,,,/TM252;component/Images/TM252.png"));
            // The display name is "Z10", which differs from the class name.
            productName = "Z10";
        }

        /// <summary>
        /// Same setup as the obj constructor but with caller-supplied IDs. TM252_2 reaches this
        /// path, so its default profile is first set here and then overwritten.
        /// </summary>
        public TM252(ushort _vid, ushort _pid, object obj) : base(_vid, _pid, obj)
        {
            _btn_lang_id_list = new LIST_STRING_ID_PARAM[]
            {
             new LIST_STRING_ID_PARAM(0,(int)LANG_INDEX.Disable),
             new LIST_STRING_ID_PARAM(1,(int)LANG_INDEX.Left_Button_Click),
             new LIST_STRING_ID_PARAM(2,(int)LANG_INDEX.Right_Button_Click),
             new LIST_STRING_ID_PARAM(3,(int)LANG_INDEX.Middle_Button_Click),
             new LIST_STRING_ID_PARAM(4,(int)LANG_INDEX.Backward_Button),
             new LIST_STRING_ID_PARAM(5,(int)LANG_INDEX.Forward_Button),
             new LIST_STRING_ID_PARAM(6,(int)LANG_INDEX.Backward_Button),
             new LIST_STRING_ID_PARAM(7,(int)LANG_INDEX.Forward_Button),
             new LIST_STRING_ID_PARAM(8,(int)LANG_INDEX.DPI_Stage_Down),
             new LIST_STRING_ID_PARAM(9,(int)LANG_INDEX.DPI_Stage_Up),
             new LIST_STRING_ID_PARAM(10,(int)LANG_INDEX.Scroll_Up),
             new LIST_STRING_ID_PARAM(11,(int)LANG_INDEX.Scroll_Down),
             new LIST_STRING_ID_PARAM(12,(int)LANG_INDEX.Scroll_Left),
             new LIST_STRING_ID_PARAM(13,(int)LANG_INDEX.Scroll_Right),
             new LIST_STRING_ID_PARAM(14,(int)LANG_INDEX.Sniper),
             new LIST_STRING_ID_PARAM(15,(int)LANG_INDEX.Switch_Lighting),
             new LIST_STRING_ID_PARAM(16,(int)LANG_INDEX.Virtual_Cursor_Left),
             new LIST_STRING_ID_PARAM(17,(int)LANG_INDEX.Virtual_Cursor_Right),
             new LIST_STRING_ID_PARAM(18,(int)LANG_INDEX.Virtual_Cursor_Up),
             new LIST_STRING_ID_PARAM(19,(int)LANG_INDEX.Virtual_Cursor_Down),
            };
            profileDefalut = new TM252Profile();
            productImage = new BitmapImage(new Uri("pack://application:,,,/TM252;component/Images/TM252.png"));
            productName = "Z10";
        }

        /// <summary>
        /// Lets base code create profiles without knowing the model. Each one is a TM252Profile
        /// built from the given id, profile slot, name and on-board flag.
        /// </summary>
        public override ProfileBase NewProfile(int _id, byte _profileId, string _name, bool _isOnBoard)
        {
            return new TM252Profile(_id, _profileId, _name, _isOnBoard);
        }

        /// <summary>
        /// Copy-style factory: the new TM252Profile is built from an existing profile, whichever
        /// subclass it is.
        /// </summary>
        public override ProfileBase NewProfile(ProfileBase src)
        {
            return new TM252Profile(src);
        }

        /// <summary>
        /// Supplies the model's parameter container for key bindings.
        /// </summary>
        public override KeyButtonParamBase NewKeyParameters()
        {
            return new TM252ButtonParam();
        }
        /// <summary>
        /// Forwards every argument unchanged, including the optional custom and fn-layer flags, to
        /// TM252ButtonParam.
        /// </summary>
        public override ButtonParam NewButtonParam(int _id, int _keyId, byte _functionId, byte[] _param,
                                        DeviceBase _device, bool _isCustom = false, bool _fnLayer = false)
        {
            return new TM252ButtonParam(_id, _keyId, _functionId, _param, _device, _isCustom, _fnLayer);
        }
        /// <summary>
        /// Returns the field itself, not a copy, so changing an element through this property
        /// changes the list for this device.
        /// </summary>
        public override LIST_STRING_ID_PARAM[] btn_lang_id_list
        {
            get
            {
                return _btn_lang_id_list;
            }
        }

        /// <summary>
        /// Maps a BUTTON_ID to a key number from 0 to 10, or -1 for any button this model does not
        /// list, including BUTTON_8 and BUTTON_9. The numbers 5 and 7 to 10 match what
        /// HidValueToKeyId returns for the same physical buttons.
        /// </summary>
        public override int GetKeyIndex(int id)
        {
            switch ((BUTTON_ID)id)
            {
                case BUTTON_ID.BUTTON_1:
                case BUTTON_ID.BUTTON_2:
                case BUTTON_ID.BUTTON_3:
                    {
                        // The first three buttons rely on their enum order. A button whose enum
                        // value is v becomes key v - 1, so they take the slots before the fixed 3.
                        id = id - 1;
                    }
                    break;
                case BUTTON_ID.WHEEL_CLICK_TILT_RIGHT:
                    {//Z轴右滚
                        id = 3;
                    }
                    break;
                case BUTTON_ID.WHEEL_CLICK_TILT_LEFT:
                    {//Z轴左滚
                        id = 4;
                    }
                    break;
                case BUTTON_ID.BUTTON_ON_BOTTOM:
                    {//背按
                        id = 5;
                    }
                    break;
                case BUTTON_ID.BUTTON_QUARTERDPI:
                    {
                        id = 6;
                    }
                    break;
                case BUTTON_ID.SCROLL_LEFT:
                    {
                        id = 7;
                    }
                    break;
                case BUTTON_ID.SCROLL_RIGHT:
                    {
                        id = 8;
                    }
                    break;
                case BUTTON_ID.BUTTON_DPI_SWITCH:
                    {
                        id = 9;
                    }
                    break;
                case BUTTON_ID.BUTTON_DPI_INC:
                    {
                        id = 10;
                    }
                    break;
                default:
                    // Unknown buttons give -1. Callers using the result as an index must check for
                    // it first.
                    id = -1;
                    break;
            }
            return id;
        }

        /// <summary>
        /// Turns a raw HID key value into the same key numbers GetKeyIndex uses, for the five
        /// buttons that report through these values. Anything else stays -1.
        /// </summary>
        protected override int HidValueToKeyId(int value)
        {
            int keyid = -1;
            switch ((HID_KEY_VALUE)value)
            {
                case HID_KEY_VALUE.POLLING_RATE_Key_on_Bottom://背按
                    keyid = 5;
                    break;
                case HID_KEY_VALUE.POLLING_RATE_X_scroll_left://x轴左滚
                    keyid = 7;
                    break;
                case HID_KEY_VALUE.POLLING_RATE_X_scroll_right://x轴右滚
                    keyid = 8;
                    break;
                case HID_KEY_VALUE.POLLING_RATE_dpi_switch:
                    keyid = 9;
                    break;
                case HID_KEY_VALUE.POLLING_RATE_dpi_plus:
                    keyid = 10;
                    break;
                default:
                    break;
            }
            return keyid;
        }

        /// <summary>
        /// Builds the factory binding for one key on one layer. keyId is cast to byte, so values
        /// above 255 wrap. Only layer 0 is treated specially. Every other layer value, whatever it
        /// is, takes the else branches.
        /// </summary>
        public override KeyButtonParam GetKeyDefaultFunction(int keyId, byte layer)
        {
            KeyButtonParam param = new KeyButtonParam();
            param.keyId = (byte)keyId;
            switch ((BUTTON_ID)keyId)
            {
                case BUTTON_ID.BUTTON_1:
                case BUTTON_ID.BUTTON_2:
                case BUTTON_ID.BUTTON_3:
                    {
                        // All three main buttons share the MOUSE_LEFT function and are told apart
                        // only by param[0], which holds their own keyId.
                        param.functionId = (byte)FUNCTION_ID.MOUSE_LEFT;
                        param.param[0] = (byte)keyId;
                    }
                break;
                // BUTTON_8 and BUTTON_9 get multimedia defaults here even though GetKeyIndex
                // returns -1 for them.
                case BUTTON_ID.BUTTON_8:
                    param.functionId = (byte)FUNCTION_ID.MULTIMEDIA_NEXT;
                    break;
                case BUTTON_ID.BUTTON_9:
                    param.functionId = (byte)FUNCTION_ID.MULTIMEDIA_PREVIOUS;
                    break;
                case BUTTON_ID.WHEEL_CLICK_TILT_RIGHT:
                    {
                        // Only layer 0 gets MOUSE_FORWARD. Every other layer value gets
                        // MOUSE_RIGHT, with param[2] set to 16. The two tilts differ only in
                        // param[0]: 1 for right, 0xff for left.
                        if (layer == 0)
                        {
                            param.param[0] = 1;
                            param.functionId = (byte)FUNCTION_ID.MOUSE_FORWARD;
                        }
                        else
                        {
                            param.param[0] = 1;
                            param.param[2] = 16;
                            param.functionId = (byte)FUNCTION_ID.MOUSE_RIGHT;
                        }
                    }
                    break;
                case BUTTON_ID.WHEEL_CLICK_TILT_LEFT:
                    {
                        if (layer == 0)
                        {
                            param.param[0] = 0xff;
                            param.functionId = (byte)FUNCTION_ID.MOUSE_FORWARD;
                        }
                        else
                        {
                            param.param[0] = 0xff;
                            param.param[2] = 16;
                            param.functionId = (byte)FUNCTION_ID.MOUSE_RIGHT;
                        }
                    }
                    break;
                case BUTTON_ID.BUTTON_ON_BOTTOM:                                //背按
                        param.functionId = (byte)FUNCTION_ID.GAME_MODE;
                        param.param[0] = 77;
                    break;
                // The horizontal scroll keys reuse the MOUSE_LEFT function like the main buttons:
                // 5 is the scroll-left value and 4 the scroll-right value in param[0].
                case BUTTON_ID.SCROLL_LEFT:
                    param.functionId = (byte)FUNCTION_ID.MOUSE_LEFT;
                    param.param[0] = 5;
                    break;
                case BUTTON_ID.SCROLL_RIGHT:
                    param.functionId = (byte)FUNCTION_ID.MOUSE_LEFT;
                    param.param[0] = 4;
                    break;
                // These keys need two parameter bytes, param[0] and param[1]. param[2] stays as
                // the new KeyButtonParam left it.
                case BUTTON_ID.BUTTON_DPI_INC:
                    param.functionId = (byte)FUNCTION_ID.MACRO;
                    param.param[0] = 8;
                    param.param[1] = 7;
                    break;
                case BUTTON_ID.BUTTON_DPI_SWITCH:
                    param.functionId = (byte)FUNCTION_ID.DPI_LOOP;
                    param.param[0] = 1;
                    param.param[1] = 148;
                    break;
                case BUTTON_ID.BUTTON_QUARTERDPI:
                    {
                        // FN_SWITCH applies only on layer 0. On any other layer this key gets
                        // DISABLE.
                        if (layer == 0)
                        {
                            param.functionId = (byte)FUNCTION_ID.FN_SWITCH;
                        }
                        else
                        {
                            param.functionId = (byte)FUNCTION_ID.DISABLE;
                        }
                    }
                    break;

                // Keys with no case keep only keyId. functionId and param are whatever
                // KeyButtonParam's constructor set.
                default:
                    break;
            }
            return param;
        }

        /// <summary>
        /// Builds the ten label slots used to draw button captions around the product picture.
        /// rcLabel is a WPF Rect given as x, y, width, height, so slot 1's box spans x 270 to 440.
        /// The other points are stored in slot-relative values, some negative. The order of the
        /// slots follows the key numbers from GetKeyIndex for 0 to 9.
        /// </summary>
        protected override void InitButtonLabelPosition()
        {
            labelPositions = new ButtonLablePosition[10];
            //左键
            labelPositions[0] = new ButtonLablePosition(1, 1, 120, HorizontalAlignment.Left);
            labelPositions[0].rcLabel = new Rect(-15, 20, 130, 40);
            labelPositions[0].ptText = new Point(15, 25);
            // Each full slot sets a big and a small point and a polyline, ptLine, of two or three
            // points that joins the caption to the part of the mouse it names.
            labelPositions[0].ptBigPoint = new Point(180, 40);
            labelPositions[0].ptSmallPoint = new Point(10, 42);
            labelPositions[0].ptLine = new Point[2];
            labelPositions[0].ptLine[0] = new Point(16, 45);
            labelPositions[0].ptLine[1] = new Point(180, 45);
            //右键
            labelPositions[1] = new ButtonLablePosition(2, 2, 120, HorizontalAlignment.Right);
            // Right-aligned captions sit on the right side at x 270. Left-aligned ones start at x
            // -15, so their box begins just off the left edge.
            labelPositions[1].rcLabel = new Rect(250 + 20, 20, 170, 40);
            labelPositions[1].ptText = new Point(0, 25);
            labelPositions[1].ptBigPoint = new Point(-5, 40);
            labelPositions[1].ptSmallPoint = new Point(170, 42);
            labelPositions[1].ptLine = new Point[2];
            labelPositions[1].ptLine[0] = new Point(2, 45);
            labelPositions[1].ptLine[1] = new Point(170, 45);
            //滚轮
            labelPositions[2] = new ButtonLablePosition(3, 3, 100, HorizontalAlignment.Left);
            labelPositions[2].rcLabel = new Rect(-15, 110, 223, 40);
            labelPositions[2].ptText = new Point(15, -1);
            labelPositions[2].ptBigPoint = new Point(235, -25);
            labelPositions[2].ptSmallPoint = new Point(10, 17);
            labelPositions[2].ptLine = new Point[3];
            labelPositions[2].ptLine[0] = new Point(16, 20);
            labelPositions[2].ptLine[1] = new Point(170, 20);
            labelPositions[2].ptLine[2] = new Point(235, -18);

            //Z轴右滚
            labelPositions[3] = new ButtonLablePosition(4, 10, 90, HorizontalAlignment.Right);
            // The two tilt captions share all geometry except their vertical place. The box y is
            // 80 for the right tilt and 145 for the left tilt, 65 apart, with a small shift in the
            // big point and the first line point.
            labelPositions[3].rcLabel = new Rect(200 + 16, 80, 225, 40);
            labelPositions[3].ptText = new Point(0, 30);
            labelPositions[3].ptBigPoint = new Point(0 + 4, -27);
            labelPositions[3].ptSmallPoint = new Point(223, 47);
            labelPositions[3].ptLine = new Point[3];
            labelPositions[3].ptLine[0] = new Point(0 + 6, -24);
            labelPositions[3].ptLine[1] = new Point(100, 50);
            labelPositions[3].ptLine[2] = new Point(223, 50);

            //Z轴左滚
            labelPositions[4] = new ButtonLablePosition(5, 11, 90, HorizontalAlignment.Right);
            labelPositions[4].rcLabel = new Rect(200 + 16, 145, 225, 40);
            labelPositions[4].ptText = new Point(0, 30);
            labelPositions[4].ptBigPoint = new Point(0 + 4, -24);
            labelPositions[4].ptSmallPoint = new Point(223, 47);
            labelPositions[4].ptLine = new Point[3];
            labelPositions[4].ptLine[0] = new Point(0 + 6, -20);
            labelPositions[4].ptLine[1] = new Point(100, 50);
            labelPositions[4].ptLine[2] = new Point(223, 50);
            //背按

            labelPositions[5] = new ButtonLablePosition(6, 14, 85, HorizontalAlignment.Left);
            // 230 - 51 puts the bottom-button caption box at y 179. Its three-point line ends
            // above the box, at y -23 relative to the slot.
            labelPositions[5].rcLabel = new Rect(-15, 230 - 51, 140, 40);
            labelPositions[5].ptText = new Point(15, -1);
            labelPositions[5].ptBigPoint = new Point(120, -28);
            labelPositions[5].ptSmallPoint = new Point(10, 17);
            labelPositions[5].ptLine = new Point[3];
            labelPositions[5].ptLine[0] = new Point(16, 20);
            labelPositions[5].ptLine[1] = new Point(125 - 25, 20);
            labelPositions[5].ptLine[2] = new Point(125, -23);

            //X轴左滚
            labelPositions[6] = new ButtonLablePosition(8, 16, 100, HorizontalAlignment.Left);
            // Slots 6 to 9 get only a label box, the same 179-high box as slot 5, and no text, dot
            // or line points.
            labelPositions[6].rcLabel = new Rect(-15, 230 - 51, 140, 40);
            //X轴右滚
            labelPositions[7] = new ButtonLablePosition(9, 17, 100, HorizontalAlignment.Left);
            labelPositions[7].rcLabel = new Rect(-15, 230 - 51, 140, 40);
            //DPI开关
            labelPositions[8] = new ButtonLablePosition(10, 18, 100, HorizontalAlignment.Left);
            labelPositions[8].rcLabel = new Rect(-15, 230 - 51, 140, 40);
            //DPI加
            labelPositions[9] = new ButtonLablePosition(11, 19, 100, HorizontalAlignment.Left);
            labelPositions[9].rcLabel = new Rect(-15, 230 - 51, 140, 40);

        }

        /// <summary>
        /// Gives callers that need a SerializationBinder a TgBinder for this model.
        /// </summary>
        public override SerializationBinder newBinder()
        {
            return new TgBinder();
        }
    }

    /// <summary>
    /// Variant of the same model that reuses all TM252 mapping, default-function and label logic.
    /// It changes only the product ID, 0x1091, and, when built with obj, the default profile type.
    /// </summary>
    public class TM252_2 : TM252
    {
        /// <summary>
        /// Like TM252(), this sets only the IDs. No default profile, image or name is assigned
        /// here.
        /// </summary>
        public TM252_2() : base(0x260D, 0x1091)
        {
        }

        public TM252_2(object obj) : base(0x260D, 0x1091, obj)
        {
            // Runs after the base constructor has already stored a TM252Profile and replaces it
            // with a TM252ProfileWL. The image and the "Z10" name set by the base constructor stay
            // the same.
            profileDefalut = new TM252ProfileWL();
        }
    }
}
