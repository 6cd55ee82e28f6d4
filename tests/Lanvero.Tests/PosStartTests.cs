using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

using Lanvero.POS.Data;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>The POS's start: its settings, then LoginForm's load and shown on a fresh settings folder.</summary>
    [Collection("pos")]
    public class PosStartTests
    {
        [Fact]
        public void StartCreatesTheDatabaseAndShowsTheLoginWindow()
        {
            var form = Ui.Run(() => { var f = new LoginForm(); f.Show(); return f; });
            try
            {
                // LoginForm_Shown: version check against the stub, then the labels
                Ui.WaitFor(() => form.Controls.Find("lbVersionInfor", true)[0].Text == "버전정보 " + LoginForm.WELVOTO_VERSION);
                Assert.Equal("고객센터 0000-0000", Ui.Text(form, "lbSupportCenter"));
                Assert.Equal(LoginForm.WELVOTO_VERSION + "|1", File.ReadAllText(Path.Combine(MSingleton.ExecFolder, "version.txt")));

                // fonts: the placeholder resources do not load, so system fonts stand in
                Assert.NotNull(MSystemFont.nfont_m_16);

                // the database with its tables and triggers
                Assert.True(File.Exists(DBClient.DatabaseFilePath));
                var names = new List<string>();
                using (var connection = new SQLiteConnection($"Data Source={DBClient.DatabaseFilePath};"))
                {
                    connection.Open();
                    using (var command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type IN ('table', 'trigger')", connection))
                    using (var reader = command.ExecuteReader())
                        while (reader.Read()) names.Add(reader.GetString(0));
                }
                Assert.Subset(new HashSet<string>(names), new HashSet<string> { "users", "setting", "print", "printerWindows", "printerSerial", "printerSocket", "insert_setting_after_user", "insert_printer_details_after_print" });
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        [Fact]
        public void FontsFollowTheAutoScaleMode()
        {
            // Dpi mode: sizes less Environment.Auto.Scale.Dpi.Dimension (2), in points; Font mode: in pixels,
            // the fallback fonts (the embedded ones are placeholders here) as well
            MSystemFont.FontCreate(AutoScaleMode.Dpi);
            Assert.Equal(14f, MSystemFont.nfont_m_16.Size);
            Assert.Equal(System.Drawing.GraphicsUnit.Point, MSystemFont.nfont_m_16.Unit);
            MSystemFont.FontCreate(AutoScaleMode.Font);
            Assert.Equal(16f, MSystemFont.nfont_m_16.Size);
            Assert.Equal(System.Drawing.GraphicsUnit.Pixel, MSystemFont.nfont_m_16.Unit);
            // the Korean system font that the embedded Noto Sans CJK KR stands for (fonts-noto-cjk): Mono draws the calendar's days and the lists' items in it
            Assert.Equal("Noto Sans CJK KR", MSystemFont.nfont_r_12.FontFamily.Name);
        }
    }
}
