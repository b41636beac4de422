/*
 * Checks the TM252 models: which profile type each model makes and its factory buttons and DPI
 * values, that a copied profile shares no data with its source, the per-layer factory functions,
 * the mapping from key ids and key values to list positions, the button name list, the settings
 * categories, and a save-and-load round trip through a device's binder. The tests share one key
 * order and one helper that makes an on-board profile. The last test only checks that the product
 * picture is embedded in the assembly.
 */
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using CaldeLor;
using Xunit;

namespace BelteTor.Tests {
    public class DeviceJobTests {
        /// <summary>
        /// Key ids in the order the profiles list their buttons, so a position here is a list
        /// position: 0x0E is at 5, which GetKeyIndex returns for BUTTON_ON_BOTTOM, and 0x10 and
        /// 0x11 are at 7 and 8, the two buttons the first test skips to.
        /// </summary>
        static readonly int[] KeyOrder = { 1, 2, 3, 0x0A, 0x0B, 0x0E, 0x20, 0x10, 0x11, 0x12, 0x13 };

        /// <summary>
        /// Id 1, slot 0, on board; the cast fails for a model whose profile isn't a
        /// TgDpiMouseProfile.
        /// </summary>
        static TgDpiMouseProfile NewProfile(DeviceBase device) {
            return (TgDpiMouseProfile)device.NewProfile(1, 0, "Profile 1", true);
        }

        [Fact]
        public void NewProfileGivesEachModelItsProfileWithFactoryButtonsAndDpi() {
            TgDpiMouseProfile wired = NewProfile(new TM252());
            Assert.IsType<TM252Profile>(wired);
            // Keys 0x10/0x11 hold 5/4 on the normal layer, as on every other table.
            Assert.Equal(new byte[] { 5, 4 }, wired.buttonsParam.Skip(7).Take(2).Select(b => b.param[0]));
            Assert.IsType<TM252Profile>(new TM252_2().NewProfile(1, 0, "a", true));
            Assert.IsType<TM252ProfileWL>(new TM252WL().NewProfile(1, 0, "a", true));
            TgDpiMouseProfile profile = NewProfile(new TM252WL2());
            Assert.IsType<TM252ProfileWL>(profile);

            // Eleven buttons, the length of KeyOrder, on each layer.
            Assert.Equal(11, profile.KeyButtonCount);
            Assert.Equal(KeyOrder, profile.buttonsParam.Select(b => b.keyId));
            Assert.Equal(KeyOrder, profile.fnButtonsParam.Select(b => b.keyId));
            Assert.Equal(new[] { 600, 600, 1200, 1200, 2400, 2400 }, profile.dpiParam.dpiList);
            Assert.Equal(2, profile.dpiParam.activeStage);
        }

        [Fact]
        public void CopyKeepsTheSourceValuesAndSharesNothingWithIt() {
            TM252 device = new TM252();
            TgDpiMouseProfile src = NewProfile(device);
            src.buttonsParam[0].functionId = (byte)FUNCTION_ID.MACRO;
            src.buttonsParam[0].param[1] = 9;
            src.fnButtonsParam[1].param[0] = 7;
            src.dpiParam.dpiList[0] = 800;
            src.dpiParam.activeStage = 1;

            TgDpiMouseProfile copy = (TgDpiMouseProfile)device.NewProfile(src);
            Assert.Equal((byte)FUNCTION_ID.MACRO, copy.buttonsParam[0].functionId);
            Assert.Equal(9, copy.buttonsParam[0].param[1]);
            Assert.Equal(7, copy.fnButtonsParam[1].param[0]);
            Assert.Equal(800, copy.dpiParam.dpiList[0]);
            Assert.Equal(1, copy.dpiParam.activeStage);
            Assert.Equal("Profile 1", copy.name);

            copy.buttonsParam[0].param[1] = 1;
            // Button 2 still holds its factory left click in the source, so setting the copy's
            // function to 0 shows that the button objects themselves aren't shared.
            copy.buttonsParam[2].functionId = 0;
            copy.fnButtonsParam[1].param[0] = 1;
            copy.dpiParam.dpiList[0] = 400;
            copy.dpiParam.activeStage = 0;
            Assert.Equal(9, src.buttonsParam[0].param[1]);
            Assert.Equal((byte)FUNCTION_ID.MOUSE_LEFT, src.buttonsParam[2].functionId);
            Assert.Equal(7, src.fnButtonsParam[1].param[0]);
            Assert.Equal(800, src.dpiParam.dpiList[0]);
            Assert.Equal(1, src.dpiParam.activeStage);
        }

