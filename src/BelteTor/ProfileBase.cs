using System;
using System.Collections.Generic;

namespace BelteTor {
    /// <summary>
    /// A stored profile: its id, the profile slot on the mouse, its name and whether it lives on
    /// the mouse.
    /// </summary>
    [Serializable]
    public class ProfileBase {
        public int id;
        public byte profileId;
        public string name;
        public bool isOnBoard;

        public ProfileBase() {
        }
        public ProfileBase(int _id, byte _profileId, string _name, bool _isOnBoard) {
            id = _id;
            profileId = _profileId;
            name = _name;
            isOnBoard = _isOnBoard;
        }

        public virtual void SetDefaultParam() {
        }

        /// <summary>
        /// Takes over what src holds. Derived profiles copy their own data too, so that the two
        /// profiles share nothing afterwards.
        /// </summary>
        public virtual void Copy(ProfileBase src) {
            id = src.id;
            profileId = src.profileId;
            name = src.name;
            isOnBoard = src.isOnBoard;
        }
    }

    /// <summary>
    /// One button of a profile.
    /// </summary>
    [Serializable]
    public class ProfileKeyButtonParam {
        public int keyId;
        public byte functionId;
        public byte[] param;
    }

    [Serializable]
    public class ProfileButtonParam : ProfileKeyButtonParam {
        public ProfileButtonParam(int _keyId, byte _functionId, byte[] _param) {
            keyId = _keyId;
            functionId = _functionId;
            param = _param;
        }
    }

    /// <summary>
    /// DPI settings of a profile: levelCount levels, the active one, speed, report rate and the
    /// DPI values.
    /// </summary>
    [Serializable]
    public class DpiParam {
        public int levelCount;
        public int activeStage;
        public int speed;
        public int rate;
        public List<int> dpiList = new List<int>();
    }

    /// <summary>
    /// Profile of a DPI mouse: the buttons of the normal and the fn layer, and the DPI settings.
    /// </summary>
    [Serializable]
    public class TgDpiMouseProfile : ProfileBase {
        public int KeyButtonCount;
        public List<ProfileKeyButtonParam> buttonsParam = new List<ProfileKeyButtonParam>();
        public List<ProfileKeyButtonParam> fnButtonsParam = new List<ProfileKeyButtonParam>();
        public DpiParam dpiParam = new DpiParam();

        public TgDpiMouseProfile() {
        }
        public TgDpiMouseProfile(int _id, byte _profileId, string _name, bool _isOnBoard) : base(_id, _profileId, _name, _isOnBoard) {
        }

        /// <summary>
        /// The factory setting of one button; null where the profile has none.
        /// </summary>
        public virtual ProfileKeyButtonParam GetDefaultKeyButtonParam(int Id, bool fnLayer) {
            return null;
        }

        public override void Copy(ProfileBase src) {
            base.Copy(src);
            TgDpiMouseProfile dpiSrc = src as TgDpiMouseProfile;
            if (dpiSrc == null)
                return;
            KeyButtonCount = dpiSrc.KeyButtonCount;
            buttonsParam = dpiSrc.buttonsParam.ConvertAll(CopyButton);
            fnButtonsParam = dpiSrc.fnButtonsParam.ConvertAll(CopyButton);
            dpiParam = new DpiParam();
            dpiParam.levelCount = dpiSrc.dpiParam.levelCount;
            dpiParam.activeStage = dpiSrc.dpiParam.activeStage;
            dpiParam.speed = dpiSrc.dpiParam.speed;
            dpiParam.rate = dpiSrc.dpiParam.rate;
            dpiParam.dpiList = new List<int>(dpiSrc.dpiParam.dpiList);
        }

        static ProfileKeyButtonParam CopyButton(ProfileKeyButtonParam button) {
            return new ProfileButtonParam(button.keyId, button.functionId, (byte[])button.param.Clone());
        }
    }
}
