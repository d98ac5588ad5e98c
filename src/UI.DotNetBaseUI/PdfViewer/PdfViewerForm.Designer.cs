using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace UI.DotNetBaseUI.PdfViewer
{
	partial class PdfViewerForm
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
            DisposeStream();
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfViewerForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.pdfFileOpenBarItem1 = new DevExpress.XtraPdfViewer.Bars.PdfFileOpenBarItem();


            this.pdfFileSaveAsBarItem = new DevExpress.XtraPdfViewer.Bars.PdfFileSaveAsBarItem();
            this.pdfFilePrintBarItem = new DevExpress.XtraPdfViewer.Bars.PdfFilePrintBarItem();
            this.pdfFindTextBarItem = new DevExpress.XtraPdfViewer.Bars.PdfFindTextBarItem();
            this.pdfPreviousPageBarItem = new DevExpress.XtraPdfViewer.Bars.PdfPreviousPageBarItem();
            this.pdfNextPageBarItem = new DevExpress.XtraPdfViewer.Bars.PdfNextPageBarItem();
            this.pdfSetPageNumberBarItem = new DevExpress.XtraPdfViewer.Bars.PdfSetPageNumberBarItem();
            this.repositoryItemPageNumberEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPageNumberEdit();
            this.pdfZoomOutBarItem = new DevExpress.XtraPdfViewer.Bars.PdfZoomOutBarItem();
            this.pdfZoomInBarItem = new DevExpress.XtraPdfViewer.Bars.PdfZoomInBarItem();
            this.pdfExactZoomListBarSubItem = new DevExpress.XtraPdfViewer.Bars.PdfExactZoomListBarSubItem();
            this.pdfZoom10CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom10CheckItem();
            this.pdfZoom25CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom25CheckItem();
            this.pdfZoom50CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom50CheckItem();
            this.pdfZoom75CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom75CheckItem();
            this.pdfZoom100CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom100CheckItem();
            this.pdfZoom125CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom125CheckItem();
            this.pdfZoom150CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom150CheckItem();
            this.pdfZoom200CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom200CheckItem();
            this.pdfZoom400CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom400CheckItem();
            this.pdfZoom500CheckItem = new DevExpress.XtraPdfViewer.Bars.PdfZoom500CheckItem();
            this.pdfSetActualSizeZoomModeCheckItem = new DevExpress.XtraPdfViewer.Bars.PdfSetActualSizeZoomModeCheckItem();
            this.pdfSetPageLevelZoomModeCheckItem = new DevExpress.XtraPdfViewer.Bars.PdfSetPageLevelZoomModeCheckItem();
            this.pdfSetFitWidthZoomModeCheckItem = new DevExpress.XtraPdfViewer.Bars.PdfSetFitWidthZoomModeCheckItem();
            this.pdfSetFitVisibleZoomModeCheckItem = new DevExpress.XtraPdfViewer.Bars.PdfSetFitVisibleZoomModeCheckItem();
            this.pdfExportFormDataBarItem1 = new DevExpress.XtraPdfViewer.Bars.PdfExportFormDataBarItem();
            this.pdfImportFormDataBarItem1 = new DevExpress.XtraPdfViewer.Bars.PdfImportFormDataBarItem();
            this.btnPageProp = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintEx = new DevExpress.XtraBars.BarButtonItem();
            this.pdfRibbonPage = new DevExpress.XtraPdfViewer.Bars.PdfRibbonPage();
            this.pdfFileRibbonPageGroup = new DevExpress.XtraPdfViewer.Bars.PdfFileRibbonPageGroup();
            this.pdfFindRibbonPageGroup = new DevExpress.XtraPdfViewer.Bars.PdfFindRibbonPageGroup();
            this.pdfNavigationRibbonPageGroup = new DevExpress.XtraPdfViewer.Bars.PdfNavigationRibbonPageGroup();
            this.pdfZoomRibbonPageGroup = new DevExpress.XtraPdfViewer.Bars.PdfZoomRibbonPageGroup();
            this.pdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
            this.pdfBarController = new DevExpress.XtraPdfViewer.Bars.PdfBarController();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPageNumberEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfBarController)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.pdfFileOpenBarItem1,
            this.pdfFileSaveAsBarItem,
            this.pdfFilePrintBarItem,
            this.pdfFindTextBarItem,
            this.pdfPreviousPageBarItem,
            this.pdfNextPageBarItem,
            this.pdfSetPageNumberBarItem,
            this.pdfZoomOutBarItem,
            this.pdfZoomInBarItem,
            this.pdfExactZoomListBarSubItem,
            this.pdfZoom10CheckItem,
            this.pdfZoom25CheckItem,
            this.pdfZoom50CheckItem,
            this.pdfZoom75CheckItem,
            this.pdfZoom100CheckItem,
            this.pdfZoom125CheckItem,
            this.pdfZoom150CheckItem,
            this.pdfZoom200CheckItem,
            this.pdfZoom400CheckItem,
            this.pdfZoom500CheckItem,
            this.pdfSetActualSizeZoomModeCheckItem,
            this.pdfSetPageLevelZoomModeCheckItem,
            this.pdfSetFitWidthZoomModeCheckItem,
            this.pdfSetFitVisibleZoomModeCheckItem,
            this.pdfExportFormDataBarItem1,
            this.pdfImportFormDataBarItem1,
            this.btnPageProp,
            this.btnPrintEx});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 2;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.pdfRibbonPage});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPageNumberEdit1});
            this.ribbon.Size = new System.Drawing.Size(1188, 147);
            // 
            // pdfFileOpenBarItem1
            // 
            this.pdfFileOpenBarItem1.Id = 1;
            this.pdfFileOpenBarItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.pdfFileOpenBarItem1.Name = "pdfFileOpenBarItem1";
            // 
            // pdfFileSaveAsBarItem
            // 
            this.pdfFileSaveAsBarItem.Caption = "另存";
            this.pdfFileSaveAsBarItem.Id = 2;
            this.pdfFileSaveAsBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfFileSaveAsBarItem.ImageOptions.Image")));
            this.pdfFileSaveAsBarItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfFileSaveAsBarItem.ImageOptions.LargeImage")));
            this.pdfFileSaveAsBarItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.pdfFileSaveAsBarItem.Name = "pdfFileSaveAsBarItem";
            // 
            // pdfFilePrintBarItem
            // 
            this.pdfFilePrintBarItem.Caption = "打印";
            this.pdfFilePrintBarItem.Id = 3;
            this.pdfFilePrintBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfFilePrintBarItem.ImageOptions.Image")));
            this.pdfFilePrintBarItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfFilePrintBarItem.ImageOptions.LargeImage")));
            this.pdfFilePrintBarItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.pdfFilePrintBarItem.Name = "pdfFilePrintBarItem";
            // 
            // pdfFindTextBarItem
            // 
            this.pdfFindTextBarItem.Caption = "查找";
            this.pdfFindTextBarItem.Id = 4;
            this.pdfFindTextBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfFindTextBarItem.ImageOptions.Image")));
            this.pdfFindTextBarItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfFindTextBarItem.ImageOptions.LargeImage")));
            this.pdfFindTextBarItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
            this.pdfFindTextBarItem.Name = "pdfFindTextBarItem";
            // 
            // pdfPreviousPageBarItem
            // 
            this.pdfPreviousPageBarItem.Caption = "上一个";
            this.pdfPreviousPageBarItem.Id = 5;
            this.pdfPreviousPageBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfPreviousPageBarItem.ImageOptions.Image")));
            this.pdfPreviousPageBarItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfPreviousPageBarItem.ImageOptions.LargeImage")));
            this.pdfPreviousPageBarItem.Name = "pdfPreviousPageBarItem";
            // 
            // pdfNextPageBarItem
            // 
            this.pdfNextPageBarItem.Caption = "下一个";
            this.pdfNextPageBarItem.Id = 6;
            this.pdfNextPageBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfNextPageBarItem.ImageOptions.Image")));
            this.pdfNextPageBarItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfNextPageBarItem.ImageOptions.LargeImage")));
            this.pdfNextPageBarItem.Name = "pdfNextPageBarItem";
            // 
            // pdfSetPageNumberBarItem
            // 
            this.pdfSetPageNumberBarItem.Edit = this.repositoryItemPageNumberEdit1;
            this.pdfSetPageNumberBarItem.EditValue = 0;
            this.pdfSetPageNumberBarItem.Enabled = false;
            this.pdfSetPageNumberBarItem.Id = 7;
            this.pdfSetPageNumberBarItem.Name = "pdfSetPageNumberBarItem";
            // 
            // repositoryItemPageNumberEdit1
            // 
            this.repositoryItemPageNumberEdit1.AutoHeight = false;
            this.repositoryItemPageNumberEdit1.LabelFormat = "共 {0}";
            this.repositoryItemPageNumberEdit1.Mask.EditMask = "########;";
            this.repositoryItemPageNumberEdit1.Name = "repositoryItemPageNumberEdit1";
            // 
            // pdfZoomOutBarItem
            // 
            this.pdfZoomOutBarItem.Caption = "缩小";
            this.pdfZoomOutBarItem.Id = 8;
            this.pdfZoomOutBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfZoomOutBarItem.ImageOptions.Image")));
            this.pdfZoomOutBarItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfZoomOutBarItem.ImageOptions.LargeImage")));
            this.pdfZoomOutBarItem.Name = "pdfZoomOutBarItem";
            // 
            // pdfZoomInBarItem
            // 
            this.pdfZoomInBarItem.Caption = "放大";
            this.pdfZoomInBarItem.Id = 9;
            this.pdfZoomInBarItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfZoomInBarItem.ImageOptions.Image")));
            this.pdfZoomInBarItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfZoomInBarItem.ImageOptions.LargeImage")));
            this.pdfZoomInBarItem.Name = "pdfZoomInBarItem";
            // 
            // pdfExactZoomListBarSubItem
            // 
            this.pdfExactZoomListBarSubItem.Caption = "缩放";
            this.pdfExactZoomListBarSubItem.Id = 10;
            this.pdfExactZoomListBarSubItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pdfExactZoomListBarSubItem.ImageOptions.Image")));
            this.pdfExactZoomListBarSubItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pdfExactZoomListBarSubItem.ImageOptions.LargeImage")));
            this.pdfExactZoomListBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom10CheckItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom25CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom50CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom75CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom100CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom125CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom150CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom200CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom400CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfZoom500CheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfSetActualSizeZoomModeCheckItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfSetPageLevelZoomModeCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfSetFitWidthZoomModeCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pdfSetFitVisibleZoomModeCheckItem)});
            this.pdfExactZoomListBarSubItem.Name = "pdfExactZoomListBarSubItem";
            this.pdfExactZoomListBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // pdfZoom10CheckItem
            // 
            this.pdfZoom10CheckItem.Id = 11;
            this.pdfZoom10CheckItem.Name = "pdfZoom10CheckItem";
            // 
            // pdfZoom25CheckItem
            // 
            this.pdfZoom25CheckItem.Id = 12;
            this.pdfZoom25CheckItem.Name = "pdfZoom25CheckItem";
            // 
            // pdfZoom50CheckItem
            // 
            this.pdfZoom50CheckItem.Id = 13;
            this.pdfZoom50CheckItem.Name = "pdfZoom50CheckItem";
            // 
            // pdfZoom75CheckItem
            // 
            this.pdfZoom75CheckItem.Id = 14;
            this.pdfZoom75CheckItem.Name = "pdfZoom75CheckItem";
            // 
            // pdfZoom100CheckItem
            // 
            this.pdfZoom100CheckItem.Id = 15;
            this.pdfZoom100CheckItem.Name = "pdfZoom100CheckItem";
            // 
            // pdfZoom125CheckItem
            // 
            this.pdfZoom125CheckItem.Id = 16;
            this.pdfZoom125CheckItem.Name = "pdfZoom125CheckItem";
            // 
            // pdfZoom150CheckItem
            // 
            this.pdfZoom150CheckItem.Id = 17;
            this.pdfZoom150CheckItem.Name = "pdfZoom150CheckItem";
            // 
            // pdfZoom200CheckItem
            // 
            this.pdfZoom200CheckItem.Id = 18;
            this.pdfZoom200CheckItem.Name = "pdfZoom200CheckItem";
            // 
            // pdfZoom400CheckItem
            // 
            this.pdfZoom400CheckItem.Id = 19;
            this.pdfZoom400CheckItem.Name = "pdfZoom400CheckItem";
            // 
            // pdfZoom500CheckItem
            // 
            this.pdfZoom500CheckItem.Id = 20;
            this.pdfZoom500CheckItem.Name = "pdfZoom500CheckItem";
            // 
            // pdfSetActualSizeZoomModeCheckItem
            // 
            this.pdfSetActualSizeZoomModeCheckItem.Caption = "实际大小";
            this.pdfSetActualSizeZoomModeCheckItem.Id = 21;
            this.pdfSetActualSizeZoomModeCheckItem.Name = "pdfSetActualSizeZoomModeCheckItem";
            // 
            // pdfSetPageLevelZoomModeCheckItem
            // 
            this.pdfSetPageLevelZoomModeCheckItem.Caption = "页面缩放";
            this.pdfSetPageLevelZoomModeCheckItem.Id = 22;
            this.pdfSetPageLevelZoomModeCheckItem.Name = "pdfSetPageLevelZoomModeCheckItem";
            // 
            // pdfSetFitWidthZoomModeCheckItem
            // 
            this.pdfSetFitWidthZoomModeCheckItem.Caption = "适配宽度";
            this.pdfSetFitWidthZoomModeCheckItem.Id = 23;
            this.pdfSetFitWidthZoomModeCheckItem.Name = "pdfSetFitWidthZoomModeCheckItem";
            // 
            // pdfSetFitVisibleZoomModeCheckItem
            // 
            this.pdfSetFitVisibleZoomModeCheckItem.Caption = "适配可视";
            this.pdfSetFitVisibleZoomModeCheckItem.Id = 24;
            this.pdfSetFitVisibleZoomModeCheckItem.Name = "pdfSetFitVisibleZoomModeCheckItem";
            // 
            // pdfExportFormDataBarItem1
            // 
            this.pdfExportFormDataBarItem1.Id = 25;
            this.pdfExportFormDataBarItem1.Name = "pdfExportFormDataBarItem1";
            // 
            // pdfImportFormDataBarItem1
            // 
            this.pdfImportFormDataBarItem1.Id = 26;
            this.pdfImportFormDataBarItem1.Name = "pdfImportFormDataBarItem1";
            // 
            // btnPageProp
            // 
            this.btnPageProp.Caption = "页面";
            this.btnPageProp.Id = 29;
            this.btnPageProp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPageProp.ImageOptions.Image")));
            this.btnPageProp.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPageProp.ImageOptions.LargeImage")));
            this.btnPageProp.Name = "btnPageProp";
            this.btnPageProp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPageProp_ItemClick);
            // 
            // btnPrintEx
            // 
            this.btnPrintEx.Caption = "打印";
            this.btnPrintEx.Id = 1;
            this.btnPrintEx.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintEx.ImageOptions.Image")));
            this.btnPrintEx.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrintEx.ImageOptions.LargeImage")));
            this.btnPrintEx.Name = "btnPrintEx";
            this.btnPrintEx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintEx_ItemClick);
            // 
            // pdfRibbonPage
            // 
            this.pdfRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pdfFileRibbonPageGroup,
            this.pdfFindRibbonPageGroup,
            this.pdfNavigationRibbonPageGroup,
            this.pdfZoomRibbonPageGroup});
            this.pdfRibbonPage.Name = "pdfRibbonPage";
            this.pdfRibbonPage.Text = "功能";
            // 
            // pdfFileRibbonPageGroup
            // 
            this.pdfFileRibbonPageGroup.ItemLinks.Add(this.pdfFileSaveAsBarItem);
            this.pdfFileRibbonPageGroup.ItemLinks.Add(this.btnPrintEx);
            this.pdfFileRibbonPageGroup.ItemLinks.Add(this.btnPageProp);
            this.pdfFileRibbonPageGroup.Name = "pdfFileRibbonPageGroup";
            this.pdfFileRibbonPageGroup.Text = "文件";
            // 
            // pdfFindRibbonPageGroup
            // 
            this.pdfFindRibbonPageGroup.AllowTextClipping = false;
            this.pdfFindRibbonPageGroup.ItemLinks.Add(this.pdfFindTextBarItem);
            this.pdfFindRibbonPageGroup.Name = "pdfFindRibbonPageGroup";
            this.pdfFindRibbonPageGroup.Text = "搜索";
            // 
            // pdfNavigationRibbonPageGroup
            // 
            this.pdfNavigationRibbonPageGroup.ItemLinks.Add(this.pdfPreviousPageBarItem);
            this.pdfNavigationRibbonPageGroup.ItemLinks.Add(this.pdfNextPageBarItem);
            this.pdfNavigationRibbonPageGroup.ItemLinks.Add(this.pdfSetPageNumberBarItem);
            this.pdfNavigationRibbonPageGroup.Name = "pdfNavigationRibbonPageGroup";
            this.pdfNavigationRibbonPageGroup.Text = "导航";
            // 
            // pdfZoomRibbonPageGroup
            // 
            this.pdfZoomRibbonPageGroup.ItemLinks.Add(this.pdfZoomOutBarItem);
            this.pdfZoomRibbonPageGroup.ItemLinks.Add(this.pdfZoomInBarItem);
            this.pdfZoomRibbonPageGroup.ItemLinks.Add(this.pdfExactZoomListBarSubItem);
            this.pdfZoomRibbonPageGroup.Name = "pdfZoomRibbonPageGroup";
            this.pdfZoomRibbonPageGroup.Text = "缩放";
            // 
            // pdfViewer
            // 
            this.pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer.Location = new System.Drawing.Point(0, 147);
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.Size = new System.Drawing.Size(1188, 615);
            this.pdfViewer.TabIndex = 2;
            this.pdfViewer.QueryPageSettings += new DevExpress.Pdf.PdfQueryPageSettingsEventHandler(this.pdfViewer_QueryPageSettings);
            // 
            // pdfBarController
            // 
            this.pdfBarController.BarItems.Add(this.pdfFileOpenBarItem1);
            this.pdfBarController.BarItems.Add(this.pdfFileSaveAsBarItem);
            this.pdfBarController.BarItems.Add(this.pdfFilePrintBarItem);
            this.pdfBarController.BarItems.Add(this.pdfFindTextBarItem);
            this.pdfBarController.BarItems.Add(this.pdfPreviousPageBarItem);
            this.pdfBarController.BarItems.Add(this.pdfNextPageBarItem);
            this.pdfBarController.BarItems.Add(this.pdfSetPageNumberBarItem);
            this.pdfBarController.BarItems.Add(this.pdfZoomOutBarItem);
            this.pdfBarController.BarItems.Add(this.pdfZoomInBarItem);
            this.pdfBarController.BarItems.Add(this.pdfExactZoomListBarSubItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom10CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom25CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom50CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom75CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom100CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom125CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom150CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom200CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom400CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfZoom500CheckItem);
            this.pdfBarController.BarItems.Add(this.pdfSetActualSizeZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.pdfSetPageLevelZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.pdfSetFitWidthZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.pdfSetFitVisibleZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.pdfExportFormDataBarItem1);
            this.pdfBarController.BarItems.Add(this.pdfImportFormDataBarItem1);
            this.pdfBarController.Control = this.pdfViewer;
            // 
            // pageSetupDialog
            // 
            this.pageSetupDialog.Document = this.printDocument;
            this.pageSetupDialog.EnableMetric = true;
            // 
            // printDialog
            // 
            this.printDialog.AllowCurrentPage = true;
            this.printDialog.AllowSelection = true;
            this.printDialog.AllowSomePages = true;
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // PdfViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1188, 762);
            this.Controls.Add(this.pdfViewer);
            this.Controls.Add(this.ribbon);
            this.Name = "PdfViewerForm";
            this.Ribbon = this.ribbon;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPageNumberEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfBarController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraPdfViewer.PdfViewer pdfViewer;
        private DevExpress.XtraPdfViewer.Bars.PdfFileOpenBarItem pdfFileOpenBarItem1;
        private DevExpress.XtraPdfViewer.Bars.PdfFileSaveAsBarItem pdfFileSaveAsBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfFilePrintBarItem pdfFilePrintBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfFindTextBarItem pdfFindTextBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfPreviousPageBarItem pdfPreviousPageBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfNextPageBarItem pdfNextPageBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetPageNumberBarItem pdfSetPageNumberBarItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemPageNumberEdit repositoryItemPageNumberEdit1;
        private DevExpress.XtraPdfViewer.Bars.PdfZoomOutBarItem pdfZoomOutBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoomInBarItem pdfZoomInBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfExactZoomListBarSubItem pdfExactZoomListBarSubItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom10CheckItem pdfZoom10CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom25CheckItem pdfZoom25CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom50CheckItem pdfZoom50CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom75CheckItem pdfZoom75CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom100CheckItem pdfZoom100CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom125CheckItem pdfZoom125CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom150CheckItem pdfZoom150CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom200CheckItem pdfZoom200CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom400CheckItem pdfZoom400CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom500CheckItem pdfZoom500CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetActualSizeZoomModeCheckItem pdfSetActualSizeZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetPageLevelZoomModeCheckItem pdfSetPageLevelZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetFitWidthZoomModeCheckItem pdfSetFitWidthZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetFitVisibleZoomModeCheckItem pdfSetFitVisibleZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfExportFormDataBarItem pdfExportFormDataBarItem1;
        private DevExpress.XtraPdfViewer.Bars.PdfImportFormDataBarItem pdfImportFormDataBarItem1;
        private DevExpress.XtraPdfViewer.Bars.PdfRibbonPage pdfRibbonPage;
        private DevExpress.XtraPdfViewer.Bars.PdfFileRibbonPageGroup pdfFileRibbonPageGroup;
        private DevExpress.XtraPdfViewer.Bars.PdfFindRibbonPageGroup pdfFindRibbonPageGroup;
        private DevExpress.XtraPdfViewer.Bars.PdfNavigationRibbonPageGroup pdfNavigationRibbonPageGroup;
        private DevExpress.XtraPdfViewer.Bars.PdfZoomRibbonPageGroup pdfZoomRibbonPageGroup;
        private DevExpress.XtraPdfViewer.Bars.PdfBarController pdfBarController;
        private PageSetupDialog pageSetupDialog;
        private PrintDocument printDocument;
        private DevExpress.XtraBars.BarButtonItem btnPageProp;
        private DevExpress.XtraBars.BarButtonItem btnPrintEx;
        private PrintDialog printDialog;
    }
}
