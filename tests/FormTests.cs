/*
 * Tests the I-8024W dialog through its controls. Each test builds a CIO for a slot and opens the
 * form, then sets labels, buttons, combo boxes and sliders. It checks control text and the output
 * that reached standard output. Console output goes into a StringWriter from the constructor until
 * Dispose restores it, so the driver's printed output calls and the event messages can be asserted
 * on. xUnit makes a new instance for each test, so told starts empty every time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA
{
	public class FormTests : IDisposable
	{
		private readonly TextWriter stdout = Console.Out;
		// What the card stand-in and the event channel were told.
		private readonly StringWriter told = new StringWriter();

		public FormTests()
		{
			Console.SetOut(told);
		}

		public void Dispose()
		{
			Console.SetOut(stdout);
		}

		private static CIO Card(short slot)
		{
			CIO io = new CIO();
			io.module.ID = "8024W";
			io.slotLocate = slot;
			return io;
		}

		private static T Find<T>(Form f, string name) where T : Control
		{
			// Searches child controls recursively and takes the first match, so a wrong name
			// throws on the index and a wrong type throws on the cast.
			return (T)f.Controls.Find(name, true)[0];
		}

		// Runs the action once the message loop of the next modal window is running.
		private static Timer After(Action action)
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			// A WinForms timer ticks only while a message loop pumps, which during Execute or the
			// constructor is the modal window's own loop. Stopping it first makes the action run
			// once.
			timer.Tick += delegate { timer.Stop(); action(); };
			timer.Start();
			return timer;
		}

		private static frmI8024W Shown(short slot)
		{
			frmI8024W f = new frmI8024W(Card(slot));
			// Show is non-modal, so the test keeps control and can click and set controls
			// directly.
			f.Show();
			return f;
		}

		[Fact]
		public void ExecuteShowsTheDialogWithVersionsInItsTitle()
		{
			string title = null;
			using (After(delegate
			{
				Form f = Application.OpenForms[0];
				title = f.Text;
				f.Close();
			}))
			{
				new I8024W().Execute(Card(1), false);
			}
			// The driver returns versions 0x105 and 0x201, and the title is expected to show their
			// hex digits, 105 and 201.
			Assert.Equal("I-8024W at slot 1, Lib Version [105], Firmware [201]", title);
			Assert.Contains("Activated: 8024W", told.ToString());
		}

		[Fact]
		public void OpeningShowsEachChannelsCalibrationAndSetsVoltageOutput()
		{
			using (frmI8024W f = new frmI8024W(Card(1)))
			{
				for (int ch = 0; ch < 4; ch++)
				{
					// For voltage the driver reports gain 32000+ch and offset 10+ch, so channel 2
					// shows 32002 and 12.
					Assert.Equal((32000 + ch).ToString(), Find<Label>(f, "lbGainV" + ch).Text);
					Assert.Equal((10 + ch).ToString(), Find<Label>(f, "lbOffsetV" + ch).Text);
					Assert.Equal((31000 + ch).ToString(), Find<Label>(f, "lbGainC" + ch).Text);
					Assert.Equal((20 + ch).ToString(), Find<Label>(f, "lbOffsetC" + ch).Text);
					Assert.Equal(0, Find<ComboBox>(f, "cboType" + ch).SelectedIndex);
					Assert.Contains("Slot 1 CH " + ch + " Voltage 0 V", told.ToString());
				}
			}
		}

		[Fact]
		public void NoCardAtTheSlotShowsAMessageAndReadsNothing()
		{
			int opened = -1;
			frmI8024W f;
			using (After(delegate
			{
				// Slot 9 fails Init, so the only open form is the message box; f itself is never
				// shown.
				opened = Application.OpenForms.Count;
				Application.OpenForms[opened - 1].Close();
			}))
			{
				f = new frmI8024W(Card(9));
			}
			using (f)
			{
				Assert.Equal(1, opened);
				Assert.Equal("0", Find<Label>(f, "lbGainV0").Text);
				Assert.Equal(-1, Find<ComboBox>(f, "cboType0").SelectedIndex);
				// An empty capture means no output call and no activation event happened for the
				// missing card.
				Assert.Equal("", told.ToString());
			}
		}

		[Fact]
		public void RefreshReadsTheCalibrationAgain()
		{
			using (frmI8024W f = Shown(2))
			{
				Find<Label>(f, "lbGainV3").Text = "x";
				Find<Label>(f, "lbOffsetC2").Text = "x";
				Find<Button>(f, "btnRefresh").PerformClick();
				Assert.Equal("32003", Find<Label>(f, "lbGainV3").Text);
				Assert.Equal("22", Find<Label>(f, "lbOffsetC2").Text);
			}
		}

		[Fact]
		public void SaveWritesTheVersionsAndWhatTheLabelsShow()
		{
			string file = Path.Combine(Platform.GetAppPath(), "Slot1_8024W_Info.txt");
			// Deleting first keeps a file from an earlier run from passing the checks.
			File.Delete(file);
			using (frmI8024W f = Shown(1))
			{
				Find<Label>(f, "lbOffsetV2").Text = "777";
				Find<Button>(f, "btnSaveInfo").PerformClick();
			}
			string[] lines = File.ReadAllLines(file);
			// Two version lines plus four channels times voltage and current give 10 lines.
			// Channel c's voltage line sits at 2+2c, so CH 2 is at 6 and CH 3 current is at 9.
			Assert.Equal(10, lines.Length);
			// The file may begin with a byte order mark, so it is trimmed before comparing.
			Assert.Equal("Library Version =105", lines[0].TrimStart('\uFEFF'));
			Assert.Equal("Firmware Version =201", lines[1]);
			// Offset 777 proves the file takes the label text rather than reading the card again.
			Assert.Equal("CH: 2 Voltage Output Gain=32002, Offset=777", lines[6]);
			Assert.Equal("CH: 3 Current Output Gain=31003, Offset=23", lines[9]);
		}

		[Fact]
		public void OutputTypeSwitchesTheRangeAndDrivesTheChannelToZero()
		{
			using (frmI8024W f = Shown(1))
			{
				ComboBox type = Find<ComboBox>(f, "cboType2");
				TrackBar slider = Find<TrackBar>(f, "tkOut2");
				// A nonzero start makes the reset to 0 on a type change visible.
				slider.Value = 500;

				type.SelectedIndex = 1;
				Assert.Equal("0 mA", Find<Label>(f, "lbUS2").Text);
				Assert.Equal("+20 mA", Find<Label>(f, "lbUE2").Text);
				Assert.Equal(0, slider.Minimum);
				Assert.Equal(2000, slider.Maximum);
				Assert.Equal(0, slider.Value);
				Assert.EndsWith("Slot 1 CH 2 Current 0 mA" + Environment.NewLine, told.ToString());

				type.SelectedIndex = 0;
				Assert.Equal("-10 V", Find<Label>(f, "lbUS2").Text);
				Assert.Equal("+10 V", Find<Label>(f, "lbUE2").Text);
				Assert.Equal(-1000, slider.Minimum);
				Assert.Equal(1000, slider.Maximum);
				Assert.EndsWith("Slot 1 CH 2 Voltage 0 V" + Environment.NewLine, told.ToString());
			}
		}

		[Fact]
		public void SliderSendsHundredthsAsVoltsOrMilliamps()
		{
			using (frmI8024W f = Shown(1))
			{
				// The slider counts hundredths, so -250 sends -2.5 V and the label shows three
				// decimals.
				Find<TrackBar>(f, "tkOut3").Value = -250;
				Assert.EndsWith("Slot 1 CH 3 Voltage -2.5 V" + Environment.NewLine, told.ToString());
				Assert.Equal("-2.500", Find<Label>(f, "lbOut3").Text);

				Find<ComboBox>(f, "cboType1").SelectedIndex = 1;
				Find<TrackBar>(f, "tkOut1").Value = 1234;
				Assert.EndsWith("Slot 1 CH 1 Current 12.34 mA" + Environment.NewLine, told.ToString());
				Assert.Equal("12.340", Find<Label>(f, "lbOut1").Text);

				// A form opened later for another slot leaves this one on its own slot.
				using (Shown(2))
				{
					Find<TrackBar>(f, "tkOut0").Value = 100;
					Assert.EndsWith("Slot 1 CH 0 Voltage 1 V" + Environment.NewLine, told.ToString());
				}
			}
		}
	}
}
