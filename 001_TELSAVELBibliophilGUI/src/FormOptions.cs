/*
 * Loads language, welcome-screen and help-icon settings into the controls, then writes them back
 * when OK is clicked. Language and welcome screen go to the passed Configuration; help-icon
 * visibility and the reset interval go to the static HelpManagement settings. Cancel closes
 * without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.HelpLib;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Einstellungen: Anwendungssprache, Begrüßungsbildschirm und Hilfesymbole
	/// </summary>
	public class FormOptions : FormWhiteFixed
	{
		private Configuration mConfiguration;

		private Label lblLanguage, lblResetInterval;
		private ComboBox cmbLanguage;
		private CheckBox chbWelcomeScreen, chbHelpIcons;
		private NumericUpDown numResetInterval;
		private Button btnOK, btnCancel;

		public FormOptions(Configuration configuration)
		{
			mConfiguration = configuration;
			InitializeComponent();

			// Die Sprachen der Datenbank kennt die Konfiguration erst nach der Anmeldung.
			List<ValueItem<string>> languages = new List<ValueItem<string>>(configuration.SupportedLanguages ?? new List<ValueItem<string>>());
			// The list is a copy, so adding an entry does not change SupportedLanguages. A null
			// list becomes empty. The current language is added with its code as both ID and
			// display text when it is missing, so SelectedValue always finds a match.
			if (!languages.Exists(l => l.ID == configuration.ApplicationLanguage))
				languages.Add(new ValueItem<string>(configuration.ApplicationLanguage, configuration.ApplicationLanguage));
			cmbLanguage.DataSource = languages;
			cmbLanguage.DisplayMember = "Item";
			cmbLanguage.ValueMember = "ID";
			cmbLanguage.SelectedValue = configuration.ApplicationLanguage;

			chbWelcomeScreen.Checked = configuration.ShowWelcomeScreen;
			chbHelpIcons.Checked = HelpManagement.HelpIconsVisible;
			// NumericUpDown rejects values outside Minimum and Maximum, so the stored interval is
			// clamped first: 0 becomes 1 and 5000 becomes 3650.
			numResetInterval.Value = Math.Max(numResetInterval.Minimum, Math.Min(numResetInterval.Maximum, HelpManagement.HelpIconsResetInterval));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			mConfiguration.ApplicationLanguage = (string)cmbLanguage.SelectedValue;
			mConfiguration.ShowWelcomeScreen = chbWelcomeScreen.Checked;
			HelpManagement.HelpIconsVisible = chbHelpIcons.Checked;
			HelpManagement.HelpIconsResetInterval = (int)numResetInterval.Value;
			// Runs after ApplicationLanguage has been written, so the help uses the newly chosen
			// language.
			HelpManagement.SetLanguage(mConfiguration.ApplicationLanguage);
			// btnOK has no DialogResult of its own, so setting it here closes the modal dialog
			// only after all settings are stored.
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			lblLanguage = new Label { Text = "Sprache:", Location = new Point(12, 15), AutoSize = true };
			cmbLanguage = new ComboBox { Name = "cmbLanguage", Location = new Point(200, 12), Size = new Size(172, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			chbWelcomeScreen = new CheckBox { Name = "chbWelcomeScreen", Text = "Begrüßungsbildschirm anzeigen", Location = new Point(12, 45), AutoSize = true };
			chbHelpIcons = new CheckBox { Name = "chbHelpIcons", Text = "Hilfesymbole anzeigen", Location = new Point(12, 72), AutoSize = true };
			lblResetInterval = new Label { Text = "Hilfesymbole wieder zeigen nach (Tagen):", Location = new Point(12, 102), AutoSize = true };
			numResetInterval = new NumericUpDown { Name = "numResetInterval", Location = new Point(300, 100), Size = new Size(72, 20), Minimum = 1, Maximum = 3650 };
			btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(216, 140) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, 140) };
			btnOK.Click += new EventHandler(this.btnOK_Click);

			ClientSize = new Size(384, 175);
			Controls.AddRange(new Control[] { lblLanguage, cmbLanguage, chbWelcomeScreen, chbHelpIcons, lblResetInterval, numResetInterval, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormOptions";
			Text = "Optionen";
		}
	}
}
