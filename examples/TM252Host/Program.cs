/*
 * Picks a TM252 model by the vendor and product ids given in hex, then loads a binary profile file
 * for it or creates and saves a factory profile, and prints the profile. Without a dongle path
 * only the two wired models can match, and with one only the two wireless models, which then get
 * that path. The device's own binder goes on the formatter, so a stored profile is read back as
 * that model's profile type. Each button of the normal and the fn layer is printed with its key
 * index, its param bytes and its settings category.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using BelteTor;
using CaldeLor;

namespace TM252Host {
    /// <summary>
    /// Example host: stands in for the WPF configuration program that loads the TM252 plug-in. It
    /// picks the model by its ids, loads or makes a profile and prints what the program would show.
    /// Usage: TM252Host vid pid profile-file [dongle-path], the ids in hex.
    /// </summary>
    static class Program {
        static int Main(string[] args) {
            if (args.Length < 3) {
                Console.Error.WriteLine("usage: TM252Host <vid hex> <pid hex> <profile file> [dongle path]");
                // Exit codes: 2 for too few arguments, 1 when no model has the ids, 0 after
                // printing.
                return 2;
            }
            // Base 16 parsing, so "1a2b" gives 0x1A2B; text that isn't hex or a value above FFFF
            // throws instead of returning a code.
            ushort vid = Convert.ToUInt16(args[0], 16);
            ushort pid = Convert.ToUInt16(args[1], 16);
            string path = args[2];
            string donglePath = args.Length > 3 ? args[3] : null;

            // The obj constructors build WPF objects, so the models are made as the plain ones.
            DeviceBase[] models = donglePath == null
                ? new DeviceBase[] { new TM252(), new TM252_2() }
                : new DeviceBase[] { new TM252WL(), new TM252WL2() };
            // The first model in array order whose ids both match; a wireless model's ids never
            // match when no dongle path is given, because it isn't in the array then.
            DeviceBase device = models.FirstOrDefault(m => m.vid == vid && m.pid == pid);
            if (device == null) {
                Console.Error.WriteLine("No model has the ids {0:X4}:{1:X4}.", vid, pid);
                return 1;
            }
            if (device is IWireless)
                ((IWireless)device).DonglePath = donglePath;

            BinaryFormatter formatter = new BinaryFormatter();
            // The binder is set before either branch, so reading and writing go through the same
            // formatter.
            formatter.Binder = device.newBinder();
            TgDpiMouseProfile profile;
            if (File.Exists(path)) {
                using (FileStream file = File.OpenRead(path))
                    profile = (TgDpiMouseProfile)formatter.Deserialize(file);
                Console.WriteLine("Loaded the profile from {0}", path);
            } else {
                // Id 1, slot 0 and not on board; it is written out at once, so the next run with
                // the same path takes the loading branch.
                profile = (TgDpiMouseProfile)device.NewProfile(1, 0, "Profile 1", false);
                using (FileStream file = File.Create(path))
                    formatter.Serialize(file, profile);
                Console.WriteLine("Saved a new profile to {0}", path);
            }

            Console.WriteLine("Model {0} ({1:X4}:{2:X4}{3}), profile {4}", device.GetType().Name, device.vid, device.pid,
                donglePath == null ? "" : ", dongle " + donglePath, profile.GetType().Name);
            // The DPI values are joined with spaces, so a list of 600, 600 and 1200 prints as "600
            // 600 1200".
            Console.WriteLine("DPI {0} (active stage {1})", string.Join(" ", profile.dpiParam.dpiList), profile.dpiParam.activeStage);
            PrintLayer(device, "normal", profile.buttonsParam, false);
            PrintLayer(device, "fn", profile.fnButtonsParam, true);
            return 0;
        }

        /// <summary>
        /// The list position i is passed as the ButtonParam id, and the ButtonParam is made only to
        /// ask it for the category. A line looks like "normal key 0x0A index  3 function  4
        /// [01-00-00-00-00] category …".
        /// </summary>
        static void PrintLayer(DeviceBase device, string layer, List<ProfileKeyButtonParam> buttons, bool fnLayer) {
            for (int i = 0; i < buttons.Count; i++) {
                ProfileKeyButtonParam button = buttons[i];
                ButtonParam buttonParam = device.NewButtonParam(i, button.keyId, button.functionId, button.param, device, false, fnLayer);
                string line = string.Format("{0,-6} key 0x{1:X2} index {2,2} function {3,2} [{4}] category {5}", layer, button.keyId,
                    device.GetKeyIndex(button.keyId), button.functionId, BitConverter.ToString(button.param),
                    buttonParam.GetSelectedFunctionItem(button.functionId, button.param));
                // Only for the left-click function is the first param byte looked up in the
                // device's button list; the matching entry's string id is printed as its
                // LANG_INDEX name, and nothing is added when no entry has that byte.
                if (button.functionId == (byte)FUNCTION_ID.MOUSE_LEFT) {
                    LIST_STRING_ID_PARAM entry = device.btn_lang_id_list.FirstOrDefault(e => e.param == button.param[0]);
                    if (entry != null)
                        line += " " + (LANG_INDEX)entry.stringId;
                }
                Console.WriteLine(line);
            }
        }
    }
}
