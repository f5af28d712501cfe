using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace G2Tools
{
	public class G2Tools : Form
	{
		private ThreadStart childref;

        /// <summary>
        /// Kept so that the Stop branch of btnRepareG2_Click can abort the worker that RepareG2Task
        /// runs on.
        /// </summary>
        private Thread childThread;

        /// <summary>
        /// Shared between the threads: RepareG2Task writes it and timer1_Tick reads it. The values
        /// are 0 at start, 1 while pinging, 2 after the mode switch answers, and 100 when the task
        /// finishes.
        /// </summary>
        private int G2Status;

        private IContainer components;

		private TextBox txtTitle;

		private TabPage Repaire;

		private TabPage WifiUpdate;

		private TabPage WifiConfig;

		private TabPage tabTop;

		private Button btnRepare;

		private Button btnWifiUpdate;

		private Button btnWifiConfig;

		private TabControl tabMain;

		private Button btnConfigWifi;

		private TextBox textBoxInfo;

		private Button btnHome;

		private Button btnClose;

		private Button btnMin;

		private Label labelVersion;

		private TextBox txtWifiPW;

		private Label label4;

		private Label label2;

		private Label label1;

		private Label ErrWifiConfig;

		private Button btnRepareG2;

		private Label ErrWifiRepare;

		private Button btnUpdate;

		private Label ErrWifiUpdate;

		private System.Windows.Forms.Timer timer1;

		private TextBox textBox2;

		private PictureBox pictureBox1;

		private ComboBox txtWifiSSID;

		private Label label3;

		private PictureBox pictureBox2;

		private WebBrowser webBrowser1;

		private readonly string g2Address = Environment.GetEnvironmentVariable("G2_ADDRESS") ?? "192.168.4.1";

		/// <summary>
		/// Restored by btn_MouseLeave after a hover handler replaces the info text.
		/// </summary>
		private readonly string textBoxInfoText = ">> How to enter WIFI safe mode <<\r\n1. Remove all batteries\r\n2. Power on by USB\r\n3. When the screen light up,\r\n     pull out the USB immediately\r\n4. Wait 3 seconds\r\n5. Repeat steps 2, 3 and 4 five times\r\n6. Power on to enter WIFI mode";

		public G2Tools()
		{
			InitializeComponent();
		}

		private void G2Tools_Load(object sender, EventArgs e)
		{
			// A fixed tab size with headers one pixel high hides the tab strip, so the pages
			// change only through the SelectTab calls in the button handlers.
			tabMain.SizeMode = TabSizeMode.Fixed;
			tabMain.ItemSize = new Size(0, 1);

			tabMain.Appearance = TabAppearance.FlatButtons;
			btnHome.Select();
			textBoxInfo.Text = textBoxInfoText;
		}

		/// <summary>
		/// Starts the command shell with all three streams redirected and writes cmd as its input.
		/// It returns all of standard output, echoed prompts included, and returns an empty string
		/// if any exception is thrown. A multi-line cmd runs line by line in one shell, so "cd
		/// folder\r\n curl ..." runs curl inside that folder.
		/// </summary>
		public string RunCMDCommand(string cmd, int errCode)
		{
			string fileName = Environment.GetEnvironmentVariable("ComSpec") ?? "C:\\Windows\\System32\\cmd.exe";
			// The trailing exit ends the shell, which lets ReadToEnd below return.
			cmd += "\r\n exit";
			string result = string.Empty;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = fileName;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardInput = true;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.CreateNoWindow = true;
				process.Start();
				process.StandardInput.WriteLine(cmd);
				process.StandardInput.AutoFlush = true;
				result = process.StandardOutput.ReadToEnd();
				errCode = process.StandardError.Read();
				process.WaitForExit();
				process.Close();
			}
			catch (Exception)
			{
				result = string.Empty;
			}
			finally
			{
				process.Dispose();
			}
			return result;
		}

		/// <summary>
		/// The SSID list is filled only once: later clicks return early because Items is no longer
		/// empty.
		/// </summary>
		private void btnWifiConfig_Click(object sender, EventArgs e)
		{
			int errCode = 0;
			string[] separator = new string[2] { " : ", "\r\n" };
			ErrWifiConfig.Visible = false;
			tabMain.SelectTab(WifiConfig);
			if (txtWifiSSID.Items.Count > 0)
			{
				return;
			}
			// Example: output "...Profile : HomeNet\r\n    All User Profile : Office\r\n" is cut
			// at the first " : ". Split then gives "HomeNet", "    All User Profile", "Office",
			// and the even indexes add HomeNet and Office.
			string profiles = RunCMDCommand("netsh wlan show profiles", errCode);
			int index = profiles.IndexOf(" : ");
			if (index != -1)
			{
				profiles = profiles.Substring(index);
				string[] parts = profiles.Split(separator, StringSplitOptions.RemoveEmptyEntries);
				for (index = 0; parts != null && index < parts.Length; index += 2)
				{
					txtWifiSSID.Items.Add(parts[index]);
				}
			}
		}

		private void btnWifiConfig_MouseHover(object sender, EventArgs e)
		{
			textBoxInfo.Visible = true;
			textBoxInfo.Text = "WiFi router configuration\r\n\r\nUse if you are unable to set up Wi-Fi through the phone.\r\nOn PC -First Search and Connect your WiFi to G2's WiFi point.";
		}

		private void btnWifiUpdate_Click(object sender, EventArgs e)
		{
			ErrWifiUpdate.Visible = false;
			tabMain.SelectTab(WifiUpdate);
		}

		private void btnWifiUpdate_MouseHover(object sender, EventArgs e)
		{
			textBoxInfo.Visible = true;
			textBoxInfo.Text = "Manually update WiFi component\r\n\r\nUse when your G2's Wifi module is corrupted.\r\nOn PC -First Search and Connect your WiFi to G2's WiFi point.";
		}

		/// <summary>
		/// Loads the help page from the curl folder under the current working directory, not under
		/// the executable's folder.
		/// </summary>
		private void btnRepare_Click(object sender, EventArgs e)
		{
			tabMain.SelectTab(Repaire);
			string helpPage = Environment.CurrentDirectory + "\\curl\\G2ToolsHelp.html";
			webBrowser1.Navigate(helpPage);
		}

		private void btnRepare_MouseHover(object sender, EventArgs e)
		{
			textBoxInfo.Visible = true;
			textBoxInfo.Text = "G2 constant reboot bug fix\r\n\r\nUse if your G2 device constantly reboots.";
		}

		private void btn_MouseLeave(object sender, EventArgs e)
		{
			textBoxInfo.Text = textBoxInfoText;
		}

		private void btnHome_Click(object sender, EventArgs e)
		{
			tabMain.SelectTab(tabTop);
			btnHome.Select();
		}

		private void btnHome_MoseOver(object sender, EventArgs e)
		{
			btnHome.BackgroundImage = Properties.Resources.home_g;
		}

		private void btnHome_MouseLeave(object sender, EventArgs e)
		{
			btnHome.BackgroundImage = Properties.Resources.home_w;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void btnMin_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void btnConfigWifi_Click(object sender, EventArgs e)
		{
			if (txtWifiSSID.Text.Length < 1)
			{
				ErrWifiConfig.Text = "Please enter the name of WIFI";
				ErrWifiConfig.Visible = true;
				return;
			}
			// This rejects a name whose "G2_" or "g2_" starts at index 6. For example,
			// "Home12G2_x" is refused, but "G2_x" (index 0) passes.
			int index = txtWifiSSID.Text.IndexOf("G2_");
			int otherCaseIndex = txtWifiSSID.Text.IndexOf("g2_");
			if (index == 6 || otherCaseIndex == 6)
			{
				ErrWifiConfig.Text = "Please use the WIFI of your router";
				ErrWifiConfig.Visible = true;
				return;
			}
			int errCode = 0;
			ErrWifiConfig.Visible = false;
			// Escaping keeps the values from splitting the query; a password "a&b" is sent as
			// "a%26b".
			string command = "&pwd=" + Uri.EscapeDataString(txtWifiPW.Text) + "&wifiname=" + Uri.EscapeDataString(txtWifiSSID.Text);
			// The device counts as reachable only if the ping output contains "ms" or "MS".
			// Otherwise the handler stops before any curl call.
			string reply = RunCMDCommand("ping " + g2Address + " -w 1 -n 1", errCode);
			index = reply.IndexOf("ms");
			otherCaseIndex = reply.IndexOf("MS");
			if (index == -1 && otherCaseIndex == -1)
			{
				ErrWifiConfig.Text = "Please ensure that the PC is connected to G2's WiFi point";
				ErrWifiConfig.Visible = true;
				return;
			}
			command = "\"" + Environment.CurrentDirectory + "\\curl\\curl.exe\" --connect-timeout 2 -m 2 -X GET \"" + g2Address + "/wificonnectjson?" + command + "\"";
			reply = RunCMDCommand(command, errCode);
			textBoxInfo.Text = reply;
			ErrWifiConfig.Visible = false;
		}

		/// <summary>
		/// Sends three POSTs in order: switch the mode, upload the binary from the curl folder,
		/// then restart. Each command starts with its own cd because every RunCMDCommand call opens
		/// a new shell. All of this runs on the UI thread, so the Refresh paints "Please Wait..."
		/// before the blocking calls begin.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			int errCode = 0;
			ErrWifiUpdate.Visible = false;
			string command = "&pwd=" + txtWifiPW.Text + "&wifiname=" + txtWifiSSID.Text;
			string reply = RunCMDCommand("ping " + g2Address + " -w 1 -n 1", errCode);
			errCode = reply.IndexOf("ms");
			if (errCode == -1)
			{
				ErrWifiUpdate.Visible = true;
				return;
			}
			btnUpdate.Text = "Please Wait...";
			btnUpdate.Refresh();
			string curlFolder = Environment.CurrentDirectory + "\\curl\\";
			command = "cd " + curlFolder + "\r\n curl.exe --connect-timeout 3 -m 3 -X POST " + g2Address + ":80/command/cmd_setwifimode?wifiap";
			reply = RunCMDCommand(command, errCode);
			textBoxInfo.Text = reply;
			command = "cd " + curlFolder + "\r\n curl.exe --connect-timeout 5 -m 15 -X POST --data-binary @Sx750T501.bin " + g2Address + ":80/upload/Sx750Setting.bin";
			reply = RunCMDCommand(command, errCode);
			textBoxInfo.AppendText(reply);
			command = "cd " + curlFolder + "\r\n curl.exe --connect-timeout 3 -m 3 -X POST " + g2Address + ":80/command/cmd_restart";
			reply = RunCMDCommand(command, errCode);
			textBoxInfo.AppendText(reply);
			btnUpdate.Enabled = true;
			btnUpdate.Text = "Up Wifi Function";
		}

		/// <summary>
		/// A button label containing "Stop" marks a run in progress, so this handler both starts
		/// and stops the repair. A start resets G2Status before the timer begins. IsBackground
		/// keeps the thread from holding the process open after the form closes.
		/// </summary>
		private void btnRepareG2_Click(object sender, EventArgs e)
		{
			ErrWifiRepare.Visible = true;
			if (btnRepareG2.Text.IndexOf("Stop") >= 0)
			{
				btnRepareG2.Text = "Repare G2";
				childThread.Abort();
				timer1.Enabled = false;
				ErrWifiRepare.Visible = false;
				return;
			}
			G2Status = 0;
			timer1.Interval = 500;
			timer1.Enabled = true;
			btnRepareG2.Text = "Stop";
			childref = RepareG2Task;
			childThread = new Thread(childref);
			childThread.IsBackground = true;
			childThread.Start();
		}

		/// <summary>
		/// Runs every 500 ms on the UI thread. While G2Status is 1, each tick flips the label's
		/// visibility, so "Trying to connect to G2" blinks once per second.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (G2Status > 10)
			{
				ErrWifiRepare.Text = "G2 will auto update via net";
				ErrWifiRepare.ForeColor = Color.Green;
				// Reaching here the button reads "Stop", so this call takes the stop branch and
				// ends the thread and the timer; that branch hides the label, so it is shown again.
				btnRepareG2_Click(null, null);
				ErrWifiRepare.Visible = true;
			}
			if (G2Status == 1)
			{
				ErrWifiRepare.ForeColor = Color.Red;
				ErrWifiRepare.Text = "Trying to connect to G2";
				if (ErrWifiRepare.Visible)
				{
					ErrWifiRepare.Visible = false;
				}
				else
				{
					ErrWifiRepare.Visible = true;
				}
			}
			if (G2Status == 2)
			{
				ErrWifiRepare.Visible = true;
				ErrWifiRepare.Text = "G2 is connected";
				ErrWifiRepare.ForeColor = Color.Yellow;
			}
		}

		/// <summary>
		/// Runs on the worker thread and touches no controls; it reports only through G2Status. The
		/// loop has no pause of its own beyond the ping and curl timeouts. Its success markers are
		/// the reply texts "setwifimode command" and then "File uploaded successfully". If the mode
		/// switch fails, the loop pings again; if only the upload fails, the next pass repeats the
		/// mode switch without a ping.
		/// </summary>
		public void RepareG2Task()
		{
			int index = -1;
			while (true)
			{
				// index is -1 until a ping reply contains "ms"; a failed mode switch or upload sets
				// it back to -1 and pinging starts again.
				if (index == -1)
				{
					string pingReply = RunCMDCommand("ping " + g2Address + " -w 1 -n 1", index);
					index = pingReply.IndexOf("ms");
					G2Status = 1;
					continue;
				}
				string curlFolder = Environment.CurrentDirectory + "\\curl\\";
				string cmd = "cd " + curlFolder + "\r\n curl --connect-timeout 3 -m 3 -X POST " + g2Address + ":80/command/cmd_setwifimode?wifiap";
				string reply = RunCMDCommand(cmd, index);
				index = reply.IndexOf("setwifimode command");
				if (index != -1)
				{
					G2Status = 2;
					cmd = "cd " + curlFolder + "\r\n curl.exe --connect-timeout 5 -m 15 -X POST --data-binary @Sx750T000Empty.bin " + g2Address + ":80/upload/Sx750Theme2.bin";
					reply = RunCMDCommand(cmd, index);
					index = reply.IndexOf("File uploaded successfully");
					if (index != -1)
					{
						break;
					}
				}
			}
			G2Status = 3;
			// Any value above 10 makes the next timer tick show the final message and stop the
			// run.
			G2Status = 100;
		}

		/// <summary>
		/// timer1 was created with components as its container, so disposing components also
		/// disposes the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and adds the pages to tabMain in the order tabTop, WifiConfig,
		/// WifiUpdate, Repaire. It wires the hover and leave handlers of the three home buttons to
		/// the info box. btnMin and btnClose start hidden. It must run before the Load handler,
		/// which uses tabMain, btnHome and textBoxInfo.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(G2Tools));
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.Repaire = new System.Windows.Forms.TabPage();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.ErrWifiRepare = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.btnRepareG2 = new System.Windows.Forms.Button();
			this.WifiUpdate = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.ErrWifiUpdate = new System.Windows.Forms.Label();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.WifiConfig = new System.Windows.Forms.TabPage();
			this.txtWifiSSID = new System.Windows.Forms.ComboBox();
			this.ErrWifiConfig = new System.Windows.Forms.Label();
			this.txtWifiPW = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnConfigWifi = new System.Windows.Forms.Button();
			this.tabTop = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelVersion = new System.Windows.Forms.Label();
			this.textBoxInfo = new System.Windows.Forms.TextBox();
			this.btnRepare = new System.Windows.Forms.Button();
			this.btnWifiUpdate = new System.Windows.Forms.Button();
			this.btnWifiConfig = new System.Windows.Forms.Button();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnMin = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHome = new System.Windows.Forms.Button();
			this.Repaire.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.WifiUpdate.SuspendLayout();
			this.WifiConfig.SuspendLayout();
			this.tabTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtTitle
			// 
			this.txtTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.txtTitle.BackColor = System.Drawing.Color.Black;
			this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtTitle.CausesValidation = false;
			this.txtTitle.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.txtTitle.Font = new System.Drawing.Font("Montserrat Medium", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.txtTitle.HideSelection = false;
			this.txtTitle.Location = new System.Drawing.Point(-2, 56);
			this.txtTitle.Margin = new System.Windows.Forms.Padding(0);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.ReadOnly = true;
			this.txtTitle.Size = new System.Drawing.Size(903, 43);
			this.txtTitle.TabIndex = 4;
			this.txtTitle.TabStop = false;
			this.txtTitle.Text = "G2 TOOLS";
			this.txtTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Repaire
			// 
			this.Repaire.BackColor = System.Drawing.Color.Black;
			this.Repaire.Controls.Add(this.webBrowser1);
			this.Repaire.Controls.Add(this.pictureBox2);
			this.Repaire.Controls.Add(this.ErrWifiRepare);
			this.Repaire.Controls.Add(this.textBox2);
			this.Repaire.Controls.Add(this.btnRepareG2);
			this.Repaire.Location = new System.Drawing.Point(4, 25);
			this.Repaire.Margin = new System.Windows.Forms.Padding(4);
			this.Repaire.Name = "Repaire";
			this.Repaire.Size = new System.Drawing.Size(916, 312);
			this.Repaire.TabIndex = 2;
			this.Repaire.Text = "Repair";
			// 
			// webBrowser1
			// 
			this.webBrowser1.Location = new System.Drawing.Point(23, 9);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(505, 295);
			this.webBrowser1.TabIndex = 12;
			this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::G2Tools.Properties.Resources.SettingBG;
			this.pictureBox2.Location = new System.Drawing.Point(636, 9);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(210, 195);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 11;
			this.pictureBox2.TabStop = false;
			// 
			// ErrWifiRepare
			// 
			this.ErrWifiRepare.BackColor = System.Drawing.Color.Transparent;
			this.ErrWifiRepare.Font = new System.Drawing.Font("Montserrat Medium", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ErrWifiRepare.ForeColor = System.Drawing.Color.Red;
			this.ErrWifiRepare.Location = new System.Drawing.Point(589, 258);
			this.ErrWifiRepare.Name = "ErrWifiRepare";
			this.ErrWifiRepare.Size = new System.Drawing.Size(305, 26);
			this.ErrWifiRepare.TabIndex = 9;
			this.ErrWifiRepare.Text = "Trying to connect to G2";
			this.ErrWifiRepare.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ErrWifiRepare.Visible = false;
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.Black;
			this.textBox2.Font = new System.Drawing.Font("Montserrat Medium", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.textBox2.HideSelection = false;
			this.textBox2.Location = new System.Drawing.Point(23, 9);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size(505, 295);
			this.textBox2.TabIndex = 10;
			this.textBox2.Text = resources.GetString("textBox2.Text");
			// 
			// btnRepareG2
			// 
			this.btnRepareG2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRepareG2.FlatAppearance.BorderSize = 2;
			this.btnRepareG2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnRepareG2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRepareG2.Location = new System.Drawing.Point(636, 219);
			this.btnRepareG2.Name = "btnRepareG2";
			this.btnRepareG2.Size = new System.Drawing.Size(210, 36);
			this.btnRepareG2.TabIndex = 2;
			this.btnRepareG2.Text = "Repair G2";
			this.btnRepareG2.UseVisualStyleBackColor = true;
			this.btnRepareG2.Click += new System.EventHandler(this.btnRepareG2_Click);
			// 
			// WifiUpdate
			// 
			this.WifiUpdate.BackColor = System.Drawing.Color.Black;
			this.WifiUpdate.Controls.Add(this.label3);
			this.WifiUpdate.Controls.Add(this.ErrWifiUpdate);
			this.WifiUpdate.Controls.Add(this.btnUpdate);
			this.WifiUpdate.Location = new System.Drawing.Point(4, 25);
			this.WifiUpdate.Margin = new System.Windows.Forms.Padding(4);
			this.WifiUpdate.Name = "WifiUpdate";
			this.WifiUpdate.Padding = new System.Windows.Forms.Padding(4);
			this.WifiUpdate.Size = new System.Drawing.Size(916, 312);
			this.WifiUpdate.TabIndex = 1;
			this.WifiUpdate.Text = "WifiUpdate";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Montserrat Medium", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label3.Location = new System.Drawing.Point(119, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(679, 26);
			this.label3.TabIndex = 10;
			this.label3.Text = "On PC - First Search and Connect your WiFi to G2\'s WiFi point. ";
			// 
			// ErrWifiUpdate
			// 
			this.ErrWifiUpdate.AutoSize = true;
			this.ErrWifiUpdate.Font = new System.Drawing.Font("Montserrat Medium", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ErrWifiUpdate.ForeColor = System.Drawing.Color.Red;
			this.ErrWifiUpdate.Location = new System.Drawing.Point(145, 100);
			this.ErrWifiUpdate.Name = "ErrWifiUpdate";
			this.ErrWifiUpdate.Size = new System.Drawing.Size(626, 26);
			this.ErrWifiUpdate.TabIndex = 9;
			this.ErrWifiUpdate.Text = "Please ensure that the PC is connected to G2\'s WiFi point";
			this.ErrWifiUpdate.Visible = false;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnUpdate.FlatAppearance.BorderSize = 2;
			this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUpdate.Location = new System.Drawing.Point(359, 139);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(198, 36);
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Text = "Update Wifi Function";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// WifiConfig
			// 
			this.WifiConfig.BackColor = System.Drawing.Color.Black;
			this.WifiConfig.Controls.Add(this.txtWifiSSID);
			this.WifiConfig.Controls.Add(this.ErrWifiConfig);
			this.WifiConfig.Controls.Add(this.txtWifiPW);
			this.WifiConfig.Controls.Add(this.label4);
			this.WifiConfig.Controls.Add(this.label2);
			this.WifiConfig.Controls.Add(this.label1);
			this.WifiConfig.Controls.Add(this.btnConfigWifi);
			this.WifiConfig.Location = new System.Drawing.Point(4, 25);
			this.WifiConfig.Margin = new System.Windows.Forms.Padding(4);
			this.WifiConfig.Name = "WifiConfig";
			this.WifiConfig.Size = new System.Drawing.Size(916, 312);
			this.WifiConfig.TabIndex = 0;
			this.WifiConfig.Text = "WifiConfig";
			// 
			// txtWifiSSID
			// 
			this.txtWifiSSID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.txtWifiSSID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.txtWifiSSID.FormattingEnabled = true;
			this.txtWifiSSID.Location = new System.Drawing.Point(423, 68);
			this.txtWifiSSID.Name = "txtWifiSSID";
			this.txtWifiSSID.Size = new System.Drawing.Size(135, 24);
			this.txtWifiSSID.Sorted = true;
			this.txtWifiSSID.TabIndex = 9;
			// 
			// ErrWifiConfig
			// 
			this.ErrWifiConfig.Font = new System.Drawing.Font("Montserrat Medium", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ErrWifiConfig.ForeColor = System.Drawing.Color.Red;
			this.ErrWifiConfig.Location = new System.Drawing.Point(99, 142);
			this.ErrWifiConfig.Name = "ErrWifiConfig";
			this.ErrWifiConfig.Size = new System.Drawing.Size(749, 26);
			this.ErrWifiConfig.TabIndex = 8;
			this.ErrWifiConfig.Text = "Please ensure that the PC is connected to G2\'s WiFi point";
			this.ErrWifiConfig.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ErrWifiConfig.Visible = false;
			// 
			// txtWifiPW
			// 
			this.txtWifiPW.Location = new System.Drawing.Point(423, 116);
			this.txtWifiPW.Name = "txtWifiPW";
			this.txtWifiPW.Size = new System.Drawing.Size(135, 22);
			this.txtWifiPW.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(282, 118);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(131, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "WIFI PASSWORD:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(260, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(153, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "ROUTER WIFI NAME:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Montserrat Medium", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(99, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(749, 29);
			this.label1.TabIndex = 2;
			this.label1.Text = "On PC - First Search and Connect your WiFi to G2\'s WiFi point. ";
			// 
			// btnConfigWifi
			// 
			this.btnConfigWifi.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnConfigWifi.FlatAppearance.BorderSize = 2;
			this.btnConfigWifi.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnConfigWifi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfigWifi.Location = new System.Drawing.Point(374, 173);
			this.btnConfigWifi.Name = "btnConfigWifi";
			this.btnConfigWifi.Size = new System.Drawing.Size(198, 36);
			this.btnConfigWifi.TabIndex = 1;
			this.btnConfigWifi.Text = "Send Wifi Info to G2";
			this.btnConfigWifi.UseVisualStyleBackColor = true;
			this.btnConfigWifi.Click += new System.EventHandler(this.btnConfigWifi_Click);
			// 
			// tabTop
			// 
			this.tabTop.BackColor = System.Drawing.Color.Black;
			this.tabTop.Controls.Add(this.pictureBox1);
			this.tabTop.Controls.Add(this.labelVersion);
			this.tabTop.Controls.Add(this.textBoxInfo);
			this.tabTop.Controls.Add(this.btnRepare);
			this.tabTop.Controls.Add(this.btnWifiUpdate);
			this.tabTop.Controls.Add(this.btnWifiConfig);
			this.tabTop.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.tabTop.Location = new System.Drawing.Point(4, 25);
			this.tabTop.Margin = new System.Windows.Forms.Padding(4);
			this.tabTop.Name = "tabTop";
			this.tabTop.Padding = new System.Windows.Forms.Padding(4);
			this.tabTop.Size = new System.Drawing.Size(916, 312);
			this.tabTop.TabIndex = 3;
			this.tabTop.Text = "tabTop";
			// 
			// pictureBox1
			// 
			this.pictureBox1.ErrorImage = global::G2Tools.Properties.Resources.Logo1;
			this.pictureBox1.Image = global::G2Tools.Properties.Resources.Logo1;
			this.pictureBox1.InitialImage = global::G2Tools.Properties.Resources.Logo1;
			this.pictureBox1.Location = new System.Drawing.Point(625, 28);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(235, 241);
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Location = new System.Drawing.Point(869, 296);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(34, 16);
			this.labelVersion.TabIndex = 8;
			this.labelVersion.Text = "V1.6";
			// 
			// textBoxInfo
			// 
			this.textBoxInfo.BackColor = System.Drawing.Color.Black;
			this.textBoxInfo.Font = new System.Drawing.Font("Montserrat Medium", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.textBoxInfo.Location = new System.Drawing.Point(268, 11);
			this.textBoxInfo.Margin = new System.Windows.Forms.Padding(4);
			this.textBoxInfo.Multiline = true;
			this.textBoxInfo.Name = "textBoxInfo";
			this.textBoxInfo.Size = new System.Drawing.Size(350, 277);
			this.textBoxInfo.TabIndex = 9;
			this.textBoxInfo.TabStop = false;
			// 
			// btnRepare
			// 
			this.btnRepare.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRepare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnRepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRepare.Font = new System.Drawing.Font("Montserrat Medium", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRepare.Location = new System.Drawing.Point(30, 216);
			this.btnRepare.Margin = new System.Windows.Forms.Padding(4);
			this.btnRepare.Name = "btnRepare";
			this.btnRepare.Size = new System.Drawing.Size(206, 72);
			this.btnRepare.TabIndex = 8;
			this.btnRepare.Text = "G2 Repair";
			this.btnRepare.UseVisualStyleBackColor = true;
			this.btnRepare.Click += new System.EventHandler(this.btnRepare_Click);
			this.btnRepare.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnRepare.MouseHover += new System.EventHandler(this.btnRepare_MouseHover);
			// 
			// btnWifiUpdate
			// 
			this.btnWifiUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWifiUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnWifiUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWifiUpdate.Font = new System.Drawing.Font("Montserrat Medium", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnWifiUpdate.Location = new System.Drawing.Point(30, 114);
			this.btnWifiUpdate.Margin = new System.Windows.Forms.Padding(4);
			this.btnWifiUpdate.Name = "btnWifiUpdate";
			this.btnWifiUpdate.Size = new System.Drawing.Size(206, 72);
			this.btnWifiUpdate.TabIndex = 7;
			this.btnWifiUpdate.Text = "G2 Wifi Update";
			this.btnWifiUpdate.UseVisualStyleBackColor = true;
			this.btnWifiUpdate.Click += new System.EventHandler(this.btnWifiUpdate_Click);
			this.btnWifiUpdate.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnWifiUpdate.MouseHover += new System.EventHandler(this.btnWifiUpdate_MouseHover);
			// 
			// btnWifiConfig
			// 
			this.btnWifiConfig.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWifiConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
			this.btnWifiConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWifiConfig.Font = new System.Drawing.Font("Montserrat Medium", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnWifiConfig.Location = new System.Drawing.Point(30, 11);
			this.btnWifiConfig.Margin = new System.Windows.Forms.Padding(4);
			this.btnWifiConfig.Name = "btnWifiConfig";
			this.btnWifiConfig.Size = new System.Drawing.Size(206, 72);
			this.btnWifiConfig.TabIndex = 6;
			this.btnWifiConfig.Text = "G2 Wifi Config";
			this.btnWifiConfig.UseVisualStyleBackColor = true;
			this.btnWifiConfig.Click += new System.EventHandler(this.btnWifiConfig_Click);
			this.btnWifiConfig.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnWifiConfig.MouseHover += new System.EventHandler(this.btnWifiConfig_MouseHover);
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabTop);
			this.tabMain.Controls.Add(this.WifiConfig);
			this.tabMain.Controls.Add(this.WifiUpdate);
			this.tabMain.Controls.Add(this.Repaire);
			this.tabMain.Font = new System.Drawing.Font("Montserrat Medium", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabMain.Location = new System.Drawing.Point(-12, 145);
			this.tabMain.Margin = new System.Windows.Forms.Padding(0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(924, 341);
			this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabMain.TabIndex = 3;
			this.tabMain.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btnMin
			// 
			this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMin.FlatAppearance.BorderSize = 0;
			this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMin.Font = new System.Drawing.Font("Montserrat Medium", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMin.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnMin.Image = global::G2Tools.Properties.Resources.minimum_w;
			this.btnMin.Location = new System.Drawing.Point(838, 1);
			this.btnMin.Name = "btnMin";
			this.btnMin.Size = new System.Drawing.Size(26, 28);
			this.btnMin.TabIndex = 7;
			this.btnMin.TabStop = false;
			this.btnMin.Text = " ";
			this.btnMin.UseVisualStyleBackColor = true;
			this.btnMin.Visible = false;
			this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
			// 
			// btnClose
			// 
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Image = global::G2Tools.Properties.Resources.close_mw;
			this.btnClose.Location = new System.Drawing.Point(873, 1);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(26, 28);
			this.btnClose.TabIndex = 6;
			this.btnClose.TabStop = false;
			this.btnClose.Text = " ";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Visible = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHome
			// 
			this.btnHome.BackgroundImage = global::G2Tools.Properties.Resources.home_w;
			this.btnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnHome.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHome.FlatAppearance.BorderSize = 0;
			this.btnHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHome.ForeColor = System.Drawing.Color.Black;
			this.btnHome.Location = new System.Drawing.Point(4, 3);
			this.btnHome.Name = "btnHome";
			this.btnHome.Size = new System.Drawing.Size(29, 30);
			this.btnHome.TabIndex = 1;
			this.btnHome.TabStop = false;
			this.btnHome.UseVisualStyleBackColor = true;
			this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
			this.btnHome.MouseLeave += new System.EventHandler(this.btnHome_MouseLeave);
			this.btnHome.MouseHover += new System.EventHandler(this.btnHome_MoseOver);
			// 
			// G2Tools
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(900, 480);
			this.Controls.Add(this.btnMin);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnHome);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.tabMain);
			this.Font = new System.Drawing.Font("Montserrat Medium", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "G2Tools";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "G2Tools";
			this.Load += new System.EventHandler(this.G2Tools_Load);
			this.Repaire.ResumeLayout(false);
			this.Repaire.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.WifiUpdate.ResumeLayout(false);
			this.WifiUpdate.PerformLayout();
			this.WifiConfig.ResumeLayout(false);
			this.WifiConfig.PerformLayout();
			this.tabTop.ResumeLayout(false);
			this.tabTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
