/*
 * Checks the form's behaviour that needs no board reply. This covers the tables and settings
 * loaded at startup, saving set.txt, the address switch display and the model list. It also covers
 * imports from model files and from XML, the code-guarded controls, relabelling in English and the
 * checks that refuse a write. Each test builds its own window and disposes of it. The settings
 * test puts set.txt back afterwards, because every new window reads that file at startup.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace dalrimex.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Start_LabelsBothTablesAndAppliesTheSettings()
        {
            using (Window w = new Window())
            {
                // The protection table has 56 rows and the alarm table 48, labelled in Chinese
                // from the default settings.
                Assert.Equal(56, w.List("bhcs_list").Items.Count);
                Assert.Equal(48, w.List("gjcs_list").Items.Count);
                Assert.Equal("单体过充保护", w.Cell("bhcs_list", 1, 1));
                Assert.Equal("其他项目", w.Cell("bhcs_list", 47, 1));
                Assert.Equal("休眠时间", w.Cell("bhcs_list", 55, 1));
                Assert.Equal("压差过大停止", w.Cell("gjcs_list", 47, 1));
                Assert.Equal("中文[简体]", w.Text("comboBox3"));
                Assert.Equal("中文[简体]", w.Text("comboBox5"));
                Assert.Equal("普通协议", w.Text("comboBox8"));
                Assert.Equal("COM1", w.Text("comboBox4"));
                // yuyan_cn is 1 for the Chinese setting, and timer_mm runs from the start.
                Assert.Equal(1, w.Get<int>("yuyan_cn"));
                Assert.True(w.Get<Timer>("timer_mm").Enabled);
            }
        }

        [Fact]
        public void SaveSettings_RewritesSetTxt()
        {
            // set.txt sits beside the program, and its original lines are kept so the finally
            // block can restore them for later tests.
            string path = Path.Combine(Application.StartupPath, "set.txt");
            string[] before = File.ReadAllLines(path);
            try
            {
                using (Window w = new Window())
                {
                    w.Control("comboBox5").Text = "English";
                    w.Control("comboBox4").Text = "/dev/ttyUSB0";
                    // button1 saves comboBox5, comboBox8 and comboBox4 as three lines: language,
                    // protocol and port.
                    w.Call("button1_Click");
                }
                Assert.Equal(new[] { "English", "普通协议", "/dev/ttyUSB0" }, File.ReadAllLines(path));
                // A new window reads the saved English setting at startup and labels the tables in
                // English.
                using (Window w = new Window())
                    Assert.Equal("CELL_OV_Start", w.Cell("bhcs_list", 1, 1));
            }
            finally
            {
                File.WriteAllLines(path, before);
            }
        }

        [Fact]
        public void AddressSwitch_ShowsTheSwitchPositions()
        {
            using (Window w = new Window())
            {
                ((ComboBox)w.Control("comboBox10")).SelectedItem = "37";
                // 37 is 100101 in binary, and the label lists the bits lowest first, giving 1 0 1
                // 0 0 1.
                Assert.Equal("1 0 1 0 0 1", w.Text("label15"));
            }
        }

        [Fact]
        public void ModelList_ShowsTheHardwareVersionOfTheChosenModel()
        {
            using (Window w = new Window())
            {
                ComboBox models = (ComboBox)w.Control("comboBox2");
                // Opening the dropdown fills the model list, which holds a single entry here.
                w.Call("comboBox2_DropDown");
                Assert.Equal(new object[] { "DX16S100" }, models.Items.Cast<object>().ToArray());
                models.SelectedIndex = 0;
                // The hardware version appears only after a timer_mm tick.
                w.Call("timer_mm_Tick");
                Assert.Equal("硬件版本号：V2.1", w.Text("textBox50"));
            }
        }

        [Fact]
        public void ImportWithoutConfirmation_FillsBothTables()
        {
            using (Window w = new Window())
            {
                w.Control("comboBox2").Text = "DX16S100";
                // button106 imports the chosen model's values into both tables without asking, and
                // each row keeps its own format, such as two decimals for 3.65 and three for
                // 3.400.
                w.Call("button106_Click");
                Assert.Equal("3.65", w.Cell("bhcs_list", 1, 2));
                Assert.Equal("-20", w.Cell("bhcs_list", 44, 2));
                Assert.Equal("3.400", w.Cell("bhcs_list", 48, 2));
                Assert.Equal("120", w.Cell("bhcs_list", 55, 2));
                Assert.Equal("55", w.Cell("gjcs_list", 28, 2));
                Assert.Equal("200", w.Cell("gjcs_list", 47, 2));
            }
        }

        [Fact]
        public void ImportFactoryParameters_AfterTheConfirmation()
        {
            using (Window w = new Window())
            {
                w.Control("comboBox2").Text = "DX16S100";
                // button105 asks first, and the import runs only once the question is accepted.
                Assert.Contains("确认要导入出厂参数吗？", w.Answer("button105_Click", Window.Ok));
                Assert.Equal("58.40", w.Cell("bhcs_list", 8, 2));
                Assert.Equal("3.400", w.Cell("bhcs_list", 48, 2));
                Assert.Equal("85", w.Cell("gjcs_list", 40, 2));
            }
        }

        [Fact]
        public void ImportOfAMissingModel_SaysNoFiles()
        {
            using (Window w = new Window())
            {
                w.Control("comboBox2").Text = "NOPE";
                // An unknown model gets a No files message, and the table keeps its 0.00 values.
                Assert.Contains("No files", w.Answer("button106_Click", Window.Ok));
                Assert.Equal("0.00", w.Cell("bhcs_list", 1, 2));
            }
        }

        /// <summary>
        /// button107 reads a fixed count of nodes: 955 for 56 protection rows of 17 nodes each
        /// behind two opening elements, 10 skipped, then 860 for 48 alarm rows.
        /// </summary>
        [Fact]
        public void LoadParametersFromXml_FillsBothTables()
        {
            // The file holds 56 protection rows, then nine empty elements after the alarm start
            // tag, then 48 alarm rows.
            StringBuilder xml = new StringBuilder("<Table><Protect>");
            for (int i = 0; i < 56; i++) xml.Append(Row(i, "P"));
            xml.Append("</Protect><Alarm>" + string.Concat(Enumerable.Repeat("<Skip/>", 9)));
            for (int i = 0; i < 48; i++) xml.Append(Row(i, "A"));
            xml.Append("</Alarm></Table>");
            string path = Path.Combine(Path.GetTempPath(), "dalrimex-params.xml");
            File.WriteAllText(path, xml.ToString());
            // The open dialog is answered by typing the path into its file-name box, taken as the
            // plain ComboBox whose text has no wildcard, and then clicking Open.
            Action<Form> open = dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
            using (Window w = new Window())
            {
                w.Answer("button107_Click", open);
                // After loading, the table has four columns, filled from YN, PARAM, VALUE and
                // UNIT.
                Assert.Equal(4, w.List("bhcs_list").Columns.Count);
                Assert.Equal(new[] { "Y", "P1", "1.5", "V" }, w.List("bhcs_list").Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
                Assert.Equal("P55", w.Cell("bhcs_list", 55, 1));
                // Row 47 keeps a single space as its value instead of the 47.5 the file gives.
                Assert.Equal(" ", w.Cell("bhcs_list", 47, 2));
                Assert.Equal(48, w.List("gjcs_list").Items.Count);
                Assert.Equal("A47", w.Cell("gjcs_list", 47, 1));

                // A file that is not well-formed, and one with too few rows, leave both tables as
                // they were.
                foreach (string wrong in new[] { "<Table><Protect>" + Row(0, "P"), "<Table><Protect>" + Row(0, "P") + "</Protect></Table>" })
                {
                    File.WriteAllText(path, wrong);
                    Assert.Contains("默认保护参数有误,请核对！", w.Answer("button107_Click", open, Window.Ok));
                    Assert.Equal(new[] { "Y", "P1", "1.5", "V" }, w.List("bhcs_list").Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
                    Assert.Equal(4, w.List("gjcs_list").Columns.Count);
                    Assert.Equal("A47", w.Cell("gjcs_list", 47, 1));
                }
            }
        }

        static string Row(int i, string table)
        {
            // Each row gets ID i, YN Y, PARAM as the table letter plus i, VALUE i.5 and UNIT V, so
            // row 1 reads Y, P1, 1.5, V.
            return "<Row><ID>" + i + "</ID><YN>Y</YN><PARAM>" + table + i + "</PARAM><VALUE>" + i + ".5</VALUE><UNIT>V</UNIT></Row>";
        }

        [Fact]
        public void Passwords_ShowTheControlsTheyGuard()
        {
            using (Window w = new Window())
            {
                // Before any code is entered, the tick hides button90 and groupBox13.
                w.Call("timer_mm_Tick");
                Assert.False(w.Control("button90").Visible);
                Assert.False(w.Control("groupBox13").Visible);
                // Codes in textBox1, textBox13 and textBox34 reveal button90, checkBox3, groupBox8
                // and groupBox13, while textBox15 stays hidden.
                w.Control("textBox1").Text = "321456";
                w.Control("textBox13").Text = "999999";
                w.Control("textBox34").Text = "876543";
                w.Call("timer_mm_Tick");
                Assert.True(w.Control("button90").Visible);
                Assert.True(w.Control("checkBox3").Visible);
                Assert.False(w.Control("textBox15").Visible);
                Assert.True(w.Control("groupBox8").Visible);
                Assert.True(w.Control("groupBox13").Visible);
                // A different code in textBox1, together with one in textBox14, shows textBox15
                // and button17 but not button21.
                w.Control("textBox1").Text = "654123";
                w.Control("textBox14").Text = "999999";
                w.Call("timer_mm_Tick");
                Assert.True(w.Control("textBox15").Visible);
                Assert.True(w.Control("button17").Visible);
                Assert.False(w.Control("button21").Visible);
                // A textBox14 holding only a space hides button21 and groupBox10.
                w.Control("textBox14").Text = " ";
                w.Call("timer_mm_Tick");
                Assert.False(w.Control("button21").Visible);
                Assert.False(w.Control("groupBox10").Visible);
            }
        }

        [Fact]
        public void English_RelabelsTheTables()
        {
            using (Window w = new Window())
            {
                w.Control("comboBox3").Text = "English";
                // button19 applies comboBox3's language to both tables and to the tab titles.
                w.Call("button19_Click");
                Assert.Equal("CELL_OV_Start", w.Cell("bhcs_list", 1, 1));
                Assert.Equal("Vol_Diff_Stop", w.Cell("gjcs_list", 47, 1));
                Assert.Equal("Protect", w.Text("tabPage8"));
            }
        }

        [Fact]
        public void Writes_AreRefusedBeforeAnyReadOrImportAndWithAValueThatIsNoNumber()
        {
            using (Window w = new Window())
            {
                // With nothing read or imported, each write or timed read is refused with a
                // message, and its timer stays off.
                Assert.Contains("请先读取参数或导入参数再写入！", w.Answer("button21_Click", Window.Ok));
                Assert.Contains("请先读取保护参数或导入保护参数再写入！", w.Answer("button144_Click", Window.Ok));
                Assert.False(w.Get<Timer>("timer_writebhcs").Enabled);
                Assert.Contains("请先读取保护参数或导入保护参数再写入！", w.Answer("button145_Click", Window.Ok));
                Assert.False(w.Get<Timer>("timer_readbhcs").Enabled);

                // With com_njy at 0 and a model imported, a blank value in row 19 is refused with
                // a message naming that parameter.
                w.Set("com_njy", 0);
                w.Control("comboBox2").Text = "DX16S100";
                w.Call("button106_Click");
                w.List("bhcs_list").Items[19].SubItems[2].Text = "";
                Assert.Contains("放电过流保护1有误,请核对！", w.Answer("button21_Click", Window.Ok));
            }
        }
    }
}
