/*
 * Checks that the registration code built for this machine is stable and well formed, and that a
 * key is derived from a code by fixed character rules. It also checks that ExcelExporter writes
 * only the checked rows of a list view under a fixed header. The export goes to a unique temp
 * file, which the test deletes before checking that the csv mode leaves none behind.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FlashHand.FileClass;
using FlashHand.RegSoft;
using Xunit;

namespace FlashHand.Tests
{
    public class RegistrationAndExportTests
    {
        [Fact]
        public void RegistrationCodeOfThisMachineStaysTheSame()
        {
            string code = new RegistrationKeyGenerator().GenerateRegistrationCode();
            // The code is two groups of six characters around a hyphen.
            Assert.Matches(new Regex("^.{6}-.{6}$"), code);
            // Stability is checked across two generator instances, not just repeated calls on one.
            Assert.Equal(code, new RegistrationKeyGenerator().GenerateRegistrationCode());
        }

        [Fact]
        public void RegistrationKeyFollowsItsRules()
        {
            // "ABCDEF-GHIJ": c0 = 'H'-5 = 67 -> +1 'D'; c1 = 'B'-35 = 31 -> +49 'P'; c2 = 'D'+38 = 106 -> -33 'I';
            // c3 = 'H'-48 = 24 -> 'I'; c4 = '-'/3 = 15 -> +68 'S'; c5 = 'I'-12 = 61 -> '>'; c6 = 'A'+45 = 110 -> 'M';
            // c7 = 'C'-64 = 3 -> 'G'; c8 = 'E'+41 = 110 -> 'M'; c9..c11 = 'G'-40 = 31 -> 'P'.
            // Order 5 7 11 1 0 9 8 4 10 3 2 6 gives ">GPPDPMSPIIM"; the key is 0-3, 3-6 and 7 on.
            Assert.Equal(">GP-PDP-SPIIM", new RegistrationKeyGenerator().FormatRegistrationKey("ABCDEF-GHIJ"));
        }

        /// <summary>
        /// Three rows of eleven columns, each cell named by its row and column, with the second row
        /// unchecked.
        /// </summary>
        private static ListView Rows()
        {
            ListView list = new ListView();
            list.CheckBoxes = true;
            for (int row = 1; row <= 3; row++)
            {
                ListViewItem item = list.Items.Add("r" + row + "c1");
                for (int column = 2; column <= 11; column++)
                    item.SubItems.Add("r" + row + "c" + column);
                item.Checked = row != 2;
            }
            return list;
        }

        [Fact]
        public void ExportWritesTheHeaderAndTheCheckedRows()
        {
            string file = Path.Combine(Path.GetTempPath(), "flashhand-" + Guid.NewGuid().ToString("N") + ".xls");
            Button button = new Button();
            button.Enabled = false;
            StatusBarPanel panel = new StatusBarPanel();
            // The button and panel are passed by ref, and the exporter sets both when it finishes.
            ExcelExporter exporter = new ExcelExporter(file, "excel", Rows(), ref button, ref panel);

            Assert.Equal(new[] { "MessageBoxForm|Excel輸出成功|共輸出2個檔名" }, Forms.Dialogs(exporter.Export));
            // The unchecked second row is left out, and each line is tab-separated under the
            // header.
            Assert.Equal(new[] {
                "GameName\tTitle\tType\tSize\tTestRegURL\tGameID\tRegID\tRegKey\tAdminKey\tPrizeName\tPrizeChance",
                "r1c1\tr1c2\tr1c3\tr1c4\tr1c5\tr1c6\tr1c7\tr1c8\tr1c9\tr1c10\tr1c11",
                "r3c1\tr3c2\tr3c3\tr3c4\tr3c5\tr3c6\tr3c7\tr3c8\tr3c9\tr3c10\tr3c11" }, File.ReadAllLines(file));
            Assert.True(button.Enabled);
            Assert.Equal("Ready", panel.Text);

            File.Delete(file);
            // With "csv" no file is written to the path.
            new ExcelExporter(file, "csv", Rows(), ref button, ref panel).Export();
            Assert.False(File.Exists(file));
        }
    }
}