        [Fact]
        public void GetDefaultKeyButtonParamResetsOneButtonPerLayer() {
            TgDpiMouseProfile profile = NewProfile(new TM252());
            ProfileKeyButtonParam normal = profile.GetDefaultKeyButtonParam(3, false);
            ProfileKeyButtonParam fn = profile.GetDefaultKeyButtonParam(3, true);
            Assert.Equal(0x0A, normal.keyId);
            Assert.Equal((byte)FUNCTION_ID.MOUSE_FORWARD, normal.functionId);
            Assert.Equal(new byte[] { 1, 0, 0, 0, 0 }, normal.param);
            Assert.Equal(0x0A, fn.keyId);
            Assert.Equal((byte)FUNCTION_ID.MOUSE_RIGHT, fn.functionId);
            Assert.Equal(new byte[] { 1, 0, 0x10, 0, 0 }, fn.param);
            Assert.Equal((byte)FUNCTION_ID.FN_SWITCH, profile.GetDefaultKeyButtonParam(6, false).functionId);
            Assert.Equal((byte)FUNCTION_ID.DISABLE, profile.GetDefaultKeyButtonParam(6, true).functionId);
            Assert.Null(profile.GetDefaultKeyButtonParam(11, false));
        }

        [Fact]
        public void KeyIndexIsTheSameThroughButtonIdAndHidValue() {
            TM252 device = new TM252();
            Assert.Equal(1, device.GetKeyIndex((int)BUTTON_ID.BUTTON_2));
            Assert.Equal(5, device.GetKeyIndex((int)BUTTON_ID.BUTTON_ON_BOTTOM));
            Assert.Equal(-1, device.GetKeyIndex((int)BUTTON_ID.BUTTON_8));
            Assert.Equal(5, device.GetKeyIndexByHidValue((int)HID_KEY_VALUE.POLLING_RATE_Key_on_Bottom));
            Assert.Equal(-1, device.GetKeyIndexByHidValue((int)BUTTON_ID.BUTTON_1));
        }

        [Fact]
        public void GetKeyDefaultFunctionGivesTheFactoryFunctionPerLayer() {
            TM252 device = new TM252();
            KeyButtonParam layer0 = device.GetKeyDefaultFunction((int)BUTTON_ID.WHEEL_CLICK_TILT_LEFT, 0);
            Assert.Equal((byte)FUNCTION_ID.MOUSE_FORWARD, layer0.functionId);
            Assert.Equal(new byte[] { 0xFF, 0, 0, 0, 0 }, layer0.param);
            KeyButtonParam layer1 = device.GetKeyDefaultFunction((int)BUTTON_ID.WHEEL_CLICK_TILT_LEFT, 1);
            Assert.Equal((byte)FUNCTION_ID.MOUSE_RIGHT, layer1.functionId);
            Assert.Equal(new byte[] { 0xFF, 0, 16, 0, 0 }, layer1.param);

            KeyButtonParam dpiSwitch = device.GetKeyDefaultFunction((int)BUTTON_ID.BUTTON_DPI_SWITCH, 0);
            Assert.Equal((byte)FUNCTION_ID.DPI_LOOP, dpiSwitch.functionId);
            Assert.Equal(new byte[] { 0x01, 0x94, 0, 0, 0 }, dpiSwitch.param);
            KeyButtonParam dpiInc = device.GetKeyDefaultFunction((int)BUTTON_ID.BUTTON_DPI_INC, 0);
            Assert.Equal((byte)FUNCTION_ID.MACRO, dpiInc.functionId);
            Assert.Equal(new byte[] { 0x08, 0x07, 0, 0, 0 }, dpiInc.param);

            KeyButtonParam unknown = device.GetKeyDefaultFunction(0x30, 0);
            Assert.Equal(0x30, unknown.keyId);
            Assert.Equal(0, unknown.functionId);
            Assert.Equal(new byte[5], unknown.param);
        }

