namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class Company
    {
        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
        internal DevExpress.XtraTab.XtraTabPage xtraTabPageGeneralData;
        internal DevExpress.XtraLayout.LayoutControl layoutControlGeneralData;
        internal DevExpress.XtraEditors.TextEdit textEditShortName;
        internal DevExpress.XtraEditors.TextEdit textEditPhone;
        internal DevExpress.XtraEditors.TextEdit textEditEMail;
        internal DevExpress.XtraEditors.TextEdit textEditWeb;
        internal DevExpress.XtraEditors.TextEdit textEditCountry;
        internal DevExpress.XtraEditors.TextEdit textEditPostalCode;
        internal DevExpress.XtraEditors.TextEdit textEditState;
        internal DevExpress.XtraEditors.TextEdit textEditCity;
        internal DevExpress.XtraEditors.TextEdit textEditAddress2;
        internal DevExpress.XtraEditors.TextEdit textEditNumberIn;
        internal DevExpress.XtraEditors.TextEdit textEditNumberOut;
        internal DevExpress.XtraEditors.TextEdit textEditStreet;
        internal DevExpress.XtraEditors.TextEdit textEditName;
        internal DevExpress.XtraEditors.TextEdit textEditTaxId;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGeneralData;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAddress;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumberIn;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemStreet;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumberOut;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddress2;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemCity;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemState;
        internal DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemAddress;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemPostalCode;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemCountry;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupIdentification;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemTaxId;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemShortName;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupContact;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemWeb;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemEMail;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemPhone;
        internal DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottomSpace;
        internal DevExpress.XtraTab.XtraTabPage xtraTabPageLogo;
        internal DevExpress.XtraLayout.LayoutControl layoutControlLogo;
        internal IxdaTor.WinForms.ButtonEx buttonExDeleteLogo;
        internal IxdaTor.WinForms.PictureEditEx pictureEditExLogo;
        internal IxdaTor.WinForms.ButtonEx buttonExSelectLogo;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLogo;
        internal DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemLogo;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectLogo;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteLogo;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemLogo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageGeneralData = new DevExpress.XtraTab.XtraTabPage();
            layoutControlGeneralData = new DevExpress.XtraLayout.LayoutControl();
            textEditShortName = new DevExpress.XtraEditors.TextEdit();
            textEditPhone = new DevExpress.XtraEditors.TextEdit();
            textEditEMail = new DevExpress.XtraEditors.TextEdit();
            textEditWeb = new DevExpress.XtraEditors.TextEdit();
            textEditCountry = new DevExpress.XtraEditors.TextEdit();
            textEditPostalCode = new DevExpress.XtraEditors.TextEdit();
            textEditState = new DevExpress.XtraEditors.TextEdit();
            textEditCity = new DevExpress.XtraEditors.TextEdit();
            textEditAddress2 = new DevExpress.XtraEditors.TextEdit();
            textEditNumberIn = new DevExpress.XtraEditors.TextEdit();
            textEditNumberOut = new DevExpress.XtraEditors.TextEdit();
            textEditStreet = new DevExpress.XtraEditors.TextEdit();
            textEditName = new DevExpress.XtraEditors.TextEdit();
            textEditTaxId = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroupGeneralData = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupAddress = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemNumberIn = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemStreet = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemNumberOut = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAddress2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemCity = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemState = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemAddress = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemPostalCode = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemCountry = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupIdentification = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTaxId = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemShortName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupContact = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemWeb = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemEMail = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemPhone = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemBottomSpace = new DevExpress.XtraLayout.EmptySpaceItem();
            xtraTabPageLogo = new DevExpress.XtraTab.XtraTabPage();
            layoutControlLogo = new DevExpress.XtraLayout.LayoutControl();
            buttonExDeleteLogo = new IxdaTor.WinForms.ButtonEx();
            pictureEditExLogo = new IxdaTor.WinForms.PictureEditEx();
            buttonExSelectLogo = new IxdaTor.WinForms.ButtonEx();
            layoutControlGroupLogo = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItemLogo = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemSelectLogo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDeleteLogo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemLogo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMain = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlButtons).BeginInit();
            layoutControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControlMain).BeginInit();
            xtraTabControlMain.SuspendLayout();
            xtraTabPageGeneralData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGeneralData).BeginInit();
            layoutControlGeneralData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditShortName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditPhone.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditEMail.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditWeb.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditCountry.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditPostalCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditState.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditCity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditAddress2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditNumberIn.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditNumberOut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditStreet.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditTaxId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupGeneralData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemNumberIn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemStreet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemNumberOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAddress2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemCity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemState).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPostalCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemCountry).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupIdentification).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTaxId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemShortName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupContact).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemWeb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemEMail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPhone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemBottomSpace).BeginInit();
            xtraTabPageLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlLogo).BeginInit();
            layoutControlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEditExLogo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemSelectLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDeleteLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMain).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(xtraTabControlMain);
            layoutControlMain.Size = new System.Drawing.Size(529, 459);
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemMain });
            layoutControlGroupMain.Size = new System.Drawing.Size(529, 459);
            // 
            // layoutControlButtons
            // 
            layoutControlButtons.Location = new System.Drawing.Point(200, 459);
            layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 338, 250, 350);
            layoutControlButtons.Size = new System.Drawing.Size(529, 57);
            layoutControlButtons.Controls.SetChildIndex(panelExtra, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExCancel, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExOK, 0);
            layoutControlButtons.Controls.SetChildIndex(buttonExClose, 0);
            buttonExCancel.Location = new System.Drawing.Point(423, 16);
            buttonExOK.Location = new System.Drawing.Point(329, 16);
            buttonExClose.Location = new System.Drawing.Point(235, 16);
            panelExtra.Size = new System.Drawing.Size(215, 25);
            // 
            // xtraTabControlMain
            // 
            xtraTabControlMain.Location = new System.Drawing.Point(14, 14);
            xtraTabControlMain.Name = "xtraTabControlMain";
            xtraTabControlMain.SelectedTabPage = xtraTabPageGeneralData;
            xtraTabControlMain.Size = new System.Drawing.Size(501, 445);
            xtraTabControlMain.TabIndex = 4;
            xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageGeneralData, xtraTabPageLogo });
            // 
            // xtraTabPageGeneralData
            // 
            xtraTabPageGeneralData.Controls.Add(layoutControlGeneralData);
            xtraTabPageGeneralData.Name = "xtraTabPageGeneralData";
            xtraTabPageGeneralData.Size = new System.Drawing.Size(495, 417);
            xtraTabPageGeneralData.Text = "#GeneralData";
            // 
            // layoutControlGeneralData
            // 
            layoutControlGeneralData.Controls.Add(textEditShortName);
            layoutControlGeneralData.Controls.Add(textEditPhone);
            layoutControlGeneralData.Controls.Add(textEditEMail);
            layoutControlGeneralData.Controls.Add(textEditWeb);
            layoutControlGeneralData.Controls.Add(textEditCountry);
            layoutControlGeneralData.Controls.Add(textEditPostalCode);
            layoutControlGeneralData.Controls.Add(textEditState);
            layoutControlGeneralData.Controls.Add(textEditCity);
            layoutControlGeneralData.Controls.Add(textEditAddress2);
            layoutControlGeneralData.Controls.Add(textEditNumberIn);
            layoutControlGeneralData.Controls.Add(textEditNumberOut);
            layoutControlGeneralData.Controls.Add(textEditStreet);
            layoutControlGeneralData.Controls.Add(textEditName);
            layoutControlGeneralData.Controls.Add(textEditTaxId);
            layoutControlGeneralData.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlGeneralData.Location = new System.Drawing.Point(0, 0);
            layoutControlGeneralData.Name = "layoutControlGeneralData";
            layoutControlGeneralData.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(504, 231, 250, 350);
            layoutControlGeneralData.Root = layoutControlGroupGeneralData;
            layoutControlGeneralData.Size = new System.Drawing.Size(495, 417);
            layoutControlGeneralData.TabIndex = 0;
            // 
            // textEditShortName
            // 
            textEditShortName.Location = new System.Drawing.Point(24, 99);
            textEditShortName.Name = "textEditShortName";
            textEditShortName.Size = new System.Drawing.Size(447, 20);
            textEditShortName.StyleController = layoutControlGeneralData;
            textEditShortName.TabIndex = 17;
            // 
            // textEditPhone
            // 
            textEditPhone.Location = new System.Drawing.Point(326, 361);
            textEditPhone.Name = "textEditPhone";
            textEditPhone.Size = new System.Drawing.Size(145, 20);
            textEditPhone.StyleController = layoutControlGeneralData;
            textEditPhone.TabIndex = 16;
            // 
            // textEditEMail
            // 
            textEditEMail.Location = new System.Drawing.Point(175, 361);
            textEditEMail.Name = "textEditEMail";
            textEditEMail.Size = new System.Drawing.Size(147, 20);
            textEditEMail.StyleController = layoutControlGeneralData;
            textEditEMail.TabIndex = 15;
            // 
            // textEditWeb
            // 
            textEditWeb.Location = new System.Drawing.Point(24, 361);
            textEditWeb.Name = "textEditWeb";
            textEditWeb.Size = new System.Drawing.Size(147, 20);
            textEditWeb.StyleController = layoutControlGeneralData;
            textEditWeb.TabIndex = 14;
            // 
            // textEditCountry
            // 
            textEditCountry.Location = new System.Drawing.Point(326, 270);
            textEditCountry.Name = "textEditCountry";
            textEditCountry.Size = new System.Drawing.Size(145, 20);
            textEditCountry.StyleController = layoutControlGeneralData;
            textEditCountry.TabIndex = 13;
            // 
            // textEditPostalCode
            // 
            textEditPostalCode.Location = new System.Drawing.Point(326, 230);
            textEditPostalCode.Name = "textEditPostalCode";
            textEditPostalCode.Properties.Mask.EditMask = "\\d+";
            textEditPostalCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEditPostalCode.Properties.MaxLength = 5;
            textEditPostalCode.Size = new System.Drawing.Size(69, 20);
            textEditPostalCode.StyleController = layoutControlGeneralData;
            textEditPostalCode.TabIndex = 12;
            // 
            // textEditState
            // 
            textEditState.Location = new System.Drawing.Point(174, 270);
            textEditState.Name = "textEditState";
            textEditState.Size = new System.Drawing.Size(148, 20);
            textEditState.StyleController = layoutControlGeneralData;
            textEditState.TabIndex = 11;
            // 
            // textEditCity
            // 
            textEditCity.Location = new System.Drawing.Point(24, 270);
            textEditCity.Name = "textEditCity";
            textEditCity.Size = new System.Drawing.Size(146, 20);
            textEditCity.StyleController = layoutControlGeneralData;
            textEditCity.TabIndex = 10;
            // 
            // textEditAddress2
            // 
            textEditAddress2.Location = new System.Drawing.Point(24, 230);
            textEditAddress2.Name = "textEditAddress2";
            textEditAddress2.Size = new System.Drawing.Size(298, 20);
            textEditAddress2.StyleController = layoutControlGeneralData;
            textEditAddress2.TabIndex = 9;
            // 
            // textEditNumberIn
            // 
            textEditNumberIn.Location = new System.Drawing.Point(399, 190);
            textEditNumberIn.Name = "textEditNumberIn";
            textEditNumberIn.Properties.MaxLength = 5;
            textEditNumberIn.Size = new System.Drawing.Size(72, 20);
            textEditNumberIn.StyleController = layoutControlGeneralData;
            textEditNumberIn.TabIndex = 7;
            // 
            // textEditNumberOut
            // 
            textEditNumberOut.Location = new System.Drawing.Point(326, 190);
            textEditNumberOut.Name = "textEditNumberOut";
            textEditNumberOut.Properties.MaxLength = 5;
            textEditNumberOut.Size = new System.Drawing.Size(69, 20);
            textEditNumberOut.StyleController = layoutControlGeneralData;
            textEditNumberOut.TabIndex = 6;
            // 
            // textEditStreet
            // 
            textEditStreet.Location = new System.Drawing.Point(24, 190);
            textEditStreet.Name = "textEditStreet";
            textEditStreet.Size = new System.Drawing.Size(298, 20);
            textEditStreet.StyleController = layoutControlGeneralData;
            textEditStreet.TabIndex = 5;
            // 
            // textEditName
            // 
            textEditName.Location = new System.Drawing.Point(24, 59);
            textEditName.Name = "textEditName";
            textEditName.Size = new System.Drawing.Size(298, 20);
            textEditName.StyleController = layoutControlGeneralData;
            textEditName.TabIndex = 0;
            // 
            // textEditTaxId
            // 
            textEditTaxId.Location = new System.Drawing.Point(326, 59);
            textEditTaxId.Name = "textEditTaxId";
            textEditTaxId.Size = new System.Drawing.Size(145, 20);
            textEditTaxId.StyleController = layoutControlGeneralData;
            textEditTaxId.TabIndex = 8;
            // 
            // layoutControlGroupGeneralData
            // 
            layoutControlGroupGeneralData.CustomizationFormText = "lcgGeneralData";
            layoutControlGroupGeneralData.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroupGeneralData.GroupBordersVisible = false;
            layoutControlGroupGeneralData.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupAddress, layoutControlGroupIdentification, layoutControlGroupContact, emptySpaceItemBottomSpace });
            layoutControlGroupGeneralData.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupGeneralData.Name = "layoutControlGroupGeneralData";
            layoutControlGroupGeneralData.Size = new System.Drawing.Size(495, 417);
            layoutControlGroupGeneralData.TextVisible = false;
            // 
            // layoutControlGroupAddress
            // 
            layoutControlGroupAddress.CustomizationFormText = "#Address";
            layoutControlGroupAddress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemNumberIn, layoutControlItemStreet, layoutControlItemNumberOut, layoutControlItemAddress2, layoutControlItemCity, layoutControlItemState, emptySpaceItemAddress, layoutControlItemPostalCode, layoutControlItemCountry });
            layoutControlGroupAddress.Location = new System.Drawing.Point(0, 131);
            layoutControlGroupAddress.Name = "layoutControlGroupAddress";
            layoutControlGroupAddress.Size = new System.Drawing.Size(475, 171);
            layoutControlGroupAddress.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            layoutControlGroupAddress.Text = "#Address";
            // 
            // layoutControlItemNumberIn
            // 
            layoutControlItemNumberIn.Control = textEditNumberIn;
            layoutControlItemNumberIn.CustomizationFormText = "#NumberIn";
            layoutControlItemNumberIn.Location = new System.Drawing.Point(375, 0);
            layoutControlItemNumberIn.MinSize = new System.Drawing.Size(66, 40);
            layoutControlItemNumberIn.Name = "layoutControlItemNumberIn";
            layoutControlItemNumberIn.Size = new System.Drawing.Size(76, 40);
            layoutControlItemNumberIn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemNumberIn.Text = "#NumberIn";
            layoutControlItemNumberIn.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemNumberIn.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemStreet
            // 
            layoutControlItemStreet.Control = textEditStreet;
            layoutControlItemStreet.CustomizationFormText = "#Street";
            layoutControlItemStreet.Location = new System.Drawing.Point(0, 0);
            layoutControlItemStreet.Name = "layoutControlItemStreet";
            layoutControlItemStreet.Size = new System.Drawing.Size(302, 40);
            layoutControlItemStreet.Text = "#Street";
            layoutControlItemStreet.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemStreet.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemNumberOut
            // 
            layoutControlItemNumberOut.Control = textEditNumberOut;
            layoutControlItemNumberOut.CustomizationFormText = "#NumberOut";
            layoutControlItemNumberOut.Location = new System.Drawing.Point(302, 0);
            layoutControlItemNumberOut.MinSize = new System.Drawing.Size(66, 40);
            layoutControlItemNumberOut.Name = "layoutControlItemNumberOut";
            layoutControlItemNumberOut.Size = new System.Drawing.Size(73, 40);
            layoutControlItemNumberOut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemNumberOut.Text = "#NumberOut";
            layoutControlItemNumberOut.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemNumberOut.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemAddress2
            // 
            layoutControlItemAddress2.Control = textEditAddress2;
            layoutControlItemAddress2.CustomizationFormText = "#Address2";
            layoutControlItemAddress2.Location = new System.Drawing.Point(0, 40);
            layoutControlItemAddress2.Name = "layoutControlItemAddress2";
            layoutControlItemAddress2.Size = new System.Drawing.Size(302, 40);
            layoutControlItemAddress2.Text = "#Address2";
            layoutControlItemAddress2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemAddress2.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemCity
            // 
            layoutControlItemCity.Control = textEditCity;
            layoutControlItemCity.CustomizationFormText = "#City";
            layoutControlItemCity.Location = new System.Drawing.Point(0, 80);
            layoutControlItemCity.MinSize = new System.Drawing.Size(66, 40);
            layoutControlItemCity.Name = "layoutControlItemCity";
            layoutControlItemCity.Size = new System.Drawing.Size(150, 40);
            layoutControlItemCity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemCity.Text = "#City";
            layoutControlItemCity.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemCity.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemState
            // 
            layoutControlItemState.Control = textEditState;
            layoutControlItemState.CustomizationFormText = "#State";
            layoutControlItemState.Location = new System.Drawing.Point(150, 80);
            layoutControlItemState.MinSize = new System.Drawing.Size(66, 40);
            layoutControlItemState.Name = "layoutControlItemState";
            layoutControlItemState.Size = new System.Drawing.Size(152, 40);
            layoutControlItemState.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemState.Text = "#State";
            layoutControlItemState.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemState.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptySpaceItemAddress
            // 
            emptySpaceItemAddress.AllowHotTrack = false;
            emptySpaceItemAddress.CustomizationFormText = "esiAddress";
            emptySpaceItemAddress.Location = new System.Drawing.Point(375, 40);
            emptySpaceItemAddress.Name = "emptySpaceItemAddress";
            emptySpaceItemAddress.Size = new System.Drawing.Size(76, 40);
            emptySpaceItemAddress.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemPostalCode
            // 
            layoutControlItemPostalCode.Control = textEditPostalCode;
            layoutControlItemPostalCode.CustomizationFormText = "#PostalCode";
            layoutControlItemPostalCode.Location = new System.Drawing.Point(302, 40);
            layoutControlItemPostalCode.MinSize = new System.Drawing.Size(66, 40);
            layoutControlItemPostalCode.Name = "layoutControlItemPostalCode";
            layoutControlItemPostalCode.Size = new System.Drawing.Size(73, 40);
            layoutControlItemPostalCode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemPostalCode.Text = "#PostalCode";
            layoutControlItemPostalCode.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemPostalCode.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemCountry
            // 
            layoutControlItemCountry.Control = textEditCountry;
            layoutControlItemCountry.CustomizationFormText = "#Country";
            layoutControlItemCountry.Location = new System.Drawing.Point(302, 80);
            layoutControlItemCountry.Name = "layoutControlItemCountry";
            layoutControlItemCountry.Size = new System.Drawing.Size(149, 40);
            layoutControlItemCountry.Text = "#Country";
            layoutControlItemCountry.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemCountry.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlGroupIdentification
            // 
            layoutControlGroupIdentification.CustomizationFormText = "#Identification";
            layoutControlGroupIdentification.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemName, layoutControlItemTaxId, layoutControlItemShortName });
            layoutControlGroupIdentification.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupIdentification.Name = "layoutControlGroupIdentification";
            layoutControlGroupIdentification.Size = new System.Drawing.Size(475, 131);
            layoutControlGroupIdentification.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            layoutControlGroupIdentification.Text = "#Identification";
            // 
            // layoutControlItemName
            // 
            layoutControlItemName.Control = textEditName;
            layoutControlItemName.CustomizationFormText = "#Name";
            layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            layoutControlItemName.Name = "layoutControlItemName";
            layoutControlItemName.Size = new System.Drawing.Size(302, 40);
            layoutControlItemName.Text = "#Name";
            layoutControlItemName.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemName.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemTaxId
            // 
            layoutControlItemTaxId.Control = textEditTaxId;
            layoutControlItemTaxId.CustomizationFormText = "#TaxId";
            layoutControlItemTaxId.Location = new System.Drawing.Point(302, 0);
            layoutControlItemTaxId.Name = "layoutControlItemTaxId";
            layoutControlItemTaxId.Size = new System.Drawing.Size(149, 40);
            layoutControlItemTaxId.Text = "#TaxId";
            layoutControlItemTaxId.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemTaxId.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemShortName
            // 
            layoutControlItemShortName.Control = textEditShortName;
            layoutControlItemShortName.Location = new System.Drawing.Point(0, 40);
            layoutControlItemShortName.Name = "layoutControlItemShortName";
            layoutControlItemShortName.Size = new System.Drawing.Size(451, 40);
            layoutControlItemShortName.Text = "#ShortName";
            layoutControlItemShortName.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemShortName.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlGroupContact
            // 
            layoutControlGroupContact.CustomizationFormText = "#Contact";
            layoutControlGroupContact.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemWeb, layoutControlItemEMail, layoutControlItemPhone });
            layoutControlGroupContact.Location = new System.Drawing.Point(0, 302);
            layoutControlGroupContact.Name = "layoutControlGroupContact";
            layoutControlGroupContact.Size = new System.Drawing.Size(475, 83);
            layoutControlGroupContact.Text = "#Contact";
            // 
            // layoutControlItemWeb
            // 
            layoutControlItemWeb.Control = textEditWeb;
            layoutControlItemWeb.CustomizationFormText = "#Web";
            layoutControlItemWeb.Location = new System.Drawing.Point(0, 0);
            layoutControlItemWeb.Name = "layoutControlItemWeb";
            layoutControlItemWeb.Size = new System.Drawing.Size(151, 40);
            layoutControlItemWeb.Text = "#Web";
            layoutControlItemWeb.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemWeb.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemEMail
            // 
            layoutControlItemEMail.Control = textEditEMail;
            layoutControlItemEMail.CustomizationFormText = "#Email";
            layoutControlItemEMail.Location = new System.Drawing.Point(151, 0);
            layoutControlItemEMail.Name = "layoutControlItemEMail";
            layoutControlItemEMail.Size = new System.Drawing.Size(151, 40);
            layoutControlItemEMail.Text = "#EMail";
            layoutControlItemEMail.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemEMail.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItemPhone
            // 
            layoutControlItemPhone.Control = textEditPhone;
            layoutControlItemPhone.CustomizationFormText = "#Phone";
            layoutControlItemPhone.Location = new System.Drawing.Point(302, 0);
            layoutControlItemPhone.Name = "layoutControlItemPhone";
            layoutControlItemPhone.Size = new System.Drawing.Size(149, 40);
            layoutControlItemPhone.Text = "#Phone";
            layoutControlItemPhone.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemPhone.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptySpaceItemBottomSpace
            // 
            emptySpaceItemBottomSpace.AllowHotTrack = false;
            emptySpaceItemBottomSpace.Location = new System.Drawing.Point(0, 385);
            emptySpaceItemBottomSpace.MinSize = new System.Drawing.Size(104, 1);
            emptySpaceItemBottomSpace.Name = "emptySpaceItemBottomSpace";
            emptySpaceItemBottomSpace.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            emptySpaceItemBottomSpace.Size = new System.Drawing.Size(475, 12);
            emptySpaceItemBottomSpace.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItemBottomSpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPageLogo
            // 
            xtraTabPageLogo.Controls.Add(layoutControlLogo);
            xtraTabPageLogo.Name = "xtraTabPageLogo";
            xtraTabPageLogo.Size = new System.Drawing.Size(495, 417);
            xtraTabPageLogo.Text = "#Logo";
            // 
            // layoutControlLogo
            // 
            layoutControlLogo.Controls.Add(buttonExDeleteLogo);
            layoutControlLogo.Controls.Add(pictureEditExLogo);
            layoutControlLogo.Controls.Add(buttonExSelectLogo);
            layoutControlLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlLogo.Location = new System.Drawing.Point(0, 0);
            layoutControlLogo.Name = "layoutControlLogo";
            layoutControlLogo.Root = layoutControlGroupLogo;
            layoutControlLogo.Size = new System.Drawing.Size(495, 417);
            layoutControlLogo.TabIndex = 0;
            // 
            // buttonExDeleteLogo
            // 
            buttonExDeleteLogo.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            buttonExDeleteLogo.ImageToTextIndent = 10;
            buttonExDeleteLogo.Location = new System.Drawing.Point(355, 383);
            buttonExDeleteLogo.Name = "buttonExDeleteLogo";
            buttonExDeleteLogo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            buttonExDeleteLogo.Size = new System.Drawing.Size(128, 22);
            buttonExDeleteLogo.StyleController = layoutControlLogo;
            buttonExDeleteLogo.TabIndex = 6;
            buttonExDeleteLogo.Text = "#DeleteLogo";
            // 
            // pictureEditExLogo
            // 
            pictureEditExLogo.DeleteButton = buttonExDeleteLogo;
            pictureEditExLogo.Location = new System.Drawing.Point(12, 12);
            pictureEditExLogo.MaxImageHeight = 1500;
            pictureEditExLogo.MaxImageWidth = 1500;
            pictureEditExLogo.Name = "pictureEditExLogo";
            pictureEditExLogo.Properties.ReadOnly = true;
            pictureEditExLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            pictureEditExLogo.SelectButton = buttonExSelectLogo;
            pictureEditExLogo.Size = new System.Drawing.Size(471, 367);
            pictureEditExLogo.StyleController = layoutControlLogo;
            pictureEditExLogo.TabIndex = 5;
            pictureEditExLogo.Value = null;
            // 
            // buttonExSelectLogo
            // 
            buttonExSelectLogo.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            buttonExSelectLogo.ImageToTextIndent = 10;
            buttonExSelectLogo.Location = new System.Drawing.Point(224, 383);
            buttonExSelectLogo.Name = "buttonExSelectLogo";
            buttonExSelectLogo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            buttonExSelectLogo.Size = new System.Drawing.Size(127, 22);
            buttonExSelectLogo.StyleController = layoutControlLogo;
            buttonExSelectLogo.TabIndex = 4;
            buttonExSelectLogo.Text = "#SelectLogo";
            // 
            // layoutControlGroupLogo
            // 
            layoutControlGroupLogo.CustomizationFormText = "lcgLogo";
            layoutControlGroupLogo.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroupLogo.GroupBordersVisible = false;
            layoutControlGroupLogo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItemLogo, layoutControlItemSelectLogo, layoutControlItemDeleteLogo, layoutControlItemLogo });
            layoutControlGroupLogo.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupLogo.Name = "layoutControlGroupLogo";
            layoutControlGroupLogo.Size = new System.Drawing.Size(495, 417);
            layoutControlGroupLogo.TextVisible = false;
            // 
            // emptySpaceItemLogo
            // 
            emptySpaceItemLogo.AllowHotTrack = false;
            emptySpaceItemLogo.CustomizationFormText = "esiLogo";
            emptySpaceItemLogo.Location = new System.Drawing.Point(0, 371);
            emptySpaceItemLogo.Name = "emptySpaceItemLogo";
            emptySpaceItemLogo.Size = new System.Drawing.Size(212, 26);
            emptySpaceItemLogo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemSelectLogo
            // 
            layoutControlItemSelectLogo.Control = buttonExSelectLogo;
            layoutControlItemSelectLogo.CustomizationFormText = "lciSelectLogo";
            layoutControlItemSelectLogo.Location = new System.Drawing.Point(212, 371);
            layoutControlItemSelectLogo.Name = "layoutControlItemSelectLogo";
            layoutControlItemSelectLogo.Size = new System.Drawing.Size(131, 26);
            layoutControlItemSelectLogo.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemSelectLogo.TextVisible = false;
            // 
            // layoutControlItemDeleteLogo
            // 
            layoutControlItemDeleteLogo.Control = buttonExDeleteLogo;
            layoutControlItemDeleteLogo.CustomizationFormText = "lciDeleteLogo";
            layoutControlItemDeleteLogo.Location = new System.Drawing.Point(343, 371);
            layoutControlItemDeleteLogo.Name = "layoutControlItemDeleteLogo";
            layoutControlItemDeleteLogo.Size = new System.Drawing.Size(132, 26);
            layoutControlItemDeleteLogo.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemDeleteLogo.TextVisible = false;
            // 
            // layoutControlItemLogo
            // 
            layoutControlItemLogo.Control = pictureEditExLogo;
            layoutControlItemLogo.CustomizationFormText = "lciLogo";
            layoutControlItemLogo.Location = new System.Drawing.Point(0, 0);
            layoutControlItemLogo.Name = "layoutControlItemLogo";
            layoutControlItemLogo.Size = new System.Drawing.Size(475, 371);
            layoutControlItemLogo.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemLogo.TextVisible = false;
            // 
            // layoutControlItemMain
            // 
            layoutControlItemMain.Control = xtraTabControlMain;
            layoutControlItemMain.Location = new System.Drawing.Point(0, 0);
            layoutControlItemMain.Name = "layoutControlItemMain";
            layoutControlItemMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemMain.Size = new System.Drawing.Size(501, 445);
            layoutControlItemMain.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemMain.TextVisible = false;
            // 
            // Company
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            ClientSize = new System.Drawing.Size(729, 516);
            Location = new System.Drawing.Point(0, 0);
            Name = "Company";
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlButtons).EndInit();
            layoutControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControlMain).EndInit();
            xtraTabControlMain.ResumeLayout(false);
            xtraTabPageGeneralData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGeneralData).EndInit();
            layoutControlGeneralData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditShortName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditPhone.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditEMail.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditWeb.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditCountry.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditPostalCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditState.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditCity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditAddress2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditNumberIn.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditNumberOut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditStreet.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditTaxId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupGeneralData).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemNumberIn).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemStreet).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemNumberOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAddress2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemCity).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemState).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPostalCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemCountry).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupIdentification).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemName).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTaxId).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemShortName).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupContact).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemWeb).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemEMail).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPhone).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemBottomSpace).EndInit();
            xtraTabPageLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlLogo).EndInit();
            layoutControlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureEditExLogo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemSelectLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDeleteLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMain).EndInit();
            ResumeLayout(false);
        }
    }
}
