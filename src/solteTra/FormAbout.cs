/*
 * Builds a fixed-size About dialog entirely in code, with one four-line label and an OK button.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace solteTra
{
    /// <summary>
    /// The About box: title, version, company and copyright from the assembly information.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title;

            Label labelInfo = new Label();
            labelInfo.Location = new System.Drawing.Point(12, 12);
            labelInfo.Size = new System.Drawing.Size(300, 80);
            labelInfo.Text = title + "\nVersion " + assembly.GetName().Version + "\n"
                + ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute))).Company + "\n"
                + ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;

            Button buttonOK = new Button();
            buttonOK.Location = new System.Drawing.Point(237, 100);
            buttonOK.Text = "OK";
            // Under ShowDialog this closes the dialog. AcceptButton gives the Enter key the same
            // effect.
            buttonOK.DialogResult = DialogResult.OK;

            Controls.Add(labelInfo);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            ClientSize = new System.Drawing.Size(324, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Centres on the owner form when shown modally with one.
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + title;
        }
    }
}
