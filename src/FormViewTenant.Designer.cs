namespace Calranex.UnityConnection.TenantManager
{
    partial class FormViewTenant
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem17 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem19 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem20 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem21 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem22 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewTenant));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGridObjects = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.comboBoxTenants = new System.Windows.Forms.ComboBox();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDoubleClickToLaunchCuca = new System.Windows.Forms.Label();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.buttonPreviousPage = new System.Windows.Forms.Button();
            this.buttonNextPage = new System.Windows.Forms.Button();
            this.LabelUserCountValue = new System.Windows.Forms.Label();
            this.labelRowsPerPage = new System.Windows.Forms.Label();
            this.comboRowsPerPage = new System.Windows.Forms.ComboBox();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTab1)).BeginInit();
            this.ultraTab1.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGridObjects);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(636, 398);
            // 
            // ultraGridObjects
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridObjects.DisplayLayout.Appearance = appearance1;
            this.ultraGridObjects.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGridObjects.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridObjects.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridObjects.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridObjects.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGridObjects.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridObjects.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGridObjects.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridObjects.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridObjects.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridObjects.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGridObjects.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridObjects.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridObjects.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraGridObjects.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridObjects.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridObjects.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridObjects.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridObjects.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridObjects.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridObjects.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGridObjects.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridObjects.DisplayLayout.Override.CellPadding = 0;
            this.ultraGridObjects.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
            this.ultraGridObjects.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            this.ultraGridObjects.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridObjects.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.FontData.BoldAsString = "True";
            appearance10.TextHAlignAsString = "Left";
            this.ultraGridObjects.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGridObjects.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridObjects.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridObjects.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGridObjects.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.ultraGridObjects.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.SiblingRowsOnly;
            this.ultraGridObjects.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridObjects.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGridObjects.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridObjects.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridObjects.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridObjects.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGridObjects.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridObjects.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridObjects.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridObjects.Location = new System.Drawing.Point(0, 0);
            this.ultraGridObjects.Name = "ultraGridObjects";
            this.ultraGridObjects.Size = new System.Drawing.Size(636, 398);
            this.ultraGridObjects.TabIndex = 2;
            this.ultraGridObjects.Text = "ultraGrid1";
            this.ultraGridObjects.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.UltraGridObjects_BeforeCellActivate);
            this.ultraGridObjects.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.UltraGridObjects_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(791, 414);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(791, 414);
            // 
            // comboBoxTenants
            // 
            this.comboBoxTenants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTenants.FormattingEnabled = true;
            this.comboBoxTenants.Location = new System.Drawing.Point(12, 31);
            this.comboBoxTenants.Name = "comboBoxTenants";
            this.comboBoxTenants.Size = new System.Drawing.Size(303, 21);
            this.comboBoxTenants.TabIndex = 0;
            this.comboBoxTenants.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTenants_SelectedIndexChanged);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonExit.Location = new System.Drawing.Point(738, 500);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(100, 30);
            this.buttonExit.TabIndex = 12;
            this.buttonExit.Text = "E&xit";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Select tenant:";
            // 
            // labelDoubleClickToLaunchCuca
            // 
            this.labelDoubleClickToLaunchCuca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDoubleClickToLaunchCuca.AutoSize = true;
            this.labelDoubleClickToLaunchCuca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDoubleClickToLaunchCuca.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelDoubleClickToLaunchCuca.Location = new System.Drawing.Point(557, 54);
            this.labelDoubleClickToLaunchCuca.Name = "labelDoubleClickToLaunchCuca";
            this.labelDoubleClickToLaunchCuca.Size = new System.Drawing.Size(280, 13);
            this.labelDoubleClickToLaunchCuca.TabIndex = 18;
            this.labelDoubleClickToLaunchCuca.Text = "Double click row to launch CUCA for that object";
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            ultraExplorerBarItem1.Key = "add";
            appearance13.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem1.Settings.AppearancesSmall.ActiveAppearance = appearance13;
            appearance14.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem1.Settings.AppearancesSmall.Appearance = appearance14;
            ultraExplorerBarItem1.Text = "Add";
            ultraExplorerBarItem2.Key = "refresh";
            appearance15.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem2.Settings.AppearancesSmall.Appearance = appearance15;
            ultraExplorerBarItem2.Text = "Refresh";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            appearance16.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.userb_24;
            ultraExplorerBarGroup1.ItemSettings.AppearancesLarge.ActiveAppearance = appearance16;
            appearance17.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.userb_24;
            ultraExplorerBarGroup1.ItemSettings.AppearancesSmall.Appearance = appearance17;
            ultraExplorerBarGroup1.Key = "users";
            appearance18.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.userb_24;
            ultraExplorerBarGroup1.Settings.AppearancesSmall.ActiveAppearance = appearance18;
            appearance19.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.userb_24;
            ultraExplorerBarGroup1.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance19;
            ultraExplorerBarGroup1.Text = "Users";
            ultraExplorerBarItem3.Key = "add";
            appearance20.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem3.Settings.AppearancesSmall.Appearance = appearance20;
            ultraExplorerBarItem3.Text = "Add";
            ultraExplorerBarItem4.Key = "refresh";
            appearance21.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem4.Settings.AppearancesSmall.Appearance = appearance21;
            ultraExplorerBarItem4.Text = "Refresh";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3,
            ultraExplorerBarItem4});
            ultraExplorerBarGroup2.Key = "callhandlers";
            appearance22.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.hang_up_24;
            ultraExplorerBarGroup2.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance22;
            ultraExplorerBarGroup2.Text = "Call Handlers";
            ultraExplorerBarItem5.Key = "add";
            appearance23.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem5.Settings.AppearancesSmall.Appearance = appearance23;
            ultraExplorerBarItem5.Text = "Add";
            ultraExplorerBarItem6.Key = "refresh";
            appearance24.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem6.Settings.AppearancesSmall.Appearance = appearance24;
            ultraExplorerBarItem6.Text = "Refresh";
            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem5,
            ultraExplorerBarItem6});
            ultraExplorerBarGroup3.Key = "distributionlists";
            appearance25.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.clients_24;
            ultraExplorerBarGroup3.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance25;
            ultraExplorerBarGroup3.Text = "Distribution Lists";
            ultraExplorerBarItem7.Key = "add";
            appearance26.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem7.Settings.AppearancesSmall.Appearance = appearance26;
            ultraExplorerBarItem7.Text = "Add";
            ultraExplorerBarItem8.Key = "refresh";
            appearance27.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem8.Settings.AppearancesSmall.Appearance = appearance27;
            ultraExplorerBarItem8.Text = "Refresh";
            ultraExplorerBarGroup4.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem7,
            ultraExplorerBarItem8});
            ultraExplorerBarGroup4.Key = "interviewhandlers";
            appearance28.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.microphoneb_24;
            ultraExplorerBarGroup4.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance28;
            ultraExplorerBarGroup4.Text = "Interview Handlers";
            ultraExplorerBarItem9.Key = "add";
            appearance29.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem9.Settings.AppearancesSmall.Appearance = appearance29;
            ultraExplorerBarItem9.Text = "Add";
            ultraExplorerBarItem10.Key = "refresh";
            appearance30.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem10.Settings.AppearancesSmall.Appearance = appearance30;
            ultraExplorerBarItem10.Text = "Refresh";
            ultraExplorerBarGroup5.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem9,
            ultraExplorerBarItem10});
            ultraExplorerBarGroup5.Key = "directoryhandlers";
            appearance31.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.contacts_24;
            ultraExplorerBarGroup5.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance31;
            ultraExplorerBarGroup5.Text = "Directory Handlers";
            ultraExplorerBarItem11.Key = "add";
            appearance32.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem11.Settings.AppearancesSmall.Appearance = appearance32;
            ultraExplorerBarItem11.Text = "Add";
            ultraExplorerBarItem12.Key = "refresh";
            appearance33.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem12.Settings.AppearancesSmall.Appearance = appearance33;
            ultraExplorerBarItem12.Text = "Refresh";
            ultraExplorerBarGroup6.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem11,
            ultraExplorerBarItem12});
            ultraExplorerBarGroup6.Key = "schedules";
            appearance34.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.clock_32;
            ultraExplorerBarGroup6.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance34;
            ultraExplorerBarGroup6.Text = "Schedules";
            ultraExplorerBarItem13.Key = "add";
            appearance35.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem13.Settings.AppearancesSmall.Appearance = appearance35;
            ultraExplorerBarItem13.Text = "Add";
            ultraExplorerBarItem14.Key = "refresh";
            appearance36.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem14.Settings.AppearancesSmall.Appearance = appearance36;
            ultraExplorerBarItem14.Text = "Refresh";
            ultraExplorerBarGroup7.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem13,
            ultraExplorerBarItem14});
            ultraExplorerBarGroup7.Key = "classofservice";
            appearance37.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.keys_24;
            ultraExplorerBarGroup7.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance37;
            ultraExplorerBarGroup7.Text = "Class of Service";
            ultraExplorerBarItem15.Key = "add";
            appearance38.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem15.Settings.AppearancesSmall.Appearance = appearance38;
            ultraExplorerBarItem15.Text = "Add";
            ultraExplorerBarItem16.Key = "refresh";
            appearance39.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem16.Settings.AppearancesSmall.Appearance = appearance39;
            ultraExplorerBarItem16.Text = "Refresh";
            ultraExplorerBarGroup8.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem15,
            ultraExplorerBarItem16});
            ultraExplorerBarGroup8.Key = "usertemplates";
            appearance40.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.user_add_241;
            ultraExplorerBarGroup8.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance40;
            ultraExplorerBarGroup8.Text = "User Templates";
            ultraExplorerBarItem17.Key = "add";
            appearance41.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.more_24;
            ultraExplorerBarItem17.Settings.AppearancesSmall.Appearance = appearance41;
            ultraExplorerBarItem17.Text = "Add";
            ultraExplorerBarItem18.Key = "refresh";
            appearance42.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem18.Settings.AppearancesSmall.Appearance = appearance42;
            ultraExplorerBarItem18.Text = "Refresh";
            ultraExplorerBarGroup9.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem17,
            ultraExplorerBarItem18});
            ultraExplorerBarGroup9.Key = "callhandlertemplates";
            appearance43.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.hang_up_add_24;
            ultraExplorerBarGroup9.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance43;
            ultraExplorerBarGroup9.Text = "Call Handler Templates";
            ultraExplorerBarItem19.Key = "refresh";
            appearance44.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem19.Settings.AppearancesSmall.Appearance = appearance44;
            ultraExplorerBarItem19.Text = "Refresh";
            ultraExplorerBarGroup10.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem19});
            ultraExplorerBarGroup10.Key = "phonesystem";
            appearance45.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.commutador_24;
            ultraExplorerBarGroup10.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance45;
            ultraExplorerBarGroup10.Text = "Phone System";
            ultraExplorerBarItem20.Key = "refresh";
            appearance46.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem20.Settings.AppearancesSmall.Appearance = appearance46;
            ultraExplorerBarItem20.Text = "Refresh";
            ultraExplorerBarGroup11.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem20});
            ultraExplorerBarGroup11.Key = "routingrules";
            appearance47.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.traffic_police_24;
            ultraExplorerBarGroup11.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance47;
            ultraExplorerBarGroup11.Text = "Routing Rules";
            ultraExplorerBarItem21.Key = "refresh";
            appearance48.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem21.Settings.AppearancesSmall.Appearance = appearance48;
            ultraExplorerBarItem21.Text = "Refresh";
            ultraExplorerBarGroup12.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem21});
            ultraExplorerBarGroup12.Key = "partitions";
            appearance49.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.split_cells_24;
            ultraExplorerBarGroup12.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance49;
            ultraExplorerBarGroup12.Text = "Partitions";
            ultraExplorerBarItem22.Key = "refresh";
            appearance50.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.refresh_24;
            ultraExplorerBarItem22.Settings.AppearancesSmall.Appearance = appearance50;
            ultraExplorerBarItem22.Text = "Refresh";
            ultraExplorerBarGroup13.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem22});
            ultraExplorerBarGroup13.Key = "searchspaces";
            appearance51.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.zoom_24;
            ultraExplorerBarGroup13.Settings.AppearancesSmall.NavigationOverflowButtonAppearance = appearance51;
            ultraExplorerBarGroup13.Text = "Search Spaces";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7,
            ultraExplorerBarGroup8,
            ultraExplorerBarGroup9,
            ultraExplorerBarGroup10,
            ultraExplorerBarGroup11,
            ultraExplorerBarGroup12,
            ultraExplorerBarGroup13});
            this.ultraExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ListWithSmallItems;
            this.ultraExplorerBar1.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.TextOnlyOnRight;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(12, 70);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.Size = new System.Drawing.Size(182, 424);
            this.ultraExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ultraExplorerBar1.TabIndex = 21;
            this.ultraExplorerBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2010;
            this.ultraExplorerBar1.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.UltraExplorerBar1_ItemClick);
            this.ultraExplorerBar1.SelectedGroupChanging += new Infragistics.Win.UltraWinExplorerBar.SelectedGroupChangingEventHandler(this.UltraExplorerBar1_SelectedGroupChanging);
            // 
            // ultraTab1
            // 
            this.ultraTab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTab1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl7);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl8);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl9);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl10);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl11);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl12);
            this.ultraTab1.Controls.Add(this.ultraTabPageControl13);
            this.ultraTab1.Location = new System.Drawing.Point(200, 70);
            this.ultraTab1.Name = "ultraTab1";
            this.ultraTab1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraGridObjects});
            this.ultraTab1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTab1.Size = new System.Drawing.Size(638, 421);
            this.ultraTab1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010;
            this.ultraTab1.TabIndex = 22;
            appearance52.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.userb_24;
            ultraTab1.Appearance = appearance52;
            ultraTab1.Key = "users";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Users";
            appearance53.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.hang_up_24;
            ultraTab2.Appearance = appearance53;
            ultraTab2.Key = "callhandlers";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Call Handlers";
            appearance54.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.clients_24;
            ultraTab3.Appearance = appearance54;
            ultraTab3.Key = "distributionlists";
            ultraTab3.TabPage = this.ultraTabPageControl7;
            ultraTab3.Text = "Distribution Lists";
            appearance55.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.microphoneb_24;
            ultraTab4.Appearance = appearance55;
            ultraTab4.Key = "interviewhandlers";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Interview Handlers";
            appearance56.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.contacts_24;
            ultraTab5.Appearance = appearance56;
            ultraTab5.Key = "directoryhandlers";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Directory Handlers";
            appearance57.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.clock_32;
            ultraTab6.Appearance = appearance57;
            ultraTab6.Key = "schedules";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Schedules";
            appearance58.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.keys_24;
            ultraTab7.Appearance = appearance58;
            ultraTab7.Key = "classofservice";
            ultraTab7.TabPage = this.ultraTabPageControl9;
            ultraTab7.Text = "Class of Service";
            appearance59.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.user_add_24;
            ultraTab8.Appearance = appearance59;
            ultraTab8.Key = "usertemplates";
            ultraTab8.TabPage = this.ultraTabPageControl10;
            ultraTab8.Text = "User Templates";
            appearance60.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.hang_up_add_24;
            ultraTab9.Appearance = appearance60;
            ultraTab9.Key = "callhandlertemplates";
            ultraTab9.TabPage = this.ultraTabPageControl11;
            ultraTab9.Text = "Call Handler Templates";
            appearance61.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.commutador_24;
            ultraTab10.Appearance = appearance61;
            ultraTab10.Key = "phonesystem";
            ultraTab10.TabPage = this.ultraTabPageControl12;
            ultraTab10.Text = "Phone System";
            appearance62.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.traffic_police_24;
            ultraTab11.Appearance = appearance62;
            ultraTab11.Key = "routingrules";
            ultraTab11.TabPage = this.ultraTabPageControl8;
            ultraTab11.Text = "Routing Rules";
            appearance63.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.split_cells_24;
            ultraTab12.Appearance = appearance63;
            ultraTab12.Key = "partitions";
            ultraTab12.TabPage = this.ultraTabPageControl13;
            ultraTab12.Text = "Partitions";
            appearance64.Image = Calranex.UnityConnection.TenantManager.Properties.Resources.zoom_24;
            ultraTab13.Appearance = appearance64;
            ultraTab13.Key = "searchspaces";
            ultraTab13.TabPage = this.ultraTabPageControl5;
            ultraTab13.Text = "Search Spaces";
            this.ultraTab1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13});
            this.ultraTab1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2010;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraGridObjects);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(636, 398);
            // 
            // buttonPreviousPage
            // 
            this.buttonPreviousPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPreviousPage.Enabled = false;
            this.buttonPreviousPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPreviousPage.Location = new System.Drawing.Point(330, 497);
            this.buttonPreviousPage.Name = "buttonPreviousPage";
            this.buttonPreviousPage.Size = new System.Drawing.Size(30, 24);
            this.buttonPreviousPage.TabIndex = 30;
            this.buttonPreviousPage.Text = "<<";
            this.buttonPreviousPage.UseVisualStyleBackColor = true;
            this.buttonPreviousPage.Click += new System.EventHandler(this.ButtonPreviousPage_Click);
            // 
            // buttonNextPage
            // 
            this.buttonNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNextPage.Enabled = false;
            this.buttonNextPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNextPage.Location = new System.Drawing.Point(364, 497);
            this.buttonNextPage.Name = "buttonNextPage";
            this.buttonNextPage.Size = new System.Drawing.Size(30, 24);
            this.buttonNextPage.TabIndex = 29;
            this.buttonNextPage.Text = ">>";
            this.buttonNextPage.UseVisualStyleBackColor = true;
            this.buttonNextPage.Click += new System.EventHandler(this.ButtonNextPage_Click);
            // 
            // LabelUserCountValue
            // 
            this.LabelUserCountValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelUserCountValue.AutoSize = true;
            this.LabelUserCountValue.Location = new System.Drawing.Point(400, 503);
            this.LabelUserCountValue.Name = "LabelUserCountValue";
            this.LabelUserCountValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelUserCountValue.Size = new System.Drawing.Size(13, 13);
            this.LabelUserCountValue.TabIndex = 28;
            this.LabelUserCountValue.Text = "0";
            this.LabelUserCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRowsPerPage
            // 
            this.labelRowsPerPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRowsPerPage.AutoSize = true;
            this.labelRowsPerPage.Location = new System.Drawing.Point(197, 502);
            this.labelRowsPerPage.Name = "labelRowsPerPage";
            this.labelRowsPerPage.Size = new System.Drawing.Size(82, 13);
            this.labelRowsPerPage.TabIndex = 32;
            this.labelRowsPerPage.Text = "Rows per page:";
            // 
            // comboRowsPerPage
            // 
            this.comboRowsPerPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboRowsPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRowsPerPage.FormattingEnabled = true;
            this.comboRowsPerPage.Items.AddRange(new object[] {
            "5",
            "10",
            "25",
            "50",
            "100"});
            this.comboRowsPerPage.Location = new System.Drawing.Point(282, 499);
            this.comboRowsPerPage.Name = "comboRowsPerPage";
            this.comboRowsPerPage.Size = new System.Drawing.Size(42, 21);
            this.comboRowsPerPage.TabIndex = 31;
            this.comboRowsPerPage.SelectedIndexChanged += new System.EventHandler(this.ComboRowsPerPage_SelectedIndexChanged);
            // 
            // FormViewTenant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 542);
            this.Controls.Add(this.labelRowsPerPage);
            this.Controls.Add(this.comboRowsPerPage);
            this.Controls.Add(this.buttonPreviousPage);
            this.Controls.Add(this.buttonNextPage);
            this.Controls.Add(this.LabelUserCountValue);
            this.Controls.Add(this.ultraTab1);
            this.Controls.Add(this.ultraExplorerBar1);
            this.Controls.Add(this.labelDoubleClickToLaunchCuca);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.comboBoxTenants);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(634, 448);
            this.Name = "FormViewTenant";
            this.Text = "Unity Connection Tenant Manager";
            this.Load += new System.EventHandler(this.FormViewTenant_Load);
            this.Shown += new System.EventHandler(this.FormViewTenant_Shown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTab1)).EndInit();
            this.ultraTab1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.ComboBox comboBoxTenants;
        internal System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelDoubleClickToLaunchCuca;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTab1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridObjects;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private System.Windows.Forms.Button buttonPreviousPage;
        private System.Windows.Forms.Button buttonNextPage;
        private System.Windows.Forms.Label LabelUserCountValue;
        private System.Windows.Forms.Label labelRowsPerPage;
        private System.Windows.Forms.ComboBox comboRowsPerPage;

    }
}
