/*
 * Wraps a WinForms main window with program-wide services. Construction first runs a
 * single-instance check. It then starts a background thread that polls a web page for a newer
 * version and, if the user agrees, downloads it and swaps it in through a batch file. Programs
 * that need registration also get a thread that watches the clipboard for time-based activation
 * codes. Settings such as window position, the registration value and a restart flag live in an
 * INI file through IniFile; Restart and the updater set that flag so CheckOnce lets the relaunched
 * copy through while the old one is still running.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data;
using System.IO;

public class Teldevex
{
	Form parent;
	IniFile ini;
	public string ver;
	/// <summary>
	/// Both are held as text because they are only ever appended to forum thread URLs.
	/// </summary>
	private string SoftNum,SoftReg;
	/// <summary>
	/// t watches the clipboard for activation codes and is created only when registration is needed
	/// and missing; ut is the update poller and is always started.
	/// </summary>
	Thread t;
	Thread ut;
	[DllImport("User32.dll", CharSet = CharSet.Auto)]
	static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
	[DllImport("User32.dll", CharSet = CharSet.Auto)]
	static extern bool SetForegroundWindow(IntPtr hWnd);
	/// <summary>
	/// Setting this to true requests one update check; the poller resets it to false before
	/// checking, so each request yields one attempt, and the initial true causes a check about a
	/// second after construction.
	/// </summary>
	public bool AutoUpdate = true;
	bool needreg = false;
	public bool reged = true;
	bool singlefile=true;
	/// <summary>
	/// Last download percentage as text, written by downperc during an update download.
	/// </summary>
	public string perc = "0";
	/// <summary>
	/// CheckOnce runs before any thread starts, so a rejected duplicate instance exits before doing
	/// network or clipboard work.
	/// </summary>
	public Teldevex(Form parent, int SoftNum, bool NeedReg=false,bool SingleFile=true, bool OnlyOnce=true, string vb=null, string vbs="Reged",int SoftReg=52)
	{
		this.parent = parent;
		this.SoftNum = SoftNum.ToString();
        this.SoftReg = SoftReg.ToString();
        this.singlefile= SingleFile;
        ini = new IniFile("none");
		ver = Application.ProductVersion;
		CheckOnce(OnlyOnce);
		int a=ver.Length-1;
		while (!ver[a].Equals('.'))a--;
		ver = ver.Substring(0, a);
		needreg = NeedReg;
        ut= new Thread(AutoUpd);
        ut.SetApartmentState(ApartmentState.STA);
        ut.Start();
        if (needreg)
        {
            reged = Reged(vb, vbs);
            if (!reged)
            {
                t = new Thread(AutoReg);
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
            }
        }
    }
    /// <summary>
    /// Must be called before the first type from an embedded assembly is needed; the returned
    /// handler is always null.
    /// </summary>
    public static EventHandler LoadDll()
    {
        AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        return null;
    }
    private static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
    {
        
        byte[] data = null;
        System.Reflection.Assembly assembly = null;
        // An assembly name such as "Foo.Bar, Version=..." becomes "Foo.Bar" and then "Foo_Bar",
        // the key under which the assembly's bytes are looked up in the program's resources.
        String dllfilename = args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(".dll", "");
        dllfilename = dllfilename.Replace(".", "_");
        // Requests for satellite resource assemblies are declined, so the runtime falls back to
        // its normal handling for them.
        if (dllfilename.EndsWith("_resources")) return null;
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager(Application.ProductName + ".Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
        data = (byte[])rm.GetObject(dllfilename);
        assembly = data == null ? null : System.Reflection.Assembly.Load(data);
        
        return assembly;
    }
    void AutoUpd()
	{
		while (true)
		{
			do {
				Thread.Sleep(1000);
			} while (!AutoUpdate);
			AutoUpdate = false;
			string title = null;
			try
			{
				
				WebClient web1 = new WebClient();
		        web1.Credentials = CredentialCache.DefaultCredentials;
				byte[] pageData = web1.DownloadData("https://www.rallator.example/archiver/?tid-" + SoftNum + ".html");
				String ad = Encoding.UTF8.GetString(pageData);
				int ax = ad.IndexOf('[');
				int ay = ad.IndexOf(']');
				int at = ad.IndexOf("<title>");
				int az = ad.IndexOf("</title>");
				// The first '[' and ']' must both lie inside the title, e.g. a title "Name
				// [1.2.3]" yields "1.2.3"; otherwise the check is dropped and the thread waits for
				// the next request.
				if(!(at<ax&&ax<ay&&ay<az))continue;
				string ver1 = ad.Substring(ax + 1, ay - ax - 1);
				// The change log is the text between the change-log marker and the heading of the
				// running version; if that heading is missing or comes first, a fixed notice is
				// shown instead.
				ax = ad.IndexOf("更新记录：");
				ay = ad.IndexOf(" 版本" + ver);
				string update;
				if(!(ax<ay))
				{
					update = "当前为内测版，继续更新会退回正式版。";
				}
				else
				{
					update = ad.Substring(ax + 1, ay - ax - 1).Replace("<br />", "");
				
					while (update.IndexOf("\n") < update.IndexOf(" 版本" + ver1))update = update.Substring(update.IndexOf("\n") + 1);
					// Searches backwards for the last newline and cuts there, so the trailing
					// partial line is dropped from the shown log.
					int au=update.Length-1;
					while(!(au<0))
					{
						if(update[au].Equals('\n'))
						{
							ay=au;
							break;
						}
						au--;
					}
					update = update.Substring(0,ay);
				}
				// The window is touched on its own thread only.
				if (!ver.Equals(ver1) && (DialogResult)parent.Invoke((Func<DialogResult>)(() => MessageBox.Show(parent, "发现新版本，是否立即更新？\n\n" + update + "\n\n点击“是”将开始下载。", Application.ProductName + "（" + ver + " → " + ver1 + "）", MessageBoxButtons.YesNo, MessageBoxIcon.Information))) == DialogResult.Yes)
				{
					// The window title is saved before being replaced; a non-null title is what
					// tells the catch block that the window must be restored.
					parent.Invoke((MethodInvoker)delegate
					{
						title = parent.Text;
						parent.Enabled = false;
						parent.Text ="连接中...";
					});
					// The download link is the first href found after the attachment icon
					// "binary.gif", taken up to the "target=" attribute with quotes trimmed and
					// &amp; unescaped.
					pageData = web1.DownloadData("https://www.rallator.example/forum.php?mod=viewthread&tid=" + SoftNum);
					ad = Encoding.UTF8.GetString(pageData);
					ax = ad.IndexOf("binary.gif");
					ad = ad.Substring(ax);
					ax = ad.IndexOf("href=") +5;
					ay = ad.IndexOf("target=") -2;
					string downpath = ad.Substring(ax + 1, ay - ax - 1).Replace("&amp;","&");
					// Only https links are followed; any other throws, and the catch block
					// restores the window and reports the message.
					if (!downpath.StartsWith("https://")) throw new WebException("下载地址未加密：" + downpath);
					
					WebClient web = new WebClient();
					web.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downperc);
					String filepath = GetType().Assembly.Location;
					// The new build is saved as ProductName_new.exe in the current directory, and
					// a leftover from an earlier attempt is removed first.
					String tempname = Environment.CurrentDirectory + "\\" + Application.ProductName + "_new.exe";
					if (File.Exists(tempname))
					{
						File.Delete(tempname);
					}
					// This thread blocks, checking every 200 ms, until the asynchronous download
					// completes, while downperc reports progress on the window.
					AsyncCompletedEventArgs done = null;
					web.DownloadFileCompleted += (s, e) => done = e;
					web.DownloadFileAsync(new Uri(downpath), tempname);
					while(done == null)Thread.Sleep(200);
					if (done.Error != null) throw done.Error;
					parent.Invoke((MethodInvoker)delegate
					{
						if(singlefile)MessageBox.Show(parent, "下载完成。确定后将打开新版本，并覆盖旧版。" , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						else MessageBox.Show(parent, "下载完成。确定后将关闭软件，并安装新版本。" , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					});
					// Set before the batch file relaunches the program, so the new copy passes
					// CheckOnce even if this process has not exited yet.
					SaveSetting("Restarting", "1","name");
					// The batch file is written to and run from the current directory, so plain
					// file names are enough inside it.
					filepath = filepath.Replace (Environment.CurrentDirectory +"\\", "");
					tempname=tempname.Replace (Environment.CurrentDirectory +"\\", "");
					string bat;
					// Single-file mode retries deleting the old exe until this process has exited
					// and released it, renames the download into its place, starts it and deletes
					// itself; the other mode just starts the download and deletes itself.
					if(singlefile)bat = "@echo off " +
							  "\r\n:tryagain " +
							  "\r\ndel /f /q \"" + filepath + "\" " +
							  "\r\nif exist \"" + filepath + "\" goto tryagain " +
							  "\r\nren \"" + tempname + "\" \"" + filepath + "\"" +
							  "\r\nstart \"\" \"" + filepath + "\"" +
							  "\r\ndel /f /q %0";
					else bat = "@echo off " +
							  "\r\nstart \"\" \"" + tempname + "\"" +
							  "\r\ndel /f /q %0";
					File.WriteAllText("teldevex_update.bat", bat, Encoding.Default);
					
					ProcessStartInfo info = new ProcessStartInfo();
					info.FileName = "teldevex_update.bat";
					info.WindowStyle = ProcessWindowStyle.Hidden;
					Process.Start(info);
					
					// Closing the window lets this process end, which is what the batch file's
					// delete loop waits for.
					parent.Invoke((MethodInvoker)delegate
					{
						parent.Enabled = true;
						parent.Close();
					});
				}

			}
			catch (Exception ex)
			{
				// An update that fails once the window is given to it gives the window back and says why;
				// the program's own end (Quit aborts this thread) is no failure.
				if (title != null && !(ex is ThreadAbortException)) parent.Invoke((MethodInvoker)delegate
				{
					// Clears the restart flag that may already have been set, so a later second
					// instance is not let through CheckOnce.
					SaveSetting("Restarting", "0","name");
					parent.Text = title;
					parent.Enabled = true;
					MessageBox.Show(parent, "更新失败：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				});
			}
		}
	}
	/// <summary>
	/// Writes a .reg file to the temp folder and imports it silently with regedit, making files of
	/// the given extension open with this executable; e.g. format "txt" or ".txt" gives key ".txt"
	/// with a type name derived from "TXT".
	/// </summary>
	public static void SetRelation(string format, string name=null)
	{
		string path = Application.ExecutablePath;
		string fileformat = "."+format.TrimStart('.');
		string filetype = name==null? format.TrimStart('.').ToUpper() + "文件" : name;
		string temp = "";
		temp += "Windows Registry Editor Version 5.00\r\n";
		temp += "\r\n";
		temp += "[HKEY_CLASSES_ROOT\\{0}]\r\n";
		temp += "@=\"{1}\"\r\n";
		temp += "\"Content Type\" = \"text/plain\"\r\n";
		temp += "\"PerceivedType\" = \"text\"\r\n";
		temp += "\r\n";
		temp += "[HKEY_CLASSES_ROOT\\{0}\\shell]\r\n";
		temp += "\r\n";
		temp += "[HKEY_CLASSES_ROOT\\{0}\\shell\\open]\r\n";
		temp += "\r\n";
		temp += "[HKEY_CLASSES_ROOT\\{0}\\shell\\open\\command]\r\n";
		temp += "@=\"\\\"{2}\\\" \\\"%1\\\"\"\r\n";
		temp += "\r\n";
		// Backslashes in the executable path are doubled as .reg string values require, e.g.
		// C:\a\b.exe becomes C:\\a\\b.exe.
		File.WriteAllText(Path.GetTempPath().TrimEnd('\\') + "\\rel.reg", string.Format(temp, fileformat, filetype, path.Replace("\\", "/").Replace("/", "\\\\")), Encoding.Default);
		Process.Start("regedit", " /s \"" + Path.GetTempPath().TrimEnd('\\') + "\\rel.reg\"");
	}
	/// <summary>
	/// Runs for WebClient progress events and marshals the title change through Invoke; the title
	/// reads like "1.5 MB/3 MB 50.0%".
	/// </summary>
	public void downperc(object sender, DownloadProgressChangedEventArgs e)
	{
		perc = e.ProgressPercentage.ToString();
		parent.Invoke((MethodInvoker)delegate
		{
			parent.Text = ConvertBytes(e.BytesReceived)+ "/" + ConvertBytes(e.TotalBytesToReceive) + " " + (100.0*e.BytesReceived / e.TotalBytesToReceive).ToString("f1") + "%";
		});
	}
	/// <summary>
	/// A stored value of -1 or any negative one keeps the current coordinate, so a window saved
	/// partly off the top or left edge reopens at its default place; a non-numeric stored value
	/// makes int.Parse throw.
	/// </summary>
	public void GetPosition()
	{
		int x = int.Parse(GetSetting("x", "-1"));
		int y = int.Parse(GetSetting("y", "-1"));
		parent.Top = y >= 0 ? y : parent.Top;
		parent.Left = x >= 0 ? x : parent.Left;
	}
	public void SavePosition()
	{
		SaveSetting("x", parent.Left.ToString());
		SaveSetting("y", parent.Top.ToString());
	}
	/// <summary>
	/// Divides by 1024 while it can, stopping at TB; e.g. 1536 gives "1.5 KB" and 1048576 gives "1
	/// MB".
	/// </summary>
	public static string ConvertBytes(long len)
	{
		string[] sizes = { "Bytes", "KB", "MB", "GB", "TB" };
		int order = 0;
		double size = len;
		while (size >= 1024 && order + 1 < sizes.Length)
		{
			order++;
			size = size/1024;
		}
		return String.Format("{0:0.##} {1}", size, sizes[order]);
	}
	/// <summary>
	/// Polls the clipboard every 100 ms on an STA thread, as clipboard access requires. A pasted
	/// code matches only if it equals the hash pair built from a fixed seed plus the current hour
	/// and minute, so it is accepted only during the clock minute it was made for.
	/// </summary>
	void AutoReg()
	{
		while (true)
		{
			Thread.Sleep(100);
			string paste = Clipboard.GetText();
			if (paste.IndexOf("【特投激活码】") >= 0)
			{
				// The clipboard is overwritten at once, so the same code is not processed again on
				// the next poll.
				Clipboard.SetText("激活码已收到，感谢使用特投软件。");
				paste = paste.Replace("【特投激活码】", "").Replace("【一分钟有效】", "");
				String myreg = "rallator" + DateTime.Now.Hour.ToString() + "Teldevex" + DateTime.Now.Minute.ToString() + "WYK";
				myreg = md5(myreg) + md5(md5(myreg));
				parent.Invoke((MethodInvoker)parent.Activate);
				
					if (paste.Equals(myreg))
				{
					parent.Invoke((MethodInvoker)(() => MessageBox.Show(parent, "激活成功，确定后将重启程序。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information)));
					// Stores the machine-bound CorReg value rather than the pasted code, because
					// that is what Reged compares with after the restart.
					SaveSetting("register",CorReg());
					Restart();
				}
				else
				{
					parent.Invoke((MethodInvoker)(() => MessageBox.Show(parent, "激活失败，激活码已过期。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information)));
				}
			}
		}
	}
	/// <summary>
	/// The section name "name" stands for a section named after the product, shared with
	/// GetSetting.
	/// </summary>
	public void SaveSetting(string key, string iValue, string section="name")
	{
        if ("name".Equals(section))section = Application.ProductName;
        ini.IniWriteValue(section, key, iValue);
	}
	public string GetSetting(string key, string def="", string section="name")
	{
		if ("name".Equals(section))section = Application.ProductName;
		return ini.IniReadValue(section, key,def);
	}
	/// <summary>
	/// Returns 32 uppercase hex characters; input bytes come from the system ANSI code page, so
	/// non-ASCII text can hash differently on machines with other code pages.
	/// </summary>
	public static string md5(string src)
	{
		System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
		byte[] Result = md5.ComputeHash(Encoding.Default.GetBytes(src));
		return BitConverter.ToString(Result).Replace("-", "");
	}
	/// <summary>
	/// Returns the string reversed, e.g. "abc" gives "cba".
	/// </summary>
	public static string DaoZhi(string str)
	{
		string now="";
		int i = str.Length - 1;
		while (!(i<0))
		{
			now+=str[i].ToString();
			i--;
		}
		return now.ToString();
	}
	/// <summary>
	/// Without the marker on the clipboard, it copies a request containing the machine code; with
	/// the marker, the remaining trimmed text must equal CorReg, which is derived from that same
	/// machine code.
	/// </summary>
	public void RegOffline()
	{
		string paste = Clipboard.GetText();
		if (paste.IndexOf("RALLATOR") >= 0)
		{
			Clipboard.SetText("激活码已收到，感谢使用特投软件。");
			paste = paste.Replace("RALLATOR", "").Trim();
			if (paste.Equals(CorReg()))
			{
				MessageBox.Show(parent, "激活成功，确定后将重启程序。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				SaveSetting("register", paste);
				Restart();
			}
			else
			{
				MessageBox.Show(parent, "激活码错误。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		else
		{
			Clipboard.SetText("【注册申请】\r\n软件名称："+Application.ProductName+"\r\n机器码："+md5(Environment.MachineName+Application.ProductName));
			MessageBox.Show("已自动复制相关信息。请加QQ群12345678，然后粘贴发给群主。" , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
	/// <summary>
	/// Loops until Environment.Exit ends the process; each step swallows its own exception so a
	/// failure hiding the window or stopping threads cannot prevent exit.
	/// </summary>
	public static void Exit(Teldevex teldevex)
	{
		while (true)
		{
			try
			{
				teldevex.parent.Visible=false;
			}
			catch
			{
			}
			try
			{
				teldevex.Quit();
			}
			catch
			{
			}
			try
			{
				Environment.Exit(0);
			}
			catch
			{
			}

		}
	}
	/// <summary>
	/// Aborting ut raises ThreadAbortException inside AutoUpd, which its catch block deliberately
	/// ignores.
	/// </summary>
	public void Quit()
	{
		if (t != null) t.Abort();
		if (ut != null) ut.Abort();
	}
	public void About()
	{
		MessageBox.Show(parent, "版本：" + ver + "\n特投工作室出品\nwww.rallator.example", "关于" + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}
	/// <summary>
	/// Hash of the reversed hash of machine name plus product name, so the expected code differs
	/// per machine and per program.
	/// </summary>
	string CorReg()
	{
		return md5(DaoZhi(md5(Environment.MachineName+ Application.ProductName)));
	}
	/// <summary>
	/// The default "teldevex" never equals a 32-character hash, so a missing setting means
	/// unregistered. The fallback counts any value named reg under the given VB settings key as
	/// registration.
	/// </summary>
	bool Reged(string VB=null, string reg="Reged")
	{
		string myreg=GetSetting("register","teldevex");
		bool ok = myreg.Equals(CorReg());
		if(!ok&&VB!=null)
		{
			try
			{
				var KEY = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\VB and VBA Program Settings\"+VB);
				if (KEY != null)
				{
					ok = (KEY.GetValue(reg)!=null);
				}
				// When the key is absent, KEY is null, Close throws NullReferenceException, and
				// the catch leaves ok false.
				KEY.Close();
			}
			catch (NullReferenceException)
			{

			}
		}
		
		// Removing the marker before appending it keeps exactly one copy in the title however
		// often this runs.
		if (!ok)parent.Text = parent.Text.Replace("未注册","")+"未注册";
		
		return ok;
	}
	/// <summary>
	/// Counter mixed into each seed so calls within the same clock tick still get different seeds.
	/// </summary>
	static int i = 0;
	/// <summary>
	/// Returns a value in [a, b); the seed comes from the low 32 bits of the tick count times the
	/// counter.
	/// </summary>
	public static int Ran(int a,int b)
	{
		int d = (int)DateTime.Now.Ticks;
		Random r1 = new Random(d * ++i);
		int seed = r1.Next();
		return new Random(seed).Next(a, b);
	}

	public void OpenReg()
	{
		Process.Start("http://www.rallator.example/forum.php?mod=viewthread&tid="+SoftReg);
	}
	public void OpenHelp()
	{
		Process.Start("http://www.rallator.example/forum.php?mod=viewthread&tid="+SoftNum);
	}
	/// <summary>
	/// Works from a background thread, since the window is closed through Invoke; the restart flag
	/// lets the new copy pass CheckOnce.
	/// </summary>
	public void Restart()
	{
		SaveSetting("Restarting", "1","name");
		Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location);
		parent.Invoke((MethodInvoker)parent.Close);
	}
	public bool Restarting()
	{
		return GetSetting("Restarting", "0","name").Equals("1");
	}
	/// <summary>
	/// Uses an internet-shortcut file in the Startup folder pointing at the executable; deleting a
	/// missing file does not throw. Returns the value passed in.
	/// </summary>
	public bool SetStartUp(bool value)
	{
		string lnkpath = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\" + Process.GetCurrentProcess().ProcessName+".url";
		if (value)
		{
			File.WriteAllText(lnkpath, "[InternetShortcut]\r\nIDList=\r\nURL=" + Application.ExecutablePath + "\r\n",Encoding.Default);
		}
		else File.Delete(lnkpath);
		return value;
	}
	public bool GetStartUp()
	{
		string lnkpath = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\" + Process.GetCurrentProcess().ProcessName+".url";
		return File.Exists(lnkpath);
	}
	/// <summary>
	/// A set restart flag is cleared and the process check skipped, because the old copy may still
	/// be running. Otherwise another process with the same name brings that window forward (show
	/// command 1) and exits this one, so false is returned only when NeedExit is false.
	/// </summary>
	public bool CheckOnce(bool NeedExit=true)
	{
		if (Restarting())
		{
			SaveSetting("Restarting", "0","name");
			return true;
		}
		else
		{
			Process[] Processes = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
			if (Processes.Length > 1)
			{
				if (NeedExit)
				{
					MessageBox.Show("已经打开了哦！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Process CurrentProcess = Process.GetCurrentProcess();
					Process other = null;
					foreach (Process p in Processes)
					{
						if (p.Id != CurrentProcess.Id)
						{
							other = p;
							break;
						}
					}
					ShowWindowAsync(other.MainWindowHandle, 1);
					SetForegroundWindow(other.MainWindowHandle);
					Teldevex.Exit(this);
				}
				return false;
			}
			else return true;
		}
	}
	/// <summary>
	/// Accepts only ASCII digits 0–9; empty gives false, signs and decimal points are rejected, and
	/// null throws.
	/// </summary>
	public static bool isNum(string value)
	{
		if (value.Length <= 0) return false;
		
		foreach (char c in value)
		{
			if (c < '0' || c > '9') return false;
		}
		return true;
	}
	/// <summary>
	/// Appends the file's lines to the list control and removes every empty entry.
	/// </summary>
	public static void LoadList(ListBox.ObjectCollection l, string filename, string path=null)
	{
		l.AddRange( LoadList(filename, path).ToArray());
		while(l.Contains(""))l.RemoveAt(l.IndexOf(""));
		
	}
	public static void LoadList(ComboBox.ObjectCollection l, string filename, string path=null)
	{
		l.AddRange( LoadList(filename, path).ToArray());
		while(l.Contains(""))l.RemoveAt(l.IndexOf(""));
	}
	/// <summary>
	/// The resource key is the file name without its extension, e.g. "data.db" reads resource
	/// "data", so the name must contain a dot. String resources are written as text, all others as
	/// bytes, and the result is always true.
	/// </summary>
	public static bool ReleaseFile(string filename, string path=null, bool overwrite=false, string outname=null)
    {
        if(outname==null)outname=filename;
        if (path == null) path = "";
        else
        {
            path = path.TrimEnd('\\') + "\\";
        }
        string fn = filename.Substring(0,filename.LastIndexOf('.'));
        if (!File.Exists(path + filename)|overwrite)
        {
            var data = new System.Resources.ResourceManager(Application.ProductName + ".Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly()).GetObject(fn);
            if(data is string)File.WriteAllText(path+outname, (string)data);
            else File.WriteAllBytes(path+outname, (byte[])data);
        }
        return true;
    }
	/// <summary>
	/// Defaults to the Teldevex folder under application data, which IniFile creates; a missing
	/// file is created empty, so the result is an empty list rather than an error.
	/// </summary>
	public static List<string> LoadList( string filename, string path=null)
	{
		if (path == null) path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Teldevex\\";
		if (!path.EndsWith("\\")) path += "\\";
		path += filename;
		if (!File.Exists(path)) File.WriteAllText(path, "",Encoding.Default);
		List<string> s = new List<string>();
		s.AddRange(File.ReadAllLines(path,Encoding.Default));
		return s;
	}
	public static void SaveList(ComboBox.ObjectCollection l, string filename, string path=null)
	{
		List<string> list = new List<string>();
		// Every item in the control must be a string, or the foreach cast throws.
		foreach(string s in l)list.Add(s);
		SaveList(list, filename, path);
	}
	public static void SaveList(ListBox.ObjectCollection l, string filename, string path=null)
	{
		List<string> list = new List<string>();
		foreach(string s in l)list.Add(s);
		SaveList(list, filename, path);
	}
	/// <summary>
	/// Removes empty strings from the caller's own list before writing, so the list passed in is
	/// changed too.
	/// </summary>
	public static void SaveList(List<string> l, string filename, string path=null)
	{
		if (path == null) path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Teldevex\\";
		if (!path.EndsWith("\\")) path += "\\";
		path += filename;
		while (l.Contains("")) l.RemoveAt(l.IndexOf(""));
		File.WriteAllLines(path, l.ToArray(),Encoding.Default);
	}

}
/// <summary>
/// Reads and writes INI values through the Windows private-profile API, creating the file and its
/// folder on construction.
/// </summary>
class IniFile  
{
	public string Path;
	
	[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    static extern int GetPrivateProfileString(string section, string key, string defVal, StringBuilder retVal, int size, string filePath);

    [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
    static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
    /// <summary>
    /// The path "none" selects teldevex.ini in the Teldevex folder under the user's application
    /// data.
    /// </summary>
    public IniFile(string path = "none")
    {
		if ("none".Equals(path))
		{
			path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Teldevex\\teldevex.ini";
		}
		Path = path;
		// Finds the last backslash; the increment keeps it, so the directory part ends with a
		// separator.
		int a=path.Length-1;
		while (a > 0)
		{
			if (path[a].Equals('\\'))
			{
				break;
			}
			a--;
		}
		a++;
		string dir=path.Substring(0, a);
		Console.WriteLine(Environment.OSVersion);
		if (!Directory.Exists(dir))
		{
			Directory.CreateDirectory(dir);
		}
		if (!File.Exists(path))
		{

            FileStream fs = new FileStream(path, FileMode.Create);
            StreamWriter m_streamWriter = new StreamWriter(fs);
            m_streamWriter.Write("");
            m_streamWriter.Close();
            fs.Close();

        }
	}
    public void IniWriteValue(string section, string key, string iValue)
    {
        WritePrivateProfileString(section, key, iValue, Path);
    }
    public string IniReadValue(string section, string key, string def="")
    {
        // Values longer than 254 characters come back truncated, and a stored empty value cannot
        // be told from a missing one, so both return def.
        StringBuilder temp = new StringBuilder(255);
        GetPrivateProfileString(section, key, "", temp,
                    255, Path);
        return "".Equals(temp.ToString()) ? def : temp.ToString();
    }


}
