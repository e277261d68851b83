/*
 * Registers a control library in the development environment's toolbox during setup, and removes
 * the plugin files during uninstall. Install runs the base installer first, then shows the
 * RegisterToolBox status window while AddMyNewToolbar does the registration. AddMyNewToolbar
 * starts an automation instance through its ProgID, replaces any tab named strControlName with a
 * fresh tab holding the Bravaria.dll component, and quits that instance. Uninstall deletes a fixed
 * file and then the folder that contains the running assembly. copyDirectory and copyRunPath
 * together give a recursive folder copy that clears the target first.
 */
using System;
using System.Configuration.Install;
using System.IO;
using System.Reflection; 

namespace InstallControl 
{
	#region 安装
	/// <summary>
	/// This attribute lets the installer tool or setup project find this class and run its Install
	/// and Uninstall overrides.
	/// </summary>
	[System.ComponentModel.RunInstallerAttribute(true)]
	// 自定义类DBINSTALL
	public class DBINSTALL : Installer
	{
		private const string strControlName="ZeroWebControls";
		private const string strDirName="Bravaria.dll";
		private const string strDllName ="Bravaria.dll";
		private const string strDefaultClientPath="C:\\Inetpub\\wwwroot\\aspnet_client\\";
		
		private System.ComponentModel.Container components = null;

		public string strDBNAME
		{
			get
			{
				return _strDBNAME;
			}
			set
			{
				_strDBNAME=value;
			}
		}
		private string _strDBNAME="untitl";

		public string strVir
		{
			get
			{
				return _strVir;
			}
			set
			{
				_strVir=value;
			}
		}
		private string _strVir="fafdafaf";


		protected System.DirectoryServices.DirectoryEntry dirroot=new System.DirectoryServices.DirectoryEntry("IIS://localhost/test0091");

		public DBINSTALL()
		{
			
			InitializeComponent();
		}

		public DBINSTALL(string stDBNAME)
		{
			InitializeComponent();
			strDBNAME=stDBNAME;
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	

		//安装

		public override void Install(System.Collections.IDictionary stateSaver)
		{
			// The window is closed on both paths; on failure the catch closes it before it reports
			// and rethrows.
			RegisterToolBox RT = new RegisterToolBox();
			try
			{
				base.Install(stateSaver);
				RT.Show();
				AddMyNewToolbar();
				RT.Close();
			}
			catch
			{
				RT.Close();
				System.Windows.Forms.MessageBox.Show("安装过程中请确保vs2003已关闭!");
				throw new Exception("安装失败！");
			}

		}
		public string AddMyNewToolbar()
		{
			Type dteType =
				Type.GetTypeFromProgID("VisualStudio.DTE.7.1");
			// This starts a new automation instance, and dte.Quit runs on both the success and
			// failure paths so the instance does not stay running in the background.
			EnvDTE.DTE dte =
				Activator.CreateInstance(dteType) as EnvDTE.DTE;                       
			try
			{
				EnvDTE.Window win = dte.Windows.Item(
					"{B1E99781-AB81-11D0-B683-00AA00A3EE26}");
				EnvDTE.ToolBox tb = (EnvDTE.ToolBox)win.Object;
				EnvDTE.ToolBoxTabs tabs = tb.ToolBoxTabs;




				// Tabs whose trimmed name matches are removed first, so running the install again
				// leaves one tab instead of a duplicate.
				foreach (EnvDTE.ToolBoxTab tab in tabs)
				{
					if(tab.Name.Trim() == strControlName)  
						tab.Delete();
				}


				EnvDTE.ToolBoxTab newTab = tabs.Add(strControlName);
				dte.ExecuteCommand("View.PropertiesWindow", "");

				//activte tool box
				newTab.Activate();
				//select list box
				newTab.ToolBoxItems.Item(1).Select();
				//add new item in current tool box
				newTab.ToolBoxItems.Add("selectcontrol","C:\\Inetpub\\wwwroot\\aspnet_client\\bravaria_client\\bin\\Bravaria.dll",EnvDTE.vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
				
				dte.Quit();
					
			}
			catch (Exception)
			{
				dte.Quit();
				throw;
			}
			// A failure is rethrown above, so returning at all means the item was added.
			return null;
		}

		public override void Uninstall(System.Collections.IDictionary savedState)
		{
			base.Uninstall(savedState);
			try
			{
				File.Delete("C:\\Inetpub\\wwwroot\\aspnet_client\\SelectContro");
				// RunPath is the folder that holds this assembly, so the whole plugin folder is
				// removed; any failure surfaces only as the fixed message.
				Directory.Delete(RunPath,true);
			}
			catch(Exception)
			{
				throw new Exception("删除失败");
			}
		}

		/// <summary>
		/// 复制 插件全部文件到指定目录，指定目录不存在也能建立
		/// </summary>
		public void copyDirectory(string strSource,string strDestination)
		{

			// Clearing the destination first means files left over from an earlier copy do not
			// survive into the new one.
			if(Directory.Exists(strDestination))
				Directory.Delete(strDestination,true);
			Directory.CreateDirectory(strDestination);
			copyRunPath(strSource,strDestination);
		}


		public void copyRunPath(string strSource,string strDestination)
		{
			DirectoryInfo [] myDirectoryInfo=new DirectoryInfo(strSource).GetDirectories();

			string strAddDirPath="";
			string strDest="";
			// Separators are added only after the subdirectory list has been read; e.g. source
			// C:\a holding x.txt and folder s, with destination D:\b, copies D:\b\x.txt
			// (overwriting it), creates D:\b\s, then recurses on C:\a\s and D:\b\s.
			strSource+="\\";
			strDestination+="\\";
			foreach(FileInfo file in new DirectoryInfo(strSource).GetFiles())
			{
				strDest=strDestination+file.Name;
				File.Copy(strSource+file.Name,strDest,true);
			}
				
			for(int i=0;i<myDirectoryInfo.Length;i++)
			{
				DirectoryInfo dir=myDirectoryInfo[i];
				strAddDirPath=Path.GetFileName(dir.FullName);					
				Directory.CreateDirectory(strDestination+strAddDirPath);
				strDest = strDestination+strAddDirPath;
				copyRunPath(dir.FullName,strDest);
			}
		}


		#region 插件路径
		/// <summary>
		/// 得到插件安装路径
		/// </summary>
		public string RunPath
		{
			get
			{
				// Location is the path of the assembly file, so Parent gives its folder, e.g.
				// D:\plugin\InstallControl.dll gives D:\plugin.
				return new DirectoryInfo(Assembly.GetExecutingAssembly().Location).Parent.FullName ;
			}
		}
		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion

	}
}
