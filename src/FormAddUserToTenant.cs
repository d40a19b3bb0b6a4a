/*
 * Shows a modal dialog that lists the tenant's user templates and creates a user from the chosen
 * template plus the typed alias, names and extension. The Load handler fills the template box from
 * the server and selects the first entry. ButtonOk_Click reads the selected template's ObjectId
 * back and passes it, with the text boxes, to Tenant.AddUser, closing with OK only on success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calranex.UnityConnection.RestFunctions;
using Calranex.Utility;

namespace Calranex.UnityConnection.TenantManager
{
    /// <summary>
    /// Dialog that adds a user to a tenant from one of the tenant's user templates. It returns
    /// DialogResult.OK once the server has created the user; a refusal is shown and the dialog
    /// stays open.
    /// </summary>
    public class FormAddUserToTenant : Form
    {
        private readonly Tenant _tenant;

        private Label labelTemplate;
        private Label labelAlias;
        private Label labelFirstName;
        private Label labelLastName;
        private Label labelExtension;
        internal ComboBox comboTemplates;
        internal TextBox textAlias;
        internal TextBox textFirstName;
        internal TextBox textLastName;
        internal TextBox textExtension;
        internal Button buttonOk;
        internal Button buttonCancel;

        public FormAddUserToTenant(Tenant pTenant)
        {
            _tenant = pTenant;
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the form loads. If the fetch fails, the error is logged and the box is
        /// left unfilled, but the dialog still opens.
        /// </summary>
        private void FormAddUserToTenant_Load(object sender, EventArgs e)
        {
            List<UserTemplate> templates;
            WebCallResult result = _tenant.GetUserTemplates(out templates);
            if (!result.Success)
            {
                Logger.Log("(error) fetching user templates:" + result, true, true, false, false, true);
                return;
            }

            // Each template is wrapped with its display name and ObjectId, so the OK handler can
            // recover the id from whichever entry is selected.
            var items = new List<UnityObject>();
            foreach (UserTemplate template in templates)
            {
                items.Add(new UnityObject(template.DisplayName, template.ObjectId));
            }

            ComboBoxHelper.FillDropDownWithObjects(ref comboTemplates, items);

            // Most tenants have one template, so the first is offered.
            if (comboTemplates.Items.Count > 0)
            {
                comboTemplates.SelectedIndex = 0;
            }
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            UnityObject template;
            // Without a selection the error is logged and the dialog stays open, so AddUser is not
            // called without a template id.
            if (!ComboBoxHelper.GetCurrentComboBoxSelection(comboTemplates, out template))
            {
                Logger.Log("(error) adding user:select a user template first", true, true, false, false, true);
                return;
            }

            WebCallResult result = _tenant.AddUser(template.ObjectId, textAlias.Text, textFirstName.Text,
                textLastName.Text, textExtension.Text);
            if (!result.Success)
            {
                Logger.Log("(error) adding user:" + result, true, true, false, false, true);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelTemplate = new Label();
            this.labelAlias = new Label();
            this.labelFirstName = new Label();
            this.labelLastName = new Label();
            this.labelExtension = new Label();
            this.comboTemplates = new ComboBox();
            this.textAlias = new TextBox();
            this.textFirstName = new TextBox();
            this.textLastName = new TextBox();
            this.textExtension = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labels, one per row
            // 
            this.labelTemplate.Location = new Point(12, 15);
            this.labelTemplate.Size = new Size(90, 20);
            this.labelTemplate.Text = "User template:";
            this.labelAlias.Location = new Point(12, 45);
            this.labelAlias.Size = new Size(90, 20);
            this.labelAlias.Text = "Alias:";
            this.labelFirstName.Location = new Point(12, 75);
            this.labelFirstName.Size = new Size(90, 20);
            this.labelFirstName.Text = "First name:";
            this.labelLastName.Location = new Point(12, 105);
            this.labelLastName.Size = new Size(90, 20);
            this.labelLastName.Text = "Last name:";
            this.labelExtension.Location = new Point(12, 135);
            this.labelExtension.Size = new Size(90, 20);
            this.labelExtension.Text = "Extension:";
            // 
            // comboTemplates
            // 
            this.comboTemplates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTemplates.Location = new Point(105, 12);
            this.comboTemplates.Name = "comboTemplates";
            this.comboTemplates.Size = new Size(210, 21);
            this.comboTemplates.TabIndex = 0;
            // 
            // text boxes
            // 
            this.textAlias.Location = new Point(105, 42);
            this.textAlias.Name = "textAlias";
            this.textAlias.Size = new Size(210, 20);
            this.textAlias.TabIndex = 1;
            this.textFirstName.Location = new Point(105, 72);
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new Size(210, 20);
            this.textFirstName.TabIndex = 2;
            this.textLastName.Location = new Point(105, 102);
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new Size(210, 20);
            this.textLastName.TabIndex = 3;
            this.textExtension.Location = new Point(105, 132);
            this.textExtension.Name = "textExtension";
            this.textExtension.Size = new Size(210, 20);
            this.textExtension.TabIndex = 4;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.Location = new Point(109, 170);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(100, 30);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "&OK";
            this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(215, 170);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 30);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // FormAddUserToTenant
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(327, 212);
            this.Controls.Add(this.labelTemplate);
            this.Controls.Add(this.labelAlias);
            this.Controls.Add(this.labelFirstName);
            this.Controls.Add(this.labelLastName);
            this.Controls.Add(this.labelExtension);
            this.Controls.Add(this.comboTemplates);
            this.Controls.Add(this.textAlias);
            this.Controls.Add(this.textFirstName);
            this.Controls.Add(this.textLastName);
            this.Controls.Add(this.textExtension);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddUserToTenant";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add New User";
            this.Load += new EventHandler(this.FormAddUserToTenant_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
