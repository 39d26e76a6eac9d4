/*
 * Tests drive a shown Form1 through its private fields, which they read by reflection, and raise
 * its events through the protected On* methods of its controls and timers. BoxFrom runs an action
 * under a short timer that closes whatever modal message box the action opens. The constructor
 * deletes the registration file and shows the form, so each test starts with no saved
 * registration. Dispose stops both form timers before it disposes the form, then deletes the file
 * again. The tests cover the chart layout, the Option panel, About, Exit and the registration
 * flow.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PocketKana.Tests
{
	/// <summary>
	/// Each test gets a Form1 made and shown as Main makes it, and drives it through the menus,
	/// buttons, radio buttons, timers and cells that the form wires itself.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Registration file that the tests delete before and after each test, and that
		/// SavedFileWithAWrongKeyStaysUnregistered writes before the startup tick.
		/// </summary>
		const string RegFile = "\\windows\\kanareg.dat";
		/// <summary>
		/// Matches the form's private fields and the controls' protected On* methods.
		/// </summary>
		const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

		readonly Form1 form = new Form1();

		public Form1Tests()
		{
			File.Delete(RegFile);
			form.Show();
		}

		public void Dispose()
		{
			// The timers are stopped first so that no tick reaches the form after it is disposed.
			Get<Timer>("timer1").Enabled = false;
			Get<Timer>("timer2").Enabled = false;
			form.Dispose();
			File.Delete(RegFile);
		}

		T Get<T>(string field)
		{
			// GetField returns null for an unknown name, so a misspelled field name ends in a
			// NullReferenceException rather than a clear failure.
			return (T)typeof(Form1).GetField(field, Hidden).GetValue(form);
		}

		/// <summary>
		/// Raises an event of a control or timer the way the user or the clock would, for example
		/// Fire(timer1, "OnTick") or Fire(cell, "OnClick").
		/// </summary>
		static void Fire(object target, string onEvent)
		{
			// Reflection wraps any exception from the handler in a TargetInvocationException.
			target.GetType().GetMethod(onEvent, Hidden).Invoke(target, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Runs the action and closes the modal message box it shows. Returns the box's text, or
		/// null when no box came.
		/// </summary>
		static string BoxFrom(Action action)
		{
			string text = null;
			// action() blocks inside the message box's modal loop, which still runs this timer, so
			// a tick can close the box. When no box opens, action returns at once, the timer is
			// disposed before its first tick, and text stays null.
			Timer closer = new Timer();
			closer.Interval = 100;
			closer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box);
					box.Close();
				}
			};
			closer.Start();
			action();
			closer.Dispose();
			return text;
		}

		/// <summary>
		/// Selects each of the six charts through the Option panel's radio buttons and hands the
		/// table it is drawn from to check.
		/// </summary>
		void ForEachChart(Action<string[]> check)
		{
			foreach (string script in new[] { "rbKana", "rbGana" })
			{
				Get<RadioButton>(script).Checked = true;
				// Each pair names a voicing radio button and the Form1 string-array field holding
				// that chart's cell table.
				foreach (string[] voicing in new[] { new[] { "rbDaku", "dakuStr" }, new[] { "rbHandaku", "handakuStr" }, new[] { "rbNormal", "ganaStr" } })
				{
					Get<RadioButton>(voicing[0]).Checked = true;
					// Charts come in this order: kana daku, handaku and normal, then gana daku,
					// handaku and normal.
					check(Get<string[]>(voicing[1]));
				}
			}
		}

		[Fact]
		public void StartShowsTheHiraganaNormalChartAndTheLogo()
		{
			PictureBox[] cells = Get<PictureBox[]>("picBox");
			// Indexes 36, 38, 46, 47 and 48 are the blank slots of the normal chart.
			Assert.Equal(46, cells.Count(c => c.Visible));
			Assert.All(new[] { 36, 38, 46, 47, 48 }, i => Assert.False(cells[i].Visible));
			Assert.Equal(new Point(104, 28), cells[7].Location);
			Assert.Equal(new Point(24, 244), cells[50].Location);
			Assert.NotNull(Get<PictureBox>("picLogo").Image);
		}

		[Fact]
		public void OptionRedrawsEachChartFromItsTableAndOkClosesThePanels()
		{
			Get<MenuItem>("menuItem1").PerformClick();
			Assert.True(Get<Panel>("panel2").Visible && Get<Panel>("panel3").Visible);

			PictureBox[] cells = Get<PictureBox[]>("picBox");
			int[] counts = new int[6];
			int chart = 0;
			ForEachChart(table =>
			{
				for (int i = 0; i < 51; i++)
				{
					// A cell shows exactly when its table entry is not five spaces.
					Assert.Equal(table[i] != "     ", cells[i].Visible);
				}
				counts[chart++] = cells.Count(c => c.Visible);
			});
			// In ForEachChart order: daku 20, handaku 5 and normal 46, the same for both scripts.
			Assert.Equal(new[] { 20, 5, 46, 20, 5, 46 }, counts);

			Get<Button>("button2").PerformClick();
			Assert.False(Get<Panel>("panel2").Visible || Get<Panel>("panel3").Visible);
		}

		[Fact]
		public void TappingEachVisibleCellPlaysItsSound()
		{
			PictureBox[] cells = Get<PictureBox[]>("picBox");
			ForEachChart(table =>
			{
				foreach (PictureBox cell in cells.Where(c => c.Visible))
				{
					// The test passes as long as no click throws; the sound itself is not checked.
					Fire(cell, "OnClick");
				}
			});
		}

		[Fact]
		public void AboutShowsThePanelAboveTheChartAndOkHidesIt()
		{
			Panel about = Get<Panel>("panel1");
			Get<MenuItem>("menuItem4").PerformClick();
			Assert.True(about.Visible);
			// Child index 0 is the front of the z-order, so the panel covers the chart.
			Assert.Equal(0, form.Controls.GetChildIndex(about));
			Assert.Equal("[- Trial Edition -]", Get<Label>("label7").Text);

			Get<Button>("button1").PerformClick();
			Assert.False(about.Visible);
		}

		[Fact]
		public void ExitEndsTheProgram()
		{
			Timer user = new Timer();
			user.Interval = 100;
			// The click runs from inside Application.Run, so Exit acts on a live message loop; Run
			// returns once the form closes.
			user.Tick += delegate { user.Stop(); Get<MenuItem>("menuItem2").PerformClick(); };
			user.Start();
			Application.Run(form);
			Assert.False(form.Visible);
		}

		[Fact]
		public void UnregisteredStartOpensTheKeyPanelAndKeepsTheTrial()
		{
			Timer reminder = Get<Timer>("timer2");
			Panel keyPanel = Get<Panel>("panel4");
			Button ok = Get<Button>("button3");

			// With no file, one startup tick opens the key panel and enables the reminder timer2.
			Fire(Get<Timer>("timer1"), "OnTick");
			Assert.True(keyPanel.Visible);
			Assert.True(reminder.Enabled);
			Assert.True(Get<Label>("label9").Visible);
			// While the key panel is open, a reminder tick shows no box.
			Assert.Null(BoxFrom(() => Fire(reminder, "OnTick")));

			// The form checks the name first, then whether a key was entered, then the key itself.
			// Each failure keeps the panel open and writes no file.
			Assert.Equal("Please enter your name.", BoxFrom(ok.PerformClick));
			Get<TextBox>("textBox1").Text = "Tester";
			Assert.Equal("Please enter the registration key.", BoxFrom(ok.PerformClick));
			Get<TextBox>("textBox2").Text = "0000-0000-0000";
			Assert.Equal("Invalid registration key!", BoxFrom(ok.PerformClick));
			Assert.True(keyPanel.Visible);
			Assert.Equal("[- Trial Edition -]", Get<Label>("label7").Text);
			Assert.False(File.Exists(RegFile));

			Get<Button>("button4").PerformClick();
			Assert.False(keyPanel.Visible);
			// Once the panel is closed, each reminder tick shows the trial notice and the timer
			// stays enabled.
			Assert.Equal("This is a trial edition.", BoxFrom(() => Fire(reminder, "OnTick")));
			Assert.True(reminder.Enabled);
		}

		[Fact]
		public void SavedFileWithAWrongKeyStaysUnregistered()
		{
			// Line one is the name and line two is the key.
			File.WriteAllLines(RegFile, new[] { "Tester", "0000-0000-0000" });
			Fire(Get<Timer>("timer1"), "OnTick");
			Assert.True(Get<Panel>("panel4").Visible);
			Assert.Equal("[- Trial Edition -]", Get<Label>("label7").Text);
		}
	}
}
