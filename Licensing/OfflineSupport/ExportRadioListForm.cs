/*
 * Exports a CSV list of radios from one of three sources: the connected radios held by a
 * RadioInfoProvider, .CPE files in the default backup directory, or .CPE files in a folder the
 * user picks. The radio buttons show or hide the folder box and Browse button, and SetButtonStatus
 * decides whether OK is enabled. On OK, CheckCanExport checks the chosen source first, then a save
 * dialog asks for the target path, and one of two exporters writes the file. Both exporters write
 * the same header line, then one RadioListItem.ToString() line per radio, in UTF-8.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using Pritatro.Common.LogUtility;
using Tetra.RadioOperation;
using Tetra.UserOptions;

namespace Licensing.OfflineSupport
{
	/// <summary> 
	/// Export Radio Information List
	/// </summary> 
	public partial class ExportRadioListForm : BugFreeAutoSizeForm
	{
		#region control variablies
		/// <summary>
		/// Created in the constructor and owned by components, so it is disposed with the form's
		/// other components.
		/// </summary>
		private BindingSource tmpBindingSource;
		private RadioInfoProvider<SellFeatureRadioInfo> _infoProvider = new RadioInfoProvider<SellFeatureRadioInfo>();
		private BELVEVEXHelpProviderCps _helpProvider;
		private ToolTip folderNameToolTip = new ToolTip();
		#endregion

		/// <summary>
		/// The designer leaves components null, so a Container is created here to own the binding
		/// source before it is handed to the info provider.
		/// </summary>
		public ExportRadioListForm()
		{
			InitializeComponent();

			if (null == _helpProvider)
			{
				_helpProvider = new BELVEVEXHelpProviderCps();
				_helpProvider.SetHelpKeyword(this, "app0037002");
			}


			LoadFormTextResource();

			if (null == components)
			{
				components = new Container();
			}

			tmpBindingSource = new BindingSource(components);
			_infoProvider.BindingSource = tmpBindingSource;
		}

		#region Load Resource
		private void LoadFormTextResource()
		{
			this.Text = ResourceServiceSingleton.LanguageResource().GetString("Export_RadioList_Form_Txt");
			_pleaseSelectLb.Text = ResourceServiceSingleton.LanguageResource().GetString("Export_RadioList_Form__PleaseSelectSourceType");
			_conenctedRadiosRbt.Text = ResourceServiceSingleton.LanguageResource().GetString("Export_RadioList_Form__ConnectedRadios");
			_backupDirectoryRbt.Text = ResourceServiceSingleton.LanguageResource().GetString("Export_RadioList_Form__BackupDirectory");
			_specifiedFolderRbt.Text = ResourceServiceSingleton.LanguageResource().GetString("Export_RadioList_Form__SpecifiedFolder");
			_browseBtn.Text = ResourceServiceSingleton.LanguageResource().GetString("Export_RadioList_Form_Browse");
			_oKBtn.Text = ResourceServiceSingleton.LanguageResource().GetString("Export_RadioList_Form__ExportBtn");

			Icon rbIcon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
			this.Icon = rbIcon;

			_saveRadioInfoLstFileDialog.Filter = ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_FlexeraRequestLicenseForm_OpenOeSaveRadiosDialog_Filter");
			_cancelBtn.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_InputCPPassword_BtnCancel_Text");
		}
		#endregion

		#region Control Events
		/// <summary>
		/// OK is disabled only when the specified-folder option is chosen and no folder path is
		/// set; for example, choosing Backup directory always enables it.
		/// </summary>
		private void SetButtonStatus()
		{
			if (this._conenctedRadiosRbt.Checked)
			{
				this._oKBtn.Enabled = true;
			}
			else if (this._specifiedFolderRbt.Checked)
			{
				if (string.IsNullOrEmpty(tbDirectory.Text))
				{
					this._oKBtn.Enabled = false;
				}
				else
				{
					this._oKBtn.Enabled = true;
				}
			}
			else
			{
				this._oKBtn.Enabled = true;
			}
		}
		/// <summary>
		/// Cancelling the folder dialog leaves the previous path in place, but the button state is
		/// still refreshed.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			DialogResult result = this._specifieldFolderBrowserDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				this.tbDirectory.Text = this._specifieldFolderBrowserDialog.SelectedPath;
			}
			this.SetButtonStatus();
		}

		/// <summary>
		/// Every radio button is wired to this handler, so it runs for the button being cleared and
		/// for the one being set.
		/// </summary>
		private void radioInfomationSourceChecked(object sender, EventArgs e)
		{
			if (this._specifiedFolderRbt.Checked)
			{
				this.tbDirectory.Visible = true;
				this._browseBtn.Visible = true;
			}
			else
			{
				this.tbDirectory.Visible = false;
				this._browseBtn.Visible = false;
			}
			this.SetButtonStatus();
		}
		/// <summary>
		/// The text box is narrow and read-only, so the tooltip shows the full selected path; it is
		/// turned off when the path is empty.
		/// </summary>
		private void tbDirectory_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.tbDirectory.Text))
			{
				folderNameToolTip.Active = true;
				this.folderNameToolTip.SetToolTip(this.tbDirectory, this.tbDirectory.Text);
			}
			else
			{
				this.folderNameToolTip.Active = false;
			}
		}

		/// <summary>
		/// Checks the selected source again when OK is clicked, so an empty source gives a warning
		/// before the save dialog opens. Each of the three sources has its own resource message,
		/// and errMsg stays empty when the method returns true.
		/// </summary>
		private bool CheckCanExport(out string errMsg)
		{
			errMsg = string.Empty;
			if (this._conenctedRadiosRbt.Checked)
			{
				if (this._infoProvider.RadioInfoList.Count < 1)
				{
					errMsg = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_ExportRadio_NoRadioConnected");
					return false;
				}
			}
			else if (this._backupDirectoryRbt.Checked)
			{
				string[] files = Directory.GetFiles(DirectoriesOptions.DefaultCpBakDir, "*.CPE");
				if (files == null || files.Length == 0)
				{
					errMsg = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_ExportRadio_Backup_Folder_NoCp");
					return false;
				}
			}
			else if (this._specifiedFolderRbt.Checked)
			{
				string[] files = Directory.GetFiles(this.tbDirectory.Text, "*.CPE");
				if (files == null || files.Length == 0)
				{
					errMsg = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_ExportRadio_Specify_Folder_NoCp");
					return false;
				}
			}
			return true;

		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			string errMsg = string.Empty;
			// A failed check shows the warning and stops before the save dialog opens.
			if (!CheckCanExport(out errMsg))
			{
				CMsgDialog msgDialog = new CMsgDialog(errMsg);

				msgDialog.Show(this, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			// If the save dialog is cancelled, nothing is written and no message is shown.
			DialogResult dlgResult = this._saveRadioInfoLstFileDialog.ShowDialog();
			if (dlgResult == DialogResult.OK)
			{

				string message = string.Empty;

				string savePath = this._saveRadioInfoLstFileDialog.FileName;

				// The success text is the default; each branch below replaces it with that
				// source's warning when its exporter returns false.
				message = string.Format(ResourceServiceSingleton.LanguageResource().GetString("Requeset_SellingFeature_FlexeraRequestLicenseForm_SaveRadioList_Success"), savePath);


				if (this._conenctedRadiosRbt.Checked)
				{
					if (!this.ExportConnectedRadios(savePath))
					{
						message = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_ExportRadio_NoRadioConnected");
					}
				}
				else if (this._backupDirectoryRbt.Checked)
				{
					if (!this.ExportRadioFromCPE(savePath, DirectoriesOptions.DefaultCpBakDir))
					{
						message = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_ExportRadio_Backup_Folder_NoCp");
					}
				}
				else if (this._specifiedFolderRbt.Checked)
				{
					string CPEsDirectory = this.tbDirectory.Text;

					if (!this.ExportRadioFromCPE(savePath, CPEsDirectory))
					{
						message = ResourceServiceSingleton.LanguageResource().GetString("WarnMsg_ExportRadio_Specify_Folder_NoCp");
					}
				}

				CMsgDialog msgDialog = new CMsgDialog(message);
				msgDialog.Show(this, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
		}

		/// <summary>
		/// Reads every .CPE file inside the wait form's DoWork delegate and writes one line per
		/// distinct device ID. exportSuccess starts false and is only set true by the delegate
		/// after a successful write; it is read after ShowDialogEx returns.
		/// </summary>
		private bool ExportRadioFromCPE(string destPath, string CPEsDirectory)
		{
			try
			{
				bool exportSuccess = false;

				using (FrmWait frmWait = new FrmWait(this))
				{

					frmWait.DoWork += delegate(object senderTmp, DoWorkEventArgs eventArgs)
					{
						try
						{
							string[] files = Directory.GetFiles(CPEsDirectory, "*.CPE");

							if (files == null || files.Length == 0)
							{
								exportSuccess = false;
								eventArgs.Result = false;

							}

							// Files are sorted oldest first by creation time, so when several
							// files share a device ID, the oldest file's line is kept.
							List<string> fileLst = new List<string>(files.OrderBy(file => new FileInfo(file).CreationTime));

							List<string> lstLines = new List<string>();

							List<string> fileLines = new List<string>();

							fileLines.Add("TEI,SerialNumber,ModelType,CodeplugVersion,FeatureNameIds");

							foreach (string file in fileLst)
							{
								try
								{
									// An item with an empty DeviceID is skipped, and lstLines
									// holds the IDs already written so duplicates are dropped.
									RadioListItem item = new RadioListItem(file);
									if (!lstLines.Contains(item.DeviceID) && !string.IsNullOrEmpty(item.DeviceID))
									{
										lstLines.Add(item.DeviceID);
										fileLines.Add(item.ToString());
									}

								}
								catch (Exception ex)
								{
									LogManager.GetLogger("Feature_Logger").Error(ex, "ExportRadioFromCPE:" + file);
								}

							}

							// The header is always the first entry, so a count above 1 means at
							// least one radio line was added; with only the header, no file is
							// written.
							if (fileLines.Count > 1)
							{
								File.WriteAllLines(destPath, fileLines.ToArray(), Encoding.UTF8);
								eventArgs.Result = true;
								exportSuccess = true;

							}
							else
							{
								exportSuccess = false;
								eventArgs.Result = false;
							}
						}
						catch (Exception ex)
						{
							eventArgs.Result = false;
							LogManager.GetLogger("Exp_Logger").Error(ex, "Export Radio List from Folder Failed!");
						}
					};

					frmWait.ShowDialogEx(this);

				}

			return exportSuccess;

			}
			catch (Exception ex)
			{
				LogManager.GetLogger("Exp_Logger").Error(ex, "Export Radio List from Folder Failed!");

				return false;
			}
			
		}


		/// <summary>
		/// Returns false when no radios convert to items or when any exception occurs, and
		/// btnOK_Click then shows the no-radio-connected warning.
		/// </summary>
		private bool ExportConnectedRadios(string path)
		{
			try
			{

				// Works on a copy of the provider's current list, not on the live collection.
				List<SellFeatureRadioInfo> infoList = new List<SellFeatureRadioInfo>(this._infoProvider.RadioInfoList);

				List<RadioListItem> items = RadioListItem.ConvertRadioItems(infoList);

				if (items.Count < 1)
				{
					return false;
				}

				List<string> fileLst = new List<string>();

				fileLst.Add("TEI,SerialNumber,ModelType,CodeplugVersion,FeatureNameIds");
				if (items != null)
				{
					foreach (RadioListItem item in items)
					{
						fileLst.Add(item.ToString());
					}
				}

				File.WriteAllLines(path, fileLst.ToArray(), Encoding.UTF8);

				return true;
			}
			catch
			{
				return false;
			}

		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// The designer starts OK as disabled, so its real state is set here from the default
		/// choice, Connected radios, which enables it.
		/// </summary>
		private void ExportRadioListForm_Load(object sender, EventArgs e)
		{
			this.SetButtonStatus();
		}
		#endregion

		#region Finalizing Methods
		/// <summary>
		/// The info provider is disposed whether or not disposing is true; components is disposed
		/// only on an explicit Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (null != _infoProvider)
			{
				this._infoProvider.Dispose();
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

	}
}
