namespace BelteTor {
    /// <summary>
    /// Same as TM252WL, but both constructors hand the fixed ids 0x260D, 0x1091 to the base.
    /// </summary>
    public class TM252WL2 : TM252, IWireless {
        private string dongleName = null;
        private string donglePath = null;

        public TM252WL2() : base(0x260D, 0x1091) { }
        public TM252WL2(object obj) : base(0x260D, 0x1091, obj) {
            // Only this constructor sets the wireless default profile.
            profileDefalut = new TM252ProfileWL();
        }
        public override ProfileBase NewProfile(int _id, byte _profileId, string _name, bool _isOnBoard) {
            return new TM252ProfileWL(_id, _profileId, _name, _isOnBoard);
        }
        public string DongleName {
            get { return dongleName; }
            set { dongleName = value; }
        }
        public string DonglePath {
            get { return donglePath; }
            set { donglePath = value; }
        }
    }
}
