using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace G2Tools.Tests
{
	// Every test drives the form as Program starts it; WinForms under Mono wants them on one thread, in one class.
	public class G2ToolsTests : IDisposable
	{
		private readonly G2Tools form;

		static G2ToolsTests()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}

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
			Application.DoEvents();
			return g2Tools;
		}

		private static T Get<T>(G2Tools g2Tools, string name)
		{
			return (T)typeof(G2Tools).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g2Tools);
		}

		private T Get<T>(string name)
		{
			return Get<T>(form, name);
		}

		private static void Raise(Control control, string onEvent)
		{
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
	}
}
