using System;

namespace BelteTor {
    /// <summary>
    /// A key's function: key id, function id and five param bytes.
    /// </summary>
    [Serializable]
    public class KeyButtonParamBase {
        public byte keyId;
        public byte functionId;
        public byte[] param = new byte[5];
    }

    /// <summary>
    /// The factory function of one key, as GetKeyDefaultFunction fills it.
    /// </summary>
    [Serializable]
    public class KeyButtonParam : KeyButtonParamBase {
    }

    /// <summary>
    /// A key's function as the settings screen edits it. The device is not serialized with it.
    /// </summary>
    [Serializable]
    public class ButtonParam : KeyButtonParamBase {
        public int id;
        public bool isCustom;
        public bool fnLayer;
        [NonSerialized]
        public DeviceBase device;

        public ButtonParam() {
        }
        public ButtonParam(int _id, int _keyId, byte _functionId, byte[] _param, DeviceBase _device, bool _isCustom = false, bool _fnLayer = false) {
            id = _id;
            keyId = (byte)_keyId;
            functionId = _functionId;
            param = _param;
            device = _device;
            isCustom = _isCustom;
            fnLayer = _fnLayer;
        }

        public int KeyId {
            get { return keyId; }
        }

        /// <summary>
        /// The settings-screen category of a function; -1 when the device lists none.
        /// </summary>
        public virtual int GetSelectedFunctionItem(int _FunctionId, byte[] _param) {
            return -1;
        }
    }

    /// <summary>
    /// One entry of a device's button list: a function byte and the LANG_INDEX number of its name.
    /// </summary>
    public class LIST_STRING_ID_PARAM {
        public byte param;
        public int stringId;

        public LIST_STRING_ID_PARAM(byte _param, int _stringId) {
            param = _param;
            stringId = _stringId;
        }
    }
}
