/*
 * Shows a modal dialog whose alias and extension rows appear according to the object type it is
 * given, and creates one object of that type through the tenant when OK is pressed. The
 * constructor and ButtonOk_Click both switch on the stored type: the first lays out the rows, and
 * the second picks the Tenant add method and the text boxes it reads. The two switches therefore
 * have to agree on which fields each type uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calranex.UnityConnection.RestFunctions;
using Calranex.Utility;

namespace Calranex.UnityConnection.TenantManager
{
    /// <summary>
    /// Dialog that adds one object of the given type to a tenant: a display name, plus an alias
    /// and/or extension where that type's grid shows one. It returns DialogResult.OK once the
    /// server has created the object; a refusal is shown and the dialog stays open.
    /// </summary>
    public class FormAddObjectToTenant : Form
    {
        private readonly Tenant _tenant;
        /// <summary>
        /// Set once at construction. It also decides which text boxes ButtonOk_Click passes on, so
        /// a box the constructor hides is never read.
        /// </summary>
        private readonly TenantObjectType _objectType;

        private Label labelDisplayName;
        private Label labelAlias;
        private Label labelExtension;
        internal TextBox textDisplayName;
        internal TextBox textAlias;
        internal TextBox textExtension;
        internal Button buttonOk;
        internal Button buttonCancel;

        public FormAddObjectToTenant(Tenant pTenant, TenantObjectType pObjectType, string pTitle)
        {
            _tenant = pTenant;
            _objectType = pObjectType;
            InitializeComponent();
            Text = pTitle;

            bool showAlias = false;
            bool showExtension = false;
            // Types not listed here, such as CallHandlerTemplates or Schedules, keep both flags
            // false and show only the display name row.
            switch (pObjectType)
            {
                case TenantObjectType.UserTemplates:
                    showAlias = true;
                    break;
                case TenantObjectType.CallHandlers:
                case TenantObjectType.InterviewHandlers:
                case TenantObjectType.DirectoryHandlers:
                    showExtension = true;
                    break;
                case TenantObjectType.DistributionLists:
                    showAlias = true;
                    showExtension = true;
                    break;
            }

            // Shown rows stack under the display name; the form grows by one row for each.
            int top = textDisplayName.Top + 30;
            // Example for DistributionLists: the name box sits at 12, so top starts at 42, the
            // alias row goes to 42, the extension row to 72, and top ends at 102. Each label sits
            // 3 pixels lower than its box, matching the designer's 15 against 12.
            labelAlias.Visible = textAlias.Visible = showAlias;
            if (showAlias)
            {
                labelAlias.Top = top + 3;
                textAlias.Top = top;
                top += 30;
            }

            labelExtension.Visible = textExtension.Visible = showExtension;
            if (showExtension)
            {
                labelExtension.Top = top + 3;
                textExtension.Top = top;
                top += 30;
            }

            // The 48 extra pixels hold the buttons. They are anchored to the bottom, and with the
            // designer's height of 152 and button top of 110 they stay 42 above the bottom edge.
            // They therefore land at top + 6, which is 108 when top is 102.
            ClientSize = new Size(ClientSize.Width, top + 48);
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            string name = textDisplayName.Text;
            WebCallResult result;

            switch (_objectType)
            {
                case TenantObjectType.UserTemplates:
                    result = _tenant.AddUserTemplate(textAlias.Text, name);
                    break;
                case TenantObjectType.CallHandlerTemplates:
                    result = _tenant.AddCallHandlerTemplate(name);
                    break;
                case TenantObjectType.CallHandlers:
                    result = _tenant.AddCallHandler(name, textExtension.Text);
                    break;
                case TenantObjectType.InterviewHandlers:
                    result = _tenant.AddInterviewHandler(name, textExtension.Text);
                    break;
                case TenantObjectType.DistributionLists:
                    result = _tenant.AddDistributionList(name, textExtension.Text, textAlias.Text);
                    break;
                case TenantObjectType.DirectoryHandlers:
                    result = _tenant.AddDirectoryHandler(name, textExtension.Text);
                    break;
                case TenantObjectType.Schedules:
                    result = _tenant.AddScheduleSet(name);
                    break;
                case TenantObjectType.ClassOfService:
                    result = _tenant.AddClassOfService(name);
                    break;
                default:
                    // Types without an add call here, such as Users or PhoneSystem, get a failed
                    // result, so the shared failure branch below logs them.
                    result = new WebCallResult { Success = false, ErrorText = "no add for type " + _objectType };
                    break;
            }

            // Returning without setting DialogResult keeps the modal dialog open with the entries
            // intact, so the user can correct them and press OK again.
            if (!result.Success)
            {
                Logger.Log("(error) adding " + _objectType + ":" + result, true, true, false, false, true);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives buttonCancel DialogResult.Cancel and makes it the
            // CancelButton, so Esc ends the dialog with the same result.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelDisplayName = new Label();
            this.labelAlias = new Label();
            this.labelExtension = new Label();
            this.textDisplayName = new TextBox();
            this.textAlias = new TextBox();
            this.textExtension = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labels; the constructor sets the Top of the alias and extension rows
            // 
            this.labelDisplayName.Location = new Point(12, 15);
            this.labelDisplayName.Size = new Size(90, 20);
            this.labelDisplayName.Text = "Display name:";
            this.labelAlias.Location = new Point(12, 45);
            this.labelAlias.Size = new Size(90, 20);
            this.labelAlias.Text = "Alias:";
            this.labelExtension.Location = new Point(12, 75);
            this.labelExtension.Size = new Size(90, 20);
            this.labelExtension.Text = "Extension:";
            // 
            // text boxes
            // 
            this.textDisplayName.Location = new Point(105, 12);
            this.textDisplayName.Name = "textDisplayName";
            this.textDisplayName.Size = new Size(210, 20);
            this.textDisplayName.TabIndex = 0;
            this.textAlias.Location = new Point(105, 42);
            this.textAlias.Name = "textAlias";
            this.textAlias.Size = new Size(210, 20);
            this.textAlias.TabIndex = 1;
            this.textExtension.Location = new Point(105, 72);
            this.textExtension.Name = "textExtension";
            this.textExtension.Size = new Size(210, 20);
            this.textExtension.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.Location = new Point(109, 110);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(100, 30);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "&OK";
            this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(215, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 30);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // FormAddObjectToTenant
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(327, 152);
            this.Controls.Add(this.labelDisplayName);
            this.Controls.Add(this.labelAlias);
            this.Controls.Add(this.labelExtension);
            this.Controls.Add(this.textDisplayName);
            this.Controls.Add(this.textAlias);
            this.Controls.Add(this.textExtension);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddObjectToTenant";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
