using System.Runtime.Serialization;

namespace BelteTor {
    /// <summary>
    /// A device the configuration program can show and configure. The program builds a device
    /// through the obj constructor; the other constructor only sets the ids.
    /// </summary>
    public abstract class DeviceBase {
        public readonly ushort vid;
        public readonly ushort pid;
        public ProfileBase profileDefalut;
        // An object, not a WPF ImageSource, so that the device classes load where WPF doesn't.
        public object productImage;
        public string productName;
        public ButtonLablePosition[] labelPositions;

        public DeviceBase(ushort _vid, ushort _pid) {
            vid = _vid;
            pid = _pid;
        }
        public DeviceBase(ushort _vid, ushort _pid, object obj) : this(_vid, _pid) {
            InitButtonLabelPosition();
        }

        public abstract ProfileBase NewProfile(int _id, byte _profileId, string _name, bool _isOnBoard);
        public abstract ProfileBase NewProfile(ProfileBase src);
        public abstract KeyButtonParamBase NewKeyParameters();
        public abstract ButtonParam NewButtonParam(int _id, int _keyId, byte _functionId, byte[] _param,
                                        DeviceBase _device, bool _isCustom = false, bool _fnLayer = false);
        public abstract LIST_STRING_ID_PARAM[] btn_lang_id_list { get; }
        public abstract int GetKeyIndex(int id);
        protected abstract int HidValueToKeyId(int value);
        public abstract KeyButtonParam GetKeyDefaultFunction(int keyId, byte layer);
        protected abstract void InitButtonLabelPosition();
        public abstract SerializationBinder newBinder();

        /// <summary>
        /// The key index of a key value the mouse reports; -1 for a value the device doesn't list.
        /// </summary>
        public int GetKeyIndexByHidValue(int value) {
            return HidValueToKeyId(value);
        }
    }

    /// <summary>
    /// A mouse with DPI levels; its profiles are TgDpiMouseProfile.
    /// </summary>
    public abstract class TgDpiMouse : DeviceBase {
        public TgDpiMouse(ushort _vid, ushort _pid) : base(_vid, _pid) {
        }
        public TgDpiMouse(ushort _vid, ushort _pid, object obj) : base(_vid, _pid, obj) {
        }
    }

    public interface IDpi {
    }

    public interface IBattery {
    }

    public interface IWireless {
        string DongleName { get; set; }
        string DonglePath { get; set; }
    }
}
