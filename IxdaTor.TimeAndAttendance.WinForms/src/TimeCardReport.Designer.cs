using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Drawing;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class TimeCardReport : XtraReport
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DetailMaster = new DevExpress.XtraReports.UI.DetailBand();
            xrLabelHeaderFreeText = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelSpaceEmployeeData = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_0_0 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_0_1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_0_2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_0_3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_0_4 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_0_5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_1_0 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_1_1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_1_2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_1_3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_1_4 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_1_5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_2_0 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_2_1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_2_2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_2_3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_2_4 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_2_5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_3_0 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_3_1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_3_2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_3_3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_3_4 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeData_3_5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            xrTableTimeCardNameAndPeriod = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowTimeCardNameAndPeriod = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellTimeCardName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellPeriod = new DevExpress.XtraReports.UI.XRTableCell();
            xrLabelEmployee = new DevExpress.XtraReports.UI.XRLabel();
            xrPictureBoxCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabelSpaceCompany = new DevExpress.XtraReports.UI.XRLabel();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrLabelFooter = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfoEmployeePage = new DevExpress.XtraReports.UI.XRPageInfo();
            groupHeaderBandEmployeeGroupEmployeePage = new DevExpress.XtraReports.UI.GroupHeaderBand();
            detailReportBandDays = new DevExpress.XtraReports.UI.DetailReportBand();
            detailBandDays = new DevExpress.XtraReports.UI.DetailBand();
            groupHeaderBandDays = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrLineDaysHeader = new DevExpress.XtraReports.UI.XRLine();
            xrLabelWorkableTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEarlyLeaveTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDelayTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelOvertime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelBalanceTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelWorkedTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDate = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelClockIn = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelClockOut = new DevExpress.XtraReports.UI.XRLabel();
            detailReportBandRelevantEventsPairs = new DevExpress.XtraReports.UI.DetailReportBand();
            detailBandRelevantEventPairs = new DevExpress.XtraReports.UI.DetailBand();
            xrLabelEarlyMealStartTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelLateMealEndTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEventsPairDuration = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelShortDayDate = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEventPairClockOut = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEventPairClockIn = new DevExpress.XtraReports.UI.XRLabel();
            groupFooterBandDays = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabelDayPermission = new DevExpress.XtraReports.UI.XRLabel();
            xrLineDaySeparator = new DevExpress.XtraReports.UI.XRLine();
            xrLabelDayEarlyLeaveTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDayDelayTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDayOvertime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDayBalanceTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDayWorkableTime = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDayStatus = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDayDate = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDayWorkedTime = new DevExpress.XtraReports.UI.XRLabel();
            bindingSourceTimeAndAttendanceList = new System.Windows.Forms.BindingSource(components);
            groupFooterBandTotalWorkedTime = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabelTotalWorkedTime2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelTotalWorkedTime1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelTotalWorkedTimeTitle = new DevExpress.XtraReports.UI.XRLabel();
            pageFooterBandFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            groupFooterBandFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabelSignatureSpace = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelSignature = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelFooterFreeText = new DevExpress.XtraReports.UI.XRLabel();
            groupFooterBandTotal = new DevExpress.XtraReports.UI.GroupFooterBand();

            ((System.ComponentModel.ISupportInitialize)(xrTableTimeCardNameAndPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceTimeAndAttendanceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // DetailMaster
            // 
            DetailMaster.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                         xrLabelHeaderFreeText,
                                                                                         xrLabelSpaceEmployeeData,
                                                                                         xrLabelEmployeeData_3_0,
                                                                                         xrLabelEmployeeData_3_1,
                                                                                         xrLabelEmployeeData_3_2,
                                                                                         xrLabelEmployeeData_3_3,
                                                                                         xrLabelEmployeeData_3_4,
                                                                                         xrLabelEmployeeData_3_5,
                                                                                         xrLabelEmployeeData_2_0,
                                                                                         xrLabelEmployeeData_2_1,
                                                                                         xrLabelEmployeeData_2_2,
                                                                                         xrLabelEmployeeData_2_3,
                                                                                         xrLabelEmployeeData_2_4,
                                                                                         xrLabelEmployeeData_2_5,
                                                                                         xrLabelEmployeeData_1_0,
                                                                                         xrLabelEmployeeData_1_1,
                                                                                         xrLabelEmployeeData_1_2,
                                                                                         xrLabelEmployeeData_1_3,
                                                                                         xrLabelEmployeeData_1_4,
                                                                                         xrLabelEmployeeData_1_5,
                                                                                         xrLabelEmployeeData_0_5,
                                                                                         xrLabelEmployeeData_0_4,
                                                                                         xrLabelEmployeeData_0_3,
                                                                                         xrLabelEmployeeData_0_2,
                                                                                         xrLabelEmployeeData_0_1,
                                                                                         xrLabelEmployeeData_0_0,
                                                                                         xrLabelCompanyAddress,
                                                                                         xrLabelCompanyName,
                                                                                         xrTableTimeCardNameAndPeriod,
                                                                                         xrLabelEmployee,
                                                                                         xrPictureBoxCompanyLogo,
                                                                                         xrLabelSpaceCompany});
            DetailMaster.Dpi = 254F;
            DetailMaster.Font = new System.Drawing.Font("Tahoma", 8F);
            DetailMaster.HeightF = 415.9125F;
            DetailMaster.Name = "DetailMaster";
            DetailMaster.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            DetailMaster.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            DetailMaster.StylePriority.UseFont = false;
            DetailMaster.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelHeaderFreeText
            // 
            xrLabelHeaderFreeText.CanShrink = true;
            xrLabelHeaderFreeText.Dpi = 254F;
            xrLabelHeaderFreeText.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelHeaderFreeText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 382.4925F);
            xrLabelHeaderFreeText.Multiline = true;
            xrLabelHeaderFreeText.Name = "xrLabelHeaderFreeText";
            xrLabelHeaderFreeText.Padding = new PaddingInfo(5, 5, 0, 19, 254F);
            xrLabelHeaderFreeText.SizeF = new System.Drawing.SizeF(1958F, 33.41998F);
            xrLabelHeaderFreeText.StylePriority.UseFont = false;
            xrLabelHeaderFreeText.StylePriority.UsePadding = false;
            xrLabelHeaderFreeText.StylePriority.UseTextAlignment = false;
            xrLabelHeaderFreeText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // xrLabelSpaceEmployeeData
            // 
            xrLabelSpaceEmployeeData.Dpi = 254F;
            xrLabelSpaceEmployeeData.LocationFloat = new DevExpress.Utils.PointFloat(1.000031F, 362.4925F);
            xrLabelSpaceEmployeeData.Name = "xrLabelSpaceEmployeeData";
            xrLabelSpaceEmployeeData.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelSpaceEmployeeData.SizeF = new System.Drawing.SizeF(1957F, 20F);
            // 
            // xrLabelEmployeeData_0_0
            // 
            xrLabelEmployeeData_0_0.CanGrow = false;
            xrLabelEmployeeData_0_0.CanShrink = true;
            xrLabelEmployeeData_0_0.Dpi = 254F;
            xrLabelEmployeeData_0_0.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_0_0.LocationFloat = new DevExpress.Utils.PointFloat(0F, 203.7292F);
            xrLabelEmployeeData_0_0.Name = "xrLabelEmployeeData_0_0";
            xrLabelEmployeeData_0_0.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_0_0.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_0_0.StylePriority.UseFont = false;
            xrLabelEmployeeData_0_0.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_0_1
            // 
            xrLabelEmployeeData_0_1.CanGrow = false;
            xrLabelEmployeeData_0_1.CanShrink = true;
            xrLabelEmployeeData_0_1.Dpi = 254F;
            xrLabelEmployeeData_0_1.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_0_1.LocationFloat = new DevExpress.Utils.PointFloat(327F, 203.7292F);
            xrLabelEmployeeData_0_1.Name = "xrLabelEmployeeData_0_1";
            xrLabelEmployeeData_0_1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_0_1.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_0_1.StylePriority.UseFont = false;
            xrLabelEmployeeData_0_1.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_0_2
            // 
            xrLabelEmployeeData_0_2.CanGrow = false;
            xrLabelEmployeeData_0_2.CanShrink = true;
            xrLabelEmployeeData_0_2.Dpi = 254F;
            xrLabelEmployeeData_0_2.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_0_2.LocationFloat = new DevExpress.Utils.PointFloat(653.0001F, 203.7292F);
            xrLabelEmployeeData_0_2.Name = "xrLabelEmployeeData_0_2";
            xrLabelEmployeeData_0_2.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_0_2.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_0_2.StylePriority.UseFont = false;
            xrLabelEmployeeData_0_2.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_0_3
            // 
            xrLabelEmployeeData_0_3.CanGrow = false;
            xrLabelEmployeeData_0_3.CanShrink = true;
            xrLabelEmployeeData_0_3.Dpi = 254F;
            xrLabelEmployeeData_0_3.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_0_3.LocationFloat = new DevExpress.Utils.PointFloat(979.0002F, 203.7292F);
            xrLabelEmployeeData_0_3.Name = "xrLabelEmployeeData_0_3";
            xrLabelEmployeeData_0_3.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_0_3.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_0_3.StylePriority.UseFont = false;
            xrLabelEmployeeData_0_3.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_0_4
            // 
            xrLabelEmployeeData_0_4.CanGrow = false;
            xrLabelEmployeeData_0_4.CanShrink = true;
            xrLabelEmployeeData_0_4.Dpi = 254F;
            xrLabelEmployeeData_0_4.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_0_4.LocationFloat = new DevExpress.Utils.PointFloat(1305F, 203.7292F);
            xrLabelEmployeeData_0_4.Name = "xrLabelEmployeeData_0_4";
            xrLabelEmployeeData_0_4.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_0_4.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_0_4.StylePriority.UseFont = false;
            xrLabelEmployeeData_0_4.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_0_5
            // 
            xrLabelEmployeeData_0_5.CanGrow = false;
            xrLabelEmployeeData_0_5.CanShrink = true;
            xrLabelEmployeeData_0_5.Dpi = 254F;
            xrLabelEmployeeData_0_5.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_0_5.LocationFloat = new DevExpress.Utils.PointFloat(1631F, 203.7292F);
            xrLabelEmployeeData_0_5.Name = "xrLabelEmployeeData_0_5";
            xrLabelEmployeeData_0_5.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_0_5.SizeF = new System.Drawing.SizeF(327.0001F, 39.69F);
            xrLabelEmployeeData_0_5.StylePriority.UseFont = false;
            xrLabelEmployeeData_0_5.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_1_0
            // 
            xrLabelEmployeeData_1_0.CanGrow = false;
            xrLabelEmployeeData_1_0.CanShrink = true;
            xrLabelEmployeeData_1_0.Dpi = 254F;
            xrLabelEmployeeData_1_0.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_1_0.LocationFloat = new DevExpress.Utils.PointFloat(0F, 243.4192F);
            xrLabelEmployeeData_1_0.Name = "xrLabelEmployeeData_1_0";
            xrLabelEmployeeData_1_0.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_1_0.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_1_0.StylePriority.UseFont = false;
            xrLabelEmployeeData_1_0.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_1_1
            // 
            xrLabelEmployeeData_1_1.CanGrow = false;
            xrLabelEmployeeData_1_1.CanShrink = true;
            xrLabelEmployeeData_1_1.Dpi = 254F;
            xrLabelEmployeeData_1_1.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_1_1.LocationFloat = new DevExpress.Utils.PointFloat(326.9999F, 243.4193F);
            xrLabelEmployeeData_1_1.Name = "xrLabelEmployeeData_1_1";
            xrLabelEmployeeData_1_1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_1_1.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_1_1.StylePriority.UseFont = false;
            xrLabelEmployeeData_1_1.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_1_2
            // 
            xrLabelEmployeeData_1_2.CanGrow = false;
            xrLabelEmployeeData_1_2.CanShrink = true;
            xrLabelEmployeeData_1_2.Dpi = 254F;
            xrLabelEmployeeData_1_2.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_1_2.LocationFloat = new DevExpress.Utils.PointFloat(652.9999F, 243.4193F);
            xrLabelEmployeeData_1_2.Name = "xrLabelEmployeeData_1_2";
            xrLabelEmployeeData_1_2.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_1_2.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_1_2.StylePriority.UseFont = false;
            xrLabelEmployeeData_1_2.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_1_3
            // 
            xrLabelEmployeeData_1_3.CanGrow = false;
            xrLabelEmployeeData_1_3.CanShrink = true;
            xrLabelEmployeeData_1_3.Dpi = 254F;
            xrLabelEmployeeData_1_3.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_1_3.LocationFloat = new DevExpress.Utils.PointFloat(978.9999F, 243.4193F);
            xrLabelEmployeeData_1_3.Name = "xrLabelEmployeeData_1_3";
            xrLabelEmployeeData_1_3.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_1_3.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_1_3.StylePriority.UseFont = false;
            xrLabelEmployeeData_1_3.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_1_4
            // 
            xrLabelEmployeeData_1_4.CanGrow = false;
            xrLabelEmployeeData_1_4.CanShrink = true;
            xrLabelEmployeeData_1_4.Dpi = 254F;
            xrLabelEmployeeData_1_4.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_1_4.LocationFloat = new DevExpress.Utils.PointFloat(1305F, 243.4193F);
            xrLabelEmployeeData_1_4.Name = "xrLabelEmployeeData_1_4";
            xrLabelEmployeeData_1_4.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_1_4.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_1_4.StylePriority.UseFont = false;
            xrLabelEmployeeData_1_4.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_1_5
            // 
            xrLabelEmployeeData_1_5.CanGrow = false;
            xrLabelEmployeeData_1_5.CanShrink = true;
            xrLabelEmployeeData_1_5.Dpi = 254F;
            xrLabelEmployeeData_1_5.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_1_5.LocationFloat = new DevExpress.Utils.PointFloat(1631F, 243.4193F);
            xrLabelEmployeeData_1_5.Name = "xrLabelEmployeeData_1_5";
            xrLabelEmployeeData_1_5.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_1_5.SizeF = new System.Drawing.SizeF(327.0001F, 39.68996F);
            xrLabelEmployeeData_1_5.StylePriority.UseFont = false;
            xrLabelEmployeeData_1_5.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_2_0
            // 
            xrLabelEmployeeData_2_0.CanGrow = false;
            xrLabelEmployeeData_2_0.CanShrink = true;
            xrLabelEmployeeData_2_0.Dpi = 254F;
            xrLabelEmployeeData_2_0.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_2_0.LocationFloat = new DevExpress.Utils.PointFloat(0F, 283.1092F);
            xrLabelEmployeeData_2_0.Name = "xrLabelEmployeeData_2_0";
            xrLabelEmployeeData_2_0.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_2_0.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_2_0.StylePriority.UseFont = false;
            xrLabelEmployeeData_2_0.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_2_1
            // 
            xrLabelEmployeeData_2_1.CanGrow = false;
            xrLabelEmployeeData_2_1.CanShrink = true;
            xrLabelEmployeeData_2_1.Dpi = 254F;
            xrLabelEmployeeData_2_1.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_2_1.LocationFloat = new DevExpress.Utils.PointFloat(326.9999F, 283.1092F);
            xrLabelEmployeeData_2_1.Name = "xrLabelEmployeeData_2_1";
            xrLabelEmployeeData_2_1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_2_1.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_2_1.StylePriority.UseFont = false;
            xrLabelEmployeeData_2_1.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_2_2
            // 
            xrLabelEmployeeData_2_2.CanGrow = false;
            xrLabelEmployeeData_2_2.CanShrink = true;
            xrLabelEmployeeData_2_2.Dpi = 254F;
            xrLabelEmployeeData_2_2.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_2_2.LocationFloat = new DevExpress.Utils.PointFloat(652.9999F, 283.1092F);
            xrLabelEmployeeData_2_2.Name = "xrLabelEmployeeData_2_2";
            xrLabelEmployeeData_2_2.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_2_2.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_2_2.StylePriority.UseFont = false;
            xrLabelEmployeeData_2_2.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_2_3
            // 
            xrLabelEmployeeData_2_3.CanGrow = false;
            xrLabelEmployeeData_2_3.CanShrink = true;
            xrLabelEmployeeData_2_3.Dpi = 254F;
            xrLabelEmployeeData_2_3.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_2_3.LocationFloat = new DevExpress.Utils.PointFloat(978.9999F, 283.1092F);
            xrLabelEmployeeData_2_3.Name = "xrLabelEmployeeData_2_3";
            xrLabelEmployeeData_2_3.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_2_3.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_2_3.StylePriority.UseFont = false;
            xrLabelEmployeeData_2_3.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_2_4
            // 
            xrLabelEmployeeData_2_4.CanGrow = false;
            xrLabelEmployeeData_2_4.CanShrink = true;
            xrLabelEmployeeData_2_4.Dpi = 254F;
            xrLabelEmployeeData_2_4.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_2_4.LocationFloat = new DevExpress.Utils.PointFloat(1305F, 283.1092F);
            xrLabelEmployeeData_2_4.Name = "xrLabelEmployeeData_2_4";
            xrLabelEmployeeData_2_4.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_2_4.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_2_4.StylePriority.UseFont = false;
            xrLabelEmployeeData_2_4.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_2_5
            // 
            xrLabelEmployeeData_2_5.CanGrow = false;
            xrLabelEmployeeData_2_5.CanShrink = true;
            xrLabelEmployeeData_2_5.Dpi = 254F;
            xrLabelEmployeeData_2_5.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_2_5.LocationFloat = new DevExpress.Utils.PointFloat(1631F, 283.1092F);
            xrLabelEmployeeData_2_5.Name = "xrLabelEmployeeData_2_5";
            xrLabelEmployeeData_2_5.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_2_5.SizeF = new System.Drawing.SizeF(327.0001F, 39.69F);
            xrLabelEmployeeData_2_5.StylePriority.UseFont = false;
            xrLabelEmployeeData_2_5.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_3_0
            // 
            xrLabelEmployeeData_3_0.CanGrow = false;
            xrLabelEmployeeData_3_0.CanShrink = true;
            xrLabelEmployeeData_3_0.Dpi = 254F;
            xrLabelEmployeeData_3_0.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_3_0.LocationFloat = new DevExpress.Utils.PointFloat(0F, 322.7992F);
            xrLabelEmployeeData_3_0.Name = "xrLabelEmployeeData_3_0";
            xrLabelEmployeeData_3_0.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_3_0.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_3_0.StylePriority.UseFont = false;
            xrLabelEmployeeData_3_0.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_3_1
            // 
            xrLabelEmployeeData_3_1.CanGrow = false;
            xrLabelEmployeeData_3_1.CanShrink = true;
            xrLabelEmployeeData_3_1.Dpi = 254F;
            xrLabelEmployeeData_3_1.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_3_1.LocationFloat = new DevExpress.Utils.PointFloat(327F, 322.8025F);
            xrLabelEmployeeData_3_1.Name = "xrLabelEmployeeData_3_1";
            xrLabelEmployeeData_3_1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_3_1.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_3_1.StylePriority.UseFont = false;
            xrLabelEmployeeData_3_1.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_3_2
            // 
            xrLabelEmployeeData_3_2.CanGrow = false;
            xrLabelEmployeeData_3_2.CanShrink = true;
            xrLabelEmployeeData_3_2.Dpi = 254F;
            xrLabelEmployeeData_3_2.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_3_2.LocationFloat = new DevExpress.Utils.PointFloat(653.0001F, 322.8025F);
            xrLabelEmployeeData_3_2.Name = "xrLabelEmployeeData_3_2";
            xrLabelEmployeeData_3_2.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_3_2.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_3_2.StylePriority.UseFont = false;
            xrLabelEmployeeData_3_2.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_3_3
            // 
            xrLabelEmployeeData_3_3.CanGrow = false;
            xrLabelEmployeeData_3_3.CanShrink = true;
            xrLabelEmployeeData_3_3.Dpi = 254F;
            xrLabelEmployeeData_3_3.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_3_3.LocationFloat = new DevExpress.Utils.PointFloat(979F, 322.8025F);
            xrLabelEmployeeData_3_3.Name = "xrLabelEmployeeData_3_3";
            xrLabelEmployeeData_3_3.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_3_3.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_3_3.StylePriority.UseFont = false;
            xrLabelEmployeeData_3_3.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_3_4
            // 
            xrLabelEmployeeData_3_4.CanGrow = false;
            xrLabelEmployeeData_3_4.CanShrink = true;
            xrLabelEmployeeData_3_4.Dpi = 254F;
            xrLabelEmployeeData_3_4.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_3_4.LocationFloat = new DevExpress.Utils.PointFloat(1305F, 322.8025F);
            xrLabelEmployeeData_3_4.Name = "xrLabelEmployeeData_3_4";
            xrLabelEmployeeData_3_4.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_3_4.SizeF = new System.Drawing.SizeF(326F, 39.69F);
            xrLabelEmployeeData_3_4.StylePriority.UseFont = false;
            xrLabelEmployeeData_3_4.StylePriority.UsePadding = false;
            // 
            // xrLabelEmployeeData_3_5
            // 
            xrLabelEmployeeData_3_5.CanGrow = false;
            xrLabelEmployeeData_3_5.CanShrink = true;
            xrLabelEmployeeData_3_5.Dpi = 254F;
            xrLabelEmployeeData_3_5.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xrLabelEmployeeData_3_5.LocationFloat = new DevExpress.Utils.PointFloat(1631F, 322.8025F);
            xrLabelEmployeeData_3_5.Name = "xrLabelEmployeeData_3_5";
            xrLabelEmployeeData_3_5.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelEmployeeData_3_5.SizeF = new System.Drawing.SizeF(327.0001F, 39.69F);
            xrLabelEmployeeData_3_5.StylePriority.UseFont = false;
            xrLabelEmployeeData_3_5.StylePriority.UsePadding = false;
            // 
            // xrLabelCompanyAddress
            // 
            xrLabelCompanyAddress.CanShrink = true;
            xrLabelCompanyAddress.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                                      new DevExpress.XtraReports.UI.XRBinding("Text", null, "Employee.Company.FullAddress")});
            xrLabelCompanyAddress.Dpi = 254F;
            xrLabelCompanyAddress.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelCompanyAddress.LocationFloat = new DevExpress.Utils.PointFloat(600.0005F, 39.90001F);
            xrLabelCompanyAddress.Name = "xrLabelCompanyAddress";
            xrLabelCompanyAddress.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelCompanyAddress.SizeF = new System.Drawing.SizeF(1358F, 39.9F);
            xrLabelCompanyAddress.StylePriority.UseFont = false;
            xrLabelCompanyAddress.StylePriority.UsePadding = false;
            // 
            // xrLabelCompanyName
            // 
            xrLabelCompanyName.CanShrink = true;
            xrLabelCompanyName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                                   new DevExpress.XtraReports.UI.XRBinding("Text", null, "Employee.Company.Name")});
            xrLabelCompanyName.Dpi = 254F;
            xrLabelCompanyName.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            xrLabelCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(600.0005F, 0F);
            xrLabelCompanyName.Name = "xrLabelCompanyName";
            xrLabelCompanyName.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelCompanyName.SizeF = new System.Drawing.SizeF(1358F, 39.9F);
            xrLabelCompanyName.StylePriority.UseFont = false;
            xrLabelCompanyName.StylePriority.UsePadding = false;
            // 
            // xrTableTimeCardNameAndPeriod
            // 
            xrTableTimeCardNameAndPeriod.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableTimeCardNameAndPeriod.Dpi = 254F;
            xrTableTimeCardNameAndPeriod.LocationFloat = new DevExpress.Utils.PointFloat(0F, 99.99998F);
            xrTableTimeCardNameAndPeriod.Name = "xrTableTimeCardNameAndPeriod";
            xrTableTimeCardNameAndPeriod.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
                                                                                                      xrTableRowTimeCardNameAndPeriod});
            xrTableTimeCardNameAndPeriod.SizeF = new System.Drawing.SizeF(1958F, 40F);
            xrTableTimeCardNameAndPeriod.StylePriority.UseBorders = false;
            // 
            // xrTableRowTimeCardNameAndPeriod
            // 
            xrTableRowTimeCardNameAndPeriod.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
                                                                                                           xrTableCellTimeCardName,
                                                                                                           xrTableCellPeriod});
            xrTableRowTimeCardNameAndPeriod.Dpi = 254F;
            xrTableRowTimeCardNameAndPeriod.Name = "xrTableRowTimeCardNameAndPeriod";
            xrTableRowTimeCardNameAndPeriod.Weight = 0.818181794350823D;
            // 
            // xrTableCellTimeCardName
            // 
            xrTableCellTimeCardName.CanShrink = true;
            xrTableCellTimeCardName.Dpi = 254F;
            xrTableCellTimeCardName.Font = new System.Drawing.Font("Tahoma", 8F);
            xrTableCellTimeCardName.Name = "xrTableCellTimeCardName";
            xrTableCellTimeCardName.Padding = new PaddingInfo(0, 0, 2, 0, 254F);
            xrTableCellTimeCardName.StylePriority.UseFont = false;
            xrTableCellTimeCardName.StylePriority.UsePadding = false;
            xrTableCellTimeCardName.Weight = 1.49846717754501D;
            // 
            // xrTableCellPeriod
            // 
            xrTableCellPeriod.CanShrink = true;
            xrTableCellPeriod.Dpi = 254F;
            xrTableCellPeriod.Font = new System.Drawing.Font("Tahoma", 8F);
            xrTableCellPeriod.Name = "xrTableCellPeriod";
            xrTableCellPeriod.StylePriority.UseFont = false;
            xrTableCellPeriod.StylePriority.UseTextAlignment = false;
            xrTableCellPeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCellPeriod.Weight = 1.50153282245499D;
            // 
            // xrLabelEmployee
            // 
            xrLabelEmployee.BorderColor = System.Drawing.Color.Black;
            xrLabelEmployee.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelEmployee.Dpi = 254F;
            xrLabelEmployee.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold);
            xrLabelEmployee.LocationFloat = new DevExpress.Utils.PointFloat(0F, 140F);
            xrLabelEmployee.Multiline = true;
            xrLabelEmployee.Name = "xrLabelEmployee";
            xrLabelEmployee.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelEmployee.SizeF = new System.Drawing.SizeF(1958F, 50.48F);
            xrLabelEmployee.StylePriority.UseBorderColor = false;
            xrLabelEmployee.StylePriority.UseBorders = false;
            xrLabelEmployee.StylePriority.UseFont = false;
            xrLabelEmployee.StylePriority.UsePadding = false;
            xrLabelEmployee.StylePriority.UseTextAlignment = false;
            xrLabelEmployee.Text = "[Employee.Number]. [Employee.FullName]";
            xrLabelEmployee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPictureBoxCompanyLogo
            // 
            xrPictureBoxCompanyLogo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                                         new DevExpress.XtraReports.UI.XRBinding("Image", null, "Employee.Company.Logo")});
            xrPictureBoxCompanyLogo.Dpi = 254F;
            xrPictureBoxCompanyLogo.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 0F);
            xrPictureBoxCompanyLogo.Name = "xrPictureBoxCompanyLogo";
            xrPictureBoxCompanyLogo.SizeF = new System.Drawing.SizeF(600F, 100F);
            xrPictureBoxCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrLabelSpaceCompany
            // 
            xrLabelSpaceCompany.CanShrink = true;
            xrLabelSpaceCompany.Dpi = 254F;
            xrLabelSpaceCompany.LocationFloat = new DevExpress.Utils.PointFloat(600.0015F, 79.89999F);
            xrLabelSpaceCompany.Name = "xrLabelSpaceCompany";
            xrLabelSpaceCompany.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelSpaceCompany.SizeF = new System.Drawing.SizeF(1357.999F, 20.10001F);
            // 
            // TopMargin
            // 
            TopMargin.Borders = DevExpress.XtraPrinting.BorderSide.None;
            TopMargin.Dpi = 254F;
            TopMargin.HeightF = 99F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            TopMargin.StylePriority.UseBorders = false;
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.Dpi = 254F;
            BottomMargin.HeightF = 99F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelFooter
            // 
            xrLabelFooter.Dpi = 254F;
            xrLabelFooter.Font = new System.Drawing.Font("Tahoma", 7F);
            xrLabelFooter.ForeColor = System.Drawing.Color.Black;
            xrLabelFooter.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 0F);
            xrLabelFooter.Name = "xrLabelFooter";
            xrLabelFooter.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelFooter.SizeF = new System.Drawing.SizeF(1853.167F, 44.34403F);
            xrLabelFooter.StylePriority.UseFont = false;
            xrLabelFooter.StylePriority.UseForeColor = false;
            xrLabelFooter.StylePriority.UseTextAlignment = false;
            xrLabelFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrPageInfoEmployeePage
            // 
            xrPageInfoEmployeePage.Dpi = 254F;
            xrPageInfoEmployeePage.Font = new System.Drawing.Font("Tahoma", 7F);
            xrPageInfoEmployeePage.LocationFloat = new DevExpress.Utils.PointFloat(1853.167F, 0F);
            xrPageInfoEmployeePage.Name = "xrPageInfoEmployeePage";
            xrPageInfoEmployeePage.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrPageInfoEmployeePage.RunningBand = groupHeaderBandEmployeeGroupEmployeePage;
            xrPageInfoEmployeePage.SizeF = new System.Drawing.SizeF(104.8328F, 44.34419F);
            xrPageInfoEmployeePage.StylePriority.UseFont = false;
            xrPageInfoEmployeePage.StylePriority.UseTextAlignment = false;
            xrPageInfoEmployeePage.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // groupHeaderBandEmployeeGroupEmployeePage
            // 
            groupHeaderBandEmployeeGroupEmployeePage.Dpi = 254F;
            groupHeaderBandEmployeeGroupEmployeePage.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
                                                                                                                        new DevExpress.XtraReports.UI.GroupField("Employee.Number", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            groupHeaderBandEmployeeGroupEmployeePage.HeightF = 0F;
            groupHeaderBandEmployeeGroupEmployeePage.Level = 1;
            groupHeaderBandEmployeeGroupEmployeePage.Name = "groupHeaderBandEmployeeGroupEmployeePage";
            // 
            // detailReportBandDays
            // 
            detailReportBandDays.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                                                         detailBandDays,
                                                                                         groupHeaderBandDays,
                                                                                         detailReportBandRelevantEventsPairs,
                                                                                         groupFooterBandTotalWorkedTime});
            detailReportBandDays.DataMember = "Days";
            detailReportBandDays.DataSource = bindingSourceTimeAndAttendanceList;
            detailReportBandDays.Dpi = 254F;
            detailReportBandDays.Level = 0;
            detailReportBandDays.Name = "detailReportBandDays";
            // 
            // detailBandDays
            // 
            detailBandDays.Dpi = 254F;
            detailBandDays.HeightF = 0F;
            detailBandDays.Name = "detailBandDays";
            // 
            // groupHeaderBandDays
            // 
            groupHeaderBandDays.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                                xrLineDaysHeader,
                                                                                                xrLabelWorkableTime,
                                                                                                xrLabelEarlyLeaveTime,
                                                                                                xrLabelDelayTime,
                                                                                                xrLabelOvertime,
                                                                                                xrLabelBalanceTime,
                                                                                                xrLabelWorkedTime,
                                                                                                xrLabelDate,
                                                                                                xrLabelClockIn,
                                                                                                xrLabelClockOut});
            groupHeaderBandDays.Dpi = 254F;
            groupHeaderBandDays.HeightF = 47.55F;
            groupHeaderBandDays.Name = "groupHeaderBandDays";
            groupHeaderBandDays.RepeatEveryPage = true;
            // 
            // xrLineDaysHeader
            // 
            xrLineDaysHeader.Dpi = 254F;
            xrLineDaysHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 42.55F);
            xrLineDaysHeader.Name = "xrLineDaysHeader";
            xrLineDaysHeader.SizeF = new System.Drawing.SizeF(1955.999F, 5F);
            xrLineDaysHeader.StylePriority.UseBorderWidth = false;
            // 
            // xrLabelWorkableTime
            // 
            xrLabelWorkableTime.BorderColor = System.Drawing.Color.Black;
            xrLabelWorkableTime.Dpi = 254F;
            xrLabelWorkableTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelWorkableTime.LocationFloat = new DevExpress.Utils.PointFloat(978F, 0F);
            xrLabelWorkableTime.Name = "xrLabelWorkableTime";
            xrLabelWorkableTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelWorkableTime.SizeF = new System.Drawing.SizeF(190F, 42.54F);
            xrLabelWorkableTime.StylePriority.UseBorderColor = false;
            xrLabelWorkableTime.StylePriority.UseBorders = false;
            xrLabelWorkableTime.StylePriority.UseFont = false;
            xrLabelWorkableTime.StylePriority.UseTextAlignment = false;
            xrLabelWorkableTime.Text = "#WorkableTime";
            xrLabelWorkableTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelEarlyLeaveTime
            // 
            xrLabelEarlyLeaveTime.BorderColor = System.Drawing.Color.Black;
            xrLabelEarlyLeaveTime.Dpi = 254F;
            xrLabelEarlyLeaveTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelEarlyLeaveTime.LocationFloat = new DevExpress.Utils.PointFloat(1768F, 0F);
            xrLabelEarlyLeaveTime.Name = "xrLabelEarlyLeaveTime";
            xrLabelEarlyLeaveTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelEarlyLeaveTime.SizeF = new System.Drawing.SizeF(190F, 42.54F);
            xrLabelEarlyLeaveTime.StylePriority.UseBorderColor = false;
            xrLabelEarlyLeaveTime.StylePriority.UseBorders = false;
            xrLabelEarlyLeaveTime.StylePriority.UseFont = false;
            xrLabelEarlyLeaveTime.StylePriority.UseTextAlignment = false;
            xrLabelEarlyLeaveTime.Text = "#EarlyLeaveTime";
            xrLabelEarlyLeaveTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelDelayTime
            // 
            xrLabelDelayTime.BorderColor = System.Drawing.Color.Black;
            xrLabelDelayTime.Dpi = 254F;
            xrLabelDelayTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDelayTime.LocationFloat = new DevExpress.Utils.PointFloat(1578F, 0F);
            xrLabelDelayTime.Name = "xrLabelDelayTime";
            xrLabelDelayTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDelayTime.SizeF = new System.Drawing.SizeF(190F, 42.54F);
            xrLabelDelayTime.StylePriority.UseBorderColor = false;
            xrLabelDelayTime.StylePriority.UseBorders = false;
            xrLabelDelayTime.StylePriority.UseFont = false;
            xrLabelDelayTime.StylePriority.UseTextAlignment = false;
            xrLabelDelayTime.Text = "#DelayTime";
            xrLabelDelayTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelOvertime
            // 
            xrLabelOvertime.BorderColor = System.Drawing.Color.Black;
            xrLabelOvertime.Dpi = 254F;
            xrLabelOvertime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelOvertime.LocationFloat = new DevExpress.Utils.PointFloat(1358F, 0F);
            xrLabelOvertime.Name = "xrLabelOvertime";
            xrLabelOvertime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelOvertime.SizeF = new System.Drawing.SizeF(220F, 42.54F);
            xrLabelOvertime.StylePriority.UseBorderColor = false;
            xrLabelOvertime.StylePriority.UseBorders = false;
            xrLabelOvertime.StylePriority.UseFont = false;
            xrLabelOvertime.StylePriority.UseTextAlignment = false;
            xrLabelOvertime.Text = "#Overtime";
            xrLabelOvertime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelBalanceTime
            // 
            xrLabelBalanceTime.BorderColor = System.Drawing.Color.Black;
            xrLabelBalanceTime.Dpi = 254F;
            xrLabelBalanceTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelBalanceTime.LocationFloat = new DevExpress.Utils.PointFloat(1168F, 0F);
            xrLabelBalanceTime.Name = "xrLabelBalanceTime";
            xrLabelBalanceTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelBalanceTime.SizeF = new System.Drawing.SizeF(190F, 42.54F);
            xrLabelBalanceTime.StylePriority.UseBorderColor = false;
            xrLabelBalanceTime.StylePriority.UseBorders = false;
            xrLabelBalanceTime.StylePriority.UseFont = false;
            xrLabelBalanceTime.StylePriority.UseTextAlignment = false;
            xrLabelBalanceTime.Text = "#BalanceTime";
            xrLabelBalanceTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelWorkedTime
            // 
            xrLabelWorkedTime.BorderColor = System.Drawing.Color.Black;
            xrLabelWorkedTime.Dpi = 254F;
            xrLabelWorkedTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelWorkedTime.LocationFloat = new DevExpress.Utils.PointFloat(787.9999F, 0F);
            xrLabelWorkedTime.Name = "xrLabelWorkedTime";
            xrLabelWorkedTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelWorkedTime.SizeF = new System.Drawing.SizeF(190F, 42.54F);
            xrLabelWorkedTime.StylePriority.UseBorderColor = false;
            xrLabelWorkedTime.StylePriority.UseBorders = false;
            xrLabelWorkedTime.StylePriority.UseFont = false;
            xrLabelWorkedTime.StylePriority.UseTextAlignment = false;
            xrLabelWorkedTime.Text = "#WorkedTime";
            xrLabelWorkedTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelDate
            // 
            xrLabelDate.BorderColor = System.Drawing.Color.Black;
            xrLabelDate.Dpi = 254F;
            xrLabelDate.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabelDate.Name = "xrLabelDate";
            xrLabelDate.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDate.SizeF = new System.Drawing.SizeF(367.9999F, 42.55F);
            xrLabelDate.StylePriority.UseBorderColor = false;
            xrLabelDate.StylePriority.UseBorders = false;
            xrLabelDate.StylePriority.UseFont = false;
            xrLabelDate.StylePriority.UseTextAlignment = false;
            xrLabelDate.Text = "#Date";
            xrLabelDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelClockIn
            // 
            xrLabelClockIn.BorderColor = System.Drawing.Color.Black;
            xrLabelClockIn.Dpi = 254F;
            xrLabelClockIn.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelClockIn.LocationFloat = new DevExpress.Utils.PointFloat(368F, 0F);
            xrLabelClockIn.Name = "xrLabelClockIn";
            xrLabelClockIn.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelClockIn.SizeF = new System.Drawing.SizeF(210F, 42.54F);
            xrLabelClockIn.StylePriority.UseBorderColor = false;
            xrLabelClockIn.StylePriority.UseBorders = false;
            xrLabelClockIn.StylePriority.UseFont = false;
            xrLabelClockIn.StylePriority.UseTextAlignment = false;
            xrLabelClockIn.Text = "#Enter";
            xrLabelClockIn.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelClockOut
            // 
            xrLabelClockOut.BorderColor = System.Drawing.Color.Black;
            xrLabelClockOut.Dpi = 254F;
            xrLabelClockOut.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelClockOut.LocationFloat = new DevExpress.Utils.PointFloat(577.9999F, 0F);
            xrLabelClockOut.Name = "xrLabelClockOut";
            xrLabelClockOut.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelClockOut.SizeF = new System.Drawing.SizeF(210F, 42.54F);
            xrLabelClockOut.StylePriority.UseBorderColor = false;
            xrLabelClockOut.StylePriority.UseBorders = false;
            xrLabelClockOut.StylePriority.UseFont = false;
            xrLabelClockOut.StylePriority.UseTextAlignment = false;
            xrLabelClockOut.Text = "#Leave";
            xrLabelClockOut.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // detailReportBandRelevantEventsPairs
            // 
            detailReportBandRelevantEventsPairs.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                                                                        detailBandRelevantEventPairs,
                                                                                                        groupFooterBandDays});
            detailReportBandRelevantEventsPairs.DataMember = "Days.RelevantEventsPairs";
            detailReportBandRelevantEventsPairs.DataSource = bindingSourceTimeAndAttendanceList;
            detailReportBandRelevantEventsPairs.Dpi = 254F;
            detailReportBandRelevantEventsPairs.Level = 0;
            detailReportBandRelevantEventsPairs.Name = "detailReportBandRelevantEventsPairs";
            // 
            // detailBandRelevantEventPairs
            // 
            detailBandRelevantEventPairs.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                                         xrLabelEarlyMealStartTime,
                                                                                                         xrLabelLateMealEndTime,
                                                                                                         xrLabelEventsPairDuration,
                                                                                                         xrLabelShortDayDate,
                                                                                                         xrLabelEventPairClockOut,
                                                                                                         xrLabelEventPairClockIn});
            detailBandRelevantEventPairs.Dpi = 254F;
            detailBandRelevantEventPairs.HeightF = 40F;
            detailBandRelevantEventPairs.Name = "detailBandRelevantEventPairs";
            // 
            // xrLabelEarlyMealStartTime
            // 
            xrLabelEarlyMealStartTime.CanGrow = false;
            xrLabelEarlyMealStartTime.CanShrink = true;
            xrLabelEarlyMealStartTime.Dpi = 254F;
            xrLabelEarlyMealStartTime.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelEarlyMealStartTime.LocationFloat = new DevExpress.Utils.PointFloat(1768.001F, 0F);
            xrLabelEarlyMealStartTime.Name = "xrLabelEarlyMealStartTime";
            xrLabelEarlyMealStartTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelEarlyMealStartTime.SizeF = new System.Drawing.SizeF(190F, 40F);
            xrLabelEarlyMealStartTime.StylePriority.UseFont = false;
            xrLabelEarlyMealStartTime.StylePriority.UseTextAlignment = false;
            xrLabelEarlyMealStartTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelLateMealEndTime
            // 
            xrLabelLateMealEndTime.CanGrow = false;
            xrLabelLateMealEndTime.CanShrink = true;
            xrLabelLateMealEndTime.Dpi = 254F;
            xrLabelLateMealEndTime.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelLateMealEndTime.LocationFloat = new DevExpress.Utils.PointFloat(1578F, 0F);
            xrLabelLateMealEndTime.Name = "xrLabelLateMealEndTime";
            xrLabelLateMealEndTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelLateMealEndTime.SizeF = new System.Drawing.SizeF(190F, 40F);
            xrLabelLateMealEndTime.StylePriority.UseFont = false;
            xrLabelLateMealEndTime.StylePriority.UseTextAlignment = false;
            xrLabelLateMealEndTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelEventsPairDuration
            // 
            xrLabelEventsPairDuration.CanGrow = false;
            xrLabelEventsPairDuration.CanShrink = true;
            xrLabelEventsPairDuration.Dpi = 254F;
            xrLabelEventsPairDuration.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelEventsPairDuration.LocationFloat = new DevExpress.Utils.PointFloat(787.9999F, 0F);
            xrLabelEventsPairDuration.Name = "xrLabelEventsPairDuration";
            xrLabelEventsPairDuration.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelEventsPairDuration.SizeF = new System.Drawing.SizeF(191F, 40F);
            xrLabelEventsPairDuration.StylePriority.UseFont = false;
            xrLabelEventsPairDuration.StylePriority.UseTextAlignment = false;
            xrLabelEventsPairDuration.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelShortDayDate
            // 
            xrLabelShortDayDate.CanGrow = false;
            xrLabelShortDayDate.CanShrink = true;
            xrLabelShortDayDate.Dpi = 254F;
            xrLabelShortDayDate.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelShortDayDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabelShortDayDate.Name = "xrLabelShortDayDate";
            xrLabelShortDayDate.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelShortDayDate.SizeF = new System.Drawing.SizeF(368F, 40F);
            xrLabelShortDayDate.StylePriority.UseFont = false;
            xrLabelShortDayDate.StylePriority.UseTextAlignment = false;
            xrLabelShortDayDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEventPairClockOut
            // 
            xrLabelEventPairClockOut.CanGrow = false;
            xrLabelEventPairClockOut.CanShrink = true;
            xrLabelEventPairClockOut.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                                         new DevExpress.XtraReports.UI.XRBinding("Text", null, "Days.RelevantEventsPairs.ClockOut.DateTime", "{0:h:mm tt}")});
            xrLabelEventPairClockOut.Dpi = 254F;
            xrLabelEventPairClockOut.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelEventPairClockOut.LocationFloat = new DevExpress.Utils.PointFloat(577.9999F, 0F);
            xrLabelEventPairClockOut.Name = "xrLabelEventPairClockOut";
            xrLabelEventPairClockOut.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelEventPairClockOut.SizeF = new System.Drawing.SizeF(210F, 40F);
            xrLabelEventPairClockOut.StylePriority.UseFont = false;
            xrLabelEventPairClockOut.StylePriority.UseTextAlignment = false;
            xrLabelEventPairClockOut.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEventPairClockIn
            // 
            xrLabelEventPairClockIn.CanGrow = false;
            xrLabelEventPairClockIn.CanShrink = true;
            xrLabelEventPairClockIn.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "Days.RelevantEventsPairs.ClockIn.DateTime", "{0:h:mm tt}")});
            xrLabelEventPairClockIn.Dpi = 254F;
            xrLabelEventPairClockIn.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelEventPairClockIn.LocationFloat = new DevExpress.Utils.PointFloat(367.9999F, 0F);
            xrLabelEventPairClockIn.Name = "xrLabelEventPairClockIn";
            xrLabelEventPairClockIn.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelEventPairClockIn.SizeF = new System.Drawing.SizeF(210F, 40F);
            xrLabelEventPairClockIn.StylePriority.UseFont = false;
            xrLabelEventPairClockIn.StylePriority.UseTextAlignment = false;
            xrLabelEventPairClockIn.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // groupFooterBandDays
            // 
            groupFooterBandDays.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                                xrLabelDayPermission,
                                                                                                xrLineDaySeparator,
                                                                                                xrLabelDayEarlyLeaveTime,
                                                                                                xrLabelDayDelayTime,
                                                                                                xrLabelDayOvertime,
                                                                                                xrLabelDayBalanceTime,
                                                                                                xrLabelDayWorkableTime,
                                                                                                xrLabelDayStatus,
                                                                                                xrLabelDayDate,
                                                                                                xrLabelDayWorkedTime});
            groupFooterBandDays.Dpi = 254F;
            groupFooterBandDays.HeightF = 79.99995F;
            groupFooterBandDays.Name = "groupFooterBandDays";
            // 
            // xrLabelDayPermission
            // 
            xrLabelDayPermission.CanShrink = true;
            xrLabelDayPermission.Dpi = 254F;
            xrLabelDayPermission.Font = new System.Drawing.Font("Tahoma", 8.25F);
            xrLabelDayPermission.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabelDayPermission.Name = "xrLabelDayPermission";
            xrLabelDayPermission.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayPermission.SizeF = new System.Drawing.SizeF(1958F, 35F);
            xrLabelDayPermission.StylePriority.UseFont = false;
            xrLabelDayPermission.StylePriority.UseForeColor = false;
            xrLabelDayPermission.StylePriority.UseTextAlignment = false;
            xrLabelDayPermission.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLineDaySeparator
            // 
            xrLineDaySeparator.Dpi = 254F;
            xrLineDaySeparator.ForeColor = System.Drawing.Color.Black;
            xrLineDaySeparator.LocationFloat = new DevExpress.Utils.PointFloat(1.00004F, 74.99995F);
            xrLineDaySeparator.Name = "xrLineDaySeparator";
            xrLineDaySeparator.SizeF = new System.Drawing.SizeF(1955.999F, 5F);
            xrLineDaySeparator.StylePriority.UseBorderWidth = false;
            xrLineDaySeparator.StylePriority.UseForeColor = false;
            // 
            // xrLabelDayEarlyLeaveTime
            // 
            xrLabelDayEarlyLeaveTime.BorderColor = System.Drawing.Color.Black;
            xrLabelDayEarlyLeaveTime.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayEarlyLeaveTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayEarlyLeaveTime.BorderWidth = 0.5F;
            xrLabelDayEarlyLeaveTime.CanGrow = false;
            xrLabelDayEarlyLeaveTime.Dpi = 254F;
            xrLabelDayEarlyLeaveTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayEarlyLeaveTime.LocationFloat = new DevExpress.Utils.PointFloat(1769.001F, 34.99999F);
            xrLabelDayEarlyLeaveTime.Name = "xrLabelDayEarlyLeaveTime";
            xrLabelDayEarlyLeaveTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayEarlyLeaveTime.SizeF = new System.Drawing.SizeF(187.9977F, 40.00001F);
            xrLabelDayEarlyLeaveTime.StylePriority.UseBorderColor = false;
            xrLabelDayEarlyLeaveTime.StylePriority.UseBorderDashStyle = false;
            xrLabelDayEarlyLeaveTime.StylePriority.UseBorders = false;
            xrLabelDayEarlyLeaveTime.StylePriority.UseBorderWidth = false;
            xrLabelDayEarlyLeaveTime.StylePriority.UseFont = false;
            xrLabelDayEarlyLeaveTime.StylePriority.UseTextAlignment = false;
            xrLabelDayEarlyLeaveTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelDayDelayTime
            // 
            xrLabelDayDelayTime.BorderColor = System.Drawing.Color.Black;
            xrLabelDayDelayTime.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayDelayTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayDelayTime.BorderWidth = 0.5F;
            xrLabelDayDelayTime.CanGrow = false;
            xrLabelDayDelayTime.Dpi = 254F;
            xrLabelDayDelayTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayDelayTime.LocationFloat = new DevExpress.Utils.PointFloat(1579F, 35F);
            xrLabelDayDelayTime.Name = "xrLabelDayDelayTime";
            xrLabelDayDelayTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayDelayTime.SizeF = new System.Drawing.SizeF(190F, 40F);
            xrLabelDayDelayTime.StylePriority.UseBorderColor = false;
            xrLabelDayDelayTime.StylePriority.UseBorderDashStyle = false;
            xrLabelDayDelayTime.StylePriority.UseBorders = false;
            xrLabelDayDelayTime.StylePriority.UseBorderWidth = false;
            xrLabelDayDelayTime.StylePriority.UseFont = false;
            xrLabelDayDelayTime.StylePriority.UseTextAlignment = false;
            xrLabelDayDelayTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelDayOvertime
            // 
            xrLabelDayOvertime.BorderColor = System.Drawing.Color.Black;
            xrLabelDayOvertime.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayOvertime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayOvertime.BorderWidth = 0.5F;
            xrLabelDayOvertime.CanGrow = false;
            xrLabelDayOvertime.Dpi = 254F;
            xrLabelDayOvertime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayOvertime.LocationFloat = new DevExpress.Utils.PointFloat(1359F, 35F);
            xrLabelDayOvertime.Name = "xrLabelDayOvertime";
            xrLabelDayOvertime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayOvertime.SizeF = new System.Drawing.SizeF(220F, 40F);
            xrLabelDayOvertime.StylePriority.UseBorderColor = false;
            xrLabelDayOvertime.StylePriority.UseBorderDashStyle = false;
            xrLabelDayOvertime.StylePriority.UseBorders = false;
            xrLabelDayOvertime.StylePriority.UseBorderWidth = false;
            xrLabelDayOvertime.StylePriority.UseFont = false;
            xrLabelDayOvertime.StylePriority.UseTextAlignment = false;
            xrLabelDayOvertime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelDayBalanceTime
            // 
            xrLabelDayBalanceTime.BorderColor = System.Drawing.Color.Black;
            xrLabelDayBalanceTime.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayBalanceTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayBalanceTime.BorderWidth = 0.5F;
            xrLabelDayBalanceTime.CanGrow = false;
            xrLabelDayBalanceTime.Dpi = 254F;
            xrLabelDayBalanceTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayBalanceTime.LocationFloat = new DevExpress.Utils.PointFloat(1169F, 35F);
            xrLabelDayBalanceTime.Name = "xrLabelDayBalanceTime";
            xrLabelDayBalanceTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayBalanceTime.SizeF = new System.Drawing.SizeF(190F, 40F);
            xrLabelDayBalanceTime.StylePriority.UseBorderColor = false;
            xrLabelDayBalanceTime.StylePriority.UseBorderDashStyle = false;
            xrLabelDayBalanceTime.StylePriority.UseBorders = false;
            xrLabelDayBalanceTime.StylePriority.UseBorderWidth = false;
            xrLabelDayBalanceTime.StylePriority.UseFont = false;
            xrLabelDayBalanceTime.StylePriority.UseTextAlignment = false;
            xrLabelDayBalanceTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelDayWorkableTime
            // 
            xrLabelDayWorkableTime.BorderColor = System.Drawing.Color.Black;
            xrLabelDayWorkableTime.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayWorkableTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayWorkableTime.BorderWidth = 0.5F;
            xrLabelDayWorkableTime.CanGrow = false;
            xrLabelDayWorkableTime.Dpi = 254F;
            xrLabelDayWorkableTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayWorkableTime.LocationFloat = new DevExpress.Utils.PointFloat(979F, 35F);
            xrLabelDayWorkableTime.Name = "xrLabelDayWorkableTime";
            xrLabelDayWorkableTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayWorkableTime.SizeF = new System.Drawing.SizeF(190F, 40F);
            xrLabelDayWorkableTime.StylePriority.UseBorderColor = false;
            xrLabelDayWorkableTime.StylePriority.UseBorderDashStyle = false;
            xrLabelDayWorkableTime.StylePriority.UseBorders = false;
            xrLabelDayWorkableTime.StylePriority.UseBorderWidth = false;
            xrLabelDayWorkableTime.StylePriority.UseFont = false;
            xrLabelDayWorkableTime.StylePriority.UseTextAlignment = false;
            xrLabelDayWorkableTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelDayStatus
            // 
            xrLabelDayStatus.BorderColor = System.Drawing.Color.Black;
            xrLabelDayStatus.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayStatus.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayStatus.BorderWidth = 0.5F;
            xrLabelDayStatus.CanGrow = false;
            xrLabelDayStatus.Dpi = 254F;
            xrLabelDayStatus.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayStatus.LocationFloat = new DevExpress.Utils.PointFloat(578.9999F, 35F);
            xrLabelDayStatus.Name = "xrLabelDayStatus";
            xrLabelDayStatus.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayStatus.SizeF = new System.Drawing.SizeF(210F, 40F);
            xrLabelDayStatus.StylePriority.UseBorderColor = false;
            xrLabelDayStatus.StylePriority.UseBorderDashStyle = false;
            xrLabelDayStatus.StylePriority.UseBorders = false;
            xrLabelDayStatus.StylePriority.UseBorderWidth = false;
            xrLabelDayStatus.StylePriority.UseFont = false;
            xrLabelDayStatus.StylePriority.UseTextAlignment = false;
            xrLabelDayStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelDayDate
            // 
            xrLabelDayDate.BorderColor = System.Drawing.Color.Black;
            xrLabelDayDate.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayDate.BorderWidth = 0.5F;
            xrLabelDayDate.CanGrow = false;
            xrLabelDayDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", null, "Days.Date", "{0:dddd d MMMM yyyy}")});
            xrLabelDayDate.Dpi = 254F;
            xrLabelDayDate.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayDate.LocationFloat = new DevExpress.Utils.PointFloat(1.00004F, 35F);
            xrLabelDayDate.Name = "xrLabelDayDate";
            xrLabelDayDate.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayDate.SizeF = new System.Drawing.SizeF(578F, 40F);
            xrLabelDayDate.StylePriority.UseBorderColor = false;
            xrLabelDayDate.StylePriority.UseBorderDashStyle = false;
            xrLabelDayDate.StylePriority.UseBorders = false;
            xrLabelDayDate.StylePriority.UseBorderWidth = false;
            xrLabelDayDate.StylePriority.UseFont = false;
            xrLabelDayDate.StylePriority.UseTextAlignment = false;
            xrLabelDayDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelDayWorkedTime
            // 
            xrLabelDayWorkedTime.BorderColor = System.Drawing.Color.Black;
            xrLabelDayWorkedTime.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dash;
            xrLabelDayWorkedTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabelDayWorkedTime.BorderWidth = 0.5F;
            xrLabelDayWorkedTime.CanGrow = false;
            xrLabelDayWorkedTime.Dpi = 254F;
            xrLabelDayWorkedTime.Font = new System.Drawing.Font("Tahoma", 8.5F, FontStyle.Bold);
            xrLabelDayWorkedTime.LocationFloat = new DevExpress.Utils.PointFloat(788.9999F, 35F);
            xrLabelDayWorkedTime.Name = "xrLabelDayWorkedTime";
            xrLabelDayWorkedTime.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelDayWorkedTime.SizeF = new System.Drawing.SizeF(190F, 40F);
            xrLabelDayWorkedTime.StylePriority.UseBorderColor = false;
            xrLabelDayWorkedTime.StylePriority.UseBorderDashStyle = false;
            xrLabelDayWorkedTime.StylePriority.UseBorders = false;
            xrLabelDayWorkedTime.StylePriority.UseBorderWidth = false;
            xrLabelDayWorkedTime.StylePriority.UseFont = false;
            xrLabelDayWorkedTime.StylePriority.UseTextAlignment = false;
            xrLabelDayWorkedTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // bindingSourceTimeAndAttendanceList
            // 
            bindingSourceTimeAndAttendanceList.DataSource = typeof(IxdaTor.TimeAndAttendance.Core.ReportCollection);
            // 
            // groupFooterBandTotalWorkedTime
            // 
            groupFooterBandTotalWorkedTime.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                                           xrLabelTotalWorkedTime2,
                                                                                                           xrLabelTotalWorkedTime1,
                                                                                                           xrLabelTotalWorkedTimeTitle});
            groupFooterBandTotalWorkedTime.Dpi = 254F;
            groupFooterBandTotalWorkedTime.HeightF = 139.8978F;
            groupFooterBandTotalWorkedTime.Name = "groupFooterBandTotalWorkedTime";
            // 
            // xrLabelTotalWorkedTime2
            // 
            xrLabelTotalWorkedTime2.CanGrow = false;
            xrLabelTotalWorkedTime2.CanShrink = true;
            xrLabelTotalWorkedTime2.Dpi = 254F;
            xrLabelTotalWorkedTime2.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelTotalWorkedTime2.LocationFloat = new DevExpress.Utils.PointFloat(1630F, 37.04167F);
            xrLabelTotalWorkedTime2.Name = "xrLabelTotalWorkedTime2";
            xrLabelTotalWorkedTime2.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelTotalWorkedTime2.SizeF = new System.Drawing.SizeF(327.9991F, 63.77332F);
            xrLabelTotalWorkedTime2.StylePriority.UseFont = false;
            xrLabelTotalWorkedTime2.StylePriority.UsePadding = false;
            xrLabelTotalWorkedTime2.StylePriority.UseTextAlignment = false;
            xrLabelTotalWorkedTime2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabelTotalWorkedTime1
            // 
            xrLabelTotalWorkedTime1.CanGrow = false;
            xrLabelTotalWorkedTime1.CanShrink = true;
            xrLabelTotalWorkedTime1.Dpi = 254F;
            xrLabelTotalWorkedTime1.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelTotalWorkedTime1.LocationFloat = new DevExpress.Utils.PointFloat(977.9996F, 37.04167F);
            xrLabelTotalWorkedTime1.Name = "xrLabelTotalWorkedTime1";
            xrLabelTotalWorkedTime1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelTotalWorkedTime1.SizeF = new System.Drawing.SizeF(652.0009F, 63.77332F);
            xrLabelTotalWorkedTime1.StylePriority.UseFont = false;
            xrLabelTotalWorkedTime1.StylePriority.UsePadding = false;
            xrLabelTotalWorkedTime1.StylePriority.UseTextAlignment = false;
            xrLabelTotalWorkedTime1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabelTotalWorkedTimeTitle
            // 
            xrLabelTotalWorkedTimeTitle.CanGrow = false;
            xrLabelTotalWorkedTimeTitle.CanShrink = true;
            xrLabelTotalWorkedTimeTitle.Dpi = 254F;
            xrLabelTotalWorkedTimeTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xrLabelTotalWorkedTimeTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 37.04167F);
            xrLabelTotalWorkedTimeTitle.Name = "xrLabelTotalWorkedTimeTitle";
            xrLabelTotalWorkedTimeTitle.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            xrLabelTotalWorkedTimeTitle.SizeF = new System.Drawing.SizeF(977.9998F, 63.77332F);
            xrLabelTotalWorkedTimeTitle.StylePriority.UseBorderDashStyle = false;
            xrLabelTotalWorkedTimeTitle.StylePriority.UseFont = false;
            xrLabelTotalWorkedTimeTitle.StylePriority.UsePadding = false;
            xrLabelTotalWorkedTimeTitle.StylePriority.UseTextAlignment = false;
            xrLabelTotalWorkedTimeTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // pageFooterBandFooter
            // 
            pageFooterBandFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                                 xrLabelFooter,
                                                                                                 xrPageInfoEmployeePage});
            pageFooterBandFooter.Dpi = 254F;
            pageFooterBandFooter.HeightF = 44.34419F;
            pageFooterBandFooter.Name = "pageFooterBandFooter";
            // 
            // groupFooterBandFooter
            // 
            groupFooterBandFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                                 xrLabelSignatureSpace,
                                                                                                 xrLabelSignature,
                                                                                                 xrLabelFooterFreeText});
            groupFooterBandFooter.Dpi = 254F;
            groupFooterBandFooter.HeightF = 215.7709F;
            groupFooterBandFooter.Level = 1;
            groupFooterBandFooter.Name = "groupFooterBandFooter";
            groupFooterBandFooter.PrintAtBottom = true;
            // 
            // xrLabelSignatureSpace
            // 
            xrLabelSignatureSpace.Dpi = 254F;
            xrLabelSignatureSpace.LocationFloat = new DevExpress.Utils.PointFloat(700F, 0F);
            xrLabelSignatureSpace.Name = "xrLabelSignatureSpace";
            xrLabelSignatureSpace.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelSignatureSpace.SizeF = new System.Drawing.SizeF(562.4797F, 117.0416F);
            // 
            // xrLabelSignature
            // 
            xrLabelSignature.BorderColor = System.Drawing.Color.Black;
            xrLabelSignature.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabelSignature.Dpi = 254F;
            xrLabelSignature.Font = new System.Drawing.Font("Tahoma", 7.5F);
            xrLabelSignature.LocationFloat = new DevExpress.Utils.PointFloat(700.0001F, 117.0416F);
            xrLabelSignature.Name = "xrLabelSignature";
            xrLabelSignature.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelSignature.SizeF = new System.Drawing.SizeF(562.4797F, 53.53841F);
            xrLabelSignature.StylePriority.UseBorderColor = false;
            xrLabelSignature.StylePriority.UseBorders = false;
            xrLabelSignature.StylePriority.UseFont = false;
            xrLabelSignature.StylePriority.UseTextAlignment = false;
            xrLabelSignature.Text = "#EmployeeSignature";
            xrLabelSignature.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelFooterFreeText
            // 
            xrLabelFooterFreeText.CanShrink = true;
            xrLabelFooterFreeText.Dpi = 254F;
            xrLabelFooterFreeText.Font = new System.Drawing.Font("Tahoma", 8F);
            xrLabelFooterFreeText.LocationFloat = new DevExpress.Utils.PointFloat(0F, 170.58F);
            xrLabelFooterFreeText.Name = "xrLabelFooterFreeText";
            xrLabelFooterFreeText.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            xrLabelFooterFreeText.SizeF = new System.Drawing.SizeF(1957.999F, 45.19087F);
            xrLabelFooterFreeText.StylePriority.UseFont = false;
            xrLabelFooterFreeText.StylePriority.UseTextAlignment = false;
            xrLabelFooterFreeText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify;
            // 
            // groupFooterBandTotal
            // 
            groupFooterBandTotal.Dpi = 254F;
            groupFooterBandTotal.HeightF = 0F;
            groupFooterBandTotal.Name = "groupFooterBandTotal";
            // 
            // TimeCardReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                                    DetailMaster,
                                                                    TopMargin,
                                                                    BottomMargin,
                                                                    detailReportBandDays,
                                                                    groupHeaderBandEmployeeGroupEmployeePage,
                                                                    pageFooterBandFooter,
                                                                    groupFooterBandFooter,
                                                                    groupFooterBandTotal});
            DataSource = bindingSourceTimeAndAttendanceList;
            Dpi = 254F;
            Font = new System.Drawing.Font("Tahoma", 8F);
            Margins = new System.Drawing.Printing.Margins(103, 98, 99, 99);
            Name = "TimeCardReport";
            PageHeight = 2794;
            PageWidth = 2159;
            ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            ScriptLanguage = DevExpress.XtraReports.ScriptLanguage.VisualBasic;
            Version = "14.2";

            ((System.ComponentModel.ISupportInitialize)(xrTableTimeCardNameAndPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceTimeAndAttendanceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
