/*
 * Lets the user save the values of named text boxes and combo boxes on the parent form under a
 * typed name, and load them back later. Saving builds a path in the open model's attributes
 * folder, writes each field into a Settings object keyed by the control's Name, and then refills
 * the name list. Loading finds the file with EnvironmentFiles.GetAttributeFile and reads each
 * field back. Both directions walk the same field set through Fields and store a drop-down-list
 * combo box by selected index, every other field by text. The constructor adds no names, so
 * InitializeFileList must be called to fill the list.
 */
using System;
using System.IO;
using System.Windows.Forms;

using cs_net_lib;

namespace TeklaControls
{
    /// <summary>
    /// Saves the named fields of its form (the text of text boxes, the choice of combo boxes) under a name
    /// the user types, as a file in the attributes folder of the open model, lists the saved names and
    /// loads a chosen name back into the fields.
    /// </summary>
    public class TeklaSaveLoadControl : UserControl
    {
        /// <summary>
        /// Joined to a saved name with a dot by FileName, and also used by InitializeFileList to
        /// filter the listed files.
        /// </summary>
        private readonly string fileExtension;
        private ComboBox fileNameComboBox;
        private Button saveButton;
        private Button loadButton;

        /// <summary>
        /// Lays out the name box, then Load and Save as buttons to its right, in a 380 by 34
        /// control with fixed captions.
        /// </summary>
        public TeklaSaveLoadControl(string fileExtension, string language)
        {
            this.fileExtension = fileExtension;
            this.fileNameComboBox = new ComboBox();
            this.saveButton = new Button();
            this.loadButton = new Button();
            // Suspending layout batches the placement of the child controls; ResumeLayout(false)
            // then resumes without forcing an immediate layout pass.
            this.SuspendLayout();
            this.fileNameComboBox.Location = new System.Drawing.Point(8, 6);
            this.fileNameComboBox.Name = "fileNameComboBox";
            this.fileNameComboBox.Size = new System.Drawing.Size(200, 21);
            this.fileNameComboBox.TabIndex = 0;
            this.loadButton.Location = new System.Drawing.Point(216, 5);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(75, 23);
            this.loadButton.TabIndex = 1;
            this.loadButton.Text = "Load";
            this.loadButton.Click += new EventHandler(this.loadButton_Click);
            this.saveButton.Location = new System.Drawing.Point(297, 5);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save as";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            this.Controls.Add(this.fileNameComboBox);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.saveButton);
            this.Size = new System.Drawing.Size(380, 34);
            this.ResumeLayout(false);
        }

        public string PathToHelpFile { get; set; }

        /// <summary>
        /// Fills the list with the names saved in the attribute directories.
        /// </summary>
        public void InitializeFileList()
        {
            EnvironmentFiles.PropertyFileDirectories = EnvironmentFiles.GetStandardPropertyFileDirectories();
            // Clearing first means a repeated call replaces the names instead of adding them
            // again.
            this.fileNameComboBox.Items.Clear();
            this.fileNameComboBox.Items.AddRange(EnvironmentFiles.GetMultiDirectoryFileList(this.fileExtension).ToArray());
        }

        private string FileName(string name)
        {
            // With extension "dat", the name "beam1" gives "beam1.dat"; with an empty extension
            // the name is used as it is.
            return this.fileExtension.Length > 0 ? name + "." + this.fileExtension : name;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name saves nothing.
            string name = this.fileNameComboBox.Text.Trim();
            if (name.Length == 0)
            {
                return;
            }
            // Saving always targets <model path>\attributes\<name>.<ext> of the connected model,
            // while loading looks the name up through GetAttributeFile instead.
            Settings settings = new Settings(Path.Combine(Path.Combine(ModelAccess.ConnectToModel().GetInfo().ModelPath, "attributes"), FileName(name)));
            settings.Open();
            foreach (Control field in Fields(this.ParentForm))
            {
                ComboBox comboBox = field as ComboBox;
                // A DropDownList combo box can't take typed text, so its selected index is stored;
                // editable combo boxes are stored by text like text boxes.
                if (comboBox != null && comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    settings.Write(field.Name, comboBox.SelectedIndex);
                }
                else
                {
                    settings.Write(field.Name, field.Text);
                }
            }
            settings.Save();
            // Refilling the list makes a newly saved name selectable; the name is then put back
            // into the box so it still shows what was just saved.
            InitializeFileList();
            this.fileNameComboBox.Text = name;
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            // An empty box gives "" or "." plus the extension to GetAttributeFile; when no file is
            // found, loading does nothing.
            FileInfo file = EnvironmentFiles.GetAttributeFile(FileName(this.fileNameComboBox.Text.Trim()));
            if (file == null)
            {
                return;
            }
            Settings settings = new Settings(file.FullName);
            settings.Open();
            foreach (Control field in Fields(this.ParentForm))
            {
                ComboBox comboBox = field as ComboBox;
                if (comboBox != null && comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    // The current index is passed as the fallback value for Read. An index at or
                    // beyond the item count is skipped, so a stored 5 with 3 items keeps the
                    // current choice.
                    int index = settings.Read(field.Name, comboBox.SelectedIndex);
                    if (index < comboBox.Items.Count)
                    {
                        comboBox.SelectedIndex = index;
                    }
                }
                else
                {
                    // The field's current text is passed as the fallback value for Read.
                    field.Text = settings.Read(field.Name, field.Text);
                }
            }
        }

        /// <summary>
        /// The named text and combo boxes of the form, outside this control.
        /// </summary>
        private System.Collections.Generic.IEnumerable<Control> Fields(Control parent)
        {
            // Walks depth first: a matching control is yielded before its descendants. Skipping
            // this control also skips its whole subtree, so its own name box is never saved or
            // loaded. Unnamed fields are left out, but their children are still searched.
            foreach (Control control in parent.Controls)
            {
                if (control == this)
                {
                    continue;
                }
                if ((control is TextBox || control is ComboBox) && control.Name.Length > 0)
                {
                    yield return control;
                }
                foreach (Control child in Fields(control))
                {
                    yield return child;
                }
            }
        }
    }
}
