namespace FixedReports.Reports
{
    using System.Collections.Generic;
    using Interfaces.FixedReports;
    using Telerik.Reporting;
    using UIModel.Lockchart.Report;
    using Interfaces.Managers;
    using Interfaces.IO;
    using MessagesManager.Messages.FixedReport;
    using MessagesManager.Messages.Dialogs;
    using System;

    public class LockchartReport : Telerik.Reporting.Report, IRenderedReportSource
    {
        public LockchartReport()
        {
            // Required for telerik Reporting designer support
            this.InitializeComponent();
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockchartReport));
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule6 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule7 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule8 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule9 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule10 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule11 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule12 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule13 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule14 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule15 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule16 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule17 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule18 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule19 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule20 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule21 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule22 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup14 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup15 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup16 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup17 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup18 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup19 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup20 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule23 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule24 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule25 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule26 = new Telerik.Reporting.Drawing.FormattingRule();
            AccessShape accessShape1 = new AccessShape();
            Telerik.Reporting.Drawing.FormattingRule formattingRule27 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule28 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule29 = new Telerik.Reporting.Drawing.FormattingRule();
            AccessShape accessShape2 = new AccessShape();
            Telerik.Reporting.Drawing.FormattingRule formattingRule30 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule31 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule32 = new Telerik.Reporting.Drawing.FormattingRule();
            AccessShape accessShape3 = new AccessShape();
            AccessShape accessShape4 = new AccessShape();
            AccessShape accessShape5 = new AccessShape();
            Telerik.Reporting.Group group1 = new Telerik.Reporting.Group();
            Telerik.Reporting.Group group2 = new Telerik.Reporting.Group();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.textBox11 = new Telerik.Reporting.TextBox();
            this.textBox10 = new Telerik.Reporting.TextBox();
            this.textBox16 = new Telerik.Reporting.TextBox();
            this.textBox17 = new Telerik.Reporting.TextBox();
            this.textBox19 = new Telerik.Reporting.TextBox();
            this.textBox21 = new Telerik.Reporting.TextBox();
            this.textBox3 = new Telerik.Reporting.TextBox();
            this.textBox4 = new Telerik.Reporting.TextBox();
            this.textBox5 = new Telerik.Reporting.TextBox();
            this.textBox23 = new Telerik.Reporting.TextBox();
            this.panel3 = new Telerik.Reporting.Panel();
            this.doubleCylinderPicture2 = new Telerik.Reporting.PictureBox();
            this.doubleCylinderPicture1 = new Telerik.Reporting.PictureBox();
            this.pictureBox2 = new Telerik.Reporting.PictureBox();
            this.textBox2 = new Telerik.Reporting.TextBox();
            this.textBox1 = new Telerik.Reporting.TextBox();
            this.textBox32 = new Telerik.Reporting.TextBox();
            this.textBox9 = new Telerik.Reporting.TextBox();
            this.textBox24 = new Telerik.Reporting.TextBox();
            this.keyTypePanel = new Telerik.Reporting.Panel();
            this.panel2 = new Telerik.Reporting.Panel();
            this.pictureBox1 = new Telerik.Reporting.PictureBox();
            this.pictureBox6 = new Telerik.Reporting.PictureBox();
            this.groupFooterSection = new Telerik.Reporting.GroupFooterSection();
            this.panel7 = new Telerik.Reporting.Panel();
            this.textBox15 = new Telerik.Reporting.TextBox();
            this.cylinderTable = new Telerik.Reporting.Table();
            this.textBox12 = new Telerik.Reporting.TextBox();
            this.textBox13 = new Telerik.Reporting.TextBox();
            this.textBox18 = new Telerik.Reporting.TextBox();
            this.textBox20 = new Telerik.Reporting.TextBox();
            this.textBox22 = new Telerik.Reporting.TextBox();
            this.panel11 = new Telerik.Reporting.Panel();
            this.pictureBox5 = new Telerik.Reporting.PictureBox();
            this.pictureBox8 = new Telerik.Reporting.PictureBox();
            this.pictureBox4 = new Telerik.Reporting.PictureBox();
            this.groupHeaderSection = new Telerik.Reporting.GroupHeaderSection();
            this.groupFooterSection1 = new Telerik.Reporting.GroupFooterSection();
            this.panel6 = new Telerik.Reporting.Panel();
            this.keysTextbox = new Telerik.Reporting.TextBox();
            this.keyTable = new Telerik.Reporting.Table();
            this.panel10 = new Telerik.Reporting.Panel();
            this.pictureBox3 = new Telerik.Reporting.PictureBox();
            this.pictureBox7 = new Telerik.Reporting.PictureBox();
            this.textBox8 = new Telerik.Reporting.TextBox();
            this.textBox6 = new Telerik.Reporting.TextBox();
            this.groupHeaderSection1 = new Telerik.Reporting.GroupHeaderSection();
            this.pageHeaderSection1 = new Telerik.Reporting.PageHeaderSection();
            this.locakchartReportLabel = new Telerik.Reporting.TextBox();
            this.date = new Telerik.Reporting.TextBox();
            this.reseller = new Telerik.Reporting.TextBox();
            this.systemIdLabel = new Telerik.Reporting.TextBox();
            this.systemId = new Telerik.Reporting.TextBox();
            this.customerNameLabel = new Telerik.Reporting.TextBox();
            this.customerName = new Telerik.Reporting.TextBox();
            this.detail = new Telerik.Reporting.DetailSection();
            this.chartOuterTable = new Telerik.Reporting.Table();
            this.panel9 = new Telerik.Reporting.Panel();
            this.chartCrosstab = new Telerik.Reporting.Crosstab();
            this.panel4 = new Telerik.Reporting.Panel();
            this.shape3 = new Telerik.Reporting.Shape();
            this.shape4 = new Telerik.Reporting.Shape();
            this.shape5 = new Telerik.Reporting.Shape();
            this.panel1 = new Telerik.Reporting.Panel();
            this.textBox31 = new Telerik.Reporting.TextBox();
            this.textBox29 = new Telerik.Reporting.TextBox();
            this.shape2 = new Telerik.Reporting.Shape();
            this.shape1 = new Telerik.Reporting.Shape();
            this.textBox40 = new Telerik.Reporting.TextBox();
            this.textBox33 = new Telerik.Reporting.TextBox();
            this.textBox35 = new Telerik.Reporting.TextBox();
            this.textBox36 = new Telerik.Reporting.TextBox();
            this.textBox37 = new Telerik.Reporting.TextBox();
            this.textBox38 = new Telerik.Reporting.TextBox();
            this.textBox41 = new Telerik.Reporting.TextBox();
            this.panel13 = new Telerik.Reporting.Panel();
            this.panel14 = new Telerik.Reporting.Panel();
            this.panel5 = new Telerik.Reporting.Panel();
            this.panel8 = new Telerik.Reporting.Panel();
            this.pageFooterSection1 = new Telerik.Reporting.PageFooterSection();
            this.textBox14 = new Telerik.Reporting.TextBox();
            this.textBox7 = new Telerik.Reporting.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // textBox11
            // 
            this.textBox11.KeepTogether = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.184D), Telerik.Reporting.Drawing.Unit.Cm(0.715D));
            this.textBox11.Style.Font.Bold = false;
            this.textBox11.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox11.StyleName = "";
            this.textBox11.Value = "= ReportItem.Parent.DataObject.TypeLabel";
            // 
            // textBox10
            // 
            this.textBox10.KeepTogether = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.438D), Telerik.Reporting.Drawing.Unit.Cm(0.715D));
            this.textBox10.Style.Font.Bold = false;
            this.textBox10.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox10.StyleName = "";
            this.textBox10.Value = "= ReportItem.Parent.DataObject.CylinderNameLabel";
            // 
            // textBox16
            // 
            this.textBox16.KeepTogether = false;
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.685D), Telerik.Reporting.Drawing.Unit.Cm(0.715D));
            this.textBox16.Style.Font.Bold = false;
            this.textBox16.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox16.Value = "= ReportItem.Parent.DataObject.MarkingLabel";
            // 
            // textBox17
            // 
            this.textBox17.KeepTogether = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.566D), Telerik.Reporting.Drawing.Unit.Cm(0.715D));
            this.textBox17.Style.Font.Bold = false;
            this.textBox17.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox17.StyleName = "";
            this.textBox17.Value = "= ReportItem.Parent.DataObject.ModelLabel";
            // 
            // textBox19
            // 
            this.textBox19.KeepTogether = false;
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.566D), Telerik.Reporting.Drawing.Unit.Cm(0.715D));
            this.textBox19.Style.Font.Bold = false;
            this.textBox19.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox19.StyleName = "";
            this.textBox19.Value = "= ReportItem.Parent.DataObject.LengthLabel";
            // 
            // textBox21
            // 
            this.textBox21.KeepTogether = false;
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.566D), Telerik.Reporting.Drawing.Unit.Cm(0.715D));
            this.textBox21.Style.Font.Bold = false;
            this.textBox21.Style.Font.Strikeout = false;
            this.textBox21.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox21.StyleName = "";
            this.textBox21.Value = "= ReportItem.Parent.DataObject.LocationLabel";
            // 
            // textBox3
            // 
            this.textBox3.KeepTogether = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.149D), Telerik.Reporting.Drawing.Unit.Cm(0.573D));
            this.textBox3.Style.Font.Bold = false;
            this.textBox3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox3.StyleName = "";
            this.textBox3.Value = "= ReportItem.Parent.DataObject.TypeLabel";
            // 
            // textBox4
            // 
            this.textBox4.KeepTogether = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.436D), Telerik.Reporting.Drawing.Unit.Cm(0.573D));
            this.textBox4.Style.Font.Bold = false;
            this.textBox4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox4.StyleName = "";
            this.textBox4.Value = "= ReportItem.Parent.DataObject.KeyNameLabel";
            // 
            // textBox5
            // 
            this.textBox5.KeepTogether = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.591D), Telerik.Reporting.Drawing.Unit.Cm(0.573D));
            this.textBox5.Style.Font.Bold = false;
            this.textBox5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox5.StyleName = "";
            this.textBox5.Value = "= ReportItem.Parent.DataObject.MarkingLabel";
            // 
            // textBox23
            // 
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Pixel(407.89D), Telerik.Reporting.Drawing.Unit.Cm(0.31D));
            this.textBox23.Style.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.doubleCylinderPicture2,
            this.doubleCylinderPicture1,
            this.pictureBox2});
            this.panel3.Name = "panel3";
            this.panel3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.841D), Telerik.Reporting.Drawing.Unit.Cm(0.826D));
            this.panel3.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel3.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel3.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.panel3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.panel3.StyleName = "Normal.TableGroup";
            // 
            // doubleCylinderPicture2
            // 
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Cylinder.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            formattingRule1.Style.Visible = false;
            this.doubleCylinderPicture2.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.doubleCylinderPicture2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.454D), Telerik.Reporting.Drawing.Unit.Cm(0.24D));
            this.doubleCylinderPicture2.MimeType = "image/png";
            this.doubleCylinderPicture2.Name = "doubleCylinderPicture2";
            this.doubleCylinderPicture2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.doubleCylinderPicture2.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.doubleCylinderPicture2.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.doubleCylinderPicture2.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.doubleCylinderPicture2.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.doubleCylinderPicture2.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.doubleCylinderPicture2.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture2.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture2.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture2.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.doubleCylinderPicture2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.doubleCylinderPicture2.Value = ((object)(resources.GetObject("doubleCylinderPicture2.Value")));
            // 
            // doubleCylinderPicture1
            // 
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Cylinder.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            formattingRule2.Style.Visible = false;
            this.doubleCylinderPicture1.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.doubleCylinderPicture1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.098D), Telerik.Reporting.Drawing.Unit.Cm(0.24D));
            this.doubleCylinderPicture1.MimeType = "image/png";
            this.doubleCylinderPicture1.Name = "doubleCylinderPicture1";
            this.doubleCylinderPicture1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.doubleCylinderPicture1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.doubleCylinderPicture1.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.doubleCylinderPicture1.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.doubleCylinderPicture1.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.doubleCylinderPicture1.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.doubleCylinderPicture1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.doubleCylinderPicture1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.doubleCylinderPicture1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.doubleCylinderPicture1.Value = ((object)(resources.GetObject("doubleCylinderPicture1.Value")));
            // 
            // pictureBox2
            // 
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Cylinder.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            formattingRule3.Style.Visible = true;
            this.pictureBox2.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
            this.pictureBox2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27D), Telerik.Reporting.Drawing.Unit.Cm(0.242D));
            this.pictureBox2.MimeType = "image/png";
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox2.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox2.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox2.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox2.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox2.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox2.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox2.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox2.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox2.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox2.Style.Visible = false;
            this.pictureBox2.Value = ((object)(resources.GetObject("pictureBox2.Value")));
            // 
            // textBox2
            // 
            this.textBox2.Angle = 270D;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.841D), Telerik.Reporting.Drawing.Unit.Cm(2.881D));
            this.textBox2.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.textBox2.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox2.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.textBox2.Style.Font.Bold = true;
            this.textBox2.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0.3D);
            this.textBox2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox2.StyleName = "Normal.TableGroup";
            this.textBox2.Value = "=Fields.Cylinder.Name";
            // 
            // textBox1
            // 
            this.textBox1.Angle = 270D;
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Cylinder.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            this.textBox1.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.841D), Telerik.Reporting.Drawing.Unit.Cm(2.918D));
            this.textBox1.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.textBox1.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox1.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.textBox1.Style.Font.Bold = false;
            this.textBox1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Mm(0.4D);
            this.textBox1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox1.StyleName = "Normal.TableGroup";
            this.textBox1.Value = "=Fields.Cylinder.Marking";
            // 
            // textBox32
            // 
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("=Fields.Key.Highlighted", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule5.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.textBox32.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.659D), Telerik.Reporting.Drawing.Unit.Cm(0.51D));
            this.textBox32.StyleName = "Normal.TableGroup";
            // 
            // textBox9
            // 
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("=Fields.Key.Highlighted", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule6.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.textBox9.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule6});
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.506D), Telerik.Reporting.Drawing.Unit.Cm(0.51D));
            this.textBox9.Style.BackgroundColor = System.Drawing.Color.Empty;
            this.textBox9.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Mm(2D);
            this.textBox9.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox9.StyleName = "Normal.TableGroup";
            this.textBox9.Value = "= Fields.Key.Marking";
            // 
            // textBox24
            // 
            formattingRule7.Filters.Add(new Telerik.Reporting.Filter("=Fields.Key.Highlighted", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule7.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.textBox24.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule7});
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.474D), Telerik.Reporting.Drawing.Unit.Cm(0.51D));
            this.textBox24.Style.Font.Bold = true;
            this.textBox24.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox24.StyleName = "Normal.TableGroup";
            this.textBox24.Value = "= Fields.Key.Name";
            // 
            // keyTypePanel
            // 
            formattingRule8.Filters.Add(new Telerik.Reporting.Filter("=Fields.Key.Highlighted", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule8.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.keyTypePanel.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule8});
            this.keyTypePanel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel2});
            this.keyTypePanel.Name = "keyTypePanel";
            this.keyTypePanel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.113D), Telerik.Reporting.Drawing.Unit.Cm(0.51D));
            this.keyTypePanel.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            this.keyTypePanel.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.keyTypePanel.Style.BorderColor.Right = System.Drawing.Color.Silver;
            this.keyTypePanel.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.keyTypePanel.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.keyTypePanel.StyleName = "Normal.TableGroup";
            // 
            // panel2
            // 
            this.panel2.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pictureBox1,
            this.pictureBox6});
            this.panel2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.panel2.Name = "panel2";
            this.panel2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.113D), Telerik.Reporting.Drawing.Unit.Pixel(19.14D));
            this.panel2.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            this.panel2.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel2.Style.BorderColor.Right = System.Drawing.Color.Silver;
            this.panel2.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel2.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.178D), Telerik.Reporting.Drawing.Unit.Cm(0.115D));
            this.pictureBox1.MimeType = "image/png";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox1.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox1.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox1.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox1.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox1.Value = ((object)(resources.GetObject("pictureBox1.Value")));
            // 
            // pictureBox6
            // 
            formattingRule9.Filters.Add(new Telerik.Reporting.Filter("=Fields.Key.HasBluetooth", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule9.Style.Visible = false;
            this.pictureBox6.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            this.pictureBox6.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.5D), Telerik.Reporting.Drawing.Unit.Cm(0.113D));
            this.pictureBox6.MimeType = "image/png";
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox6.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox6.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox6.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox6.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox6.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox6.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox6.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox6.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox6.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox6.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox6.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox6.Value = ((object)(resources.GetObject("pictureBox6.Value")));
            // 
            // groupFooterSection
            // 
            this.groupFooterSection.CanShrink = true;
            this.groupFooterSection.Height = Telerik.Reporting.Drawing.Unit.Cm(3.2D);
            this.groupFooterSection.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel7});
            this.groupFooterSection.KeepTogether = false;
            this.groupFooterSection.Name = "groupFooterSection";
            this.groupFooterSection.PageBreak = Telerik.Reporting.PageBreak.None;
            // 
            // panel7
            // 
            this.panel7.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox15,
            this.cylinderTable});
            this.panel7.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.2D));
            this.panel7.Name = "panel7";
            this.panel7.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.206D), Telerik.Reporting.Drawing.Unit.Cm(2.315D));
            // 
            // textBox15
            // 
            this.textBox15.KeepTogether = false;
            this.textBox15.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2D), Telerik.Reporting.Drawing.Unit.Cm(0.2D));
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.467D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.textBox15.Style.Font.Bold = true;
            this.textBox15.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox15.Value = "=Fields.CylindersLabel";
            // 
            // cylinderTable
            // 
            this.cylinderTable.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "=Fields.Cylinders"));
            this.cylinderTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.184D)));
            this.cylinderTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.438D)));
            this.cylinderTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.685D)));
            this.cylinderTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.566D)));
            this.cylinderTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.566D)));
            this.cylinderTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.566D)));
            this.cylinderTable.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.5D)));
            this.cylinderTable.Body.SetCellContent(0, 1, this.textBox12);
            this.cylinderTable.Body.SetCellContent(0, 2, this.textBox13);
            this.cylinderTable.Body.SetCellContent(0, 3, this.textBox18);
            this.cylinderTable.Body.SetCellContent(0, 4, this.textBox20);
            this.cylinderTable.Body.SetCellContent(0, 5, this.textBox22);
            this.cylinderTable.Body.SetCellContent(0, 0, this.panel11);
            tableGroup1.Name = "tableGroup";
            tableGroup1.ReportItem = this.textBox11;
            tableGroup2.Name = "tableGroup1";
            tableGroup2.ReportItem = this.textBox10;
            tableGroup3.Name = "tableGroup2";
            tableGroup3.ReportItem = this.textBox16;
            tableGroup4.Name = "group5";
            tableGroup4.ReportItem = this.textBox17;
            tableGroup5.Name = "group6";
            tableGroup5.ReportItem = this.textBox19;
            tableGroup6.Name = "group7";
            tableGroup6.ReportItem = this.textBox21;
            this.cylinderTable.ColumnGroups.Add(tableGroup1);
            this.cylinderTable.ColumnGroups.Add(tableGroup2);
            this.cylinderTable.ColumnGroups.Add(tableGroup3);
            this.cylinderTable.ColumnGroups.Add(tableGroup4);
            this.cylinderTable.ColumnGroups.Add(tableGroup5);
            this.cylinderTable.ColumnGroups.Add(tableGroup6);
            this.cylinderTable.ColumnHeadersPrintOnEveryPage = true;
            this.cylinderTable.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel11,
            this.textBox12,
            this.textBox13,
            this.textBox18,
            this.textBox20,
            this.textBox22,
            this.textBox11,
            this.textBox10,
            this.textBox16,
            this.textBox17,
            this.textBox19,
            this.textBox21});
            this.cylinderTable.KeepTogether = false;
            this.cylinderTable.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1D), Telerik.Reporting.Drawing.Unit.Cm(1.1D));
            this.cylinderTable.Name = "cylinderTable";
            tableGroup7.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup7.Name = "detailTableGroup";
            this.cylinderTable.RowGroups.Add(tableGroup7);
            this.cylinderTable.RowHeadersPrintOnEveryPage = true;
            this.cylinderTable.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.006D), Telerik.Reporting.Drawing.Unit.Cm(1.215D));
            this.cylinderTable.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            // 
            // textBox12
            // 
            formattingRule10.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule10.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule10.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule10.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule10.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule10.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule10.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule10.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Point(0D);
            formattingRule10.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            this.textBox12.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule10});
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.438D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.textBox12.Style.Font.Bold = true;
            this.textBox12.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox12.Value = "= Fields.Name";
            // 
            // textBox13
            // 
            formattingRule11.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule11.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule11.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule11.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule11.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule11.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule11.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule11.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Point(0D);
            formattingRule11.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            this.textBox13.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule11});
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.685D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.textBox13.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox13.Value = "= Fields.Marking";
            // 
            // textBox18
            // 
            formattingRule12.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule12.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule12.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule12.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule12.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule12.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule12.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule12.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Point(0D);
            formattingRule12.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            this.textBox18.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule12});
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.566D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.textBox18.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox18.StyleName = "";
            this.textBox18.Value = "=Fields.Model";
            // 
            // textBox20
            // 
            formattingRule13.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule13.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule13.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule13.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule13.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule13.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule13.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule13.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Point(0D);
            formattingRule13.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            this.textBox20.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule13});
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.566D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.textBox20.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox20.StyleName = "";
            this.textBox20.Value = "=Fields.Length";
            // 
            // textBox22
            // 
            formattingRule14.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule14.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule14.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule14.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule14.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule14.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule14.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule14.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Point(0D);
            formattingRule14.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            this.textBox22.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.566D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.textBox22.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox22.StyleName = "";
            this.textBox22.Value = "=Fields.Location";
            // 
            // panel11
            // 
            formattingRule15.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule15.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule15.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule15.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule15.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule15.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule15.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule15.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            this.panel11.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.panel11.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pictureBox5,
            this.pictureBox8,
            this.pictureBox4});
            this.panel11.Name = "panel11";
            this.panel11.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.184D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.panel11.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            this.panel11.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel11.Style.BorderColor.Right = System.Drawing.Color.Silver;
            this.panel11.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel11.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // pictureBox5
            // 
            formattingRule16.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            formattingRule16.Style.Visible = false;
            this.pictureBox5.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.pictureBox5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.037D), Telerik.Reporting.Drawing.Unit.Cm(0.09D));
            this.pictureBox5.MimeType = "image/png";
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox5.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox5.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox5.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox5.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox5.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox5.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox5.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox5.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox5.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox5.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox5.Value = ((object)(resources.GetObject("pictureBox5.Value")));
            // 
            // pictureBox8
            // 
            formattingRule17.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            formattingRule17.Style.Visible = false;
            this.pictureBox8.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.pictureBox8.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.403D), Telerik.Reporting.Drawing.Unit.Cm(0.09D));
            this.pictureBox8.MimeType = "image/png";
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox8.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox8.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox8.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox8.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox8.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox8.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox8.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox8.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox8.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox8.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox8.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox8.Value = ((object)(resources.GetObject("pictureBox8.Value")));
            // 
            // pictureBox4
            // 
            formattingRule18.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Type)", Telerik.Reporting.FilterOperator.Equal, "Double"));
            formattingRule18.Style.Visible = false;
            this.pictureBox4.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule18});
            this.pictureBox4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.213D), Telerik.Reporting.Drawing.Unit.Cm(0.09D));
            this.pictureBox4.MimeType = "image/png";
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox4.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox4.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox4.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox4.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox4.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox4.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox4.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox4.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox4.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox4.Value = ((object)(resources.GetObject("pictureBox4.Value")));
            // 
            // groupHeaderSection
            // 
            this.groupHeaderSection.Height = Telerik.Reporting.Drawing.Unit.Cm(0.01D);
            this.groupHeaderSection.Name = "groupHeaderSection";
            // 
            // groupFooterSection1
            // 
            this.groupFooterSection1.CanShrink = true;
            this.groupFooterSection1.Height = Telerik.Reporting.Drawing.Unit.Cm(2.696D);
            this.groupFooterSection1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel6});
            this.groupFooterSection1.KeepTogether = false;
            this.groupFooterSection1.Name = "groupFooterSection1";
            this.groupFooterSection1.PageBreak = Telerik.Reporting.PageBreak.None;
            // 
            // panel6
            // 
            this.panel6.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.keysTextbox,
            this.keyTable});
            this.panel6.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.196D));
            this.panel6.Name = "panel6";
            this.panel6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.301D), Telerik.Reporting.Drawing.Unit.Cm(2.2D));
            // 
            // keysTextbox
            // 
            this.keysTextbox.KeepTogether = false;
            this.keysTextbox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.126D), Telerik.Reporting.Drawing.Unit.Cm(0.296D));
            this.keysTextbox.Name = "keysTextbox";
            this.keysTextbox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.524D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.keysTextbox.Style.Font.Bold = true;
            this.keysTextbox.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.keysTextbox.Value = "=Fields.KeysLabel";
            // 
            // keyTable
            // 
            this.keyTable.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "=Fields.Keys"));
            this.keyTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.149D)));
            this.keyTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.436D)));
            this.keyTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.591D)));
            this.keyTable.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Pixel(19.99D)));
            this.keyTable.Body.SetCellContent(0, 0, this.panel10);
            this.keyTable.Body.SetCellContent(0, 2, this.textBox8);
            this.keyTable.Body.SetCellContent(0, 1, this.textBox6);
            tableGroup8.Name = "tableGroup";
            tableGroup8.ReportItem = this.textBox3;
            tableGroup9.Name = "tableGroup1";
            tableGroup9.ReportItem = this.textBox4;
            tableGroup10.Name = "tableGroup2";
            tableGroup10.ReportItem = this.textBox5;
            this.keyTable.ColumnGroups.Add(tableGroup8);
            this.keyTable.ColumnGroups.Add(tableGroup9);
            this.keyTable.ColumnGroups.Add(tableGroup10);
            this.keyTable.ColumnHeadersPrintOnEveryPage = true;
            this.keyTable.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel10,
            this.textBox6,
            this.textBox8,
            this.textBox3,
            this.textBox4,
            this.textBox5});
            this.keyTable.KeepTogether = false;
            this.keyTable.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.126D), Telerik.Reporting.Drawing.Unit.Cm(1.096D));
            this.keyTable.Name = "keyTable";
            tableGroup11.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup11.Name = "detailTableGroup";
            this.keyTable.RowGroups.Add(tableGroup11);
            this.keyTable.RowHeadersPrintOnEveryPage = true;
            this.keyTable.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.175D), Telerik.Reporting.Drawing.Unit.Cm(1.102D));
            this.keyTable.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            // 
            // panel10
            // 
            formattingRule19.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule19.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule19.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule19.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule19.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule19.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule19.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule19.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Point(0D);
            formattingRule19.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule19.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(0D);
            this.panel10.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule19});
            this.panel10.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pictureBox3,
            this.pictureBox7});
            this.panel10.Name = "panel10";
            this.panel10.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.149D), Telerik.Reporting.Drawing.Unit.Pixel(20D));
            this.panel10.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            this.panel10.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel10.Style.BorderColor.Right = System.Drawing.Color.Silver;
            this.panel10.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel10.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.175D), Telerik.Reporting.Drawing.Unit.Cm(0.127D));
            this.pictureBox3.MimeType = "image/png";
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox3.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox3.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox3.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox3.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox3.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox3.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox3.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox3.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox3.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox3.Value = ((object)(resources.GetObject("pictureBox3.Value")));
            // 
            // pictureBox7
            // 
            formattingRule20.Filters.Add(new Telerik.Reporting.Filter("=Fields.HasBluetooth", Telerik.Reporting.FilterOperator.Equal, "False"));
            formattingRule20.Style.Visible = false;
            this.pictureBox7.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule20});
            this.pictureBox7.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.498D), Telerik.Reporting.Drawing.Unit.Cm(0.127D));
            this.pictureBox7.MimeType = "image/png";
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.3D), Telerik.Reporting.Drawing.Unit.Cm(0.3D));
            this.pictureBox7.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox7.Style.BorderColor.Bottom = System.Drawing.Color.Black;
            this.pictureBox7.Style.BorderColor.Right = System.Drawing.Color.Gray;
            this.pictureBox7.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox7.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.pictureBox7.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox7.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox7.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox7.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Cm(0D);
            this.pictureBox7.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.pictureBox7.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.pictureBox7.Value = ((object)(resources.GetObject("pictureBox7.Value")));
            // 
            // textBox8
            // 
            formattingRule21.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule21.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule21.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule21.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule21.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule21.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule21.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule21.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            this.textBox8.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule21});
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.591D), Telerik.Reporting.Drawing.Unit.Pixel(19.99D));
            this.textBox8.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox8.Value = "= Fields.Marking";
            // 
            // textBox6
            // 
            formattingRule22.Filters.Add(new Telerik.Reporting.Filter("= RowNumber ()% 2", Telerik.Reporting.FilterOperator.Equal, "0"));
            formattingRule22.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            formattingRule22.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            formattingRule22.Style.BorderColor.Top = System.Drawing.Color.Silver;
            formattingRule22.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule22.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            formattingRule22.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule22.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Point(0D);
            formattingRule22.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Point(0.1D);
            formattingRule22.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(0D);
            this.textBox6.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule22});
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.436D), Telerik.Reporting.Drawing.Unit.Pixel(19.99D));
            this.textBox6.Style.Font.Bold = true;
            this.textBox6.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox6.Value = "= Fields.Name";
            // 
            // groupHeaderSection1
            // 
            this.groupHeaderSection1.Height = Telerik.Reporting.Drawing.Unit.Cm(0.01D);
            this.groupHeaderSection1.Name = "groupHeaderSection1";
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = Telerik.Reporting.Drawing.Unit.Cm(2.1D);
            this.pageHeaderSection1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.locakchartReportLabel,
            this.date,
            this.reseller,
            this.systemIdLabel,
            this.systemId,
            this.customerNameLabel,
            this.customerName});
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // locakchartReportLabel
            // 
            this.locakchartReportLabel.Anchoring = Telerik.Reporting.AnchoringStyles.Top | Telerik.Reporting.AnchoringStyles.Left;
            this.locakchartReportLabel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1D), Telerik.Reporting.Drawing.Unit.Cm(0.1D));
            this.locakchartReportLabel.Name = "locakchartReportLabel";
            this.locakchartReportLabel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.9D), Telerik.Reporting.Drawing.Unit.Cm(0.528D));
            this.locakchartReportLabel.Style.Font.Bold = true;
            this.locakchartReportLabel.Style.Font.Name = "Verdana";
            this.locakchartReportLabel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.locakchartReportLabel.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.locakchartReportLabel.Value = "=Fields.Title";
            // 
            // date
            // 
            this.date.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.011D), Telerik.Reporting.Drawing.Unit.Cm(0.111D));
            this.date.Name = "date";
            this.date.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.date.Style.Font.Name = "Verdana";
            this.date.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.date.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.date.Value = "=Fields.Date";
            // 
            // reseller
            // 
            this.reseller.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1D), Telerik.Reporting.Drawing.Unit.Cm(0.673D));
            this.reseller.Name = "reseller";
            this.reseller.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(8.4D), Telerik.Reporting.Drawing.Unit.Cm(0.497D));
            this.reseller.Style.Font.Bold = true;
            this.reseller.Style.Font.Name = "Verdana";
            this.reseller.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.reseller.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.reseller.Value = "=Fields.Reseller";
            // 
            // systemIdLabel
            // 
            this.systemIdLabel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1D), Telerik.Reporting.Drawing.Unit.Cm(1.197D));
            this.systemIdLabel.Name = "systemIdLabel";
            this.systemIdLabel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.179D), Telerik.Reporting.Drawing.Unit.Cm(0.403D));
            this.systemIdLabel.Style.Font.Bold = true;
            this.systemIdLabel.Style.Font.Name = "Verdana";
            this.systemIdLabel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.systemIdLabel.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.systemIdLabel.Value = "=Fields.SystemLabel";
            // 
            // systemId
            // 
            this.systemId.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(3.4D), Telerik.Reporting.Drawing.Unit.Cm(1.197D));
            this.systemId.Name = "systemId";
            this.systemId.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8D), Telerik.Reporting.Drawing.Unit.Cm(0.403D));
            this.systemId.Style.Font.Bold = false;
            this.systemId.Style.Font.Name = "Verdana";
            this.systemId.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.systemId.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.systemId.Value = "=Fields.System";
            // 
            // customerNameLabel
            // 
            this.customerNameLabel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1D), Telerik.Reporting.Drawing.Unit.Cm(1.6D));
            this.customerNameLabel.Name = "customerNameLabel";
            this.customerNameLabel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.159D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.customerNameLabel.Style.Font.Bold = true;
            this.customerNameLabel.Style.Font.Name = "Verdana";
            this.customerNameLabel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.customerNameLabel.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.customerNameLabel.Value = "=Fields.CustomerLabel";
            // 
            // customerName
            // 
            this.customerName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(3.4D), Telerik.Reporting.Drawing.Unit.Cm(1.6D));
            this.customerName.Name = "customerName";
            this.customerName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.9D), Telerik.Reporting.Drawing.Unit.Cm(0.5D));
            this.customerName.Style.Font.Bold = false;
            this.customerName.Style.Font.Name = "Verdana";
            this.customerName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.customerName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.customerName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.customerName.Value = "=Fields.Customer";
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Cm(7.9D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.chartOuterTable});
            this.detail.KeepTogether = false;
            this.detail.Name = "detail";
            this.detail.PageBreak = Telerik.Reporting.PageBreak.After;
            this.detail.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.detail.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // chartOuterTable
            // 
            this.chartOuterTable.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "=Fields.Accesses"));
            this.chartOuterTable.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Pixel(407.89D)));
            this.chartOuterTable.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Pixel(274.54D)));
            this.chartOuterTable.Body.SetCellContent(0, 0, this.panel9);
            tableGroup12.Name = "tableGroup";
            tableGroup12.ReportItem = this.textBox23;
            this.chartOuterTable.ColumnGroups.Add(tableGroup12);
            this.chartOuterTable.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel9,
            this.textBox23});
            this.chartOuterTable.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.1D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.chartOuterTable.Name = "chartOuterTable";
            tableGroup13.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup13.Name = "detailTableGroup";
            this.chartOuterTable.RowGroups.Add(tableGroup13);
            this.chartOuterTable.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.792D), Telerik.Reporting.Drawing.Unit.Cm(7.574D));
            // 
            // panel9
            // 
            this.panel9.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.chartCrosstab});
            this.panel9.Name = "panel9";
            this.panel9.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Pixel(407.89D), Telerik.Reporting.Drawing.Unit.Pixel(274.53D));
            // 
            // chartCrosstab
            // 
            this.chartCrosstab.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "=Fields.Accesses"));
            this.chartCrosstab.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(0.841D)));
            this.chartCrosstab.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.51D)));
            this.chartCrosstab.Body.SetCellContent(0, 0, this.panel4);
            tableGroup16.Name = "group10";
            tableGroup16.ReportItem = this.panel3;
            tableGroup15.ChildGroups.Add(tableGroup16);
            tableGroup15.Name = "group9";
            tableGroup15.ReportItem = this.textBox2;
            tableGroup14.ChildGroups.Add(tableGroup15);
            tableGroup14.Name = "group8";
            tableGroup14.ReportItem = this.textBox1;
            this.chartCrosstab.ColumnGroups.Add(tableGroup14);
            this.chartCrosstab.ColumnHeadersPrintOnEveryPage = true;
            this.chartCrosstab.Corner.SetCellContent(0, 0, this.panel1, 2, 3);
            this.chartCrosstab.Corner.SetCellContent(2, 0, this.textBox33);
            this.chartCrosstab.Corner.SetCellContent(2, 1, this.textBox35);
            this.chartCrosstab.Corner.SetCellContent(2, 2, this.textBox36);
            this.chartCrosstab.Corner.SetCellContent(2, 3, this.textBox37);
            this.chartCrosstab.Corner.SetCellContent(1, 3, this.textBox38);
            this.chartCrosstab.Corner.SetCellContent(0, 3, this.textBox41);
            this.chartCrosstab.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panel1,
            this.textBox41,
            this.textBox38,
            this.textBox33,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.panel4,
            this.textBox1,
            this.textBox2,
            this.panel3,
            this.panel13,
            this.panel14,
            this.panel5,
            this.panel8,
            this.keyTypePanel,
            this.textBox24,
            this.textBox9,
            this.textBox32});
            this.chartCrosstab.KeepTogether = false;
            this.chartCrosstab.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.129D));
            this.chartCrosstab.Name = "chartCrosstab";
            tableGroup20.Name = "group12";
            tableGroup20.ReportItem = this.textBox32;
            tableGroup19.ChildGroups.Add(tableGroup20);
            tableGroup19.Name = "group11";
            tableGroup19.ReportItem = this.textBox9;
            tableGroup18.ChildGroups.Add(tableGroup19);
            tableGroup18.Name = "group4";
            tableGroup18.ReportItem = this.textBox24;
            tableGroup17.ChildGroups.Add(tableGroup18);
            tableGroup17.Name = "chartMainRowGroup";
            tableGroup17.ReportItem = this.keyTypePanel;
            this.chartCrosstab.RowGroups.Add(tableGroup17);
            this.chartCrosstab.RowHeadersPrintOnEveryPage = true;
            this.chartCrosstab.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.593D), Telerik.Reporting.Drawing.Unit.Cm(7.135D));
            this.chartCrosstab.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.chartCrosstab.Style.Visible = true;
            this.chartCrosstab.StyleName = "Normal.TableNormal";
            // 
            // panel4
            // 
            formattingRule23.Filters.Add(new Telerik.Reporting.Filter("=Fields.Key.Highlighted", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule23.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.panel4.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule23});
            this.panel4.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shape3,
            this.shape4,
            this.shape5});
            this.panel4.Name = "panel4";
            this.panel4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.841D), Telerik.Reporting.Drawing.Unit.Cm(0.51D));
            this.panel4.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            this.panel4.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel4.Style.BorderColor.Right = System.Drawing.Color.Silver;
            this.panel4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel4.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel4.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // shape3
            // 
            formattingRule24.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Cylinder.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            formattingRule24.Style.Visible = false;
            formattingRule25.Filters.Add(new Telerik.Reporting.Filter("CStr(Fields.AccessSideA)", Telerik.Reporting.FilterOperator.Equal, "CylinderOnly"));
            formattingRule25.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            formattingRule26.Filters.Add(new Telerik.Reporting.Filter("CStr(Fields.AccessSideA)", Telerik.Reporting.FilterOperator.Equal, "Full"));
            formattingRule26.Style.BackgroundColor = System.Drawing.Color.Black;
            this.shape3.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule24,
            formattingRule25,
            formattingRule26});
            this.shape3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.115D), Telerik.Reporting.Drawing.Unit.Cm(0.029D));
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = accessShape1;
            this.shape3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.303D), Telerik.Reporting.Drawing.Unit.Cm(0.45D));
            this.shape3.Style.BackgroundColor = System.Drawing.Color.White;
            this.shape3.Style.BorderColor.Default = System.Drawing.Color.DimGray;
            this.shape3.Style.Color = System.Drawing.Color.DimGray;
            this.shape3.Style.LineColor = System.Drawing.Color.DimGray;
            this.shape3.Style.LineStyle = Telerik.Reporting.Drawing.LineStyle.Solid;
            this.shape3.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // shape4
            // 
            formattingRule27.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Cylinder.Type)", Telerik.Reporting.FilterOperator.Equal, "Single"));
            formattingRule27.Style.Visible = false;
            formattingRule28.Filters.Add(new Telerik.Reporting.Filter("CStr(Fields.AccessSideBOrNone)", Telerik.Reporting.FilterOperator.Equal, "CylinderOnly"));
            formattingRule28.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            formattingRule29.Filters.Add(new Telerik.Reporting.Filter("CStr(Fields.AccessSideBOrNone)", Telerik.Reporting.FilterOperator.Equal, "Full"));
            formattingRule29.Style.BackgroundColor = System.Drawing.Color.Black;
            this.shape4.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule27,
            formattingRule28,
            formattingRule29});
            this.shape4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.435D), Telerik.Reporting.Drawing.Unit.Cm(0.029D));
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = accessShape2;
            this.shape4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.303D), Telerik.Reporting.Drawing.Unit.Cm(0.45D));
            this.shape4.Style.BackgroundColor = System.Drawing.Color.White;
            this.shape4.Style.BorderColor.Default = System.Drawing.Color.DimGray;
            this.shape4.Style.Color = System.Drawing.Color.DimGray;
            this.shape4.Style.LineColor = System.Drawing.Color.DimGray;
            this.shape4.Style.LineStyle = Telerik.Reporting.Drawing.LineStyle.Solid;
            this.shape4.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // shape5
            // 
            formattingRule30.Filters.Add(new Telerik.Reporting.Filter("= CStr(Fields.Cylinder.Type)", Telerik.Reporting.FilterOperator.NotEqual, "Single"));
            formattingRule30.Style.Visible = false;
            formattingRule31.Filters.Add(new Telerik.Reporting.Filter("CStr(Fields.AccessSideA)", Telerik.Reporting.FilterOperator.Equal, "CylinderOnly"));
            formattingRule31.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            formattingRule32.Filters.Add(new Telerik.Reporting.Filter("CStr(Fields.AccessSideA)", Telerik.Reporting.FilterOperator.Equal, "Full"));
            formattingRule32.Style.BackgroundColor = System.Drawing.Color.Black;
            this.shape5.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule30,
            formattingRule31,
            formattingRule32});
            this.shape5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.201D), Telerik.Reporting.Drawing.Unit.Cm(0.029D));
            this.shape5.Name = "shape5";
            this.shape5.ShapeType = accessShape3;
            this.shape5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.45D), Telerik.Reporting.Drawing.Unit.Cm(0.45D));
            this.shape5.Style.BackgroundColor = System.Drawing.Color.White;
            this.shape5.Style.BorderColor.Default = System.Drawing.Color.DimGray;
            this.shape5.Style.Color = System.Drawing.Color.DimGray;
            this.shape5.Style.LineColor = System.Drawing.Color.DimGray;
            this.shape5.Style.LineStyle = Telerik.Reporting.Drawing.LineStyle.Solid;
            this.shape5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.shape5.Style.Visible = true;
            // 
            // panel1
            // 
            this.panel1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox31,
            this.textBox29,
            this.shape2,
            this.shape1,
            this.textBox40});
            this.panel1.Name = "panel1";
            this.panel1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.093D), Telerik.Reporting.Drawing.Unit.Cm(5.799D));
            // 
            // textBox31
            // 
            this.textBox31.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(1.692D), Telerik.Reporting.Drawing.Unit.Cm(2.385D));
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.266D), Telerik.Reporting.Drawing.Unit.Cm(0.45D));
            this.textBox31.Style.Font.Bold = false;
            this.textBox31.Style.Font.Name = "Verdana";
            this.textBox31.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.textBox31.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox31.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.CylinderAccessLabel";
            // 
            // textBox29
            // 
            this.textBox29.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(1.692D), Telerik.Reporting.Drawing.Unit.Cm(3.005D));
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.266D), Telerik.Reporting.Drawing.Unit.Cm(0.45D));
            this.textBox29.Style.Font.Bold = false;
            this.textBox29.Style.Font.Name = "Verdana";
            this.textBox29.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.textBox29.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox29.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.FullAccessLabel";
            // 
            // shape2
            // 
            this.shape2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(1.192D), Telerik.Reporting.Drawing.Unit.Cm(2.385D));
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = accessShape4;
            this.shape2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.45D), Telerik.Reporting.Drawing.Unit.Cm(0.45D));
            this.shape2.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.shape2.Style.BorderColor.Default = System.Drawing.Color.DimGray;
            this.shape2.Style.Color = System.Drawing.Color.DimGray;
            this.shape2.Style.LineStyle = Telerik.Reporting.Drawing.LineStyle.Solid;
            this.shape2.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // shape1
            // 
            this.shape1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(1.192D), Telerik.Reporting.Drawing.Unit.Cm(3.005D));
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = accessShape5;
            this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.45D), Telerik.Reporting.Drawing.Unit.Cm(0.45D));
            this.shape1.Style.BackgroundColor = System.Drawing.Color.Black;
            this.shape1.Style.BorderColor.Default = System.Drawing.Color.DimGray;
            this.shape1.Style.Color = System.Drawing.Color.DimGray;
            this.shape1.Style.LineColor = System.Drawing.Color.DimGray;
            this.shape1.Style.LineStyle = Telerik.Reporting.Drawing.LineStyle.Solid;
            this.shape1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // textBox40
            // 
            this.textBox40.CanGrow = false;
            this.textBox40.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(1.192D), Telerik.Reporting.Drawing.Unit.Cm(1.361D));
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.071D), Telerik.Reporting.Drawing.Unit.Cm(0.6D));
            this.textBox40.Style.Font.Bold = true;
            this.textBox40.Style.Font.Name = "Verdana";
            this.textBox40.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.textBox40.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox40.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.LegendLabel";
            // 
            // textBox33
            // 
            this.textBox33.KeepTogether = false;
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.113D), Telerik.Reporting.Drawing.Unit.Cm(0.826D));
            this.textBox33.Style.Font.Bold = false;
            this.textBox33.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox33.StyleName = "";
            this.textBox33.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.TypeLabel";
            // 
            // textBox35
            // 
            this.textBox35.KeepTogether = false;
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.474D), Telerik.Reporting.Drawing.Unit.Cm(0.826D));
            this.textBox35.Style.Font.Bold = false;
            this.textBox35.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox35.StyleName = "";
            this.textBox35.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.KeyNameLabel";
            // 
            // textBox36
            // 
            this.textBox36.KeepTogether = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.506D), Telerik.Reporting.Drawing.Unit.Cm(0.826D));
            this.textBox36.Style.Font.Bold = false;
            this.textBox36.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Mm(2D);
            this.textBox36.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox36.StyleName = "";
            this.textBox36.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.MarkingLabel";
            // 
            // textBox37
            // 
            this.textBox37.Angle = 270D;
            this.textBox37.CanShrink = true;
            this.textBox37.KeepTogether = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.659D), Telerik.Reporting.Drawing.Unit.Cm(0.826D));
            this.textBox37.Style.Font.Bold = false;
            this.textBox37.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox37.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox37.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.TypeLabel";
            // 
            // textBox38
            // 
            this.textBox38.Angle = 270D;
            this.textBox38.KeepTogether = false;
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.659D), Telerik.Reporting.Drawing.Unit.Cm(2.881D));
            this.textBox38.Style.Font.Bold = false;
            this.textBox38.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Cm(0.3D);
            this.textBox38.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox38.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.CylinderNameLabel";
            // 
            // textBox41
            // 
            this.textBox41.Angle = 270D;
            this.textBox41.KeepTogether = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.659D), Telerik.Reporting.Drawing.Unit.Cm(2.918D));
            this.textBox41.Style.Font.Bold = false;
            this.textBox41.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Mm(2D);
            this.textBox41.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox41.Value = "= ReportItem.Parent.Parent.Parent.Parent.DataObject.MarkingLabel";
            // 
            // panel13
            // 
            this.panel13.Name = "panel13";
            this.panel13.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Pixel(32.54D), Telerik.Reporting.Drawing.Unit.Cm(0.908D));
            this.panel13.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel13.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel13.Style.BorderStyle.Left = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel13.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel13.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // panel14
            // 
            this.panel14.Name = "panel14";
            this.panel14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Pixel(55.05D), Telerik.Reporting.Drawing.Unit.Cm(0.908D));
            this.panel14.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel14.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel14.Style.BorderStyle.Left = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel14.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel14.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // panel5
            // 
            this.panel5.BookmarkId = "";
            this.panel5.Name = "panel5";
            this.panel5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Pixel(32.54D), Telerik.Reporting.Drawing.Unit.Pixel(33.22D));
            this.panel5.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel5.Style.BorderColor.Bottom = System.Drawing.Color.Silver;
            this.panel5.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel5.Style.BorderColor.Top = System.Drawing.Color.Silver;
            this.panel5.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel5.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel5.Style.BorderStyle.Left = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel5.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel5.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            this.panel5.Style.BorderWidth.Bottom = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.panel5.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            this.panel5.Style.BorderWidth.Top = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // panel8
            // 
            this.panel8.BookmarkId = "";
            this.panel8.Name = "panel8";
            this.panel8.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Pixel(55.05D), Telerik.Reporting.Drawing.Unit.Pixel(33.22D));
            this.panel8.Style.BorderColor.Default = System.Drawing.Color.Silver;
            this.panel8.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel8.Style.BorderStyle.Left = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel8.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.panel8.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Mm(0.1D);
            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = Telerik.Reporting.Drawing.Unit.Cm(0.484D);
            this.pageFooterSection1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox14});
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // textBox14
            // 
            this.textBox14.CanGrow = true;
            this.textBox14.Docking = Telerik.Reporting.DockingStyle.Fill;
            this.textBox14.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(21.1D), Telerik.Reporting.Drawing.Unit.Cm(0.484D));
            this.textBox14.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.textBox14.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox14.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox14.Value = "= PageNumber";
            // 
            // textBox7
            // 
            this.textBox7.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(25.7D), Telerik.Reporting.Drawing.Unit.Cm(3.2D));
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3D), Telerik.Reporting.Drawing.Unit.Cm(0.6D));
            this.textBox7.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox7.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox7.Value = "=PageNumber";
            // 
            // LockchartReport
            // 
            group1.GroupFooter = this.groupFooterSection;
            group1.GroupHeader = this.groupHeaderSection;
            group1.Name = "group";
            group2.GroupFooter = this.groupFooterSection1;
            group2.GroupHeader = this.groupHeaderSection1;
            group2.Name = "group1";
            this.Groups.AddRange(new Telerik.Reporting.Group[] {
            group1,
            group2});
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.groupHeaderSection,
            this.groupFooterSection,
            this.groupHeaderSection1,
            this.groupFooterSection1,
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1});
            this.Name = "Lockchart";
            this.PageSettings.ColumnCount = 1;
            this.PageSettings.ContinuousPaper = false;
            this.PageSettings.Landscape = true;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Mm(5D), Telerik.Reporting.Drawing.Unit.Mm(5D), Telerik.Reporting.Drawing.Unit.Mm(5D), Telerik.Reporting.Drawing.Unit.Mm(5D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.PageSettings.PaperSize = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Mm(205D), Telerik.Reporting.Drawing.Unit.Mm(290D));
            styleRule1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2D);
            styleRule1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1});
            this.Width = Telerik.Reporting.Drawing.Unit.Cm(21.1D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        private PageHeaderSection pageHeaderSection1;
        private DetailSection detail;
        private PageFooterSection pageFooterSection1;
        private TextBox locakchartReportLabel;
        private TextBox date;
        private TextBox reseller;
        private TextBox systemIdLabel;
        private TextBox systemId;
        private TextBox customerNameLabel;
        private TextBox customerName;
        private TextBox textBox14;
        private GroupHeaderSection groupHeaderSection;
        private GroupFooterSection groupFooterSection;
        private GroupHeaderSection groupHeaderSection1;
        private GroupFooterSection groupFooterSection1;
        private Panel panel6;
        private TextBox keysTextbox;
        private Table keyTable;
        private Panel panel10;
        private PictureBox pictureBox3;
        private PictureBox pictureBox7;
        private TextBox textBox8;
        private TextBox textBox6;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private Panel panel7;
        private TextBox textBox15;
        private Table cylinderTable;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox18;
        private TextBox textBox20;
        private TextBox textBox22;
        private Panel panel11;
        private PictureBox pictureBox5;
        private PictureBox pictureBox8;
        private PictureBox pictureBox4;
        private TextBox textBox11;
        private TextBox textBox10;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox19;
        private TextBox textBox21;
        private TextBox textBox7;
        private Table chartOuterTable;
        private Panel panel9;
        public Crosstab chartCrosstab;
        private Panel panel4;
        private Shape shape3;
        private Shape shape4;
        private Shape shape5;
        private Panel panel3;
        private PictureBox doubleCylinderPicture2;
        private PictureBox doubleCylinderPicture1;
        private PictureBox pictureBox2;
        private TextBox textBox2;
        private TextBox textBox1;
        private Panel panel1;
        private TextBox textBox32;
        private TextBox textBox9;
        private TextBox textBox24;
        private Panel keyTypePanel;
        private Panel panel2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox6;
        private TextBox textBox31;
        private TextBox textBox29;
        private Shape shape2;
        private Shape shape1;
        private TextBox textBox40;
        private TextBox textBox33;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox textBox41;
        private TextBox textBox23;
        private Panel panel13;
        private Panel panel14;
        private Panel panel5;
        private Panel panel8;

        #region IRenderedReportSource

        private readonly LockchartDataGenerator _generator;
        private readonly IReportPrinter _reportPrinter;
        private readonly IMessageManager _messageManager;
        private readonly IPrinterDialog _printerDialog;
        public event EventHandler Rendering;
        public event EventHandler Rendered;

        #endregion
            /// <summary>
            /// Initializes a new instance of the <see cref="LockchartReport"/> class.
            /// </summary>
            /// <param name="generator">Lockchart data generator</param>
            /// <param name="reportPrinter"/>
            /// <param name="messageManager"/>
            /// <param name="printerDialog"/>
            public LockchartReport(
            LockchartDataGenerator generator,
            IReportPrinter reportPrinter,
            IMessageManager messageManager,
            IPrinterDialog printerDialog)
            : this()
            {
                _generator = generator;
                _reportPrinter = reportPrinter;
                _messageManager = messageManager;
                _printerDialog = printerDialog;
                SubscribeToMessages();
                InitGroups();
            }

            private ChartReport LockchartDataSource
            {
                set
                {
                    DataSource = value;
                    keyTable.DataSource = value;
                    cylinderTable.DataSource = value;
                    chartOuterTable.DataSource = value;
                }
            }

            private void InitGroups()
            {
                foreach (TableGroup group in chartCrosstab.ColumnGroups)
                {
                    SetGrouping(group, "=Fields.Cylinder.Id", "=Fields.CylinderOrderId");
                }

            foreach (TableGroup group in chartCrosstab.RowGroups)
                {
                    SetGrouping(group, "=Fields.Key.Id", "=Fields.KeyOrderId");
                }

                foreach (TableGroup group in chartOuterTable.RowGroups)
                {
                    group.PageBreak = PageBreak.After;
                }

            }
            protected override void OnNeedDataSource(object sender, EventArgs e)
            {
                base.OnNeedDataSource(sender, e);
                OnRenderingStarted();
                var lockchartData = _generator.Generate();
                LockchartDataSource = lockchartData;
                _reportPrinter.PrintToPdf(this);
                OnRenderingFinished();
            }

        private void OnRenderingFinished()
        {
            this.Rendered?.Invoke(this, EventArgs.Empty);
        }

        private void OnRenderingStarted()
        {
            this.Rendering?.Invoke(this, EventArgs.Empty);
        }

        private static void SetGrouping(TableGroup group, string grouping, string sorting)
        {
            group.ReportItem.StyleName = "Normal.TableGroup";
            group.Groupings.Add(new Grouping(grouping));
            group.Sortings.Add(new Sorting(sorting));
        }

        private void SubscribeToMessages()
        {
            _messageManager.Subscribe<FixedReportPrintMessage>(OnFixedReportPrint);
            _messageManager.Subscribe<CloseViewMessage>(OnCloseView);
        }

        private void OnCloseView(CloseViewMessage msg)
        {
            _messageManager.Unsubscribe<FixedReportPrintMessage>(OnFixedReportPrint);
            _messageManager.Unsubscribe<CloseViewMessage>(OnCloseView);
        }

        private void OnFixedReportPrint(FixedReportPrintMessage msg)
        {
            var settings = (System.Drawing.Printing.PrinterSettings)_printerDialog.ShowDialog();
            if (settings != null)
            {
                OnRenderingStarted();
                _reportPrinter.PrintOnStandardPrinter(this, settings);
                OnRenderingFinished();
            }
        }
    }
}
