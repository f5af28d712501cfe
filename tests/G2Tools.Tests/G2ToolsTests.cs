/*
 * Runs xUnit tests that drive the G2Tools form through its private controls, fetched by
 * reflection, by clicking buttons and raising mouse events. Each test gets a freshly shown form
 * from the constructor. Tests that need another G2 address build a second form through At, which
 * sets G2_ADDRESS only while that form is constructed. Results are checked on the form's controls
 * and in device files under the folder named by G2_DEVICE_DIR. PumpUntil keeps the message loop
 * running while background work finishes, and one test runs a local TCP listener as a G2 that
 * stops answering.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace G2Tools.Tests
{
	// Every test drives the form as Program starts it; WinForms under Mono wants them on one thread, in one class.
	public class G2ToolsTests : IDisposable
	{
		private readonly G2Tools form;

		/// <summary>
		/// Runs once, before any form exists, because SetCompatibleTextRenderingDefault throws once
		/// a window has been created.
		/// </summary>
		static G2ToolsTests()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}

		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts from its own newly shown
		/// form, and Dispose releases it afterwards.
		/// </summary>
		public G2ToolsTests()
		{
			form = Show(new G2Tools());
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private static G2Tools Show(G2Tools g2Tools)
		{
			g2Tools.Show();
			// Processes pending messages so that the form's handles and first layout exist before
			// a test touches its controls.
			Application.DoEvents();
			return g2Tools;
		}

		private static T Get<T>(G2Tools g2Tools, string name)
		{
			// Reads a private instance field by name; a misspelt name makes GetField return null,
			// so the test fails with a NullReferenceException instead of an assertion.
			return (T)typeof(G2Tools).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g2Tools);
		}

		private T Get<T>(string name)
		{
			return Get<T>(form, name);
		}

		// A form whose G2 address has nothing listening on it.
		private static G2Tools Unreachable()
		{
			return At("127.0.4.2");
		}

		private static G2Tools At(string g2Address)
		{
			string address = Environment.GetEnvironmentVariable("G2_ADDRESS");
			// The previous value is put back in the finally block even if construction throws, so
			// later forms keep the default address.
			Environment.SetEnvironmentVariable("G2_ADDRESS", g2Address);
			try
			{
				return Show(new G2Tools());
			}
			finally
			{
				Environment.SetEnvironmentVariable("G2_ADDRESS", address);
			}
		}

		private static string Device(string name)
		{
			// Combine throws if G2_DEVICE_DIR is unset, since its first argument is then null.
			return Path.Combine(Environment.GetEnvironmentVariable("G2_DEVICE_DIR"), name);
		}

		private static bool PumpUntil(Func<bool> done, double seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			// Each pass pumps messages and sleeps 20 ms; with 30 seconds that is at most about
			// 1500 passes.
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// Checks once more after the deadline so that a condition met on the last pass still
			// counts; returns false on timeout.
			return done();
		}

		private static void Raise(Control control, string onEvent)
		{
			// Calls a protected OnXxx method of Control, such as OnMouseHover, because hover and
			// leave have no public trigger; the name must match a method that takes a single
			// EventArgs.
			typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		private const string SafeMode = ">> How to enter WIFI safe mode <<";

		[Fact]
		public void StartShowsSafeModeInstructions()
		{
			Assert.StartsWith(SafeMode, Get<TextBox>("textBoxInfo").Text);
			Assert.Contains("6. Power on to enter WIFI mode", Get<TextBox>("textBoxInfo").Text);
		}

		[Fact]
		public void HoverShowsHelpAndLeaveRestoresInstructions()
		{
			Button btnWifiConfig = Get<Button>("btnWifiConfig");
			Raise(btnWifiConfig, "OnMouseHover");
			Assert.StartsWith("WiFi router configuration", Get<TextBox>("textBoxInfo").Text);
			Raise(btnWifiConfig, "OnMouseLeave");
			Assert.StartsWith(SafeMode, Get<TextBox>("textBoxInfo").Text);
		}

		[Fact]
		public void HomeBringsBackTheMainPage()
		{
			TabControl tabMain = Get<TabControl>("tabMain");
			Get<Button>("btnWifiUpdate").PerformClick();
			Assert.Same(Get<TabPage>("WifiUpdate"), tabMain.SelectedTab);
			Get<Button>("btnHome").PerformClick();
			Assert.Same(Get<TabPage>("tabTop"), tabMain.SelectedTab);
		}

		[Fact]
		public void WifiConfigListsSavedProfilesOnce()
		{
			string profiles = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(profiles);
			File.WriteAllText(Path.Combine(profiles, "Home.nmconnection"), "");
			File.WriteAllText(Path.Combine(profiles, "Office Net.nmconnection"), "");
			Environment.SetEnvironmentVariable("G2_WLAN_PROFILES", profiles);
			Button btnWifiConfig = Get<Button>("btnWifiConfig");
			btnWifiConfig.PerformClick();
			Get<Button>("btnHome").PerformClick();
			btnWifiConfig.PerformClick();
			// After two visits to the page, each profile appears once, by file name without its
			// .nmconnection extension.
			Assert.Equal(new object[] { "Home", "Office Net" }, Get<ComboBox>("txtWifiSSID").Items.Cast<object>());
		}

		[Fact]
		public void SendWifiInfoRefusesEmptyAndG2NamesAndUnreachableG2()
		{
			using (G2Tools unreachable = Unreachable())
			{
				// Each pair is a typed name and the error it must show: empty, a name in the G2's
				// own network format, and a valid name that fails only because nothing answers.
				foreach (var (name, error) in new[] {
					("", "Please enter the name of WIFI"),
					("Sx750_G2_0001", "Please use the WIFI of your router"),
					("Home", "Please ensure that the PC is connected to G2's WiFi point") })
				{
					Get<Button>(unreachable, "btnWifiConfig").PerformClick();
					Get<ComboBox>(unreachable, "txtWifiSSID").Text = name;
					Get<Button>(unreachable, "btnConfigWifi").PerformClick();
					Assert.True(Get<Label>(unreachable, "ErrWifiConfig").Visible, name);
					Assert.Equal(error, Get<Label>(unreachable, "ErrWifiConfig").Text);
				}
			}
		}

		[Fact]
		public void SendWifiInfoReachesG2Decoded()
		{
			Get<Button>("btnWifiConfig").PerformClick();
			// Spaces and ampersands in both values; the device files must hold them unchanged.
			Get<ComboBox>("txtWifiSSID").Text = "My Net & Co";
			Get<TextBox>("txtWifiPW").Text = "pass word&1";
			Get<Button>("btnConfigWifi").PerformClick();
			Assert.False(Get<Label>("ErrWifiConfig").Visible);
			Assert.Equal("My Net & Co", File.ReadAllText(Device("wifiname")));
			Assert.Equal("pass word&1", File.ReadAllText(Device("pwd")));
			Assert.Contains("Connecting to WiFi: My Net & Co", Get<TextBox>("textBoxInfo").Text);

			// Started from a folder whose path holds a space.
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "G2 Tools");
			// An empty curl folder sits under the new working directory, and the directory is
			// restored in finally even if the click throws.
			Directory.CreateDirectory(Path.Combine(folder, "curl"));
			string current = Environment.CurrentDirectory;
			Environment.CurrentDirectory = folder;
			try
			{
				Get<ComboBox>("txtWifiSSID").Text = "Home";
				Get<Button>("btnConfigWifi").PerformClick();
			}
			finally
			{
				Environment.CurrentDirectory = current;
			}
			Assert.Equal("Home", File.ReadAllText(Device("wifiname")));
		}

		[Fact]
		public void UpdateWifiFunctionSwitchesModeUploadsSettingsAndRestarts()
		{
			// Deleting first means the byte comparison below can pass only if this run uploaded
			// the file.
			File.Delete(Device("Sx750Setting.bin"));
			Get<Button>("btnWifiUpdate").PerformClick();
			Get<Button>("btnUpdate").PerformClick();
			string info = Get<TextBox>("textBoxInfo").Text;
			Assert.Contains("setwifimode command: wifiap", info);
			Assert.Contains("File uploaded successfully: Sx750Setting.bin", info);
			Assert.Contains("restart command: mode wifiap cleared", info);
			// The expected bytes come from curl/Sx750T501.bin, relative to the test's working
			// directory.
			Assert.Equal(File.ReadAllBytes(Path.Combine("curl", "Sx750T501.bin")), File.ReadAllBytes(Device("Sx750Setting.bin")));
			Assert.False(Get<Label>("ErrWifiUpdate").Visible);

			using (G2Tools unreachable = Unreachable())
			{
				Get<Button>(unreachable, "btnWifiUpdate").PerformClick();
				Get<Button>(unreachable, "btnUpdate").PerformClick();
				Assert.True(Get<Label>(unreachable, "ErrWifiUpdate").Visible);
			}

			// A G2 that stops answering after the ping: it holds the mode switch's connection for
			// 10 seconds and closes the later ones unanswered.
			TcpListener g2 = new TcpListener(IPAddress.Parse("127.0.4.3"), 80);
			g2.Start();
			TcpClient held = null;
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						TcpClient client = g2.AcceptTcpClient();
						// The first connection that sends any data is kept open and unanswered;
						// every other connection is closed at once.
						if (held == null && client.GetStream().Read(new byte[1024], 0, 1024) > 0)
						{
							held = client;
						}
						else
						{
							client.Close();
						}
					}
				}
				catch (Exception)
				{
				}
			}) { IsBackground = true }.Start();
			try
			{
				// The timer closes the held connection after 10 seconds; finishing in under 8
				// shows the update did not wait that long for an answer.
				using (new System.Threading.Timer(_ => held?.Close(), null, 10000, Timeout.Infinite))
				using (G2Tools stalled = At("127.0.4.3"))
				{
					Stopwatch watch = Stopwatch.StartNew();
					Get<Button>(stalled, "btnWifiUpdate").PerformClick();
					Get<Button>(stalled, "btnUpdate").PerformClick();
					Assert.True(watch.Elapsed < TimeSpan.FromSeconds(8), watch.Elapsed.ToString());
				}
			}
			finally
			{
				held?.Close();
				g2.Stop();
			}
		}

		[Fact]
		public void RepairUploadsEmptyThemeAndStopsItself()
		{
			// Deleted first so a zero length afterwards proves a fresh upload.
			File.Delete(Device("Sx750Theme2.bin"));
			Get<Button>("btnRepare").PerformClick();
			Button btnRepareG2 = Get<Button>("btnRepareG2");
			btnRepareG2.PerformClick();
			// The button reads Stop while the repair runs in the background, then returns to
			// Repare G2 when it finishes.
			Assert.Equal("Stop", btnRepareG2.Text);
			Assert.True(PumpUntil(() => btnRepareG2.Text == "Repare G2", 30));
			Assert.Equal(0, new FileInfo(Device("Sx750Theme2.bin")).Length);
			Label errWifiRepare = Get<Label>("ErrWifiRepare");
			Assert.True(errWifiRepare.Visible);
			Assert.Equal("G2 will auto update via net", errWifiRepare.Text);
			Assert.Equal(Color.Green, errWifiRepare.ForeColor);
		}

		[Fact]
		public void RepairBlinksWhileUnreachableUntilStop()
		{
			using (G2Tools unreachable = Unreachable())
			{
				Get<Button>(unreachable, "btnRepare").PerformClick();
				Button btnRepareG2 = Get<Button>(unreachable, "btnRepareG2");
				Label errWifiRepare = Get<Label>(unreachable, "ErrWifiRepare");
				btnRepareG2.PerformClick();
				// A background thread, so closing the window ends the program.
				Assert.True(Get<Thread>(unreachable, "childThread").IsBackground);
				// The blinking is checked as shown, hidden, shown again, each within 5 seconds.
				Assert.True(PumpUntil(() => errWifiRepare.Text == "Trying to connect to G2" && errWifiRepare.Visible, 5));
				Assert.True(PumpUntil(() => !errWifiRepare.Visible, 5));
				Assert.True(PumpUntil(() => errWifiRepare.Visible, 5));
				// A second click on the same button stops the repair.
				btnRepareG2.PerformClick();
				// Join returns false if the thread is still running after 5 seconds.
				Assert.True(Get<Thread>(unreachable, "childThread").Join(5000));
				Assert.Equal("Repare G2", btnRepareG2.Text);
				Assert.False(errWifiRepare.Visible);
			}
		}
	}
}
