/*
 * Unit tests that call the shared libraries directly, with no window: DES text encryption,
 * ModelClass log, picture and login-flag helpers, the appliance state and index tables, code
 * lengths looked up in a loaded code library, MD5 keys, date formatting, pinyin conversion,
 * device-type tables and the binary frame types. Each test builds its own input and checks the
 * library's answer. Some of the state is static and shared between tests: AC.CurrentAC,
 * ModelClass.IsLogin and Appliances.CurrentMergeCodeLibrary. The code-library test sets that
 * library back to null when it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DES;
using Model;
using Newtonsoft.Json;
using Shared.BLL;
using Shared.Models;
using Shared.Util;
using Xunit;
using static Shared.Models.AppliancesModel;

namespace RalreLor.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DesEncryptDecryptRoundTrip()
        {
            var des = new Encryption();
            // The text mixes Chinese and ASCII, so the round trip also covers characters that take
            // several bytes each.
            string secret = des.Encrypt("风扇 wall 42");
            Assert.NotEqual("风扇 wall 42", secret);
            Assert.Equal("风扇 wall 42", des.Decrypt(secret));
            // The key is the one this program's settings give (App.config DesKey).
            byte[] key = Encoding.ASCII.GetBytes("fanwall8");
            // The key also serves as the IV. The ciphertext is rebuilt here as Base64 over DES
            // with the provider's default mode and padding, applied to the UTF-8 bytes. Equality
            // proves that Encrypt uses exactly those choices, so changing any one of them would
            // break data encrypted before.
            using (var cipher = new DESCryptoServiceProvider { Key = key, IV = key })
            {
                byte[] plain = Encoding.UTF8.GetBytes("风扇 wall 42");
                Assert.Equal(Convert.ToBase64String(cipher.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length)), secret);
            }
        }

        [Fact]
        public void ModelClassWritesLogAndJpgAndWaitsForLoginFlag()
        {
            // The folder does not exist yet, so WriteLog and WriteJpg are expected to create it.
            // It ends in a separator so that dir + name gives the path the test reads back.
            string dir = Path.Combine(Path.GetTempPath(), "lib" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            var mc = new ModelClass();
            mc.WriteLog(dir, "a.log", "first");
            mc.WriteLog(dir, "a.log", "second");
            string[] lines = File.ReadAllLines(dir + "a.log");
            Assert.Equal(10, lines.Length);
            Assert.Equal(new[] { "first", "Data length:5" }, lines.Take(2));
            Assert.Equal(new[] { "second", "Data length:6" }, lines.Skip(5).Take(2));
            // A new file skips the first 8 bytes; an existing one gets the whole buffer appended.
            mc.WriteJpg(dir + "p.jpg", Enumerable.Range(0, 10).Select(i => (byte)i).ToArray());
            mc.WriteJpg(dir + "p.jpg", new byte[] { 7, 7 });
            // Traced: the first write of bytes 0 to 9 drops 0 to 7 and keeps 8, 9. The second
            // write appends 7, 7, giving 8, 9, 7, 7.
            Assert.Equal(new byte[] { 8, 9, 7, 7 }, File.ReadAllBytes(dir + "p.jpg"));
            Directory.Delete(dir, true);

            // With the flag at -1, GetUserIsLogin has to wait. The thread sets 1 after 300 ms, and
            // the assert expects that value, not -1.
            ModelClass.IsLogin = -1;
            new Thread(() => { Thread.Sleep(300); ModelClass.IsLogin = 1; }).Start();
            Assert.Equal(1, ModelClass.GetUserIsLogin());
        }

        [Fact]
        public void AcSwitchesStepAndIndexRoundTrip()
        {
            // The start state is 29 degrees, COOL, HIGH, wind off. The calls below step it to 19
            // degrees, HOT, AUTO speed and WIND_LEFT_RIGHT, which is the state the index is then
            // taken from.
            AC.CurrentAC = new ACModel { stats = ACModel.Stats.OPEN, model = ACModel.Model.COOL, temp = ACModel.Temp.TEMP29, speed = ACModel.Speed.HIGH, direction = ACModel.Direction.WIND_OFF };
            // Both 31 and 15 are refused, and the temperature stays at 29. After these calls stats
            // reads NONE.
            Assert.False(AC.SwitchACTemp(31));
            Assert.False(AC.SwitchACTemp(15));
            Assert.Equal(ACModel.Temp.TEMP29, AC.CurrentAC.temp);
            Assert.Equal(ACModel.Stats.NONE, AC.CurrentAC.stats);
            // 29 goes up to 30, and a second step from 30 is refused. In the same way 16 cannot be
            // reduced, while 20 reduces to 19.
            Assert.True(AC.AddACTemp());
            Assert.False(AC.AddACTemp());
            Assert.True(AC.SwitchACTemp(16));
            Assert.False(AC.ReduceACTemp());
            Assert.True(AC.SwitchACTemp(20));
            Assert.True(AC.ReduceACTemp());
            Assert.True(AC.SwitchACMode());
            Assert.True(AC.SwitchACSpeed());
            Assert.True(AC.SwitchACDirection());

            ACModel ac = AC.GetACIndex(AC.CurrentAC);
            // The index expected for 19 degrees, HOT, AUTO and WIND_LEFT_RIGHT is 115.
            // IndexToStata turns it back into that same state.
            Assert.Equal(3 * 32 + 16 + 0 + 0 + 3, ac.Index);
            ACModel back = AC.IndexToStata(null, ac.Index);
            Assert.Equal((ACModel.Temp.TEMP19, ACModel.Model.HOT, ACModel.Speed.AUTO, ACModel.Direction.WIND_LEFT_RIGHT), (back.temp, back.model, back.speed, back.direction));
            // Indexes 2 and 486 round-trip, whether or not an existing model is passed in. Indexes
            // 0 and 488 give null instead of a state.
            Assert.Equal(486, AC.GetACIndex(AC.IndexToStata(null, 486)).Index);
            Assert.Equal(2, AC.GetACIndex(AC.IndexToStata(back, 2)).Index);
            Assert.Null(AC.IndexToStata(null, 0));
            Assert.Null(AC.IndexToStata(null, 488));
            // A new mode gives the index of that mode, not of the one before.
            var auto = new ACModel { model = ACModel.Model.AUTO, temp = ACModel.Temp.TEMP20, speed = ACModel.Speed.LOW, direction = ACModel.Direction.WIND_OFF };
            var cool = new ACModel { model = ACModel.Model.COOL, temp = ACModel.Temp.TEMP20, speed = ACModel.Speed.LOW, direction = ACModel.Direction.WIND_OFF };
            // The second argument replaces the model's mode when the index is computed. The AUTO
            // state asked for COOL therefore gets the same index as a COOL state built directly.
            Assert.Equal(AC.GetACIndex(cool).Index, AC.GetACIndex(auto, ACModel.Model.COOL).Index);
        }

        [Fact]
        public void DeviceRecordReadsItsServerAddressesFromJson()
        {
            // Newtonsoft accepts the single-quoted JSON. The nested reDevUrl object fills api_url
            // and media_url.
            var dev = JsonConvert.DeserializeObject<reDevUrlAndDeviceInfoApiModel>("{'reDevUrl':{'api_url':'http://api','media_url':'http://media'}}");
            Assert.Equal(new[] { "http://api", "http://media" }, new[] { dev.reDevUrl.api_url, dev.reDevUrl.media_url });
        }

        [Fact]
        public void AcCodeLengthComesFromLoadedLibrary()
        {
            // The library holds two entries with instructionsID 115, which is the hot19 index, and
            // one with 485, which is the WIND/AUTO index. For hot19 the first of the two entries
            // wins, giving 96 and not 12.
            Appliances.CurrentMergeCodeLibrary = JsonConvert.DeserializeObject<reCodeLibraryList>(
                "{'MergeModelId':7,'CodeLibrary':[{'Length':96,'instructionsID':115},{'Length':12,'instructionsID':115},{'Length':40,'instructionsID':485}]}");
            var hot19 = new ACModel { model = ACModel.Model.HOT, temp = ACModel.Temp.TEMP19, direction = ACModel.Direction.WIND_LEFT_RIGHT };
            Assert.Equal(96, AC.SelectMergeCodeLength(hot19));
            Assert.Equal(40, AC.SelectMergeCodeLength(new ACModel { model = ACModel.Model.WIND, speed = ACModel.Speed.AUTO }));
            // WET has no entry in the library, so the lookup gives -1.
            Assert.Equal(-1, AC.SelectMergeCodeLength(new ACModel { model = ACModel.Model.WET }));
            // With MergeModelId at 0 the lookup gives -1 even though a matching entry exists.
            Appliances.CurrentMergeCodeLibrary.MergeModelId = 0;
            Assert.Equal(-1, AC.SelectMergeCodeLength(hot19));
            // The library is static, so it is cleared here so that no other test sees it.
            Appliances.CurrentMergeCodeLibrary = null;
        }

        /// <summary>
        /// Each appliance maps between an index and a stats value. Indexes outside a table give
        /// NONE, or an index of 0 for TVN, instead of throwing. PackagesAlt writes its two values
        /// as little-endian 32-bit integers: 7 and 115 become 7,0,0,0 and 115,0,0,0.
        /// </summary>
        [Fact]
        public void OtherAppliancesIndexesAndNames()
        {
            Assert.Equal(TVModel.Stats.MUTE, TV.IndexToStata(14).stats);
            Assert.Equal(31, TV.GetACIndex(new TVModel { stats = TVModel.Stats.CHANNEL }).Index);
            Assert.Equal(STBModel.Stats.NINE, STB.IndexToStata(29).stats);
            Assert.Equal(STBModel.Stats.NONE, STB.IndexToStata(36).stats);
            Assert.Equal(TVNModel.Stats.CHANNEL, TVN.IndexToStata(31).stats);
            Assert.Equal(0, TVN.IndexToStata(32).Index);
            Assert.Equal(APModel.Stats.MOSQUITO_REPELLENT, AP.IndexToStata(12).stats);
            Assert.Equal(APModel.Stats.NONE, AP.IndexToStata(-1).stats);
            Assert.Equal(new byte[] { 7, 0, 0, 0, 115, 0, 0, 0 }, AP.PackagesAlt(7, 115));
            Assert.Equal(AppliancesModel.Type.AP, Appliances.eIntToApplicationType(7));
            // Type numbers with no known type map to Other.
            Assert.Equal(AppliancesModel.Type.Other, Appliances.eIntToApplicationType(9));
            Assert.Equal("AirPurifier", Appliances.eApplicationTypeToENGString(AppliancesModel.Type.AP));
            Assert.Equal("网络电视机", Appliances.eApplicationTypeToCHNString(AppliancesModel.Type.TVN));
        }

        [Fact]
        public void UtilMd5FormatterAndInterval()
        {
            // Lowercase hex MD5 of the UTF-8 text, built independently, so the library is checked
            // against it.
            string Md5(string s) => string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            // GetCiphertext hashes the prefix, the MAC and the number joined as text: "htss" +
            // "AABBCCDDEEFF" + "24".
            Assert.Equal(Md5("htssAABBCCDDEEFF24"), FsMD5.GetCiphertext("AABBCCDDEEFF", 24));
            DateTime now = DateTime.Now;
            // The key for SecretToKey joins today's year, month and day as plain integers with no
            // padding, then the secret. The same key checked against the secret "s4" fails.
            string key = Md5("htssAABBCCDDEEFF" + now.Year + now.Month + now.Day + "s3");
            Assert.True(FsMD5.SecretToKey("AABBCCDDEEFF", "s3", key));
            Assert.False(FsMD5.SecretToKey("AABBCCDDEEFF", "s4", key));

            // MinValue and a date 21 years back both print "-". Today and yesterday get a day word
            // followed by HH:mm. Any other date is printed as yyyy-MM-dd HH:mm.
            Assert.Equal("-", Formatter.FormatFriendlyDate(DateTime.MinValue));
            Assert.Equal("-", Formatter.FormatFriendlyDate(now.AddYears(-21)));
            Assert.Equal("今天" + now.ToString("HH:mm"), Formatter.FormatFriendlyDate(now));
            Assert.Equal("昨天" + now.ToString("HH:mm"), Formatter.FormatFriendlyDate(now.AddDays(-1)));
            Assert.Equal("2020-01-02 03:04", Formatter.FormatFriendlyDate(new DateTime(2020, 1, 2, 3, 4, 5)));
            // The enum's numeric value is part of what is checked.
            Assert.Equal(7, (int)DateInterval.Year);
        }

        [Fact]
        public void ChineseToSpellReadsPronunciationTable()
        {
            // FullPy joins lowercase pinyin with no separators and keeps other characters as they
            // are. The expected "zhang" for the first character of the second word pins which
            // reading that character gets.
            Assert.Equal("zhongguofengshanx", "中国风扇x".FullPy());
            Assert.Equal("zhangjiang", "长江".FullPy());
            // FirstPy gives uppercase initials, and letters and digits pass through uppercased.
            Assert.Equal("LA1", "绿a1".FirstPy());
            Assert.Equal(new[] { "x", "h", "h" }, "银行".FirstPyIndex(1));
            // Non-Chinese text comes back as a single element that is the text itself. A single
            // character asked for index 1 gives an empty array.
            Assert.Equal(new[] { "!" }, "!".FirstPyIndex());
            Assert.Empty("中".FirstPyIndex(1));
        }

        [Fact]
        public void DeviceTypeResolutionAndNames()
        {
            // Model names are matched without regard to case: "s7" and "m7" both resolve.
            Assert.Equal(768, DTTransformation.GetDeviceResolution("s7"));
            Assert.Equal(1792, DTTransformation.GetDeviceResolution("G15"));
            Assert.Equal(1024, DTTransformation.GetDeviceResolution("Q1"));
            Assert.Equal(362.5, DTTransformation.GetDeviceRadius(DT.M7));
            Assert.Equal("M6", DTTransformation.ConvertDeviceTypeToName((int)DT.F65));
            Assert.Equal("S50", DTTransformation.ConvertDeviceTypeToName((int)DT.S5SB));
            // The int overload returns a display name, while the DT overload returns another DT
            // value.
            Assert.Equal(DT.S10, DTTransformation.ConvertDeviceTypeToName(DT.F100));
            Assert.Equal(544, DTResolution.GetDeviceResolution(DT.S5));
            Assert.Equal(73, DTResolution.GetDeviceTypeID("m7"));
            Assert.Equal("M7", DTResolution.GetDeviceModelName(73));
            // An unknown id gives the name "NONO" instead of throwing.
            Assert.Equal("NONO", DTResolution.GetDeviceModelName(5));
            Assert.Equal(3, DTResolution.GetDeviceModel(73));
        }

        /// <summary>
        /// Each frame's ToByte output must carry its own total length as a little-endian UInt16 at
        /// bytes 2 and 3, and must end in 254. FromByte into a fresh instance must give back every
        /// field, compared through the JSON of both objects. The list covers one example of each
        /// frame type, plus FileModify a second time with Operation 0xff and no orderIndex.
        /// </summary>
        [Fact]
        public void FramesReadBackWhatTheyWrite()
        {
            var frames = new List<wsMessage>
            {
                new wsMessage_BatchControl { Type = 1, Count = 2, listID = new List<int> { 5, 6 }, Value = 3, Para = -7, Index = 9 },
                new wsMessage_Control { Type = 2, id = 11, Value = 1, Para = 300, Index = 4, orderIndex = 8 },
                new wsMessage_DevConfigure { id = 3, Data = new byte[] { 1, 2, 3 } },
                new wsMessage_DevStats { Type = 1, id = 5, Open = true, PlayStats = 2, Brightness = 3, S = 4, Parameter = 5, ControlIndex = 6, FileID = 77, Speed = 500, Wifi = 1, TestMode = 2, PlayMode = 8 },
                new wsMessage_Feedback { CMD = 46, Stats = 1, Index = 2 },
                new wsMessage_FileDelete { id = 4, FileID = 9 },
                new wsMessage_FileList { Type = 0, FileId = 12, Operation = 2, Index = 3 },
                new wsMessage_FileModify { Type = 4, FileId = 13, Operation = 1, orderIndex = 5 },
                new wsMessage_FileModify { Type = 4, FileId = 13, Operation = 0xff },
                new wsMessage_FileParameter { Count = 2, listID = new List<int> { 1, 2 }, UpdataType = 6, Data = new byte[] { 7, 8, 9 } },
                new wsMessage_GetWiFiList { Type = 1 },
                new wsMessage_HeartBeat { par = 123456 },
                new wsMessage_IOControl { Type = 1, id = 2, value = 3, par = new byte[] { 4, 5 }, orderIndex = 6 },
                new wsMessage_PeriodTime { id = 1, Data = new byte[] { 9, 8, 7, 6 } },
                new wsMessage_Ptp { TimeStamp = 1700000000123 },
                new wsMessage_PtpEmpty(),
                new wsMessage_SetSplit { id = 1, main = 2, column = 3, row = 4, thiscolumn = 2, thisrow = 1, spare = 99 },
                new wsMessage_SystemControl { value = 2, Spare = new byte[] { 1, 2, 3, 4 } },
                new wsMessage_UploadProgress { Percentage = 50, PercentageType = 1, FileID = 17 },
                new wsMessage_WiFiList { WifiString = "家-wifi;x" },
                new wsMessage_Wifi { Count = 1, listID = new List<int> { 3 }, Para = new byte[] { 0x51, 2, 3 } },
            };
            // Only this one frame gets header ids other than the defaults, so they are checked to
            // travel too.
            frames[2].head.sourceid = 21;
            frames[2].head.destid = 22;
            foreach (var m in frames)
            {
                byte[] buf = m.ToByte();
                Assert.Equal(buf.Length, BitConverter.ToUInt16(buf, 2));
                Assert.Equal(254, buf[buf.Length - 1]);
                var back = (wsMessage)Activator.CreateInstance(m.GetType());
                back.FromByte(buf);
                // ToByte writes a tail of 254, so the original gets the same value before the JSON
                // comparison. The read copy's Alt is cleared so that whatever FromByte leaves
                // there does not show up as a difference.
                m.tail.Tail = 254;
                if (back is wsMessage_Control c) c.Alt = null;
                Assert.Equal(JsonConvert.SerializeObject(m), JsonConvert.SerializeObject(back));
            }
            // A control frame with two Alt bytes before Index: Index and the tail are read after them.
            List<byte> alt = frames[1].ToByte().ToList();
            // The two bytes go in just before the last three bytes. The length field is then
            // patched, and only its low byte changes because the frame stays under 256 bytes.
            alt.InsertRange(alt.Count - 3, new byte[] { 0x61, 0x62 });
            alt[2] = (byte)alt.Count;
            var control = new wsMessage_Control();
            control.FromByte(alt.ToArray());
            Assert.Equal(new byte[] { 0x61, 0x62 }, control.Alt);
            Assert.Equal(new[] { 4, 8 }, new int[] { control.Index, control.orderIndex });
            byte[] cut = frames[2].ToByte();
            // A DevConfigure frame cut short by three bytes must throw ArgumentException instead
            // of reading past its end.
            Assert.Throws<ArgumentException>(() => new wsMessage_DevConfigure().FromByte(cut.Take(cut.Length - 3).ToArray()));
        }
    }
}
