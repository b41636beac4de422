/*
 * Wireless TM252 device that adds settable dongle name and path strings and uses TM252ProfileWL
 * both for the default profile set by the object constructor and for each profile created through
 * NewProfile.
 */
namespace BelteTor {
    public class TM252WL : TM252, IWireless {
        private string dongleName = null;
        private string donglePath = null;

        public TM252WL() : base() { }
        public TM252WL(object obj) : base(obj) {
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