        [Fact]
        public void ButtonListPairsEachByteWithItsLangIndex() {
            LIST_STRING_ID_PARAM[] list = new TM252().btn_lang_id_list;
            LIST_STRING_ID_PARAM left = list.Single(e => e.param == 1);
            Assert.Equal((int)LANG_INDEX.Left_Button_Click, left.stringId);
            Assert.Equal(98, left.stringId);
            Assert.Equal((int)LANG_INDEX.Disable, list[0].stringId);
            Assert.Equal((int)LANG_INDEX.Virtual_Cursor_Up, list.Single(e => e.param == 18).stringId);
            Assert.Equal((int)LANG_INDEX.Virtual_Cursor_Down, list.Single(e => e.param == 19).stringId);
        }

        [Fact]
        public void GetSelectedFunctionItemFilesTheFactoryButtons() {
            TM252 device = new TM252();
            TgDpiMouseProfile profile = NewProfile(device);
            int[] items = profile.buttonsParam.Select((b, i) =>
                device.NewButtonParam(i, b.keyId, b.functionId, b.param, device).GetSelectedFunctionItem(b.functionId, b.param)).ToArray();
            Assert.Equal(new[] { 0, 0, 0 }, items.Take(3));
            Assert.Equal(10, items[5]);   // GAME_MODE 77
            Assert.Equal(-1, items[6]);   // FN_SWITCH has no category
            Assert.Equal(8, items[9]);    // DPI loop 0x01 0x94
            Assert.Equal(8, items[10]);   // macro type 8, 0x07

            // The same function can file differently by layer: forward placed on the fn-layer
            // button at position 3, with fnLayer true, is category 2.
            ProfileKeyButtonParam tilt = profile.fnButtonsParam[3];
            ButtonParam forwardOnFn = device.NewButtonParam(3, tilt.keyId, (byte)FUNCTION_ID.MOUSE_FORWARD, tilt.param, device, false, true);
            Assert.Equal(2, forwardOnFn.GetSelectedFunctionItem((int)FUNCTION_ID.MOUSE_FORWARD, tilt.param));
        }

        [Fact]
        public void ProfileSavedAndLoadedThroughTheDeviceBinderComesBackWhole() {
            TM252WL device = new TM252WL();
            TgDpiMouseProfile profile = NewProfile(device);
            profile.buttonsParam[4].param[1] = 42;
            profile.dpiParam.dpiList[5] = 3200;

            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, profile);
            // Rewinds the stream; reading from the end where writing stopped would throw instead
            // of returning the profile.
            stream.Position = 0;
            BinaryFormatter reader = new BinaryFormatter();
            reader.Binder = device.newBinder();
            TgDpiMouseProfile loaded = (TgDpiMouseProfile)reader.Deserialize(stream);

            Assert.IsType<TM252ProfileWL>(loaded);
            Assert.Equal(profile.buttonsParam.Select(b => b.keyId), loaded.buttonsParam.Select(b => b.keyId));
            Assert.Equal(profile.fnButtonsParam.Select(b => b.functionId), loaded.fnButtonsParam.Select(b => b.functionId));
            Assert.Equal(42, loaded.buttonsParam[4].param[1]);
            Assert.Equal(profile.dpiParam.dpiList, loaded.dpiParam.dpiList);
        }

        [Fact]
        public void AssemblyResourcesHoldTheProductPicture() {
            // The compiled resources of an assembly are embedded under its name plus
            // ".g.resources", with lower-case paths as keys; a missing stream comes back null, and
            // the ResourceReader constructor throws on that.
            using (Stream stream = typeof(TM252).Assembly.GetManifestResourceStream("TM252.g.resources"))
            using (ResourceReader reader = new ResourceReader(stream)) {
                Assert.Contains("images/tm252.png", reader.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key));
            }
        }
    }
}
